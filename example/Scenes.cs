/*
 * Builds the scene objects the game scripts expect and advances time for them. `StartGame` must
 * run first: it resets the engine, empties the server log and registers the card and dialog
 * prefabs that the game later loads by path. The other builders create objects and fill their
 * fields as scene data would, using reflection for private fields. `RunFrames` steps the engine at
 * a fixed 30 frames per second. The press helpers find a button by child name and press it.
 */
using System.Reflection;
using Game.Logic.Controllers;
using Game.Logic.Managers;
using Game.Presentation.ImageEffects;
using Game.Presentation.UI.Builder.Cards;
using Game.Presentation.UI.Components;
using Game.Presentation.UI.Dialogs;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The host's part of the game: the prefabs the scripts load by path and the scene objects,
    /// their serialized fields set as the engine would set them from the scene.
    /// </summary>
    public static class Scenes
    {
        public const string DialogsPath = "Prefabs/UI/Dialogs/Common/";
        public const string DontShowAgainDialogName = "DontShowAgainDialog";
        /// <summary>
        /// With this step, 30 frames make exactly one second of game time.
        /// </summary>
        public const float FrameTime = 1.0f / 30.0f;

        /// <summary>
        /// Unloads the last scene and starts the game: the GameManager over the shipped data.
        /// </summary>
        public static GameManager StartGame()
        {
            // The order matters: the reset and log clear come first, then the prefabs are
            // registered, and only then is the `GameManager` created, so anything it loads by path
            // already exists.
            Engine.Reset();
            GameServer.Server.Received.Clear();
            RegisterPrefabs();
            return new GameObject("GameManager").AddComponent<GameManager>();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Engine.RunFrame(FrameTime);
            }
        }

        /// <summary>
        /// The shop dialog with its avatar and frame containers, run until every card is made, then
        /// for a second, as long as a player looks before a tap.
        /// </summary>
        public static AvatarShopDialog OpenShop()
        {
            GameObject shopObject = new GameObject("AvatarShopDialog");
            AvatarShopDialog shop = shopObject.AddComponent<AvatarShopDialog>();
            shop.AvatarCardsContainer = Child(shopObject, "AvatarCards");
            shop.FrameCardsContainer = Child(shopObject, "FrameCards");
            Game.Io.Custom.CustomDatabase catalogue = GameManager.Get().WorldManager.World.CustomDatabase;
            // The number of cards to wait for is the number of avatars plus the number of frames
            // in the catalogue.
            int itemCount = catalogue.Avatars.Count + catalogue.Frames.Count;
            // The loop stops once both containers together hold that many cards, or after 100
            // frames if they never do, so a missing card cannot hang the run.
            for (int frame = 0; frame < 100 && shop.AvatarCardsContainer.transform.childCount + shop.FrameCardsContainer.transform.childCount < itemCount; frame++)
            {
                RunFrames(1);
            }
            // One more second of frames (30 at 1/30 s) runs after the cards exist.
            RunFrames(30);
            return shop;
        }

        public static PanelUserDetailsWrapper CreateUserDetailsPanel()
        {
            GameObject panelObject = new GameObject("PanelUserDetails");
            PanelUserDetailsWrapper panel = panelObject.AddComponent<PanelUserDetailsWrapper>();
            // Captions hold text keys and the value texts start empty, so anything printed after
            // `Initialize` was written by the panel.
            panel.DonatedEventsCaption = CreateText(panelObject, "DonatedEventsCaption", "DONATED_EVENTS");
            panel.ReceivedEventsCaption = CreateText(panelObject, "ReceivedEventsCaption", "RECEIVED_EVENTS");
            panel.AttacksWonCaption = CreateText(panelObject, "AttacksWonCaption", "ATTACKS_WON");
            panel.DefensesWonCaption = CreateText(panelObject, "DefensesWonCaption", "DEFENSES_WON");
            panel.DonatedEventsText = CreateText(panelObject, "DonatedEventsText", "");
            panel.ReceivedEventsText = CreateText(panelObject, "ReceivedEventsText", "");
            panel.AttacksWonText = CreateText(panelObject, "AttacksWonText", "");
            panel.DefensWonText = CreateText(panelObject, "DefensWonText", "");
            return panel;
        }

        /// <summary>
        /// A helicopter: an air unit with its stats, started by one frame.
        /// </summary>
        public static UnitController CreateHelicopter(string name, Vector3 position)
        {
            GameObject unitObject = new GameObject(name);
            unitObject.transform.position = position;
            UnitController unit = unitObject.AddComponent<UnitController>();
            unit.UnitType = Game.Io.Units.UnitType.Air;
            // At speed 6, the 50-unit trip from (10, 0, 10) to (40, 0, 30) takes a bit over 8
            // seconds. An angular speed of 90 is a quarter turn per second.
            unit.Speed = 6.0f;
            unit.AngularSpeed = 90.0f;
            unit.Mass = 0.0005f;
            unit.Radius = 2.0f;
            unit.FlyingAltitude = 10.0f;
            // The single frame runs before the caller can call `MoveTo`, so the unit has had one
            // update by then.
            RunFrames(1);
            return unit;
        }

        /// <summary>
        /// A camera with the day and night tone effect: sunrise about 0.25, sundown about 0.75 and
        /// night from 0.88 to 0.2 of the day.
        /// </summary>
        public static ToneEffect CreateToneCamera(Shader toneShader)
        {
            GameObject cameraObject = new GameObject("MainCamera");
            Camera camera = cameraObject.AddComponent<Camera>();
            // The camera renders into a named texture, and `Program.Render` inspects that texture
            // to learn how the frame was drawn.
            camera.targetTexture = new RenderTexture { name = "Screen" };
            ToneEffect tone = cameraObject.AddComponent<ToneEffect>();
            tone.ToneShader = toneShader;
            tone.Sundown_Tone = new Color(1.0f, 0.6f, 0.2f);
            tone.Sundown_Saturation = 0.8f;
            tone.Sundown_Luminance = 0.1f;
            // The sundown influence rises from 0 at 0.65 to 1 at 0.75 and falls back to 0 at 0.85.
            tone.Sundown_TimeOfInfluence = new AnimationCurve(new Keyframe(0.65f, 0.0f), new Keyframe(0.75f, 1.0f), new Keyframe(0.85f, 0.0f));
            tone.Night_Tone = new Color(0.2f, 0.3f, 0.8f);
            tone.Night_Saturation = 0.3f;
            tone.Night_Intensity = 0.6f;
            tone.Night_Luminance = 0.4f;
            // The night influence is 1 at 0.2, 0 from 0.3 to 0.78, and 1 again at 0.88, which
            // gives the night span described above.
            tone.Night_TimeOfInfluence = new AnimationCurve(new Keyframe(0.2f, 1.0f), new Keyframe(0.3f, 0.0f), new Keyframe(0.78f, 0.0f), new Keyframe(0.88f, 1.0f));
            tone.NightLightMinDelay = 0.5f;
            tone.NightLightMaxDelay = 1.5f;
            tone.Sunrise_Tone = new Color(1.0f, 0.8f, 0.6f);
            tone.Sunrise_Saturation = 0.5f;
            // The sunrise influence peaks at 1 at 0.25 and is 0 at 0.18 and 0.32.
            tone.Sunrise_TimeOfInfluence = new AnimationCurve(new Keyframe(0.18f, 0.0f), new Keyframe(0.25f, 1.0f), new Keyframe(0.32f, 0.0f));
            return tone;
        }

        /// <summary>
        /// A player's tap on the button of the card with that name.
        /// </summary>
        public static void PressCard(GameObject container, string cardName)
        {
            // `cardName` must match a direct child of the container, because `FindChild` returns
            // null when no child matches.
            FindChild(container, cardName).GetComponent<AvatarShopCard>().GetButton()._mButton.Press();
        }

        /// <summary>
        /// A player's tap on the button child with that name.
        /// </summary>
        public static void PressButton(GameObject root, string buttonName)
        {
            FindChild(root, buttonName).GetComponent<Button>().Press();
        }

        /// <summary>
        /// Looks only at direct children, in order, and returns the first one whose name matches
        /// exactly; it returns null if none does.
        /// </summary>
        public static GameObject FindChild(GameObject root, string name)
        {
            for (int i = 0; i < root.transform.childCount; i++)
            {
                if (root.transform.GetChild(i).gameObject.name == name)
                {
                    return root.transform.GetChild(i).gameObject;
                }
            }

            return null;
        }

        /// <summary>
        /// The buy dialog, as the shop asks the DialogManager for it.
        /// </summary>
        public static BuyCustomItemDialog BuyDialog()
        {
            // Uses the same folder and name under which `RegisterPrefabs` registered the buy
            // dialog, so the shop and this helper reach the same dialog.
            return (BuyCustomItemDialog)GameManager.Get().DialogManager.GetDialogFromPath(DialogsNames.BUILDER_DIALOGS_PATH, DialogsNames.BUY_CUSTOM_ITEM_DIALOG);
        }

        public static string ColorName(Color color)
        {
            // Only exact matches with red, gray or white get a name; any other colour prints its
            // own `ToString` text.
            return color.Equals(Color.red) ? "red" : color.Equals(Color.gray) ? "gray" : color.Equals(Color.white) ? "white" : color.ToString();
        }

        /// <summary>
        /// Registers three prefabs: the shop card with its price button, the buy dialog, and the
        /// don't-show-again dialog.
        /// </summary>
        private static void RegisterPrefabs()
        {
            GameObject card = new GameObject("AvatarShopCard");
            AvatarShopCard cardScript = card.AddComponent<AvatarShopCard>();
            // The card's private fields are filled by reflection, the way serialized scene data
            // would fill them.
            SetSerializedField(cardScript, "_cardImage", Child(card, "Image").AddComponent<Image>());
            GameObject buttonObject = Child(card, "CurrencyButton");
            CustomItemShopButton button = buttonObject.AddComponent<CustomItemShopButton>();
            button._mButton = buttonObject.AddComponent<Button>();
            button.CurrencyIcon = Child(buttonObject, "CommandPointIcon").AddComponent<Image>();
            button.CurrencyAmountText = CreateText(buttonObject, "Amount", "");
            button.CurrencyAmountTextOverlay = CreateText(buttonObject, "AmountOverlay", "");
            SetSerializedField(cardScript, "_currencyButton", button);
            Resources.RegisterPrefab(CardsNames.AVATAR_SHOP_CARD, card);

            GameObject buyObject = new GameObject(DialogsNames.BUY_CUSTOM_ITEM_DIALOG);
            BuyCustomItemDialog buy = buyObject.AddComponent<BuyCustomItemDialog>();
            buy.TitleText = CreateText(buyObject, "Title", "");
            buy.DescriptionText = CreateText(buyObject, "Description", "");
            buy.CustomItemImage = Child(buyObject, "ItemImage").AddComponent<Image>();
            // Persistent listeners bind each button to a dialog method by name, so copies made
            // from the prefab call their own dialog.
            CreateButton(buyObject, "ConfirmButton").onClick.AddPersistentListener(buy, "OnConfirmPurchase");
            CreateButton(buyObject, "CancelButton").onClick.AddPersistentListener(buy, "OnBackButtonPressed");
            Resources.RegisterPrefab(DialogsNames.BUILDER_DIALOGS_PATH + DialogsNames.BUY_CUSTOM_ITEM_DIALOG, buyObject);

            GameObject dontShowObject = new GameObject(DontShowAgainDialogName);
            DontShowAgainDialog dontShow = dontShowObject.AddComponent<DontShowAgainDialog>();
            dontShow.TitleText = CreateText(dontShowObject, "Title", "");
            dontShow.DescriptionText = CreateText(dontShowObject, "Description", "");
            dontShow.DontShowAgainToggle = Child(dontShowObject, "DontShowAgainToggle").AddComponent<Toggle>();
            dontShow.DontShowAgainText = CreateText(dontShowObject, "DontShowAgainLabel", "");
            GameObject cancelObject = Child(dontShowObject, "CancelButton");
            // Both buttons call the same close method; cancel passes false and confirm passes
            // true.
            cancelObject.AddComponent<Button>().onClick.AddPersistentListener(dontShow, "DoCloseDialog", false);
            // The caption text sits on the button object itself, not on a child.
            dontShow.CancelBtnText = cancelObject.AddComponent<HFText>();
            GameObject confirmObject = Child(dontShowObject, "ConfirmButton");
            confirmObject.AddComponent<Button>().onClick.AddPersistentListener(dontShow, "DoCloseDialog", true);
            dontShow.ConfirmBtnText = confirmObject.AddComponent<HFText>();
            Resources.RegisterPrefab(DialogsPath + DontShowAgainDialogName, dontShowObject);
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = parent.transform;
            return child;
        }

        private static Text CreateText(GameObject parent, string name, string text)
        {
            Text label = Child(parent, name).AddComponent<Text>();
            label.text = text;
            return label;
        }

        private static Button CreateButton(GameObject parent, string name)
        {
            return Child(parent, name).AddComponent<Button>();
        }

        private static void SetSerializedField(object target, string name, object value)
        {
            // The field must be a private or protected instance field with exactly this name, or
            // `GetField` returns null.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
