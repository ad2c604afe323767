using System.Collections.Generic;
using Base.Io;
using Game.Presentation.UI.Dialogs;
using UnityEngine;

namespace Game.Logic.Managers
{
    /// <summary>
    /// Makes each dialog once from its prefab and reuses it. Of the open dialogs only the most
    /// urgent (the smallest priority) is shown; the others wait hidden until it closes.
    /// </summary>
    public class DialogManager
    {
        private readonly GameObject _parent;
        private readonly Dictionary<string, BaseStandartDialog> _dialogs = new Dictionary<string, BaseStandartDialog>();
        private readonly List<BaseStandartDialog> _openDialogs = new List<BaseStandartDialog>();

        public DialogManager(GameObject parent)
        {
            _parent = parent;
        }

        public BaseStandartDialog GetDialogFromPath(string path, string name)
        {
            string prefabPath = path + name;
            BaseStandartDialog dialog;
            if (!_dialogs.TryGetValue(prefabPath, out dialog))
            {
                dialog = FileManager.Instance.InstantiatePrefab(prefabPath, _parent).GetComponent<BaseStandartDialog>();
                dialog.gameObject.SetActive(false);
                _dialogs.Add(prefabPath, dialog);
            }

            return dialog;
        }

        public void OpenDialog(BaseStandartDialog dialog)
        {
            _openDialogs.Remove(dialog);
            _openDialogs.Add(dialog);
            ShowMostUrgentDialog();
        }

        public void CloseDialog(BaseStandartDialog dialog)
        {
            _openDialogs.Remove(dialog);
            dialog.gameObject.SetActive(false);
            ShowMostUrgentDialog();
        }

        private void ShowMostUrgentDialog()
        {
            BaseStandartDialog shown = null;
            foreach (BaseStandartDialog dialog in _openDialogs)
            {
                if (shown == null || dialog._priority <= shown._priority)
                {
                    shown = dialog;
                }
            }

            foreach (BaseStandartDialog dialog in _openDialogs)
            {
                dialog.gameObject.SetActive(dialog == shown);
            }
        }
    }
}
