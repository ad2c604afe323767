using System.IO;
using System.Xml.Serialization;
using Base.Assets;
using UnityEngine;

namespace Game.Logic.World
{
    public class WorldManager
    {
        public World World { get; private set; }

        /// <summary>
        /// Reads the world from Resources/World.xml.
        /// </summary>
        public WorldManager()
        {
            TextAsset worldData = AssetManager.Instance.Load<TextAsset>("World");
            World = (World)new XmlSerializer(typeof(World)).Deserialize(new StringReader(worldData.text));
        }
    }
}
