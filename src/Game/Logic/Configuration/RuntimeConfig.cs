namespace Game.Logic.Configuration
{
    /// <summary>
    /// Predefined runtime constants to which changes are affecting a bunch of other parts of game.
    /// </summary>
    public static class RuntimeConfig
    {
        #region Common
        /// <summary>
        /// Package name of game as used in Google Play
        /// Prefer to NOT change.
        /// </summary>
        public const string PackageName = "com.seldelia.dronewar_goo";
        #endregion
    }
}
