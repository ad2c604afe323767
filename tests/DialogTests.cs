/*
 * Drives the dialogs and the user details panel through a started game and checks what the player
 * sees and what the dialogs report. The helper that opens the don't-show-again dialog gets it from
 * the dialog manager, logs its close event as the confirm and tick flags, and shows it. Tests then
 * press buttons and compare that log and the visible texts. Two small helpers read the panel's
 * four captions and four numbers in one fixed order.
 */
using System.Collections.Generic;
using Example;
using Game.Io.Alliance;
using Game.Logic.Managers;
using Game.Presentation.UI.Builder.Cards;
using Game.Presentation.UI.Dialogs;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        private readonly GameManager _game = Scenes.StartGame();
        /// <summary>
        /// Each close adds one entry in the form "confirmed ticked", e.g. "True False", so a test
        /// can compare the whole sequence of closes at once.
        /// </summary>
        private readonly List<string> _closes = new List<string>();

        [Fact]
        public void PressingAButtonReportsTheChoicesAndClosesTheDialog()
        {
            DontShowAgainDialog dialog = OpenDontShowAgain("REMOVE_OBSTACLE_TITLE", "REMOVE_OBSTACLE_MESSAGE");
            Assert.Equal("Remove obstacle", dialog.TitleText.text);
            Assert.Equal("Removing this obstacle costs supply.", dialog.DescriptionText.text);
            Assert.True(dialog.gameObject.activeSelf);

            // Ticking before confirming gives the entry "True True". The reopened dialog starts
            // unticked, so cancelling it logs "False False".
            dialog.DontShowAgainToggle.isOn = true;
            Scenes.PressButton(dialog.gameObject, "ConfirmButton");
            // The manager hands back the same dialog object, so the old variable still works for
            // the second press and for the final visibility check.
            OpenDontShowAgain("SELL_BUILDING_TITLE", "SELL_BUILDING_MESSAGE");
            Scenes.PressButton(dialog.gameObject, "CancelButton");

            Assert.Equal(new[] { "True True", "False False" }, _closes);
            Assert.False(dialog.gameObject.activeSelf);
        }

        [Fact]
        public void EmptyKeysTakeTheDefaultTextsAndAReusedDialogStartsUnticked()
        {
            DontShowAgainDialog dialog = OpenDontShowAgain("SELL_BUILDING_TITLE", "SELL_BUILDING_MESSAGE");
            Assert.Equal(new[] { "Cancel", "OK", "Don't show again" }, new[] { dialog.CancelBtnText.text, dialog.ConfirmBtnText.text, dialog.DontShowAgainText.text });
            dialog.DontShowAgainToggle.isOn = true;
            Scenes.PressButton(dialog.gameObject, "ConfirmButton");

            // These keys replace the default button texts. The empty keys used in the first open
            // gave "Cancel", "OK" and "Don't show again".
            DontShowAgainDialog reused = OpenDontShowAgain("SELL_BUILDING_TITLE", "SELL_BUILDING_MESSAGE", "LATER", "SURE", "NEVER");

            Assert.Same(dialog, reused);
            Assert.False(reused.DontShowAgainToggle.isOn);
            Assert.Equal(new[] { "LATER", "SURE", "NEVER" }, new[] { dialog.CancelBtnText.text, dialog.ConfirmBtnText.text, dialog.DontShowAgainText.text });
        }

        [Fact]
        public void TheMostUrgentOpenDialogIsShownAndTheOtherWaitsHidden()
        {
            BuyCustomItemDialog buy = Scenes.BuyDialog();
            buy.Initialize(CustomItemType.Avatar, _game.WorldManager.World.CustomDatabase.Avatars[1]);
            buy.Show();
            Assert.True(buy.gameObject.activeSelf);

            // Opening the second dialog hides the buy dialog without closing it, and cancelling
            // the second dialog shows the buy dialog again.
            DontShowAgainDialog dialog = OpenDontShowAgain("SELL_BUILDING_TITLE", "SELL_BUILDING_MESSAGE");
            Assert.True(dialog.gameObject.activeSelf);
            Assert.False(buy.gameObject.activeSelf);

            Scenes.PressButton(dialog.gameObject, "CancelButton");
            Assert.False(dialog.gameObject.activeSelf);
            Assert.True(buy.gameObject.activeSelf);
        }

        [Fact]
        public void ThePanelShowsTranslatedCaptionsOnceAndTheStatisticsGroupedByThousands()
        {
            PanelUserDetailsWrapper panel = Scenes.CreateUserDetailsPanel();

            panel.Initialize();
            Assert.Equal(new[] { "Donated events", "Received events", "Attacks won", "Defenses won" }, Captions(panel));
            Assert.Equal(new[] { "0", "0", "0", "0" }, Numbers(panel));
            panel.Initialize(_game.UserProfile);
            Assert.Equal(new[] { "1,250", "980", "15,320", "42" }, Numbers(panel));

            // A key written into a caption is left as it is by the next Initialize, so later calls
            // do not translate captions again.
            panel.DonatedEventsCaption.text = "ATTACKS_WON";
            panel.Initialize();
            // Numbers are grouped by thousands, e.g. 1234567 becomes "1,234,567" and 2048 becomes
            // "2,048", while 310 and 9 stay plain.
            panel.Initialize(new UserAllianceProfile { DonatesEvents = 310, ReceivedEvents = 2048, AttackWins = 1234567, DefenseWins = 9 });
            Assert.Equal("ATTACKS_WON", panel.DonatedEventsCaption.text);
            Assert.Equal(new[] { "310", "2,048", "1,234,567", "9" }, Numbers(panel));
        }

        private DontShowAgainDialog OpenDontShowAgain(string titleKey, string descriptionKey, string cancelKey = "", string confirmKey = "", string dontShowAgainKey = "")
        {
            DontShowAgainDialog dialog = (DontShowAgainDialog)_game.DialogManager.GetDialogFromPath(Scenes.DialogsPath, Scenes.DontShowAgainDialogName);
            // Removing the handler before adding it keeps a single subscription on the reused
            // dialog. Without this, a second open within one test would log every close twice.
            dialog.OnDialogClosed -= OnClosed;
            dialog.OnDialogClosed += OnClosed;
            dialog.Initialize(titleKey, descriptionKey, cancelKey, confirmKey, dontShowAgainKey);
            dialog.Show();
            return dialog;
        }

        private void OnClosed(bool confirmed, bool ticked)
        {
            _closes.Add(confirmed + " " + ticked);
        }

        private static string[] Captions(PanelUserDetailsWrapper panel)
        {
            return new[] { panel.DonatedEventsCaption.text, panel.ReceivedEventsCaption.text, panel.AttacksWonCaption.text, panel.DefensesWonCaption.text };
        }

        private static string[] Numbers(PanelUserDetailsWrapper panel)
        {
            return new[] { panel.DonatedEventsText.text, panel.ReceivedEventsText.text, panel.AttacksWonText.text, panel.DefensWonText.text };
        }
    }
}
