using UnityEngine;

/// <summary>
/// Every 30 seconds spawns a Casul at this position, then waits 40 seconds before the next one.
/// </summary>
public class Casulo : MonoBehaviour
{
    public float Timer;
    public GameObject Casul;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Timer+=Time.deltaTime;
        if(Timer>=30){
            GameObject ca = Instantiate(Casul,transform.position,transform.rotation);
            transform.position=ca.transform.position;
            // Resetting to -10 instead of 0 adds a 10 second gap, so later spawns come 40 seconds
            // apart.
            Timer=-10;
        }

    }
}
