using UnityEngine;

/// <summary>
/// Pins only the position taken in Start, and rotation stays free. The pos field is public, so
/// setting it moves the anchor.
/// </summary>
public class stay : MonoBehaviour
{

    public Vector3 pos;

    // Start is called before the first frame update
    void Start()
    {
        pos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = pos;
    }
}
