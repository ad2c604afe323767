/*
 * Pillbox occupancy: Empty (0, the default) or Active (1).
 */
namespace Game.Io.Buildings
{
    public enum PillboxState
    {
        Empty,
        Active
    }
}
