using UnityEngine;
using UnityEngine.UI;
using Game.Logic.Managers;


namespace Game.Presentation.UI.Dialogs
{
    /// <summary>
    /// Holder for achievement specific information.
    /// Used for updating status when achievement is claimed.
    /// </summary>
    public struct AchievementSync
    {
        /// <summary>
        /// This is a struct, so updating CollectedStars on a copy does not reach the original.
        /// </summary>
        public int CollectedStars;
        public string AchievementId;
    }

    public enum LeagueTab
    {
        FactionTabPlayerTournament,
        LeagueTabInfo,
        LeagueTabMyLeague,
        LeagueTabTournament,
        LeagueTabAllianceTournament,
        /// <summary>
        /// LeagueTabCnt is 5, the number of tabs, only while it stays last.
        /// </summary>
        LeagueTabCnt
    }

    public enum ChatTab
    {
        ChatTabChat,
        ChatTabMyAlliance,
        ChatTabMembers,
        ChatTabInvites,
        /// <summary>
        /// ChatTabCnt is 4, the number of chat tabs, only while it stays last.
        /// </summary>
        ChatTabCnt
    }

    public enum AllianceTab
    {
        AllianceTabJoin,
        AllianceTabSearch,
        AllianceTabCreate,
        /// <summary>
        /// AllianceTabCnt is 3, the number of alliance tabs, only while it stays last.
        /// </summary>
        AllianceTabCnt
    }    

    /// <summary>
    /// Describes possible dialog priorities.
    /// </summary>
    public enum DialogPriority
    {
        /// <summary>
        /// Describes error dialogs.
        /// Used for showing critical seriousness, lost connection, etc.
        /// Error dialogs are displayed on top of any other menu or other dialog type.
        /// </summary>
        Error = 1,

        /// <summary>
        /// Describes warning dialogs.
        /// Used for showing warnings, etc.
        /// Warning dialogs are displayed on top of any other menu or other dialog type until error dialog is 
        /// displayed or closed.
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Describes notification dialogs.
        /// Used for pacifimst type of events, such as max level reached, new animal aquired, etc.
        /// In combination with requested stack behaviour, kind of messaging service can be created.
        /// </summary>
        Notification = 3,

        /// <summary>
        /// Describes other kind of dialogs
        /// </summary>
        Other = 10,
    }

    /// <summary>
    /// FinishConstruction is 0, so it is the default value.
    /// </summary>
    public enum FinishNowDialogType
    {
        FinishConstruction,
        FinishBuildingUpgrade,
        FinishUnitUpgrade,
        FinishEventUpgrade,
        FinishUnitContstruction,
        FinishEventContstruction,
        FinishUnitRearm,
    }    

    /// <summary>
    /// PlayerInfo is 0, so it is the default tab.
    /// </summary>
    public enum PlayerDialogTab
    {
        PlayerInfo,
        Mail,
        AvatarShop
    }
}
