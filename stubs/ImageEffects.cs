// Stand-in for Unity's standard image-effect base (UnityStandardAssets.ImageEffects): the support
// checks that an image effect makes before it renders. Every platform here supports image effects;
// an effect without a shader is not supported and gets no material.
namespace UnityStandardAssets.ImageEffects
{
    using UnityEngine;

    public class PostEffectsBase : MonoBehaviour
    {
        protected bool isSupported = true;

        public virtual bool CheckResources()
        {
            return isSupported;
        }

        protected bool CheckSupport(bool needDepth)
        {
            isSupported = true;
            return isSupported;
        }

        protected Material CheckShaderAndCreateMaterial(Shader shader, Material material)
        {
            if (shader == null)
            {
                isSupported = false;
                return null;
            }
            return material != null && material.shader == shader ? material : new Material(shader);
        }

        protected void ReportAutoDisable()
        {
            Debug.LogWarning("The image effect " + name + " has been disabled as it's not supported on the current platform.");
        }
    }
}
