/*
 * Builds one shared instance on first use that indexes the world's custom avatars and frames by
 * item ID. It then serves item lookups, loads their sprites from fixed resource folders, and
 * decides whether the player may use each item. The dictionaries are static and filled from the
 * world's custom database when the instance is first created, so that database must be loaded
 * before Instance is first read. Availability checks read the player's level and purchase lists
 * from the game manager on every call.
 */
using System.Collections.Generic;
using Base.Assets;
using Base.Utils;
using Game.Io.Custom;
using Game.Logic.Managers;
using Game.Logic.World;
using UnityEngine;

public class CustomDatabaseManager
{
    #region Members
    private static CustomDatabaseManager _instance;

    private static Dictionary<int, CustomItem> _avatars;
    private static Dictionary<int, CustomItem> _frames;

    private static string _avatarsPath = "Common/Sprites/Avatars/";
    private static string _framesPath = "Common/Sprites/Frames/";

    private static CustomDatabase _customDatabase;
    #endregion

    #region Properties
    public static CustomDatabaseManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new CustomDatabaseManager();
                // Initialize runs only here, once, when the lazy instance is first created.
                _instance.Initialize();
            }

            return _instance;
        }
    }

    private void Initialize()
    {
        _customDatabase = GameManager.Get().WorldManager.World.CustomDatabase;

        if (_avatars == null)
        {
            _avatars = new Dictionary<int, CustomItem>();
            for (int i = 0, k = _customDatabase.Avatars.Count; i < k; i++)
            {
                // Dictionary.Add throws if two avatars share an ItemID, which would abort
                // initialization partway.
                _avatars.Add(_customDatabase.Avatars[i].ItemID, _customDatabase.Avatars[i]);
            }
        }

        if (_frames == null)
        {
            _frames = new Dictionary<int, CustomItem>();
            for (int i = 0, k = _customDatabase.Frames.Count; i < k; i++)
            {
                _frames.Add(_customDatabase.Frames[i].ItemID, _customDatabase.Frames[i]);
            }
        }
    }

    #endregion

    #region Getters
    /// <summary>
    /// The indexer throws KeyNotFoundException for an ID not in the database, as do the sprite and
    /// shop methods below.
    /// </summary>
    public CustomItem GetAvatarById(int Id)
    {
        return _avatars[Id];
    }

    public CustomItem GetFrameById(int Id)
    {
        return _frames[Id];
    }
    #endregion

    #region Sprite Loading
    public Sprite LoadAvatarSprite(int Id)
    {
        // The path is the folder followed by ImageName, so an ImageName of "Knight" loads
        // "Common/Sprites/Avatars/Knight".
        return AssetManager.Instance.Load<Sprite>(StringUtils.ConcatenateStrings(_avatarsPath, _avatars[Id].ImageName));
    }

    public Sprite LoadFrameSprite(int Id)
    {
        return AssetManager.Instance.Load<Sprite>(StringUtils.ConcatenateStrings(_framesPath, _frames[Id].ImageName));
    }
    #endregion

    #region Shop Methods
    public bool IsAvatarAvailable(int avatarId)
    {
        // A paid item needs a purchase whatever the level. A free item, priced zero or below,
        // unlocks by level: at level 5 with UnlockAtLevel 5 it is available, and at level 4 it is
        // not.
        if (_avatars[avatarId].Price > 0)
        {
            return IsAvatarOwnedByPlayer(avatarId);
        }
        else
        {
            return GameManager.Get().UserProfile.Level >= _avatars[avatarId].UnlockAtLevel;
        }
    }

    public bool IsFrameAvailable(int frameId)
    {
        if (_frames[frameId].Price > 0)
        {
            return IsFrameOwnedByPlayer(frameId);
        }
        else
        {
            return GameManager.Get().UserProfile.Level >= _frames[frameId].UnlockAtLevel;
        }
    }

    public bool IsAvatarOwnedByPlayer(int avatarId)
    {
        List<int> purchasedAvatarStyles = GameManager.Get().UserProfile.PurchasedAvatarIds;
        // Linear scan that returns true on the first match; an empty purchase list gives false.
        for (int i=0, k= purchasedAvatarStyles.Count; i<k; i++)
        {
            if (purchasedAvatarStyles[i] == avatarId)
            {
                return true;
            }
        }

        return false;
    }

    public bool IsFrameOwnedByPlayer(int frameId)
    {
        List<int> purchasedFrameStyles = GameManager.Get().UserProfile.PurchasedFrameIds;
        for (int i = 0, k = purchasedFrameStyles.Count; i < k; i++)
        {
            if (purchasedFrameStyles[i] == frameId)
            {
                return true;
            }
        }

        return false;
    }
    #endregion
}
