/*
 * Shows a buy prompt for a custom avatar or frame, and on confirmation passes the stored item to
 * the user base manager to buy it. Initialize must run first, since it stores the type and item
 * that OnConfirmPurchase later uses.
 */
namespace Game.Presentation.UI.Dialogs {
  using Game.Logic.Managers;
  using UnityEngine;
  using UnityEngine.UI;

  public class BuyCustomItemDialog : BaseStandartDialog {

    // Public members -----

    public Text TitleText;
    public Text DescriptionText;
    public Image CustomItemImage;
    
    // Private members ----

    private UI.Builder.Cards.CustomItemType _mItemType;
    private Io.Custom.CustomItem _mCustomItem;

    // Methods -----

    public void Initialize (UI.Builder.Cards.CustomItemType type,
                            Io.Custom.CustomItem customItem) {
      // Kept in fields so the confirm button handler can send the same type and item to the
      // purchase call.
      _mItemType = type;
      _mCustomItem = customItem;

      if(type == UI.Builder.Cards.CustomItemType.Avatar){
        // Each UI reference is null-checked, so a dialog without that element still initializes.
        if (this.TitleText != null) {
          this.TitleText.text = Base.Io.TextManager.Instance ["BUY_AVATAR_TITLE"];
        }
        if(this.DescriptionText != null) {
          this.DescriptionText.text = Base.Io.TextManager.Instance ["BUY_AVATAR_MESSAGE"];
        }
        if(this.CustomItemImage != null) {
          this.CustomItemImage.sprite = CustomDatabaseManager.Instance.LoadAvatarSprite(customItem.ItemID);
        }
      }else{
        if(this.TitleText != null) {
          this.TitleText.text = Base.Io.TextManager.Instance["BUY_FRAME_TITLE"];
        }
        if(this.DescriptionText != null) {
          this.DescriptionText.text = Base.Io.TextManager.Instance["BUY_FRAME_MESSAGE"];
        }
        if(this.CustomItemImage != null) {
          this.CustomItemImage.sprite = CustomDatabaseManager.Instance.LoadFrameSprite(customItem.ItemID);
        }
      }
    }
    

    #region ButtonUI

    public void OnConfirmPurchase(){
      _completedSucess = true;
      CloseDialog (true);
        GameManager.Get().BuilderManager.UserBaseManager.BuyCustomItem(_mItemType, _mCustomItem);
    }

    #endregion
  }
}
