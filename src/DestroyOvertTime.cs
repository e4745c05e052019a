using UnityEngine;

/// <summary>
/// Holds no state or behaviour; every method body is empty.
/// </summary>
public class DestroyOvertTime : MonoBehaviour
{
    public DestroyOvertTime()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
