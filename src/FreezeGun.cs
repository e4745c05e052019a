/*
 * Turret that fires Freeze shots at a target chosen each frame. With Allybool set, the target is
 * the nearest Enemy-tagged object. Otherwise it is the nearer of the closest Ally and the closest
 * Player, and a missing one counts as infinitely far. A shot fires when the target is more than 2
 * and at most 15 units away and Timer has reached timeBetweenShots. chase() then spawns the Freeze
 * and hands it the target, which the shot's own Start aims at.
 */
using UnityEngine;

public class FreezeGun : MonoBehaviour
{

    public bool Allybool;
    public Blast blast;
    public float DistanceAlly;
    public float playerDistance;
    public float targetDistance;
    public Freeze freeze;
    public float blastSpeed;
    public float timeBetweenShots;
    public float minTime;
    public float maxTime;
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
    public GameObject Enemy;
    public GameObject Ally;
    public float timer;
    public bool AttPlayer;
    public bool AttEnemy;
    public bool AttAlly;
    // Use this for initialization
    void Start ()
    {
        Timer = 0f;
        Blaster = false;
        // A zero bound falls back to 10 seconds; with both at 0 every interval is exactly 10
        // seconds.
        if(minTime == 0f)
        {
            minTime = 10f;
        }
        if(maxTime == 0f)
        {
            maxTime = 10f;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // This runs before FindClosestPlayer, so PlayerT holds the closest Player found on the
        // previous frame.
        PlayerT = player;
        Timer += Time.deltaTime;
        if(Allybool)
        {
            FindClosestEnemy();
            // FindClosestEnemy leaves Enemy null when there are none; then the gun waits.
            if (Enemy == null) return;
            targetDistance = Vector2.Distance(Enemy.transform.position, transform.position);
            AttEnemy = true;
            AttPlayer = false;
            AttAlly = false;
        }
        if (!Allybool)
        {
            FindClosestAlly();
            FindClosestPlayer();
            // One that does not exist counts as out of reach; with neither the gun waits.
            if (player == null && Ally == null) return;
            playerDistance = player == null ? Mathf.Infinity : Vector2.Distance(player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);
            // If both distances are equal, neither branch runs, and targetDistance and the Att
            // flags keep last frame's values.
            if(DistanceAlly < playerDistance)
            {
                targetDistance = Vector2.Distance(Ally.transform.position, transform.position);
                AttEnemy = false;
                AttPlayer = false;
                AttAlly = true;
            }
            if (DistanceAlly > playerDistance)
            {
                 targetDistance = Vector2.Distance(player.transform.position, transform.position);
                AttEnemy = false;
                AttPlayer = true;
                AttAlly = false;
            }


        }
        

        // Example: a target 10 units away with Timer at 3 and timeBetweenShots at 2.5 fires, draws
        // the next interval between minTime and maxTime, and restarts Timer from 0.
        if (targetDistance > 2f && targetDistance <= 15f && Timer >= timeBetweenShots)
        {
                timeBetweenShots = Random.Range(minTime, maxTime);
            Timer = 0f;
            chase(); 
        }
    }
    public void chase()
    {
        // The shot starts with Enempoint's rotation, but its Start re-aims it at the target
        // assigned below.
        Freeze shot = Instantiate(freeze, firePoint.position, Enempoint.rotation);
        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), shot.gameObject.GetComponent<Collider2D>());
        shot.speed = blastSpeed;
        // Update leaves at most one Att flag set, and that flag selects which object becomes the
        // shot's target.
        if(AttEnemy)
        {
            shot.gameObject.GetComponent<Freeze>().player = Enemy;
            Timer = 0f;
        }
        if (AttPlayer)
        {
            shot.gameObject.GetComponent<Freeze>().player = player;
            Timer = 0f;
        }
        if (AttAlly)
        {
            shot.gameObject.GetComponent<Freeze>().player = Ally;
            Timer = 0f;
        }
    }

    /// <summary>
    /// Compares squared distances, which rank objects the same as true distances; with no
    /// Enemy-tagged objects it stores and returns null.
    /// </summary>
    GameObject FindClosestEnemy()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");

        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;


        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;

            }
        }
        Enemy = closest;
        return closest;
    }
    /// <summary>
    /// Same search over Ally-tagged objects, with the result stored in Ally.
    /// </summary>
    GameObject FindClosestAlly()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Ally");

        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;


        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;

            }
        }
        Ally = closest;
        return closest;
    }
    /// <summary>
    /// Same search over Player-tagged objects, with the result stored in player.
    /// </summary>
    GameObject FindClosestPlayer()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Player");

        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;


        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;

            }
        }
        player = closest;
        return closest;
    }
}
