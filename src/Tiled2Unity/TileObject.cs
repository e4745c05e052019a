namespace Tiled2Unity
{
    using UnityEngine;

    /// <summary>
    /// Empty component that is added to all Tiled Tiles and Objects with associated data from Tiled.
    /// Desinger users may use this in scripts to get information about a Tiled Tile or Object and its bounds.
    /// </summary>
    public class TileObject : MonoBehaviour
    {
        /// <summary>
        /// The size of one tile, filled from the Tiled data.
        /// </summary>
        public float TileWidth;
        public float TileHeight;
    }
}
