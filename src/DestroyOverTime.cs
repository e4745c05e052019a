using UnityEngine;

/// <summary>
/// Counts timeToDestroy down to zero and then destroys its GameObject.
/// </summary>
public class DestroyOverTime : MonoBehaviour
{
    public float timeToDestroy;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timeToDestroy -= Time.deltaTime;
        // Less than or equal, so a value of zero or below destroys it on the first Update.
        if(timeToDestroy <= 0)
        {
            Destroy(gameObject);
        }
    }
}
