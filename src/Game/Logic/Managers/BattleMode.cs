namespace Game.Logic.Managers
{
    /// <summary>
    /// Intro is 0 and therefore default(BattleMode), even though its own comment marks it as not
    /// supported.
    /// </summary>
    public enum BattleMode
    {
        // Not supported.
        Intro,
        // Player versus player.
        PvP,
        // Player versus AI.
        PvE,
        // Replay of attack.
        Replay,
        // Start PvP battle for revenge that.
        Revenge,
        // Test fight
        TestFight,
        // Faction war fight
        Faction
    }
}
