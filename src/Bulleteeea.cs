/*
 * This fires a Kiblast from firePoint with Enempoint's rotation whenever attack() is called,
 * provided the stamina snapshot covers staminaCost and timeToClick seconds have passed. It does no
 * enemy search or range check. Update only refreshes the snapshot and the timer.
 */
using UnityEngine;

public class Bulleteeea : MonoBehaviour
{
    public Kiblast kiblast;
    public float kiblastSpeed;

    public float timeBetweenShots;

    private float shotCounter;

    public Transform firePoint;
    public Transform Enempoint;
    public GameObject enemy;
    public static GameObject enemyT;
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

    private void Start()
    {
        // With 10 preloaded, the first attack passes any timeToClick of 10 or less.
        timer=10;
    }
    private void Update()
    {
   

        Stamina estamina = GetComponent<Stamina>();

        Staminimo = Stamina.playerStamina;
        timer = timer + Time.deltaTime;
    }
    public void attack()
    {
        stamina = FindObjectOfType<Stamina>();

        // Unlike the other shooters, this has no distance or enemy condition.
        if (Staminimo >= staminaCost && timer >= timeToClick)
                {
                        bite = false;
                        timer=0;
                        Kiblast ki = Instantiate(kiblast, firePoint.position, Enempoint.rotation);
                        // The ignored pair is firePoint's collider and the projectile's, so
                        // firePoint must carry a Collider2D.
                        Physics2D.IgnoreCollision(firePoint.gameObject.GetComponent<Collider2D>(), ki.gameObject.GetComponent<Collider2D>());
                        ki.speed = kiblastSpeed;
                        staminaDown = staminaCost;
                        stamina.StaminaDown(staminaDown);
                }
    }
 
}
