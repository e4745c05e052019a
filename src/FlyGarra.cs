/*
 * Alternates an enemy between ground and flight. After a random wait TimeB between minTime and
 * maxTime, it activates Sand, sets the Flying animator flag and widens the Ai speed range to ±14.
 * In flight, TimeB counts down at 0.75 of real time, so a TimeB of 6 gives 8 seconds of flight.
 * When TimeB reaches 0, it restores ±4 and moveSpeed -3, draws a new wait and resets timer.
 */
using UnityEngine;

public class FlyGarra : MonoBehaviour
{
    public float timer;
    public float minTime;
    public float maxTime;
    public float TimeB;
    public float DuringTime;
    public GameObject Sand;
    public bool Fly;
	// Use this for initialization
	void Start ()
	{

	    TimeB = Random.Range(minTime, maxTime);
	}
	
	// Update is called once per frame
	void Update ()
    {
        timer += Time.deltaTime;
        if(timer >= TimeB)
        {
            Fly = true;
        }
        if (Fly)
        {
            Sand.SetActive(true);
            GetComponent<Animator>().SetBool("Flying", true);
            GetComponent<Ai>().minSpeed = -14;
            GetComponent<Ai>().maxSpeed = 14;
            TimeB -= Time.deltaTime* 0.75f;
            if(TimeB <= 0f)
            {
                Fly = false;
                Sand.SetActive(false);
                GetComponent<Ai>().minSpeed = -4;
                GetComponent<Ai>().maxSpeed = 4;
                GetComponent<Ai>().moveSpeed = -3f;
                GetComponent<Animator>().SetBool("Flying", false);
                TimeB = Random.Range(minTime,maxTime);
                timer = 0f;

            }
        }
        
	}
}
