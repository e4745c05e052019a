/*
 * Picks a target every frame and drops a Makenko projectile 8 units above it at random intervals.
 * With Allybool set, the target is the closest "Enemy"-tagged object; otherwise it is the nearer
 * of the closest "Ally" and the closest "Player". A shot fires when the target is farther than
 * DistanceMINI but within 16 units and Timer has reached timeBetweenShots. A new interval is then
 * drawn between minTime and maxTime. The Find helpers store their results in fields, which chase
 * reads through the AttEnemy, AttPlayer and AttAlly flags.
 */
using UnityEngine;
using System;

public class OndaSuiton : MonoBehaviour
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
    /// <summary>
    /// Because this field is static, every instance shares it, and each Update overwrites it with
    /// that instance's player.
    /// </summary>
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
    public float DistanceMINI;


    // Start is called before the first frame update
    void Start()
    {
         // Zero means the value was not set, so defaults apply: a 2-unit minimum distance and a
         // 10-second interval.
         if(DistanceMINI == 0){
            DistanceMINI = 2;
        }
        Timer = 0;
        Blaster = false;
        if(minTime == 0){
            minTime = 10;
        }
        if(maxTime == 0){
            maxTime = 10;
        }

        
    }

    // Update is called once per frame
    void Update()
    {

        PlayerT = player;
        Timer += Time.deltaTime;


       if(Allybool){

          FindClosestEnemy();
          // With no enemy present the frame is skipped, so no shot is fired.
          if(Enemy == null) return;
          targetDistance = Vector2.Distance(Enemy.transform.position,transform.position);
          AttEnemy = true;

          AttPlayer = false;
          AttAlly = false;
        }



        if(Allybool == false){
         
          FindClosestAlly();
          FindClosestPlayer();
          // The frame is skipped only when neither a player nor an ally exists.
          if(player == null && Ally == null) return;
          // One that does not exist counts as out of reach, so the other is aimed at.
          playerDistance = player == null ? Mathf.Infinity : Vector2.Distance(player.transform.position,transform.position);
          DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position,transform.position);
          


          // If both distances are exactly equal, neither block runs, and targetDistance and the
          // three flags keep last frame's values.
          if(DistanceAlly < playerDistance){  
          
              
          targetDistance = Vector2.Distance(Ally.transform.position,transform.position);
          AttEnemy = false;
          AttPlayer = false;
         AttAlly = true;
          }

          if(DistanceAlly > playerDistance){    
  targetDistance = Vector2.Distance(player.transform.position,transform.position);
          AttEnemy = false;
          AttPlayer = true;
         AttAlly = false;

          }
              
        }


        if(targetDistance > DistanceMINI && targetDistance <= 16 && Timer >= timeBetweenShots){
           
           // UnityEngine is written out because System also has a Random type. The float overload
           // includes both ends, so minTime 3 and maxTime 7 put the next shot 3 to 7 seconds
           // later.
           timeBetweenShots = UnityEngine.Random.Range(minTime,maxTime);
           
            chase();
            Timer = 0;
        }
        
    }

    /// <summary>
    /// For each set flag, spawns a projectile above that target with Enempoint's rotation and stops
    /// it colliding with this object's collider. It then hands the projectile blastSpeed and the
    /// target through Makenko.player.
    /// </summary>
    public void chase(){
        if(AttEnemy){
           Makenko blastClone = Instantiate(makenko,new Vector3(Enemy.transform.position.x, Enemy.transform.position.y + 8, Enemy.transform.position.z), Enempoint.rotation);
        Physics2D.IgnoreCollision(this.gameObject.GetComponent<Collider2D>(), blastClone.gameObject.GetComponent<Collider2D>());
         blastClone.speed = blastSpeed;
         blastClone.gameObject.GetComponent<Makenko>().player = Enemy;
        }
        
        if(AttPlayer){
        Makenko blastClone = Instantiate(makenko,new Vector3(player.transform.position.x, player.transform.position.y + 8, player.transform.position.z), Enempoint.rotation);
        Physics2D.IgnoreCollision(this.gameObject.GetComponent<Collider2D>(), blastClone.gameObject.GetComponent<Collider2D>());
         blastClone.speed = blastSpeed;
         blastClone.gameObject.GetComponent<Makenko>().player = player;
        }

        if(AttAlly){
        Makenko blastClone = Instantiate(makenko,new Vector3(Ally.transform.position.x, Ally.transform.position.y + 8, Ally.transform.position.z), Enempoint.rotation);
        Physics2D.IgnoreCollision(this.gameObject.GetComponent<Collider2D>(), blastClone.gameObject.GetComponent<Collider2D>());
         blastClone.speed = blastSpeed;
         blastClone.gameObject.GetComponent<Makenko>().player = Ally ;
         Timer = 0;
        }
       

    }
    /// <summary>
    /// Compares squared distances, which keep the same order as real distances without a square
    /// root. On a tie the first object found is kept, and with no tagged objects Enemy becomes
    /// null.
    /// </summary>
    private GameObject FindClosestEnemy()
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
    /// Runs the same search over "Ally"-tagged objects and stores the result in Ally.
    /// </summary>
    private GameObject FindClosestAlly()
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
    /// Runs the same search over "Player"-tagged objects and stores the result in player.
    /// </summary>
    private GameObject FindClosestPlayer()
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
