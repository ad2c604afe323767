namespace Game.Presentation.UI.Dialogs
{
    /// <summary>
    /// Paths of the dialog prefabs: a folder, and a dialog's name in it.
    /// </summary>
    public static class DialogsNames
    {
        public const string BUILDER_DIALOGS_PATH = "Prefabs/UI/Dialogs/Builder/";
        public const string BUY_CUSTOM_ITEM_DIALOG = "BuyCustomItemDialog";
    }
}
