/*
 * Shows one shop card for an avatar or frame item. An Init method stores the item, sets the card
 * sprite, works out the item's status from the player profile and ownership records, and sets up
 * the currency button to match. The Refresh methods work out the status again and rebuild the
 * button only when it changed or the item is still buyable. The last status shown is kept in
 * _mStatus, so an Init call has to come before any Refresh.
 */
using UnityEngine;
using Game.Presentation.UI.Components;

namespace Game.Presentation.UI.Builder.Cards
{
    public class AvatarShopCard : MonoBehaviour
    {
        [SerializeField]
        UnityEngine.UI.Image _cardImage;

        [SerializeField]
        CustomItemShopButton _currencyButton;
        
        [HideInInspector]
        public CustomItemType ItemType;

        [HideInInspector]
        public Game.Io.Custom.CustomItem _mItem;

        /// <summary>
        /// Status the button was last built for; the Refresh methods compare the new status against
        /// it to decide whether to rebuild.
        /// </summary>
        CustomShopItemStatus _mStatus;

        public void InitAvatarCard(Game.Io.Custom.CustomItem customItem)
        {
            _mItem = customItem;
            ItemType = CustomItemType.Avatar;
            _cardImage.sprite = CustomDatabaseManager.Instance.LoadAvatarSprite(customItem.ItemID);
            InitButton(GetAvatarItemStatus());
        }

        public void InitFrameCard(Game.Io.Custom.CustomItem customItem)
        {
            _mItem = customItem;
            ItemType = CustomItemType.Frame;
            _cardImage.sprite = CustomDatabaseManager.Instance.LoadFrameSprite(customItem.ItemID);
            // Frames share the button setup, and only the status lookup differs.
            InitButton(GetFrameItemStatus());
        }

        /// <summary>
        /// Chooses one button mode for each of the four statuses checked here; any other value
        /// leaves the button as it was, but the status is still recorded.
        /// </summary>
        void InitButton(CustomShopItemStatus status)
        {
            if (status == CustomShopItemStatus.Active)
            {
                _currencyButton.InitializeActive();
            }
            else if (status == CustomShopItemStatus.Buyable)
            {
                _currencyButton.InitializeWithCP(_mItem.Price, true);
            }
            else if (status == CustomShopItemStatus.Unlocked)
            {
                _currencyButton.InitializeChoose();
            }
            else if (status == CustomShopItemStatus.Locked)
            {
                _currencyButton.InitializeAvailableAtLevel(_mItem.UnlockAtLevel);
            }
            _mStatus = status;
        }

        public void RefreshAsAvatarCard()
        {
            var status = GetAvatarItemStatus();
            if (status != _mStatus)
            {   //reload
                InitButton(status);
            }
            else
            {   //it was and still is
                // A buyable card is rebuilt even when its status has not changed, so the CP button
                // is set up again with the item's current price.
                if (status == CustomShopItemStatus.Buyable)
                {
                    InitButton(status);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as the avatar refresh but compares against the frame status, so
        /// call it only on a card set up with InitFrameCard.
        /// </summary>
        public void RefreshAsFrameCard()
        {
            var status = GetFrameItemStatus();
            if (status != _mStatus)
            {   //reload
                InitButton(status);
            }
            else
            {   //it was and still is
                if (status == CustomShopItemStatus.Buyable)
                {
                    InitButton(status);
                }
            }
        }

        public CustomItemShopButton GetButton()
        {
            return _currencyButton;
        }

        /// <summary>
        /// Checks run in order: the equipped item wins, then a priced item depends only on
        /// ownership, then a free item depends only on level. For example, with price 0 and
        /// UnlockAtLevel 5, level 4 gives Locked and level 5 gives Unlocked.
        /// </summary>
        CustomShopItemStatus GetAvatarItemStatus()
        {
            if (_mItem.ItemID == Logic.Managers.GameManager.Get().UserProfile.ActiveAvatarId)
            {
                return CustomShopItemStatus.Active;
            }

            if (_mItem.Price > 0)
            {
                return CustomDatabaseManager.Instance.IsAvatarOwnedByPlayer(_mItem.ItemID)
                    ? CustomShopItemStatus.Unlocked
                    : CustomShopItemStatus.Buyable;
            }

            var playerLevel = Logic.Managers.GameManager.Get().UserProfile.Level;
            return playerLevel >= _mItem.UnlockAtLevel ? CustomShopItemStatus.Unlocked : CustomShopItemStatus.Locked;
        }

        /// <summary>
        /// Mirrors the avatar status rules, using the active frame id and frame ownership instead.
        /// </summary>
        CustomShopItemStatus GetFrameItemStatus()
        {
            if (_mItem.ItemID == Logic.Managers.GameManager.Get().UserProfile.ActiveFrameId)
            {
                return CustomShopItemStatus.Active;
            }

            if (_mItem.Price > 0)
            {
                return CustomDatabaseManager.Instance.IsFrameOwnedByPlayer(_mItem.ItemID)
                    ? CustomShopItemStatus.Unlocked
                    : CustomShopItemStatus.Buyable;
            }

            var playerLevel = Logic.Managers.GameManager.Get().UserProfile.Level;
            return playerLevel >= _mItem.UnlockAtLevel ? CustomShopItemStatus.Unlocked : CustomShopItemStatus.Locked;
        }
    }
}
