// Stand-in for the Unity engine's rendering types (UnityEngine). A renderer is not rebuilt: shaders
// are names, shader globals are kept in a table, and Graphics.Blit notes which material, if any,
// drew the destination. Camera.Render runs OnRenderImage of the components on the camera's object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static readonly Dictionary<string, object> _globals = new Dictionary<string, object>();

        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }

        public static void SetGlobalInt(string name, int value)
        {
            _globals[name] = value;
        }

        public static void SetGlobalFloat(string name, float value)
        {
            _globals[name] = value;
        }

        public static void SetGlobalColor(string name, Color value)
        {
            _globals[name] = value;
        }

        public static int GetGlobalInt(string name)
        {
            return _globals.TryGetValue(name, out object value) ? (int)value : 0;
        }

        public static float GetGlobalFloat(string name)
        {
            return _globals.TryGetValue(name, out object value) ? (float)value : 0f;
        }

        public static Color GetGlobalColor(string name)
        {
            return _globals.TryGetValue(name, out object value) ? (Color)value : default(Color);
        }
    }

    public class Material : Object
    {
        public Shader shader;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader.name;
        }
    }

    public class RenderTexture : Object
    {
        /// <summary>
        /// The material that drew this texture in the last Blit, or null for a plain copy.
        /// </summary>
        public Material drawnWith;
    }

    public static class Graphics
    {
        public static void Blit(RenderTexture source, RenderTexture dest, Material mat = null)
        {
            dest.drawnWith = mat;
        }
    }

    public class Camera : Behaviour
    {
        public RenderTexture targetTexture;

        public void Render()
        {
            RenderTexture source = new RenderTexture { name = "Scene" };
            foreach (Component component in gameObject._components.ToArray())
            {
                if (component is MonoBehaviour behaviour && behaviour.enabled)
                {
                    Engine.Call(component, "OnRenderImage", source, targetTexture);
                }
            }
        }
    }
}
