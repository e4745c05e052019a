/*
 * Gives an enemy or ally character a ranged attack. Each frame Update picks a target: the nearest
 * Enemy-tagged object when Allybool is set, otherwise the nearer of the closest Ally and Player.
 * When that target is more than 2 and at most 15 units away and Timer passes a freshly rolled
 * threshold, chase spawns a Blast aimed at it. The Att flags carry Update's choice over to chase.
 */
using UnityEngine;

public class BlasterAttack : MonoBehaviour {

    public bool Allybool;

    public Blast blast;
    public float DistanceAlly;


    public float playerDistance;
    public float targetDistance;
    public float blastSpeed;
    public float timeBetweenShots;
    private float shotCounter;
    public Transform firePoint;
    public Transform Enempoint;
    /// <summary>
    /// Static and shared by every BlasterAttack; Blast.Start reads it, so it gets the value from
    /// whichever instance updated last.
    /// </summary>
    public static  GameObject PlayerT;
    public int minDamageToGive;
    public int maxDamageToGive;

    public GameObject player;
    public Transform Player;
    public GameObject damageNumber;
    private Coroutine damagePlayerCoroutine;
    public int damageToGive;

    public float Timer;
    public float TimeBetweenShot;
    public int TimeMinShot;
    public int TimeMaxShot;

    public bool Blaster;
    public GameObject Enemy;
    public GameObject Ally;

    public float timer;
    public bool AttPlayer;
    public bool AttEnemy;
    public bool AttAlly;

    // Use this for initialization
    void Start()
    {
        Timer = 0;
        Blaster = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Rolled every frame with the int Random.Range, so the wait varies per frame: with
        // TimeMinShot 2 and TimeMaxShot 5, at Timer 3.1 a shot fires only if the roll is 2 or 3.
        TimeBetweenShot = Random.Range(TimeMinShot, TimeMaxShot);

        // Copied before FindClosestPlayer runs, so it holds last frame's nearest Player.
        PlayerT = player;

        Timer = Timer + Time.deltaTime;

        if (Allybool == true)
        {
            FindClosestEnemy();
            if (Enemy == null) return;
            targetDistance = Vector2.Distance(Enemy.transform.position, transform.position);
            AttEnemy = true;
            AttPlayer = false;
            AttAlly = false;

        }
        if (Allybool == false)
        {
            FindClosestAlly();
            FindClosestPlayer();
            if (player == null && Ally == null) return;

            // A side with no one left counts as out of reach, so the other is aimed at.
            playerDistance = player == null ? Mathf.Infinity : Vector2.Distance(player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);

            // On a tie neither branch runs, so targetDistance and the Att flags keep last frame's
            // values.
            if (DistanceAlly < playerDistance)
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

        // Fires only while the distance is more than 2 and at most 15.
        if (targetDistance > 2 && targetDistance <= 15)
        {
            if (Timer >= TimeBetweenShot)
            {
                chase();
                Timer = 0;
            }
        }
    }

    public void chase()
    {


        // Blast.Start re-aims the projectile at its player object and runs after this method
        // returns, so the fields set here are in place by then.
        Blast clone = Instantiate(blast, firePoint.position, Enempoint.rotation);

        clone.speed = blastSpeed;

        clone.GetComponent<Blast>().Damagemax = maxDamageToGive;

        // Keeps the new projectile from colliding with the firePoint's collider.
        Physics2D.IgnoreCollision(firePoint.gameObject.GetComponent<Collider2D>(), clone.gameObject.GetComponent<Collider2D>());

        // The Att flags choose which found object the Blast flies at.
        if (AttEnemy == true)
        {
            clone.gameObject.GetComponent<Blast>().player = Enemy;
            Timer = 0;
        }
        if (AttPlayer == true)
        {
            clone.gameObject.GetComponent<Blast>().player = player;
            Timer = 0;
        }
        if (AttAlly == true)
        {
            clone.gameObject.GetComponent<Blast>().player = Ally;
            Timer = 0;
        }

    }

    /// <summary>
    /// Nearest Enemy-tagged object by squared distance, stored in Enemy; null when none exist.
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
    /// Same scan over the Ally tag, stored in Ally.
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
    /// Same scan over the Player tag, stored in player, which PlayerT copies on the next Update.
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
