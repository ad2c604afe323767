// Stand-in for Unity's UI module (UnityEngine.UI, UnityEngine.Events): the widgets' state that the
// game's scripts set, and buttons whose clicks call their listeners. A UnityEvent's persistent
// calls are the ones a prefab wires in the editor (target, method, arguments); instantiating the
// prefab points them at the copies.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class PersistentCall
    {
        public Object Target;
        public string MethodName;
        public object[] Arguments;
    }

    [Serializable]
    public class UnityEvent
    {
        public List<PersistentCall> PersistentCalls = new List<PersistentCall>();

        private readonly List<UnityAction> _listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            _listeners.Add(call);
        }

        /// <summary>
        /// Removes the listeners added by scripts; the persistent calls stay.
        /// </summary>
        public void RemoveAllListeners()
        {
            _listeners.Clear();
        }

        public void AddPersistentListener(Object target, string methodName, params object[] arguments)
        {
            PersistentCalls.Add(new PersistentCall { Target = target, MethodName = methodName, Arguments = arguments });
        }

        public void Invoke()
        {
            foreach (PersistentCall call in PersistentCalls)
            {
                Type[] types = Array.ConvertAll(call.Arguments, argument => argument.GetType());
                call.Target.GetType().GetMethod(call.MethodName, types).Invoke(call.Target, call.Arguments);
            }
            foreach (UnityAction listener in _listeners.ToArray())
            {
                listener();
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : MonoBehaviour
    {
        public string text;
        public Color color = Color.white;
        public TextAnchor alignment;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();

        /// <summary>
        /// A player's tap: the click reaches the listeners only while the button is interactable.
        /// </summary>
        public void Press()
        {
            if (interactable)
            {
                onClick.Invoke();
            }
        }
    }
}
