namespace Game.Logic.Managers
{
    /// <summary>
    /// The four shop entries are 0–3, declared in order of rising delay, and PvPAttack starts at 4.
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// around 8 h delay combined progress of all pieces reaches level 2
        /// </summary>
        ShopOverralNews,
        /// <summary>
        /// around 1 day combined progress of all pieces reaches level 2
        /// </summary>
        ShopDefenseNews,
        /// <summary>
        /// around 3 days combined progress of all pieces reaches level 2
        /// </summary>
        ShopArmouryNews,
        /// <summary>
        /// around 7 days combined progress of all pieces reaches level 2
        /// </summary>
        ShopResourcesNews,

        /// <summary>
        /// The player got attacked in PVP
        /// </summary>
        PvPAttack,

        /// <summary>
        /// The player just finished an achievement with sub-achievements
        /// </summary>
        SubAchievementCompleted,

        /// <summary>
        /// Player got a new chat message.
        /// </summary>
        NewChatMessage,

        /// <summary>
        /// Player got invitation to join an alliance.
        /// </summary>
        NewAllianceRequest,

        /// <summary>
        /// Player alliance was updated.
        /// </summary>
        AllianceUpdate,

        /// <summary>
        /// Player league changed.
        /// </summary>
        LeagueChanged,

        /// <summary>
        /// Season finished.
        /// </summary>
        SeasonFinished,

        /// <summary>
        /// Player message box.
        /// </summary>
        MessageBox,
    }
}
