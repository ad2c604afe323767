using UnityEngine;

namespace Base.Io
{
    public class FileManager
    {
        private static FileManager _instance;

        public static FileManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FileManager();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Loads the prefab at the path and makes a copy of it under the parent.
        /// </summary>
        public GameObject InstantiatePrefab(string path, GameObject parent)
        {
            GameObject prefab = Resources.Load<GameObject>(path);
            return Object.Instantiate(prefab, parent.transform);
        }
    }
}
