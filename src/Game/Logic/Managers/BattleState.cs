namespace Game.Logic.Managers
{
    /// <summary>
    /// Unknown is 0, so a battle whose state was never set reads as just created.
    /// </summary>
    public enum BattleState
    {
        //Battle has just created
        Unknown,

        //Battle has been successfully loaded with
        //all it's contents
        Loaded,

        //Battle has been successfully initialized.
        //This state is reached just before preperation phase.
        Entered,

        //Battle has started.
        Started,

        //Battle has just finished.
        Ended
    }
}
