namespace Game.Io.Custom
{
    /// <summary>
    /// An avatar or frame of the shop. A Price above 0 costs command points; at 0 or less the item
    /// is free once the player's level reaches UnlockAtLevel.
    /// </summary>
    public class CustomItem
    {
        public int ItemID;
        public int Price;
        public int UnlockAtLevel;
        public string ImageName;
    }
}
