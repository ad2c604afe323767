/*
 * Drives the game through a scripted session and prints what each screen shows after each step.
 * Each section starts from state set up by `Scenes`. `StartGame` resets the engine and the server
 * log. Taps go through `Scenes.PressCard` and `Scenes.PressButton`, and time advances through
 * `Scenes.RunFrames`. `PrintServer` prints and then empties `GameServer.Server.Received`, so each
 * printout lists only what was sent since the previous one. The helicopter and tone sections each
 * start a new game, so the objects destroyed earlier play no part in them.
 */
using System;
using System.Collections.Generic;
using Game.Io;
using Game.Io.Alliance;
using Game.Io.User;
using Game.Logic.Controllers;
using Game.Logic.Managers;
using Game.Presentation.ImageEffects;
using Game.Presentation.UI.Builder.Cards;
using Game.Presentation.UI.Components;
using Game.Presentation.UI.Dialogs;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays the game's jobs as a player would and prints what each screen shows and what the
    /// server was sent.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // `StartGame` clears the engine, the server log and the prefabs before making the
            // `GameManager`, so the profile read next belongs to this new game.
            GameManager game = Scenes.StartGame();
            UserProfile profile = game.UserProfile;
            Console.WriteLine("== Game started: level " + profile.Level + ", " + profile.Commodities.CommandPoint + " command points");

            // These handlers print a line whenever the builder raises avatar or frame changes, so
            // a choice or a purchase that fires an event shows up between the step's other lines.
            game.BuilderManager.UIBuilderEventManager.AvatarChanged += item => Console.WriteLine("   event AvatarChanged: " + item.ImageName);
            game.BuilderManager.UIBuilderEventManager.FrameChanged += item => Console.WriteLine("   event FrameChanged: " + item.ImageName);

            Console.WriteLine();
            Console.WriteLine("== Avatar and frame shop");
            AvatarShopDialog shop = Scenes.OpenShop();
            PrintCards(shop);

            Console.WriteLine("-- Tap 'Choose' on avatar_engineer");
            // Tapping an owned, inactive avatar is expected to make it active; the following
            // `PrintCards` and `PrintServer` show the card states and the request this produced.
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_engineer");
            PrintCards(shop);
            PrintServer();
            // Both taps run before a single `PrintServer`, so the one printout covers whatever
            // either tap sent.
            Console.WriteLine("-- Tap the active avatar_engineer and the locked avatar_medic: nothing changes");
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_engineer");
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_medic");
            PrintServer();

            Console.WriteLine();
            Console.WriteLine("== Buying");
            // Each call taps, confirms and reports, and the balance and owned lists carry over
            // from one call to the next.
            Buy(shop, shop.AvatarCardsContainer, "avatar_pilot");
            Buy(shop, shop.FrameCardsContainer, "frame_silver");
            Buy(shop, shop.AvatarCardsContainer, "avatar_general");

            Console.WriteLine();
            Console.WriteLine("== Don't show again dialog");
            // The dialog is looked up by the same folder and name under which
            // `Scenes.RegisterPrefabs` registered its prefab.
            DontShowAgainDialog dontShow = (DontShowAgainDialog)game.DialogManager.GetDialogFromPath(Scenes.DialogsPath, Scenes.DontShowAgainDialogName);
            // The handler receives two flags: whether the player confirmed, and whether the box
            // was ticked when the dialog closed.
            dontShow.OnDialogClosed += (confirmed, ticked) => Console.WriteLine("   closed: confirmed " + confirmed + ", don't show again " + ticked);
            dontShow.Initialize("REMOVE_OBSTACLE_TITLE", "REMOVE_OBSTACLE_MESSAGE");
            dontShow.Show();
            PrintDontShowAgain(dontShow);
            Console.WriteLine("-- Tick the box and confirm");
            // Setting `isOn` directly takes the place of the player's tap on the checkbox before
            // the confirm button is pressed.
            dontShow.DontShowAgainToggle.isOn = true;
            Scenes.PressButton(dontShow.gameObject, "ConfirmButton");
            // The same dialog instance is initialized again with other keys, so the printout shows
            // what the second `Initialize` does with the title, texts and toggle.
            dontShow.Initialize("SELL_BUILDING_TITLE", "SELL_BUILDING_MESSAGE");
            dontShow.Show();
            PrintDontShowAgain(dontShow);
            Console.WriteLine("-- Cancel");
            Scenes.PressButton(dontShow.gameObject, "CancelButton");

            Console.WriteLine("-- Priority: the buy dialog is open, then the don't show again dialog");
            // Tapping an unowned card opens the buy dialog, and it stays open while the other
            // dialog is shown over it.
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_tanker");
            BuyCustomItemDialog buyDialog = Scenes.BuyDialog();
            Console.WriteLine("   buy dialog shown: " + buyDialog.gameObject.activeSelf);
            dontShow.Initialize("SELL_BUILDING_TITLE", "SELL_BUILDING_MESSAGE");
            dontShow.Show();
            // Visibility is printed before and after the confirm tap, so any change in the buy
            // dialog shows the effect of the second dialog.
            Console.WriteLine("   don't show again shown: " + dontShow.gameObject.activeSelf + ", buy dialog shown: " + buyDialog.gameObject.activeSelf);
            Scenes.PressButton(dontShow.gameObject, "ConfirmButton");
            Console.WriteLine("   don't show again shown: " + dontShow.gameObject.activeSelf + ", buy dialog shown: " + buyDialog.gameObject.activeSelf);
            // The buy dialog is closed through its back handler, so it is not left open for the
            // later steps.
            buyDialog.OnBackButtonPressed();

            Console.WriteLine();
            Console.WriteLine("== Player statistics panel");
            PanelUserDetailsWrapper panel = Scenes.CreateUserDetailsPanel();
            // `Initialize` with no argument comes before each data source, and its result is
            // printed first as the "empty" case.
            panel.Initialize();
            PrintPanel("empty", panel);
            panel.Initialize(profile);
            PrintPanel("player", panel);
            // The four counts have three, four, seven and two digits, so the printout shows how
            // small and large values are formatted in the same panel.
            UserAllianceProfile member = new UserAllianceProfile { DonatesEvents = 310, ReceivedEvents = 2048, AttackWins = 1234567, DefenseWins = 99 };
            panel.Initialize();
            panel.Initialize(member);
            PrintPanel("alliance member", panel);

            Console.WriteLine();
            Console.WriteLine("-- The GameManager goes, then the shop");
            // The `GameManager` is destroyed before the shop, and the line after checks whether
            // `GameManager.Get()` still returns an instance.
            UnityEngine.Object.Destroy(game.gameObject);
            UnityEngine.Object.Destroy(shop.gameObject);
            Console.WriteLine("   shop destroyed, GameManager.Get() is " + (GameManager.Get() == null ? "null" : "set"));

            FlyHelicopters();
            RenderToneEffect();
        }

        /// <summary>
        /// Runs four flights in one new game: a single flight, two units sharing a target, a target
        /// outside the grid, and a replay with a deadline.
        /// </summary>
        private static void FlyHelicopters()
        {
            Console.WriteLine();
            Console.WriteLine("== Helicopter steering");
            Scenes.StartGame();
            UnitController helicopter = Scenes.CreateHelicopter("Helicopter", new Vector3(10.0f, 0.0f, 10.0f));
            Console.WriteLine("-- Fly from (10, 0, 10) to (40, 0, 30)");
            // The second argument is the arrival time: ten seconds after the current game time.
            helicopter.MoveTo(new Vector3(40.0f, 0.0f, 30.0f), Time.time + 10.0f);
            Fly(12, helicopter);

            Console.WriteLine("-- Two helicopters sent to (30, 0, 30)");
            UnitController second = Scenes.CreateHelicopter("Second", new Vector3(20.0f, 0.0f, 40.0f));
            helicopter.MoveTo(new Vector3(30.0f, 0.0f, 30.0f), Time.time + 10.0f);
            second.MoveTo(new Vector3(30.0f, 0.0f, 30.0f), Time.time + 10.0f);
            Fly(15, helicopter, second);
            // Printing the distance next to the radius shows whether the two units, both sent to
            // (30, 0, 30), ended up closer than one radius apart.
            Console.WriteLine("   apart by " + Vector3.Distance(helicopter.transform.position, second.transform.position).ToString("F2") + ", radius " + helicopter.Radius);

            Console.WriteLine("-- Target (90, 0, 30), beyond the grid's edge at x = 64");
            helicopter.MoveTo(new Vector3(90.0f, 0.0f, 30.0f), Time.time + 10.0f);
            Fly(12, helicopter);

            Console.WriteLine("-- Replay: to (35, 0, 25), arriving 4 seconds from now, too far for speed 6");
            // The replay mode is set on the current `GameManager` before the replay unit is
            // created, so the unit exists only under that mode.
            GameManager.Get().BattleMode = BattleMode.Replay;
            UnitController replay = Scenes.CreateHelicopter("Replay", new Vector3(5.0f, 0.0f, 5.0f));
            // From (5, 0, 5) to (35, 0, 25) is the square root of 30² + 20² = 1300, about 36.06
            // units. At speed 6 that takes about 6 seconds, more than the 4 seconds allowed.
            float arrival = Time.time + 4.0f;
            replay.MoveTo(new Vector3(35.0f, 0.0f, 25.0f), arrival);
            Fly(6, replay);
        }

        /// <summary>
        /// Each printed second runs 30 frames of `Scenes.FrameTime` (1/30 s), so the counter
        /// matches game time. Every unit is printed once per second, in the order given.
        /// </summary>
        private static void Fly(int seconds, params UnitController[] units)
        {
            for (int second = 1; second <= seconds; second++)
            {
                Scenes.RunFrames(30);
                foreach (UnitController unit in units)
                {
                    Console.WriteLine(string.Format("   {0,2}s {1,-10} position {2} forward {3} up {4} speed {5:F2}{6}", second, unit.name, unit.transform.position,
                        unit.transform.forward, unit.transform.up, unit.Steering.CurrentSpeed, unit.Steering.OnPosition ? " on position" : ""));
                }
            }
        }

        /// <summary>
        /// Sets the time of day across sundown and night, reads back the shader globals after each
        /// render, and then repeats with a camera that has no tone shader.
        /// </summary>
        private static void RenderToneEffect()
        {
            Console.WriteLine();
            Console.WriteLine("== Day and night tone effect");
            Scenes.StartGame();
            ToneEffect tone = Scenes.CreateToneCamera(Shader.Find("Hidden/ToneEffect"));
            // The global is read right after `AddComponent`, before any render, so the printout
            // shows only what the component's creation set.
            Console.WriteLine("   ADN_TintExtras after Awake: " + Shader.GetGlobalInt("ADN_TintExtras"));
            Render(tone, "midday", 0.5f);
            Render(tone, "sundown", 0.75f);
            Render(tone, "night", 0.9f);
            // With the override on, the component's own `TimeOfDay` (0.75) is set while the shared
            // `TimeOfDay01` is about to be 0.9, so the printout shows which of the two the visuals
            // follow.
            tone.OverrideTimeOfDayVisuals = true;
            tone.TimeOfDay = 0.75f;
            Render(tone, "night, visuals overridden to sundown", 0.9f);

            Console.WriteLine("-- A camera whose tone effect has no shader");
            tone = Scenes.CreateToneCamera(null);
            Render(tone, "sundown", 0.75f);
        }

        /// <summary>
        /// Sets the shared time of day, renders the camera once, and prints the globals and static
        /// values that this render left behind.
        /// </summary>
        private static void Render(ToneEffect tone, string label, float timeOfDay)
        {
            ToneEffect.TimeOfDay01 = timeOfDay;
            Camera camera = tone.GetComponent<Camera>();
            camera.Render();
            Console.WriteLine(string.Format("   {0} ({1}): tone {2}, highlights {3}, intensity {4:F2}, saturation {5:F2}, lightness {6:F2}, night influence {7:F2}",
                label, timeOfDay, Shader.GetGlobalColor("ADN_Tone"), Shader.GetGlobalColor("ADN_HighlightsTone"), Shader.GetGlobalFloat("ADN_Intensity"),
                Shader.GetGlobalFloat("ADN_Saturation"), Shader.GetGlobalFloat("ADN_Lightness"), ToneEffect.NightInfluence));
            // The camera's target texture records the material it was drawn with; null means the
            // frame was copied without the tone material.
            Console.WriteLine("   night light delay " + ToneEffect.GlobalNightLightMinDelay + " to " + ToneEffect.GlobalNightLightMaxDelay
                + "; frame drawn " + (camera.targetTexture.drawnWith != null ? "with the tone material" : "as a plain copy"));
        }

        /// <summary>
        /// Taps a card, prints the buy dialog it opened, confirms it, and then prints the balance,
        /// owned item ids, card states and server log.
        /// </summary>
        private static void Buy(AvatarShopDialog shop, GameObject container, string itemName)
        {
            Console.WriteLine("-- Tap " + itemName);
            Scenes.PressCard(container, itemName);
            BuyCustomItemDialog dialog = Scenes.BuyDialog();
            Console.WriteLine("   dialog '" + dialog.TitleText.text + "': " + dialog.DescriptionText.text + " [" + dialog.CustomItemImage.sprite + "]");
            Console.WriteLine("-- Confirm");
            Scenes.PressButton(dialog.gameObject, "ConfirmButton");
            UserProfile profile = GameManager.Get().UserProfile;
            // The balance is read through the `Commodities` indexer; any type other than fuel or
            // supply reads `CommandPoint`.
            Console.WriteLine("   command points " + profile.Commodities[CommodityType.CommandPoint] + ", avatars owned [" + string.Join(", ", profile.PurchasedAvatarIds)
                + "], frames owned [" + string.Join(", ", profile.PurchasedFrameIds) + "]");
            PrintCards(shop);
            PrintServer();
        }

        /// <summary>
        /// Each child of either container must carry an `AvatarShopCard`. For every card it prints
        /// the price overlay text, the overlay colour by name, and whether its button can be
        /// tapped.
        /// </summary>
        private static void PrintCards(AvatarShopDialog shop)
        {
            foreach (GameObject container in new[] { shop.AvatarCardsContainer, shop.FrameCardsContainer })
            {
                for (int i = 0; i < container.transform.childCount; i++)
                {
                    CustomItemShopButton button = container.transform.GetChild(i).GetComponent<AvatarShopCard>().GetButton();
                    Console.WriteLine(string.Format("   {0,-12} {1,-16} {2,-9} {3,-6} {4}", container.name, container.transform.GetChild(i).gameObject.name,
                        button.CurrencyAmountTextOverlay.text, Scenes.ColorName(button.CurrencyAmountTextOverlay.color), button._mButton.interactable ? "tappable" : "not tappable"));
                }
            }
        }

        private static void PrintServer()
        {
            // Printing and then clearing the list means the next call reports only the messages
            // received after this one.
            Console.WriteLine("   server got: " + (GameServer.Server.Received.Count == 0 ? "nothing" : string.Join(", ", GameServer.Server.Received)));
            GameServer.Server.Received.Clear();
        }

        /// <summary>
        /// Prints the current title, message, both button captions, the checkbox label and the
        /// checkbox state.
        /// </summary>
        private static void PrintDontShowAgain(DontShowAgainDialog dialog)
        {
            Console.WriteLine("   '" + dialog.TitleText.text + "': " + dialog.DescriptionText.text + " [" + dialog.CancelBtnText.text + "] ["
                + dialog.ConfirmBtnText.text + "] " + dialog.DontShowAgainText.text + ": " + (dialog.DontShowAgainToggle.isOn ? "ticked" : "not ticked"));
        }

        /// <summary>
        /// Prints each caption next to its value text, in the order donated, received, attacks won,
        /// defenses won.
        /// </summary>
        private static void PrintPanel(string label, PanelUserDetailsWrapper panel)
        {
            Console.WriteLine(string.Format("   {0}: {1} {2}, {3} {4}, {5} {6}, {7} {8}", label, panel.DonatedEventsCaption.text, panel.DonatedEventsText.text,
                panel.ReceivedEventsCaption.text, panel.ReceivedEventsText.text, panel.AttacksWonCaption.text, panel.AttacksWonText.text,
                panel.DefensesWonCaption.text, panel.DefensWonText.text));
        }

    }
}
