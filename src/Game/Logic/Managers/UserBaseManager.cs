using Game.Io;
using Game.Io.Custom;
using Game.Io.User;
using Game.Net;
using Game.Presentation.UI.Builder.Cards;

namespace Game.Logic.Managers
{
    /// <summary>
    /// The player's base: what the player's commodities allow, and buying with them.
    /// </summary>
    public class UserBaseManager
    {
        public bool IsCommodityAvaiable(int amount, CommodityType type)
        {
            return GameManager.Get().UserProfile.Commodities[type] >= amount;
        }

        /// <summary>
        /// Without the command points nothing is bought. Else the price is taken, the item is the
        /// player's, the server is told and the open shop makes it active.
        /// </summary>
        public void BuyCustomItem(CustomItemType type, CustomItem customItem)
        {
            if (!IsCommodityAvaiable(customItem.Price, CommodityType.CommandPoint))
            {
                return;
            }

            UserProfile profile = GameManager.Get().UserProfile;
            profile.Commodities[CommodityType.CommandPoint] -= customItem.Price;
            if (type == CustomItemType.Avatar)
            {
                profile.PurchasedAvatarIds.Add(customItem.ItemID);
            }
            else
            {
                profile.PurchasedFrameIds.Add(customItem.ItemID);
            }

            CommunicationManager.Instance.SendBuyCustomItemMessage(type, customItem.ItemID);

            if (AvatarShopDialog.Instance != null)
            {
                AvatarShopDialog.Instance.OnCustomItemPurchaseSuccess(type, customItem);
            }
        }
    }
}
