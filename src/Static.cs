using UnityEngine;

/// <summary>
/// Pins the object to its position and rotation from Start, undoing any movement every frame.
/// </summary>
public class Static : MonoBehaviour
{
    Vector3 Position;
    Quaternion Rotation;

    // Start is called before the first frame update
    void Start()
    {
        Position = transform.position;
        Rotation = transform.rotation;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Position;
        transform.rotation = Rotation;
    }
}
