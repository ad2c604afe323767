/*
 * Contract for a popup with prepare, show and close steps, raising Before/After events around them
 * and Dismiss and Action events that carry PopupEventArgs.
 */
using System;
using System.Collections.Generic;

namespace DeltaDNA.Messaging
{
	public interface IPopup
	{

		event EventHandler BeforePrepare;
		event EventHandler AfterPrepare;
		event EventHandler BeforeShow;
		event EventHandler BeforeClose;
		event EventHandler AfterClose;
		event EventHandler<PopupEventArgs> Dismiss;
		event EventHandler<PopupEventArgs> Action;

		void Prepare (Dictionary<string, object> configuration);
		void Show ();
		void Close ();

		//  common deferred actions

		void OnDismiss (PopupEventArgs eventArgs);
		void OnAction (PopupEventArgs eventArgs);
	}
}
