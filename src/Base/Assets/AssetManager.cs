/*
 * A lazily created, single shared instance whose `Load` forwards the path straight to
 * `Resources.Load`.
 */
using UnityEngine;

namespace Base.Assets
{
    public class AssetManager
    {
        private static AssetManager _instance;

        public static AssetManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AssetManager();
                }

                return _instance;
            }
        }

        public T Load<T>(string path) where T : Object
        {
            return Resources.Load<T>(path);
        }
    }
}
