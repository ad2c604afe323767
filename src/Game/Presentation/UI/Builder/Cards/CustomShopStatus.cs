/*
 * Two enums for shop items: item kind and item status. Each has Undefined at zero as its default.
 */
namespace Game.Presentation.UI.Builder.Cards
{
    public enum CustomItemType
    {
        Undefined,
        Avatar,
        Frame
    }
    public enum CustomShopItemStatus
    {
        Undefined,
        Unlocked, // you alredy bought this one
        Active,
        Buyable,
        Locked
    }
}
