using System.Collections.Generic;

namespace Game.Io.User
{
    /// <summary>
    /// The player's profile as the server last sent it.
    /// </summary>
    public class UserProfile
    {
        public int Level;
        public int ActiveAvatarId;
        public int ActiveFrameId;
        public List<int> PurchasedAvatarIds = new List<int>();
        public List<int> PurchasedFrameIds = new List<int>();
        public int DonatesEvents;
        public int ReceivedEvents;
        public int AttackWins;
        public int DefenseWins;
        public Commodities Commodities = new Commodities();
    }
}
