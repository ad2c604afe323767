using Game.Io.Custom;

namespace Game.Logic.World
{
    /// <summary>
    /// The world data: the shop's catalogue and the size of the battle grid in world units.
    /// </summary>
    public class World
    {
        public CustomDatabase CustomDatabase = new CustomDatabase();
        public int GridWidth;
        public int GridHeight;
    }
}
