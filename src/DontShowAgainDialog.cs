/*
 * Shows a localized confirm/cancel dialog with a "don't show again" toggle. Initialize fills every
 * text through TextManager and clears the toggle. DoCloseDialog then reports the caller's flag and
 * the toggle state to subscribers, and closes through the base back-button path.
 */
using System;
using Base.Io;
using Game.Presentation.UI.Components;
using UnityEngine;
using UnityEngine.UI;
using Game.Presentation.UI.Dialogs;

public class DontShowAgainDialog : BaseStandartDialog
{
	public event Action<bool, bool> OnDialogClosed;

	/// <summary>
	/// Only empty keys get defaults; an explicit null is not replaced, because the check compares
	/// against string.Empty.
	/// </summary>
	public void Initialize(string titleKey, string descriptionKey, string cancelButtonKey = "", string confirmButtonKey = "", string dontShowAgainKey = "")
	{
		if (cancelButtonKey == string.Empty)
		{
			cancelButtonKey = "CANCEL";
		}
		if (confirmButtonKey == string.Empty)
		{
			confirmButtonKey = "OK";
		}
		if (dontShowAgainKey == string.Empty)
		{
			dontShowAgainKey = "DONT_SHOW_AGAIN";
		}
		this.TitleText.text = TextManager.Instance[titleKey];
		this.DescriptionText.text = TextManager.Instance[descriptionKey];
		this.DontShowAgainText.text = TextManager.Instance[dontShowAgainKey];
		this.CancelBtnText.text = TextManager.Instance[cancelButtonKey];
		this.ConfirmBtnText.text = TextManager.Instance[confirmButtonKey];
		// Cleared on each Initialize so a reused dialog does not keep the previous choice.
		this.DontShowAgainToggle.isOn = false;
		this._priority = DialogPriority.Notification;
	}

	public void DoCloseDialog(bool doOnComplete)
	{
		if (this.OnDialogClosed != null)
		{
			this.OnDialogClosed(doOnComplete, this.DontShowAgainToggle.isOn);
		}
		// Closing happens even when nobody subscribed to OnDialogClosed.
		base.OnBackButtonPressed();
	}

	public Text TitleText;

	public Text DescriptionText;

	public Toggle DontShowAgainToggle;

	public Text DontShowAgainText;

	public HFText CancelBtnText;

	public HFText ConfirmBtnText;
}
