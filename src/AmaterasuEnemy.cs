/*
 * Gives a non-player character a timed fire attack. Each frame, Update finds targets by tag: with
 * Allybool set it aims at the nearest "Enemy"; otherwise it aims at whichever of the nearest
 * "Ally" and the nearest "Player" is closer, recording the choice in the Att flags and the range
 * in targetDistance. When the range is above DistanceMINI and at most 16, and the random interval
 * has passed, chase() spends 100 of the caster's health and launches an AmaterasuJutsuEnemy at the
 * chosen target. The FindClosest helpers both return their pick and store it in a field, and
 * Update reads the field.
 */
using UnityEngine;

public class AmaterasuEnemy : MonoBehaviour
{
    public GameObject SharinganEffect;

    public bool Allybool;

    public Blast blast;
    public float DistanceAlly;
    public float playerDistance;
    public float targetDistance;
    public AmaterasuJutsuEnemy makenko;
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
    public int MinTimeToUse;
    public int MaxTimeToUse;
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
    public float DistanceMINI;


    // Start is called before the first frame update
    void Start()
    {
        // Zero from the Inspector means unset. The minimum range defaults to 2 and both interval
        // bounds default to 10, which makes every interval exactly 10 seconds.
        if (DistanceMINI == 0)
        {
            DistanceMINI = 2;
        }
        Timer = 0;
        Blaster = false;
        if (minTime == 0)
        {
            minTime = 10;
        }
        if(maxTime == 0)
        {
            maxTime = 10;
        }
        timeBetweenShots = Random.Range(minTime, maxTime);
    }


    // Update is called once per frame
    void Update()
    {
        // PlayerT is assigned before FindClosestPlayer runs below, so it holds the player found on
        // the previous frame.
        PlayerT = player;
        Timer += Time.deltaTime;

        // An ally caster only aims at the nearest "Enemy"; if none exists Enemy is null and it
        // waits.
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
            // A hostile caster compares the nearest "Ally" and nearest "Player"; one that does not
            // exist counts as out of reach, and with neither it waits.
            FindClosestAlly();
            FindClosestPlayer();
            if (player == null && Ally == null) return;

            // A missing target counts as infinitely far, so the one that does exist is always the
            // closer.
            playerDistance = player == null ? Mathf.Infinity : Vector2.Distance(player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);

            // With equal distances neither branch runs, so the Att flags and targetDistance keep
            // last frame's values.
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

        // With the defaults, a target 10 units away is fired at once Timer reaches 10, while one
        // at 1.5 or 17 units is not. Timer keeps counting meanwhile, so the shot follows as soon
        // as the target comes into range.
        if (targetDistance > DistanceMINI && targetDistance <= 16 && Timer >= timeBetweenShots)
        { 
            // The next interval is drawn before the shot, so each wait is independent of the last.
            timeBetweenShots = Random.Range(minTime, maxTime);
            chase();
            Timer = 0;
        }
    }

    public void chase()
    {
        // Each cast costs the caster 100 health through its own EnemyHealth.
        GetComponent<EnemyHealth>().HurtEnemy(100);
        GameObject fxclone = Instantiate(SharinganEffect, transform.position, transform.rotation);
        fxclone.transform.SetParent(transform);

        // The projectile spawns at firePoint but takes Enempoint's rotation, and the caster's
        // collider ignores it so it does not strike its own launcher.
        AmaterasuJutsuEnemy Ki = Instantiate(makenko, firePoint.position, Enempoint.rotation);
        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), Ki.gameObject.GetComponent<Collider2D>());
        Ki.speed = blastSpeed;
        // Only the maximum damage is copied from HurtPlayer; the projectile's minimum stays as
        // instantiated.
        Ki.gameObject.GetComponent<AmaterasuJutsuEnemy>().maxDamageToGive = GetComponent<HurtPlayer>().maxDamageToGive;

        // The flag chosen in Update decides which object the projectile is told to chase.
        if(AttEnemy == true)
        {
            Ki.gameObject.GetComponent<AmaterasuJutsuEnemy>().player = Enemy;
        }
        if (AttPlayer == true)
        {
            Ki.gameObject.GetComponent<AmaterasuJutsuEnemy>().player = player;

        }
        if (AttAlly == true)
        {
            Ki.gameObject.GetComponent<AmaterasuJutsuEnemy>().player = Ally;
            Timer = 0;
        }
    }

    /// <summary>
    /// A linear scan that compares squared distances, which rank the same as true distances without
    /// a square root. Ties keep the first object found, and with no tagged object it stores and
    /// returns null. The two helpers below work the same way.
    /// </summary>
    private GameObject FindClosestEnemy()
    {
        GameObject[] gos =
        GameObject.FindGameObjectsWithTag("Enemy");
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
    private GameObject FindClosestAlly()
    {
        GameObject[] gos =
        GameObject.FindGameObjectsWithTag("Ally");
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
    private GameObject FindClosestPlayer()
    {
        GameObject[] gos =
        GameObject.FindGameObjectsWithTag("Player");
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
