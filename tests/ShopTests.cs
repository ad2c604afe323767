/*
 * Checks the avatar and frame shop of a started game: how cards are listed and coloured, and what
 * choosing or buying a card does to the profile, the server messages and the change events. It
 * also checks how availability is decided. The constructor hooks the avatar and frame change
 * events into a log, so each test can assert which events fired. A helper flattens each card into
 * its name, overlay text, overlay colour name and whether its button is tappable, so whole
 * containers compare as lists. The profile starts with 5000 command points and avatar 6 owned.
 */
using System.Collections.Generic;
using Example;
using Game.Io;
using Game.Io.Custom;
using Game.Logic.Managers;
using Game.Presentation.UI.Builder.Cards;
using Game.Presentation.UI.Components;
using Game.Presentation.UI.Dialogs;
using GameServer;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ShopTests
    {
        private readonly GameManager _game = Scenes.StartGame();
        private readonly List<string> _changes = new List<string>();

        public ShopTests()
        {
            // xUnit builds a new instance for each test, so these handlers and their log belong to
            // one test only.
            _game.BuilderManager.UIBuilderEventManager.AvatarChanged += item => _changes.Add("avatar " + item.ItemID);
            _game.BuilderManager.UIBuilderEventManager.FrameChanged += item => _changes.Add("frame " + item.ItemID);
        }

        [Fact]
        public void TheShopListsPaidCardsFirstThenFreeOnesWithTheirStates()
        {
            AvatarShopDialog shop = Scenes.OpenShop();

            // Red marks a price above the 5000 command points held, such as 12,000 and 25,000.
            // Gray "Level" cards are locked, and the active card is locked as well.
            Assert.Equal(new[]
            {
                "avatar_pilot 1,500 white tappable", "avatar_general 12,000 red tappable", "avatar_engineer Choose white tappable",
                "avatar_tanker 4,000 white tappable", "avatar_recruit Active white locked", "avatar_sniper Choose white tappable",
                "avatar_medic Level 10 gray locked"
            }, Cards(shop.AvatarCardsContainer));
            Assert.Equal(new[]
            {
                "frame_silver 2,500 white tappable", "frame_gold 25,000 red tappable", "frame_bronze Active white locked", "frame_camo Level 8 gray locked"
            }, Cards(shop.FrameCardsContainer));

            Object.Destroy(_game.gameObject);
            Object.Destroy(shop.gameObject);
        }

        [Fact]
        public void ChoosingACardMakesItActiveTellsTheServerOnceAndRefreshesTheCards()
        {
            // Owning frame 102 makes frame_silver a card that can be chosen.
            _game.UserProfile.PurchasedFrameIds.Add(102);
            AvatarShopDialog shop = Scenes.OpenShop();

            // The active card and the level-locked card send nothing, so only two messages and two
            // events follow, one for each real choice.
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_recruit");
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_medic");
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_engineer");
            Scenes.PressCard(shop.FrameCardsContainer, "frame_silver");

            Assert.Equal(new[] { "ActivateAvatar(6)", "ActivateAvatarFrame(102)" }, Server.Received.ConvertAll(message => message.ToString()));
            Assert.Equal(new[] { "avatar 6", "frame 102" }, _changes);
            // The chosen card becomes active and locked, and the card it replaced goes back to a
            // tappable Choose card.
            Assert.Contains("avatar_engineer Active white locked", Cards(shop.AvatarCardsContainer));
            Assert.Contains("avatar_recruit Choose white tappable", Cards(shop.AvatarCardsContainer));
            Assert.Contains("frame_bronze Choose white tappable", Cards(shop.FrameCardsContainer));
        }

        [Fact]
        public void AvailabilityIsOwnershipForPaidItemsAndLevelForFreeOnes()
        {
            // Level 3 decides the free items. Adding 102 to the purchased frames flips its answer
            // from false to true, which shows that ownership decides the paid ones.
            _game.UserProfile.Level = 3;
            CustomDatabaseManager catalogue = CustomDatabaseManager.Instance;

            Assert.True(catalogue.IsAvatarAvailable(6));
            Assert.False(catalogue.IsAvatarAvailable(2));
            Assert.True(catalogue.IsAvatarAvailable(3));
            Assert.False(catalogue.IsAvatarAvailable(5));
            Assert.False(catalogue.IsFrameAvailable(102));
            _game.UserProfile.PurchasedFrameIds.Add(102);
            Assert.True(catalogue.IsFrameAvailable(102));
            Assert.True(catalogue.IsFrameAvailable(101));
            Assert.False(catalogue.IsFrameAvailable(104));
        }

        [Fact]
        public void APaidCardNotOwnedOpensTheBuyDialogAndChangesNothingElse()
        {
            AvatarShopDialog shop = Scenes.OpenShop();

            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_pilot");

            BuyCustomItemDialog dialog = Scenes.BuyDialog();
            Assert.True(dialog.gameObject.activeSelf);
            Assert.Equal("Buy avatar", dialog.TitleText.text);
            Assert.Equal("Buy this avatar for command points?", dialog.DescriptionText.text);
            // The dialog's image is the sprite named after the pressed item.
            Assert.Equal("avatar_pilot", dialog.CustomItemImage.sprite.name);
            Assert.Empty(Server.Received);
            Assert.Empty(_changes);
            Assert.Equal(5000, _game.UserProfile.Commodities.CommandPoint);
            Assert.Contains("avatar_pilot 1,500 white tappable", Cards(shop.AvatarCardsContainer));
        }

        [Fact]
        public void ConfirmingABuyTakesThePriceOwnsTheItemTellsTheServerAndActivatesIt()
        {
            AvatarShopDialog shop = Scenes.OpenShop();
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_pilot");

            Scenes.PressButton(Scenes.BuyDialog().gameObject, "ConfirmButton");

            Assert.False(Scenes.BuyDialog().gameObject.activeSelf);
            // The price comes off the balance: 5000 - 1500 = 3500. That is now below the tanker's
            // 4,000, so its card turns red.
            Assert.Equal(3500, _game.UserProfile.Commodities[CommodityType.CommandPoint]);
            // The new id is added after the already owned 6, and the bought avatar is activated,
            // which raises one change event.
            Assert.Equal(new[] { 6, 2 }, _game.UserProfile.PurchasedAvatarIds);
            Assert.Equal("BuyCustomItem(Avatar, 2)", Assert.Single(Server.Received).ToString());
            Assert.Equal(new[] { "avatar 2" }, _changes);
            Assert.Contains("avatar_pilot Active white locked", Cards(shop.AvatarCardsContainer));
            Assert.Contains("avatar_tanker 4,000 red tappable", Cards(shop.AvatarCardsContainer));
        }

        [Fact]
        public void WithoutEnoughCommandPointsNothingIsBought()
        {
            AvatarShopDialog shop = Scenes.OpenShop();
            Scenes.PressCard(shop.AvatarCardsContainer, "avatar_general");

            // 12,000 is more than the 5000 held, so confirming leaves the balance, the owned
            // items, the server log and the card unchanged.
            Scenes.PressButton(Scenes.BuyDialog().gameObject, "ConfirmButton");

            Assert.Equal(5000, _game.UserProfile.Commodities.CommandPoint);
            Assert.Equal(new[] { 6 }, _game.UserProfile.PurchasedAvatarIds);
            Assert.Empty(Server.Received);
            Assert.Empty(_changes);
            Assert.Contains("avatar_general 12,000 red tappable", Cards(shop.AvatarCardsContainer));
        }

        [Fact]
        public void TheBuyDialogShowsTheFrameTextsAndSpriteForAFrame()
        {
            AvatarShopDialog shop = Scenes.OpenShop();

            Scenes.PressCard(shop.FrameCardsContainer, "frame_silver");

            Assert.Equal("Buy frame", Scenes.BuyDialog().TitleText.text);
            Assert.Equal("Buy this frame for command points?", Scenes.BuyDialog().DescriptionText.text);
            Assert.Equal("frame_silver", Scenes.BuyDialog().CustomItemImage.sprite.name);
        }

        private static List<string> Cards(GameObject container)
        {
            List<string> cards = new List<string>();
            for (int i = 0; i < container.transform.childCount; i++)
            {
                // Each child of the container must carry an AvatarShopCard, whose button supplies
                // the overlay text, the colour and the tappable state.
                CustomItemShopButton button = container.transform.GetChild(i).GetComponent<AvatarShopCard>().GetButton();
                cards.Add(container.transform.GetChild(i).gameObject.name + " " + button.CurrencyAmountTextOverlay.text + " " + Scenes.ColorName(button.CurrencyAmountTextOverlay.color) + " "
                    + (button._mButton.interactable ? "tappable" : "locked"));
            }

            return cards;
        }
    }
}
