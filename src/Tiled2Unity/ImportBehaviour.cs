namespace Tiled2Unity
{
    using UnityEngine;

    /// <summary>
    /// Marker left by the Tiled2Unity importer. While it stays in the scene, it logs an error every
    /// frame.
    /// </summary>
    public class ImportBehaviour : MonoBehaviour
    {
        // Use this so script recognizes the path to our xml file
        public string Tiled2UnityXmlPath = string.Empty;

        // And this to verify we are using a version of Tiled2Unity that supports this script
        public string ExporterTiled2UnityVersion = "tiled2unity.version.not.set";
        
        void Update()
        {
            // An error each frame makes a leftover import object hard to miss in the console.
            UnityEngine.Debug.LogError(string.Format("ImportBehaviour based on '{0}' left in scene after importing. Check if import was successful and remove this object from scene {1}", Tiled2UnityXmlPath, this.gameObject.name));
        }
	}
}
