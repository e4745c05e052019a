/*
 * Drives a shooter that fires bursts of Makenko shots at the nearest target. Each frame Update
 * picks a target by tag, stores its distance and raises one of three Att flags. When that distance
 * is more than 2 and at most 15 units and the random cooldown has passed, a two-second burst
 * starts, and chase fires every TempoParaRa seconds during it. chase reads the Att flags and the
 * target fields that the FindClosest methods fill in, so it depends on Update having chosen a
 * target first.
 */
using UnityEngine;


public class RapidKiEnemy : MonoBehaviour {


    /// <summary>
    /// When true the target is the closest object tagged "Enemy"; when false it is the nearer of
    /// the closest "Ally" and the closest "Player".
    /// </summary>
    public bool Allybool; 



	
	public float DistanceAlly; 
	public float playerDistance; // current distance between player and enemy
	public float targetDistance; // distance to check for activation

	public float blastSpeed; // how fast the chase object can go
	public float timeBetweenShots; // how long in between bullets during chase
	private float shotCounter;
	/// <summary>
	/// Static and written by every instance, so with several in the scene it holds the player of
	/// whichever instance updated last.
	/// </summary>
	public static GameObject PlayerT;

    public int minDamageToGive; // min damage value
	public int maxDamageToGive; // max damage value
    public GameObject player;

   

    public Transform Player;
    public GameObject damageNumber;
    private Coroutine damagePlayerCoroutine;
    public int damageToGive;
    public float Timer;
    /// <summary>
    /// Drawn with the integer Random.Range, whose upper bound is exclusive: TimeMinShot 2 and
    /// TimeMaxShot 5 give 2, 3 or 4 seconds.
    /// </summary>
    public float TimeBetweenShot;
    public int TimeMinShot;
    public int TimeMaxShot;
    public bool Blaster;
    public Makenko blast; // Prefab from unity

    public GameObject Enemy;
    public GameObject Ally;

   

    public float timer;
    public bool AttPlayer;
    public bool AttEnemy;
    public bool AttAlly;

    public bool RapidOn;
    public float TempoParaRa;
    public float TempoRa;
    public float TempoRaEnd;






    // Use this for initialization
    void Start () {


        Timer = 0;
        Blaster = false;

        TimeBetweenShot = Random.Range(TimeMinShot, TimeMaxShot);
    }
	
	// Update is called once per frame
	void Update () {


			PlayerT = player;

			Timer += Time.deltaTime;



		  if (Allybool)
            {

			// Enemy stays null if nothing is tagged "Enemy", and then no target is chosen.
			FindClosestEnemy();
			if (Enemy == null) return;
			targetDistance = Vector2.Distance(Enemy.transform.position, transform.position);

			AttEnemy = true;
			AttPlayer = false;
            AttAlly=false;

			}
         

			if (Allybool == false)
            {

            // A search that finds no target counts as out of reach, so the other is aimed at.
            FindClosestAlly();
		    FindClosestPlayer();
		    if (player == null && Ally == null) return;


        // Example: an ally 5 units away and a player 8 away set AttAlly, with targetDistance 5.
        playerDistance = player == null ? Mathf.Infinity : Vector2.Distance(player.transform.position, transform.position);
        DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);


        if (DistanceAlly < playerDistance)
        {
			

			targetDistance = Vector2.Distance(Ally.transform.position, transform.position);

			AttEnemy = false;
			AttPlayer = false;
            AttAlly = true;
		}

        // With equal distances neither block runs, so last frame's flags and targetDistance stay
        // in effect.
        if (DistanceAlly > playerDistance)
        {
           

			targetDistance = Vector2.Distance(player.transform.position, transform.position);

			AttEnemy = false;
			AttPlayer = true;
            AttAlly = false;
		}

	}


   

        // Timer is also reset after every shot, so the cooldown counts from the last shot of the
        // previous burst.
        if (targetDistance > 2 && targetDistance <= 15 && Timer >= TimeBetweenShot)
        {
           
            RapidOn = true;

            TimeBetweenShot = Random.Range(TimeMinShot, TimeMaxShot);

            Timer = 0;
        }

        if (RapidOn == true)
        {

            TempoRa += Time.deltaTime;

            TempoRaEnd += Time.deltaTime;



            // With TempoParaRa 0.25 a burst fires about eight shots before TempoRaEnd reaches 2,
            // depending on frame timing.
            if (TempoRa >= TempoParaRa)
            {
                chase();
                TempoRa = 0;
                Timer = 0;

            }

           

            if (TempoRaEnd >= 2)
            {
                RapidOn = false;
                TempoRa = 0;
                TempoRaEnd = 0;
               
                RapidOn = false;
            }

        }




    }





    public void chase()
    {

        Makenko blaster = Instantiate(blast, transform.position, transform.rotation); // Creates clone of Prefab



        blaster.speed = blastSpeed; // blastSpeed is public based on enemy; used to find appropriate speed 


        // Shot damage is 80% of this object's HurtPlayer maximum, truncated by the int cast: 26
        // gives 20 and 13 gives 10.
        blaster.GetComponent<Makenko>().maxDamageToGive = (int) (GetComponent<HurtPlayer>().maxDamageToGive * .8);



        // Keeps the new shot from colliding with the object that fired it.
        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), blaster.gameObject.GetComponent<Collider2D>());

        // Update raises at most one Att flag at a time, so at most one of these blocks sets the
        // shot's target.
        if (AttEnemy == true)
         {
            blaster.gameObject.GetComponent<Makenko>().player = Enemy;

            Timer = 0;
        }

        if (AttPlayer == true)
        {
            blaster.gameObject.GetComponent<Makenko>().player = player;

            Timer = 0;
        }

        if (AttAlly == true)
        {
            blaster.gameObject.GetComponent<Makenko>().player = Ally;

            Timer = 0;
        }



    }






    /// <summary>
    /// Compares squared distances, which rank objects the same as true distances but need no square
    /// root. Stores the nearest in Enemy and returns it, null when nothing has the tag, and the
    /// first one found on a tie.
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
    /// Same search as FindClosestEnemy over the "Ally" tag, storing the result in Ally.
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
    /// Same search over the "Player" tag, storing the result in player.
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
