using Game.Presentation.UI.Builder.Cards;
using GameServer;

namespace Game.Net
{
    /// <summary>
    /// Sends the client's messages to the game's server.
    /// </summary>
    public class CommunicationManager
    {
        private static CommunicationManager _instance;

        public static CommunicationManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CommunicationManager();
                }

                return _instance;
            }
        }

        public void SendActivateAvatarMessage(int avatarId)
        {
            Server.Receive("ActivateAvatar", avatarId);
        }

        public void SendActivateAvatarFrameMessage(int frameId)
        {
            Server.Receive("ActivateAvatarFrame", frameId);
        }

        public void SendBuyCustomItemMessage(CustomItemType type, int itemId)
        {
            Server.Receive("BuyCustomItem", type, itemId);
        }
    }
}
