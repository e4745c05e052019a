using UnityEngine;

public class Nevoa : MonoBehaviour
{
    public float timer; 
    public float tempo;
    private int alea;
    public GameObject nevoa;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Rolls once a second. Random.Range(1,10) gives 1..9, so there is a 1-in-9 chance of fog.
        // After a spawn the timer drops to -10, so about 11 seconds pass before the next roll.
        if(timer > 1){
            timer = 0;
            alea = Random.Range(1,10);
            if(alea == 2){

                Instantiate(nevoa,transform.position,transform.rotation);
                timer = -10;
            }
        }
        
    }
}
