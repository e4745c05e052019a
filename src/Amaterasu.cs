/*
 * Lets the player cast the fire projectile. Update advances the cooldown timer and copies the
 * shared stamina value, and attack() checks both before casting. A cast shows the Sharingan effect
 * above the caster, launches an AmaterasuJustsu owned by this object, and charges staminaCost
 * stamina plus q health.
 */
using UnityEngine;

public class Amaterasu : MonoBehaviour
{
    //DAMAGE
    public int q;
    //DAMAGE

    //KI BOY
    public AmaterasuJustsu Amaterasus;
    public float kiblastSpeed;
    public float timeBetweenShots;
    private float shotCounter;
    public Transform firePoint;
    public Transform Enempoint;
    public GameObject enemy;
    public static GameObject enemyT;
    public Transform player;
    //KI BOY

    //EnergiaBoy
    private Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    private Stamina estamina;
    //energiaboy

    //ClickBoy
    public static bool isBite;
    public bool bite;
    //ClickBoy

    //Up Down BOy
    public int staminaDown;
    public float timer;
    public float timeToClick;
    private float timestamp;
    //Up Boy

    public GameObject Sharingan;


    // Start is called before the first frame update
    void Start()
    {
       // Starting at 10 lets the first cast through at once when timeToClick is 10 or less.
       timer = 10;

      // Zero is treated as unset, so by default each cast costs 1 health.
      if (q == 0)
      {
          q = 1;
      }
    }

    // Update is called once per frame
    void Update()
    {
       Staminimo = Stamina.playerStamina;

       timer += Time.deltaTime;
    }

    public void attack()
    {
        
        stamina = FindObjectOfType<Stamina>();

        // Staminimo holds the value copied in the last Update, not a fresh read.
        if (Staminimo >= staminaCost && timer >= timeToClick)
        {
            GameObject fxclone = Instantiate(Sharingan, new Vector3(transform.position.x, transform.position.y + 0.5f , transform.position.z), transform.rotation);
            fxclone.transform.SetParent(transform);

            bite = false;
            timer = 0;
            AmaterasuJustsu Ki = Instantiate(Amaterasus, transform.position, transform.rotation);
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), Ki.gameObject.GetComponent<Collider2D>());
            Ki.speed = kiblastSpeed;
            // The projectile keeps this transform and takes 1 health from its PlayerHealth on
            // every burn tick.
            Ki.player = transform;
            staminaDown = staminaCost;
               stamina.StaminaDown(staminaDown);

               GetComponent<PlayerHealth>().playerCurrentHealth -= q;
        }
    }
}
