using Game.Logic.Managers;
using UnityEngine;

namespace Game.Presentation.UI.Dialogs
{
    /// <summary>
    /// A dialog made by the DialogManager. Show opens it, and the DialogManager shows it when no
    /// more urgent dialog is open.
    /// </summary>
    public class BaseStandartDialog : MonoBehaviour
    {
        [SerializeField]
        protected internal DialogPriority _priority = DialogPriority.Other;

        protected bool _completedSucess;

        public void Show()
        {
            GameManager.Get().DialogManager.OpenDialog(this);
        }

        public void CloseDialog(bool completedSuccess)
        {
            _completedSucess = completedSuccess;
            GameManager.Get().DialogManager.CloseDialog(this);
        }

        public virtual void OnBackButtonPressed()
        {
            CloseDialog(false);
        }
    }
}
