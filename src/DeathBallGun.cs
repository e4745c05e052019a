/*
 * This is an enemy turret. Every frame it publishes the player through the static PlayerT,
 * measures the distance to the Player transform and counts seconds. When the player is more than 8
 * but at most 15 units away and 20 seconds have passed, chase spawns a Deathball and restarts the
 * count.
 */
using UnityEngine;

public class DeathBallGun : MonoBehaviour
{
    public Deathball deathBall;
    public float playerDistance;
    public float blastSpeed;
    public float speed;

    public float timeBetweenShots;

    private float shotCounter;

    public Transform firePoint;
    public Transform Enempoint;
    public static GameObject PlayerT;
    public int minDamageToGive;
    public int maxDamageToGive;
    public GameObject player;
    public Transform Player;
    public GameObject damageNumber;
    private Coroutine damagePlayerCoroutine;
    public int damageToGive;

    public float Timer; 


    public bool Blaster;
    // Start is called before the first frame update
    void Start()
    {
        // Starting at 0 means the first shot waits the full 20 seconds.
        Timer = 0f;
        Blaster = false;
    }

    // Update is called once per frame
    void Update()
    {
        PlayerT = player;
        playerDistance = Vector2.Distance(Player.position, transform.position);
        Timer = Timer + Time.deltaTime;
        // A distance of 10 with Timer 21 fires; a distance of 8 or 16 does not.
        if (playerDistance > 8 && playerDistance <= 15 && Timer >= 20)
        {
            chase();
        }
    }
    public void chase()
    {

        Deathball ki = Instantiate(deathBall, firePoint.position, Enempoint.rotation);


        // The Deathball's speed is set before its Start runs.
        ki.speed = blastSpeed;
        Timer = 0f;
    }


}
