using UnityEngine;

/// <summary>
/// Empty component; it has no behaviour.
/// </summary>
public class Cor : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
