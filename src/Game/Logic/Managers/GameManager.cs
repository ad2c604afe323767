using System.IO;
using System.Xml.Serialization;
using Base.Assets;
using Game.Io.User;
using Game.Logic.World;
using UnityEngine;

namespace Game.Logic.Managers
{
    /// <summary>
    /// The game's start. On Awake it loads the world and the player's profile (as the server last
    /// sent it) and creates the managers; after OnDestroy, Get() is null.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        private static GameManager _instance;

        public BattleMode BattleMode;

        public WorldManager WorldManager { get; private set; }

        public BuilderManager BuilderManager { get; private set; }

        public DialogManager DialogManager { get; private set; }

        public GridManager GridManager { get; private set; }

        public UserProfile UserProfile { get; private set; }

        public static GameManager Get()
        {
            return _instance;
        }

        public bool IsInReplayMode()
        {
            return BattleMode == BattleMode.Replay;
        }

        private void Awake()
        {
            _instance = this;
            WorldManager = new WorldManager();
            TextAsset profile = AssetManager.Instance.Load<TextAsset>("UserProfile");
            UserProfile = (UserProfile)new XmlSerializer(typeof(UserProfile)).Deserialize(new StringReader(profile.text));
            BuilderManager = new BuilderManager();
            DialogManager = new DialogManager(gameObject);
            GridManager = new GridManager(WorldManager.World.GridWidth, WorldManager.World.GridHeight);
        }

        private void OnDestroy()
        {
            if (_instance == this)
            {
                _instance = null;
            }
        }
    }
}
