/*
 * Builds a shop of avatar and frame cards, loading them over several frames in a coroutine, and
 * handles choosing or buying each item. Start begins the one-time load and subscribes the two
 * selection handlers. Each card's button sends its item through UIBuilderEventManager. The
 * handlers either open a buy dialog for an unowned paid item, or activate the item, update the
 * user profile and refresh the cards. Cards made during loading are kept so later refreshes update
 * them in place, and OnDestroy clears the static Instance and unsubscribes.
 */
using Base.Io;
using System.Collections;
using System.Collections.Generic;
using Game.Io.Custom;
using Game.Logic.Managers;
using Game.Net;
using Game.Presentation.UI.Builder.Cards;
using Game.Presentation.UI.Dialogs;
using UnityEngine;
using UnityEngine.UI;

public class AvatarShopDialog : MonoBehaviour
{
	public GameObject AvatarCardsContainer;
	public GameObject FrameCardsContainer;

	/// <summary>
	/// Card components in creation order, appended by the Create methods and walked by the Refresh
	/// methods; LoadShop replaces both with new empty lists before the coroutine runs.
	/// </summary>
	private List<AvatarShopCard> _avatarCardList;
	private List<AvatarShopCard> _frameCardList;
	/// <summary>
	/// ShopLoaded becomes true only when both passes finish, while ShopLoading is set as soon as
	/// loading starts; together they stop LoadShop from starting a second coroutine.
	/// </summary>
	private bool ShopLoaded = false;
	private bool ShopLoading = false;
	private int itemCounter = 0;
	public static AvatarShopDialog Instance;

	// Use this for initialization
	void Start () 
	{
		// Loading runs as a coroutine, so the cards keep arriving over later frames after Start
		// returns.
		ShowShop ();

		BuilderManager.Get ().UIBuilderEventManager.AvatarShopItemSelected += OnAvatarShopItemSelected;
		BuilderManager.Get ().UIBuilderEventManager.FrameShopItemSelected += OnFrameShopItemSelected;

		Instance = this;
	}
	
	public void ShowShop()
	{
		if (ShopLoaded == false) 
		{
			LoadShop ();
		}
	}

	private void LoadShop()
	{
		// A repeated ShowShop call while the coroutine is still running returns here instead of
		// duplicating cards.
		if (ShopLoaded || ShopLoading)
			return;

		ShopLoading = true;
		itemCounter = 0;

		_avatarCardList = new List<AvatarShopCard> ();
		_frameCardList = new List<AvatarShopCard> ();

		StartCoroutine (LoadShopCoroutine());
	}

	private IEnumerator LoadShopCoroutine()
	{
		// The counts are read once here, so items added to the database during loading are not
		// picked up by these loops.
		CustomDatabase itemDatabase = GameManager.Get ().WorldManager.World.CustomDatabase;

		int avatarCount = itemDatabase.Avatars.Count;
		int frameCount = itemDatabase.Frames.Count;
		int totalItemsLoaded = 0;
		bool loadingPaidItems = true;

		// a and f advance together, so the loop runs max(avatarCount, frameCount) times; with 3
		// avatars and 5 frames it runs 5 times and skips the avatar branch for a = 3 and 4.
		for (int a = 0, f = 0; (a < avatarCount || f < frameCount); a++, f++) 
		{
			if (a < avatarCount) 
			{
				// Paid items (Price > 0) are listed in this first pass. Unlocked ones (Price <= 0)
				// come in the second pass, so paid cards always sit before unlocked ones.
				if (itemDatabase.Avatars [a].Price > 0) 
				{
					CreateAvatarShopCard (itemDatabase.Avatars [a]);
					totalItemsLoaded++;
				}   
			}

			if (f < frameCount) 
			{
				if (itemDatabase.Frames [f].Price > 0) 
				{
					CreateFrameShopCard (itemDatabase.Frames [f]);
					totalItemsLoaded++;
				}
			}
				
			//Instantiate elements in different frames so as not to freeze the UI
			if (totalItemsLoaded > 5) 
			{
				yield return new WaitForEndOfFrame ();
			}
		}

		//Load unlocked items
		for (int a = 0, f = 0; (a < avatarCount || f < frameCount); a++, f++) 
		{
			if (a < avatarCount) 
			{
				if (itemDatabase.Avatars [a].Price <= 0)
				{
					CreateAvatarShopCard (itemDatabase.Avatars [a]);
					totalItemsLoaded++;
				}
			}

			if (f < frameCount) 
			{
				if (itemDatabase.Frames [f].Price <= 0) 
				{
					CreateFrameShopCard (itemDatabase.Frames[f]);
					totalItemsLoaded++;
				}
			}

			//Instantiate elements in different frames so as not to freeze the UI
			if (totalItemsLoaded > 5) 
			{
				yield return new WaitForEndOfFrame ();
			}
		}

		// Refresh does nothing until this point is reached.
		ShopLoaded = true;
		yield return null;
	}

