/*
 * Every ten seconds, switches this character into one of two timed modes picked by Random.Range(1,
 * 3), which yields 1 or 2. Mode 1 scales it to 5 and raises its HurtPlayer damage values; mode 2
 * raises the Ai speed limits and moveSpeed. Either mode lasts eight seconds, and outside a mode
 * the normal scale, damage values and speed limits are written back every frame.
 */
using UnityEngine;

public class Akimichi : MonoBehaviour
{

    public float timer;
    public bool size;
    public bool faster;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       timer = timer += Time.deltaTime;

       // Starting a mode resets the shared timer and ending it resets the timer again, so the next
       // pick comes ten seconds after the previous mode ends.
       if (timer >= 10)
       {
            int RandomMode = Random.Range(1, 3);

            if (RandomMode == 1)
            {
                size = true;
                timer = 0;
            }
            if (RandomMode == 2)
            {
                faster = true;
                timer = 0;
            }
       }
//---------SIZE

       if (size == true)
       {
            gameObject.transform.localScale = new Vector3(5, 5, 1);

            GetComponent<HurtPlayer>().maxDamageToGive = 600;
            GetComponent<HurtPlayer>().minDamageToGive = 1000;

            if (timer >= 8)
            {
                size = false;
                timer = 0;
            }
       }
       if (size == false)
            {
            GetComponent<HurtPlayer>().maxDamageToGive = 200;
            GetComponent<HurtPlayer>().minDamageToGive = 500;

            gameObject.transform.localScale = new Vector3(2, 2, 1);
            }
       if (faster == true)
       {
            GetComponent<Ai>().minSpeed = -8;
           GetComponent<Ai>().maxSpeed = 9;
           GetComponent<Ai>().moveSpeed = 8;

           if(timer >= 8)
           {
               faster = false;
               timer = 0;
           }
       }
       if (faster == false)
       {
            GetComponent<Ai>().minSpeed = -5;
            GetComponent<Ai>().maxSpeed = 7;
       }

       
       
    }
}
