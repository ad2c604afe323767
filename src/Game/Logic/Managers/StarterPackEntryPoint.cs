namespace Game.Logic.Managers
{
    /// <summary>
    /// CommandPointsDialog is 0, so an unset entry point reads as the Command Points window.
    /// </summary>
    public enum StarterPackEntryPoint
    {
        /// <summary>
        /// Command Points window
        /// </summary>
        CommandPointsDialog,
        /// <summary>
        /// When you would delete or move any of your buildings and there was a notific
        /// ation saying that you have a special offer to buy some of that amount of co
        /// mmand points back.
        /// </summary>
        BackInBuilder
    }
}