	//Create an instance of the cards in the shop
	private void CreateAvatarShopCard(CustomItem customItem)
	{
		// Avatars and frames share one prefab; InitAvatarCard or InitFrameCard sets what the card
		// shows, and the container decides where it appears.
		GameObject avatarCard = FileManager.Instance.InstantiatePrefab (CardsNames.AVATAR_SHOP_CARD, AvatarCardsContainer);
		avatarCard.name = customItem.ImageName;

		AvatarShopCard avatarShopCard = avatarCard.transform.GetComponent<AvatarShopCard>();
		avatarShopCard.InitAvatarCard (customItem);

		//Adding event for the buttons
		avatarShopCard.GetButton()._mButton.onClick.RemoveAllListeners();
		// Clearing the runtime listeners first means a click raises only this item's selection.
		ConnectAvatarButtonListener(avatarShopCard.GetButton()._mButton, customItem);

		//Store the reference to refresh the shop without re-instantiating it;
		_avatarCardList.Add(avatarShopCard);
	}

	private void CreateFrameShopCard(CustomItem customItem)
	{
		GameObject frameCard = FileManager.Instance.InstantiatePrefab (CardsNames.AVATAR_SHOP_CARD, FrameCardsContainer);
		frameCard.name = customItem.ImageName;

		AvatarShopCard avatarShopCard = frameCard.transform.GetComponent<AvatarShopCard>();
		avatarShopCard.InitFrameCard (customItem);

		//Adding event for the buttons
		avatarShopCard.GetButton()._mButton.onClick.RemoveAllListeners();
		ConnectFrameButtonListener(avatarShopCard.GetButton()._mButton, customItem);

		//Store the reference to refresh the shop without re-instantiating it;
		_frameCardList.Add(avatarShopCard);
	}

	public void OnAvatarShopItemSelected(CustomItem customItem)
	{
		//Load the buying dialog if the item is not bought yet
		if (customItem.Price > 0 &&  CustomDatabaseManager.Instance.IsAvatarOwnedByPlayer(customItem.ItemID) == false)
		{
			BuyCustomItemDialog buyDialog = (BuyCustomItemDialog)GameManager.Get ().DialogManager.GetDialogFromPath (DialogsNames.BUILDER_DIALOGS_PATH, DialogsNames.BUY_CUSTOM_ITEM_DIALOG);
			buyDialog.Initialize (CustomItemType.Avatar, customItem);
			buyDialog.Show ();
		} 
		else //Select the Avatar and refresh the resources
		{
			// The activate message is sent even when the avatar is already active; only the
			// changed event depends on the id being different.
			CommunicationManager.Instance.SendActivateAvatarMessage(customItem.ItemID);

			// The profile is updated after this comparison; setting it first would make the ids
			// always equal and the changed event would never fire.
			if (GameManager.Get().UserProfile.ActiveAvatarId != customItem.ItemID)
			{
				GameManager.Get ().BuilderManager.UIBuilderEventManager.TriggerAvatarChanged (customItem);
			}

			GameManager.Get ().UserProfile.ActiveAvatarId= customItem.ItemID;
			RefreshAvatarCards ();
		}
	}

