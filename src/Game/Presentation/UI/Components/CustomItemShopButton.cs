/*
 * Sets a shop button's price area to one of four states: a command-point price, an "ACTIVE" label,
 * a "CHOOSE" label, or a level requirement. Each Initialize method sets the same fields: icon
 * visibility, button interactivity, both texts, overlay colour, base-text visibility and
 * alignment. So any call fully replaces the previous state, whatever order they are called in. The
 * overlay text carries the colour.
 */
using UnityEngine;
using UnityEngine.UI;
using Base.Io;
using Game.Io;
using Base.Utils;
using Game.Logic.Managers;

namespace Game.Presentation.UI.Components
{
    public class CustomItemShopButton : MonoBehaviour
    {
        public Text CurrencyAmountText;
        public Text CurrencyAmountTextOverlay;
        public Image CurrencyIcon;
        public Button _mButton;

        /// <summary>
        /// Shared by all instances: red marks a price the user cannot currently afford, grey marks
        /// a level-locked entry.
        /// </summary>
        private static Color _noCommodityColor = Color.red;
        private static Color _disabledColor = Color.gray;

        /// <summary>
        /// When testCommodityAvaiable is false the affordability check is skipped and the overlay
        /// stays white even if the user lacks the command points.
        /// </summary>
        public void InitializeWithCP(int amount, bool testCommodityAvaiable = true)
        {
            CurrencyIcon.gameObject.SetActive(true);
            _mButton.interactable = true;
            CurrencyAmountText.text = StringUtils.FormatNumber(amount);
            // The overlay copies the already formatted base text so both layers show the same
            // string.
            CurrencyAmountTextOverlay.text = CurrencyAmountText.text;
            if (testCommodityAvaiable && !BuilderManager.Get().UserBaseManager.IsCommodityAvaiable(amount, CommodityType.CommandPoint))
            {
                CurrencyAmountTextOverlay.color = _noCommodityColor;
            }
            else
            {
                CurrencyAmountTextOverlay.color = Color.white;
            }
            CurrencyAmountText.enabled = true;
            CurrencyAmountTextOverlay.alignment = CurrencyAmountText.alignment = TextAnchor.UpperRight;
        }

        public void InitializeActive()
        {
            CurrencyIcon.gameObject.SetActive(false);
            _mButton.interactable = false;
            CurrencyAmountText.text = CurrencyAmountTextOverlay.text = TextManager.Instance["ACTIVE"];
            CurrencyAmountTextOverlay.color = Color.white;
            // The base text is hidden, so only the white overlay shows the label, and the button
            // is not clickable.
            CurrencyAmountText.enabled = false;
            CurrencyAmountTextOverlay.alignment = CurrencyAmountText.alignment = TextAnchor.MiddleCenter;
        }

        public void InitializeChoose()
        {
            CurrencyIcon.gameObject.SetActive(false);
            _mButton.interactable = true;
            CurrencyAmountText.text = CurrencyAmountTextOverlay.text = TextManager.Instance["CHOOSE"];
            CurrencyAmountTextOverlay.color = Color.white;
            CurrencyAmountText.enabled = true;
            CurrencyAmountTextOverlay.alignment = CurrencyAmountText.alignment = TextAnchor.MiddleCenter;
        }
        
        public void InitializeAvailableAtLevel(int level)
        {
            CurrencyIcon.gameObject.SetActive(false);
            _mButton.interactable = false;
            // For level 5 this yields the localized "LEVEL" text followed by " 5".
            CurrencyAmountText.text = CurrencyAmountTextOverlay.text = StringUtils.ConcatenateStrings(TextManager.Instance["LEVEL"], " " + level.ToString());
            CurrencyAmountTextOverlay.color = _disabledColor;
            CurrencyAmountText.enabled = false;
            CurrencyAmountTextOverlay.alignment = CurrencyAmountText.alignment = TextAnchor.MiddleCenter;
        }
    }
}
