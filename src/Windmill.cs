/*
 * Launches a Perseguidor projectile at HurtEnem's enemy when attack is called, if stamina,
 * cooldown and a 10-unit range all allow it. Update only advances the cooldown timer and caches
 * stamina. Start sets timer to 10, so a timeToClick of up to 10 does not block the first attack.
 */
using UnityEngine;

public class Windmill : MonoBehaviour {

    public Perseguidor kiblast;
    public float kiblastSpeed;
    public float timeBetweenShots;
    private float shotCounter;
    public Transform player;
    private Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    private Stamina estamina;
    public static bool isBite;
    public bool bite;
    public int staminaDown;
    public float timer;
    public float timeToClick;
    private float timestamp;

    // Use this for initialization
    void Start () {
        timer = 10.0f;
    }
	
	// Update is called once per frame
	void Update () {
        Stamina sta = base.GetComponent<Stamina>();
        // Staminimo reads the static Stamina.playerStamina, a value shared across Stamina
        // instances.
        Staminimo = Stamina.playerStamina;
        timer += Time.deltaTime;
    }

    public void attack()
    {
        // The cost is charged to whichever Stamina FindObjectOfType returns, which need not be
        // this object's own.
        stamina = FindObjectOfType<Stamina>();
        float distance = Vector2.Distance(transform.position, GetComponent<HurtEnem>().enemy.transform.position);

        // If any gate fails, timer and stamina are left untouched and the cooldown keeps counting.
        if (Staminimo >= staminaCost)
        {        
            if (timer >= timeToClick)
            {
                if (distance <= 10.0f)
                {
                    bite = false;
                    timer = 0.0f;
                    Perseguidor kiblastClone = Instantiate(kiblast, transform.position, transform.rotation);
                    kiblastClone.enemy = GetComponent<HurtEnem>().enemy;
                    // Damage is HurtEnem's range times 7; for example 5–8 becomes 35–56.
                    kiblastClone.minDamageToGive = GetComponent<HurtEnem>().minDamageToGive * 7;
                    kiblastClone.maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive * 7;
                    kiblastClone.speed = kiblastSpeed;

                    staminaDown = staminaCost;
                    stamina.StaminaDown(staminaDown);
                }

            }
        }

    }
}
