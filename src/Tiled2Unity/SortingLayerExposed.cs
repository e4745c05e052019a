/*
 * Declares an empty component type, with no fields or methods of its own.
 */
namespace Tiled2Unity
{
    using UnityEngine;

    public class SortingLayerExposed : MonoBehaviour
    {
    }
}
