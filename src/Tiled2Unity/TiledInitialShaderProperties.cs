namespace Tiled2Unity
{
    using UnityEngine;

    /// <summary>
    /// Add this component to mesh renders to initialize the shader properties of a material.
    /// The current implementation just allows you to setup the initial opacity of the shader.
    /// </summary>
    public class TiledInitialShaderProperties : MonoBehaviour
    {
        [Range(0.0f, 1.0f)]
        public float InitialOpacity = 1.0f;

        void Awake()
        {
            // We don't want to do anything if we have not modified the shader's values.
            if (this.InitialOpacity == 1.0f)
            {
                // Returning here skips reading renderer.material, which would give this renderer
                // its own material copy.
                return;
            }

            MeshRenderer renderer = this.gameObject.GetComponent<MeshRenderer>();
            // Accessing material instances it per renderer, so tiles sharing the material keep
            // their opacity. Shaders without _Color are left untouched.
            if (renderer.material.HasProperty("_Color"))
            {
                renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, this.InitialOpacity));
            }
        }
    }
}
