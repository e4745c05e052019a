/*
 * Fires the player's ki blast. Update advances a cooldown timer and copies the shared stamina
 * value. attack spawns a Blasteer when stamina and cooldown both allow it, then charges
 * staminaCost through the Stamina object.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlastPlayer : MonoBehaviour
{
    public Blasteer kiblast;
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
    // Use this for initialization
    void Start()
    {
        // Starting at 10 lets the first attack fire at once when timeToClick is 10 or less.
        timer = 10;
    }

    // Update is called once per frame
    void Update()
    {
        Staminimo = Stamina.playerStamina;
        timer = timer + Time.deltaTime;
    }
    public void attack()
    {
        stamina = FindObjectOfType<Stamina>();
        // Staminimo is the copy taken in the last Update.
        if (Staminimo >= staminaCost && timer >= timeToClick)
        {
            bite = false;
            timer = 0;
            // Blasteer.Start re-aims the clone from the joystick vector, replacing Enempoint's
            // rotation whenever that vector is non-zero.
            Blasteer clone = Instantiate(kiblast, firePoint.position, Enempoint.rotation);
            clone.speed = kiblastSpeed;
            staminaDown = staminaCost;
            {
                stamina.StaminaDown(staminaDown);
            }
        }
    }
}
