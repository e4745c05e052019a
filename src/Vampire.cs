/*
 * Drains DamageSecond stamina from the player once per second of accumulated time spent within 3
 * units.
 */
using UnityEngine;

public class Vampire : MonoBehaviour {

    public GameObject Player;
    public float timer;
    public float distance;

    public int DamageSecond;

	// Use this for initialization
	void Start () {
        Player = GetComponent<HurtPlayer>().player;
    }
	
	// Update is called once per frame
	void Update () {
        // The target is re-read from HurtPlayer each frame.
        Player = GetComponent<HurtPlayer>().player;
        distance = Vector2.Distance(transform.position, Player.transform.position);

        if(distance <= 3.0f)
        {
            

            timer += Time.deltaTime;

            if (timer >= 1.0f) { 
                // The drain happens only while stamina exceeds DamageSecond, so it never takes
                // stamina to zero; otherwise timer is left unreset, and the drain fires on the
                // first later frame in range where stamina is high enough.
                if (Player.GetComponent<Stamina>().playerCurrentStamina > DamageSecond)
                {
                    Player.GetComponent<Stamina>().playerCurrentStamina -= DamageSecond;
                    timer = 0.0f;
                }
                
            }
        }
    }
}