	public void OnFrameShopItemSelected(CustomItem customItem)
	{
		//Load the buying dialog if the item is not bought yet
		if (customItem.Price > 0 &&  CustomDatabaseManager.Instance.IsFrameOwnedByPlayer(customItem.ItemID) == false)
		{
			BuyCustomItemDialog buyDialog = (BuyCustomItemDialog)GameManager.Get ().DialogManager.GetDialogFromPath (DialogsNames.BUILDER_DIALOGS_PATH, DialogsNames.BUY_CUSTOM_ITEM_DIALOG);
			buyDialog.Initialize (CustomItemType.Frame, customItem);
			buyDialog.Show ();
		} 
		else //Select the Frame and refresh the resources
		{
			CommunicationManager.Instance.SendActivateAvatarFrameMessage(customItem.ItemID);

			// Same order as for avatars: compare with the active frame id, raise the event, then
			// store the new id.
			if (GameManager.Get().UserProfile.ActiveFrameId != customItem.ItemID)
			{
				GameManager.Get ().BuilderManager.UIBuilderEventManager.TriggerFrameChanged (customItem);
			}

			GameManager.Get ().UserProfile.ActiveFrameId= customItem.ItemID;
			RefreshFrameCards ();
		}
	}

	/// <summary>
	/// Unlike the selection handlers, no activate message is sent here; the item is only made
	/// active locally, and then both card lists are refreshed.
	/// </summary>
	public void OnCustomItemPurchaseSuccess(CustomItemType itemType, CustomItem customItem)
	{
		//Select the new Avatar
		if (itemType == CustomItemType.Avatar)
		{
			if (GameManager.Get().UserProfile.ActiveAvatarId != customItem.ItemID)
			{
				GameManager.Get ().BuilderManager.UIBuilderEventManager.TriggerAvatarChanged (customItem);
			}
			GameManager.Get ().UserProfile.ActiveAvatarId = customItem.ItemID;
		}
		else
		{
			if (GameManager.Get().UserProfile.ActiveFrameId != customItem.ItemID)
			{
				GameManager.Get ().BuilderManager.UIBuilderEventManager.TriggerFrameChanged (customItem);
			}
			GameManager.Get ().UserProfile.ActiveFrameId = customItem.ItemID;
		}
		
		Refresh ();
	}

	private void ConnectAvatarButtonListener(Button buyButton, CustomItem customItem)
	{
		// The lambda captures customItem, so each button reports its own item through the event
		// manager instead of calling the handler directly.
		buyButton.onClick.AddListener (() =>
		{
			BuilderManager.Get().UIBuilderEventManager.TriggerAvatarShopItemSelected(customItem);
		});
	}

	private void ConnectFrameButtonListener(Button buyButton, CustomItem customItem)
	{
		buyButton.onClick.AddListener (() =>
		{
			BuilderManager.Get().UIBuilderEventManager.TriggerFrameShopItemSelected(customItem);
		});
	}

	//Refresh the cards state
	public void Refresh()
	{
		if (ShopLoaded) {
			RefreshAvatarCards ();
			RefreshFrameCards ();
		}
	}

	private void RefreshAvatarCards()
	{
		for (int i = 0; i < _avatarCardList.Count; i++)
		{
			_avatarCardList [i].RefreshAsAvatarCard ();
		}
	}

	private void RefreshFrameCards()
	{
		for (int i = 0; i < _frameCardList.Count; i++)
		{
			_frameCardList [i].RefreshAsFrameCard ();
		}
	}

	//Destroy instance / event manager reference
	void OnDestroy()
	{
		// Instance is cleared before the early returns, so it is reset even when the builder
		// manager is already gone.
		Instance = null;

		if (BuilderManager.Get () == null) {
			return;
		}

		if (BuilderManager.Get ().UIBuilderEventManager == null) {
			return;
		}

		BuilderManager.Get ().UIBuilderEventManager.AvatarShopItemSelected -= OnAvatarShopItemSelected;
		BuilderManager.Get ().UIBuilderEventManager.FrameShopItemSelected -= OnFrameShopItemSelected;
	}
}
