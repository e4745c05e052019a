/*
 * Enemy attack that sends a spawned object after the player and, on contact, pins the player in
 * place. Update runs the whole cycle through timer, tempo and the cath and used flags. The object
 * launches at 12 s, and the catch and the release 6 s later each deal damage and take 20 stamina.
 * A 16 s check ends a chase that has not reached the player.
 */
using UnityEngine;

public class KageMane : MonoBehaviour
{
    public GameObject Mane;
    public GameObject Maneu;
    public bool cath;
    public bool used;
    public float timer;
    public float tempo;
    public float Rastro;
    public Vector3 Posi;

    public GameObject Player;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Player = GetComponent<HurtPlayer>().player;
        timer += Time.deltaTime;
        if(timer >= 12f && !cath && !used)
        {
            Maneu = Instantiate(Mane, transform.position, transform.rotation);
            used = true;
        }
        if (used)
        {
            // Holds this enemy still for as long as used is true.
            GetComponent<Ai>().moveSpeed = 0f;
            // Moves toward the player's current position at 6 units per second.
            Maneu.transform.position = Vector2.MoveTowards(Maneu.transform.position, Player.transform.position, 6f * Time.deltaTime);
            float distance = Vector2.Distance(Maneu.transform.position, Player.transform.position);
            if(distance <= 1f)
            {
                if (!cath)
                {
                    // The position is captured once at the catch, and the lines below snap both
                    // the player and the object back to it every frame.
                    Posi = Player.transform.position;
                    // Damage is twice this enemy's HurtPlayer maxDamageToGive, so 10 deals 20.
                    Player.GetComponent<PlayerHealth>().HurtPlayer(GetComponent<HurtPlayer>().maxDamageToGive * 2);
                    Player.GetComponent<Stamina>().StaminaDown(20);
                    cath = true;
                    timer = 0;
                }
                Player.transform.position = Posi;
                Maneu.transform.position = Posi;
                tempo += Time.deltaTime;
                // After 6 s held, the object is destroyed, the same damage and stamina loss hit
                // again, and the cycle restarts from timer 0.
                if (tempo >= 6f)
                {
                    Destroy(Maneu);
                    tempo = 0;
                    Player.GetComponent<Stamina>().StaminaDown(20);
                    Player.GetComponent<PlayerHealth>().HurtPlayer(GetComponent<HurtPlayer>().maxDamageToGive * 2);
                    cath = false;
                    timer = 0;
                    used = false;
                }
            }
        }
        // An uncaught chase lasts from timer 12 to 16, 4 seconds, before the object is destroyed
        // and the cycle restarts; a catch sets timer back to 0, so the release at tempo 6 comes
        // first.
        if(timer >= 16f)
        {
            timer += Time.deltaTime;
            used = false;
            timer = 0;
            Destroy(Maneu);
        }
    }
}
