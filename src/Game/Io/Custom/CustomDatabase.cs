using System.Collections.Generic;

namespace Game.Io.Custom
{
    /// <summary>
    /// The catalogue of avatars and frames, in the shop's order.
    /// </summary>
    public class CustomDatabase
    {
        public List<CustomItem> Avatars = new List<CustomItem>();
        public List<CustomItem> Frames = new List<CustomItem>();
    }
}
