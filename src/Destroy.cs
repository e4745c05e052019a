using UnityEngine;

/// <summary>
/// Destroys its GameObject once `time` seconds have passed since Start.
/// </summary>
public class Destroy : MonoBehaviour
{
    public float timer;
    public float time;
    // Start is called before the first frame update
    void Start()
    {
        timer=0;
    }

    // Update is called once per frame
    void Update()
    {
        timer +=Time.deltaTime;
        // Uses strictly greater than, so the object survives the frame where timer equals time.
        if(timer > time){
            Destroy(gameObject);
        }
    }
}
