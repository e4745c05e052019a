/*
 * Picks the nearest target each frame and fires a Makenko projectile at it after a random wait.
 * For an ally gun Update chooses the nearest Enemy; otherwise it takes the nearer of the closest
 * Ally and Player, and it records the pick in the AttEnemy, AttPlayer and AttAlly flags. Once the
 * target is in range and Timer has reached timeBetweenShots, it draws a new interval, calls chase
 * and resets Timer. chase spawns the projectile and hands it speed, damage and the target that
 * matches those flags.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using DamageNumbersPro;

public class MakenkoGun : MonoBehaviour
{
    public bool Allybool;
    public Blast blast;
    public float DistanceAlly;
    public float playerDistance;
    public float targetDistance;
    public Makenko makenko;
    public float blastSpeed;
    public float timeBetweenShots;
    public float minTime;
    public float maxTime;
    private float shotCounter;
    public Transform firePoint;
    public Transform Enempoint;
    public static GameObject PlayerT;
    public float DistanceMINI;
    public int minDamageToGive;
    public int maxDamageToGive;
    public int MinTimeToUse;
    public int MaxTimeToUse;
    public GameObject player;
    public Transform Player;
    public GameObject damageNumber;
    Coroutine damagePlayerCoroutine;

    public int damageToGive;
    public float Timer;
    public bool Blaster;
    public GameObject Enemy;
    public GameObject Ally;
    public float timer;

    public bool AttPlayer;
    public bool AttEnemy;
    public bool AttAlly;



    // Start is called before the first frame update
    void Start()
    {
        // Zero values from the Inspector fall back to a minimum distance of 2 and bounds of 10
        // seconds, so with both times unset every interval is exactly 10; minTime 4 with maxTime
        // unset gives a wait between 4 and 10.
        if(DistanceMINI == 0){
            DistanceMINI = 2;
        }
        Timer = 0f;
        Blaster = false;

        if(minTime == 0){
            minTime = 10;
        }
        if(maxTime == 0){
            maxTime = 10;
        }
        timeBetweenShots = UnityEngine.Random.Range(minTime, maxTime);

    }

    // Update is called once per frame
    void Update()
    {
        
        PlayerT = player;
        // Timer grows even on frames that return early, so a gun that waited with no target fires
        // as soon as one comes in range.
        Timer += Time.deltaTime;
        
        // An ally weapon only targets the nearest Enemy; with none it waits.
        if(Allybool){
            FindClosestEnemy();
            if(Enemy == null) return;
            targetDistance = Vector2.Distance(Enemy.transform.position, transform.position);
            AttEnemy = true;
            AttPlayer = false;
            AttAlly = false;
            
        }
        // Other weapons choose between the nearest Ally and the nearest Player. One that does not
        // exist counts as out of reach; with neither the weapon waits.
        if(!Allybool){
        FindClosestAlly();
        FindClosestPlayer();
        if(player == null && Ally == null) return;
        // With no Ally, DistanceAlly is Infinity and the player is picked; equal distances match
        // neither branch below, so last frame's target and flags stay.
        playerDistance = player == null ? Mathf.Infinity : Vector2.Distance(player.transform.position, transform.position);
        DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);
        
        if(DistanceAlly < playerDistance){
            targetDistance = Vector2.Distance(Ally.transform.position, transform.position);
            AttEnemy = false;
            AttPlayer = false;
            AttAlly = true;
        }
        if(DistanceAlly > playerDistance){
            targetDistance = Vector2.Distance(player.transform.position, transform.position);
            AttEnemy = false;
            AttPlayer = true;
            AttAlly = false;
        }
        }

        // Both ends are checked: a target at or inside DistanceMINI, or beyond 16, is not fired
        // at.
        if (targetDistance > DistanceMINI && targetDistance <= 16f && Timer >= timeBetweenShots)
        {
            timeBetweenShots = UnityEngine.Random.Range(minTime, maxTime);
            chase();
            Timer = 0f;
        }
        
    }

    public void chase()
    {
        Makenko Makenko;
        Makenko = Instantiate(makenko, firePoint.position, Enempoint.rotation);
        // Stops the new projectile from colliding with the gun's own object.
        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), Makenko.gameObject.GetComponent<Collider2D>());
        Makenko.speed = blastSpeed;
        // The gun's object must carry a HurtPlayer component; its maxDamageToGive becomes the
        // projectile's damage base.
        Makenko.gameObject.GetComponent<Makenko>().maxDamageToGive = GetComponent<HurtPlayer>().maxDamageToGive;
        if(AttEnemy){
        // The target is set right after Instantiate, before the projectile's Start reads it.
        Makenko.gameObject.GetComponent<Makenko>().player = Enemy;
        }
        if(AttPlayer){
        Makenko.gameObject.GetComponent<Makenko>().player = player;
        }
        if(AttAlly){
        Makenko.gameObject.GetComponent<Makenko>().player = Ally;
        Timer = 0f;
        }
        
        
    }

    /// <summary>
    /// Compares squared distances, which gives the same order without a square root; with no
    /// Enemy-tagged object the field becomes null.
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
    /// In non-ally mode this overwrites the player field every frame, replacing any value set in
    /// the Inspector.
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
