using System;
using System.Collections.Generic;
using UnityEngine;

namespace Base.Io
{
    /// <summary>
    /// The game's texts by key, read once from Resources/Texts (one KEY=Text a line).
    /// </summary>
    public class TextManager
    {
        private static TextManager _instance;

        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        public static TextManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TextManager();
                }

                return _instance;
            }
        }

        private TextManager()
        {
            TextAsset texts = Resources.Load<TextAsset>("Texts");
            foreach (string line in texts.text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    _texts[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
        }

        /// <summary>
        /// The text for the key, or the key itself when it has none.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string text;
                return key != null && _texts.TryGetValue(key, out text) ? text : key;
            }
        }
    }
}
