namespace Game.Io.Alliance
{
    /// <summary>
    /// An alliance member's statistics.
    /// </summary>
    public class UserAllianceProfile
    {
        public int DonatesEvents;
        public int ReceivedEvents;
        public int AttackWins;
        public int DefenseWins;
    }
}
