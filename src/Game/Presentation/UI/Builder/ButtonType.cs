/*
 * Builder button kinds, numbered in declaration order from NoneButton at zero to RemoveAllButton
 * at 33, so inserting a value renumbers every value after it.
 */
using Game.Logic.Managers;

namespace Game.Presentation.UI.Builder
{
    public enum ButtonType
    {
        NoneButton,
        CancelButton,
        YesButton,
        InfoButton,
        UpgradeButton,
        CancelBuildUpgradeButton,
        FinishNowButton,
        CollectButton,
        TrainButton,
        ResearchButton,
        CreatePlanButton,
        FillButton,
        FillAllButton,
        RearmButton,
        GarrisonButton,
        RotateButton,
        /// <summary>
        /// AddButton_ and ConnectButton_ each come in four variants, with the suffixes N, E, S and
        /// W.
        /// </summary>
        AddButton_N,
        AddButton_E,
        AddButton_S,
        AddButton_W,
        SelectOneButton,
        SelectRowButton,
        RotateRowButton,
        UpgradeRowButton,
        ConnectButton_N,
        ConnectButton_E,
        ConnectButton_S,
        ConnectButton_W,
        JoinButton,
        RequestButton,
        AllianceButton,
        SellButton,
        RemoveButton,
        RemoveAllButton
    }
}
