/*
 * Runs a timed grab move. UseOmote spawns UraaHenge at the enemy. Over tempo seconds, Update then
 * pins the enemy to the spawned object while lifting it, holding it and dropping it. At the end it
 * deals scaled HurtEnem damage and destroys the object. timer counts the time since the last
 * finish.
 */
using UnityEngine;

public class UraHenge : MonoBehaviour {
    public GameObject Enemy;

    public float distance;
    public int StaminaCusto;
    public int Stamina;

    public float timer;
    public float tempo;
    public float TempoUra;
    public float Delay;

    public GameObject UraaHenge;
    public GameObject UraAtak;
    public GameObject Urah;

    public bool Usou;

    public int fator;
    private Rigidbody2D Rb;

    public int Urause;

    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        // Enemy is re-read from HurtEnem every frame, and distance feeds the 3-unit check in
        // UseOmote.
        Enemy = GetComponent<HurtEnem>().enemy;
        distance = Vector2.Distance(Enemy.transform.position, transform.position);

        Stamina = this.GetComponent<Stamina>().playerCurrentStamina;

        if (Usou)
        {
            TempoUra += Time.deltaTime;

            // Phases run on TempoUra against fractions of tempo; with tempo 6, the object rises
            // from 0 to 1 s, holds from 1 to 4 s, coasts at zero velocity from 4 to 5 s and falls
            // from 5 to 6 s.
            if (tempo >= TempoUra)
            {
                Enemy.transform.position = Urah.transform.position;

                if (tempo / 6 >= TempoUra)
                {
                    // During the rise this object is snapped onto Urah each frame, so it travels
                    // with it.
                    transform.position = Urah.transform.position;
                    Rb.velocity = new Vector3(0, 16, 0);
                }

                if (tempo / 6 < TempoUra && tempo / 1.5 >= TempoUra)
                {
                    transform.position = Urah.transform.position;

                    // Urause limits the spawn to one UraAtak per use; it is reset at the finish.
                    if (Urause == 0)
                    {
                        Instantiate(UraAtak, transform.position, transform.rotation);
                        Urause = 1;
                    }
                    Rb.velocity = new Vector3(0, 0, 0);


                }

                if (tempo / 1.2 < TempoUra)
                {
                    Rb.velocity = new Vector3(0, -20, 0);
                }
            }

            // The finish runs on the first frame TempoUra passes tempo, right after the phase
            // block of that same frame.
            if (tempo < TempoUra)
            {
                TempoUra = 0.0f;
                // Random.Range with int arguments excludes the maximum, so a 10–20 range with
                // fator 2 deals 20 to 39.
                Enemy.GetComponent<EnemyHealth>().CurrentHealth -= Random.Range(GetComponent<HurtEnem>().minDamageToGive * fator, GetComponent<HurtEnem>().maxDamageToGive * fator);
                Usou = false;
                Destroy(Urah);
                timer = 0.0f;
                Urause = 0;

            }
        }
    }

    /// <summary>
    /// This requires no use in progress, being within 3 units of the enemy, having StaminaCusto
    /// stamina, and Delay seconds since the last finish. Stamina is subtracted directly.
    /// </summary>
    public void UseOmote()
    {
        if (!Usou && distance <= 3.0f && StaminaCusto <= Stamina && timer >= Delay)
        {
            this.GetComponent<Stamina>().playerCurrentStamina -= StaminaCusto;
            Urah = Instantiate(UraaHenge, Enemy.transform.position, Enemy.transform.rotation);
            // Update's phase velocities act on this Rigidbody2D, so the spawned object moves and
            // the enemy and this object follow only by being snapped to it.
            Rb = Urah.GetComponent<Rigidbody2D>();
            
            Usou = true;
        }
    }
}
