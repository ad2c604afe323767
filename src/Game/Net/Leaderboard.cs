namespace Game.Net
{
    /// <summary>
    /// The values are explicit, so reordering the members keeps Local at 0 and Global at 1.
    /// </summary>
    public enum Leaderboard
    {
        /// <summary>
        /// Leaderboard related to connected devices
        /// </summary>
        Local = 0,
        /// <summary>
        /// Gloal leaderboard
        /// </summary>
        Global = 1
    }
}
