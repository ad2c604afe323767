namespace Game.Presentation.UI.Builder.Cards
{
    /// <summary>
    /// Paths of the card prefabs.
    /// </summary>
    public static class CardsNames
    {
        public const string AVATAR_SHOP_CARD = "Prefabs/UI/Cards/AvatarShopCard";
    }
}
