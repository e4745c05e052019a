/*
 * Handles the player's ranged attack. attack() fires a Kiblast from firePoint at the nearest
 * "Enemy"-tagged object once it is within 2 units, stamina allows and the cooldown has passed. The
 * blast carries its own damage, so this class never calls EnemyHealth. Each Update turns the
 * player's animation toward the target and passes the target to PlayerTurn. It then refreshes the
 * target and publishes it through the statics Playertosend, enemyToSend and lastMovem. Staminimo
 * changes only through Chase, so a caller must report stamina before attack can pass its stamina
 * check.
 */
using UnityEngine;

public class HurtEnemy : MonoBehaviour
{

    public int minDamageToGive;
    public int maxDamageToGive;
    public float enemyDistance;
    public Transform player, playerFirst;
    public GameObject Player;
    /// <summary>
    /// Static handle to this player object, rewritten every frame so other scripts can reach it.
    /// </summary>
    public static GameObject Playertosend;
    public GameObject damageNumber;

    private WaitForSeconds waitASec = new WaitForSeconds(1);
    public static GameObject enemyToSend;
    private Coroutine damageEnemyCoroutine;

    public int damageToReceive;

    private Animator anim;
    //movimento e ataques
    private bool atk;
    public GameObject enemy;

    public int staminaDown;
    Stamina stamina;
    public int staminaCost;

    public int Staminimo;
    Stamina estamina;

    public float difX;
    public float difY;
    public float diFX, diFY;

    public static bool leftAtk, rightAtk, upAtk, downAtk;

    private Vector2 lastMove, attk;
    /// <summary>
    /// Static copy of the last facing, written each Update for other scripts to read.
    /// </summary>
    public static Vector2 lastMovem;

    public float moveSpeed;
    /// <summary>
    /// Static mirror of bite, updated each frame and cleared when the target is beyond 2 units.
    /// </summary>
    public static bool isBite;

    public bool bite;
    private Vector2 currentPosition;
    private Vector2 lastPosition;

    /// <summary>
    /// attack() sets it to 0.25 and Update counts it down; below zero bite is cleared.
    /// </summary>
    public float timer;
    public float timeToClick;
    private float timestamp;

    //blast
    public bool isFiring;

    /// <summary>
    /// Prefab that is cloned for each shot; kiblastSpeed is copied into each clone.
    /// </summary>
    public Kiblast kiblast;
    public float kiblastSpeed;

    public float timeBetweenShots;
    private float shotCounter;

    /// <summary>
    /// Position and rotation at which each blast is spawned.
    /// </summary>
    public Transform firePoint;

    void Start()
    {
        timer = 0;
        anim = Player.GetComponent<Animator>();
        bite = false;
        currentPosition = player.position;

        lastPosition = currentPosition;

        rb = Player.GetComponent<Rigidbody2D>();

        currentPosition = Player.transform.position;

        lastPosition = currentPosition;
    }

    void Update()
    {

        if (bite == true)
        {

            // Stops the player while the bite flag is up.
            rb.velocity = Vector2.zero;
            turnTransform = Vector3.MoveTowards(transform.position, enemy.transform.position, Time.deltaTime * moveSpeed);
            difX = Mathf.Abs((enemy.transform.position.x - player.position.x));
            difY = Mathf.Abs((enemy.transform.position.y - player.position.y));
            // Picks the facing along the larger gap. With the enemy 1 left and 4 down, difY 4 wins
            // and the negative y gap gives (0,-1).
            if (difY > difX)
            {
                if (enemy.transform.position.y - player.position.y > 0)
                {
                    lastMove = new Vector2(0f, 1f);
                }
                if (enemy.transform.position.y - player.position.y < 0)
                {
                    lastMove = new Vector2(0f, -1f);
                }
            }
            else
            {
                if (difY <= difX)
                {
                    if (enemy.transform.position.x - player.position.x < 0)
                    {
                        lastMove = new Vector2(-1f, 0f);
                    }
                }
                if (enemy.transform.position.x - player.position.x > 0)
                {
                    lastMove = new Vector2(1f, 0f);
                }
            }
            currentPosition = turnTransform;
            lastPosition = currentPosition;
            anim.SetFloat("AtkX", lastMove.x);
            anim.SetFloat("AtkY", lastMove.y);

        }
        // Runs before FindClosestEnemy, so PlayerTurn receives the target found on the previous
        // frame.
        Player.GetComponent<PlayerTurn>().enemy = enemy;
        timer -= Time.deltaTime;
        isBite = bite;
        anim.SetBool("pata", bite);
        lastMovem = lastMove;

        // Refreshes enemy from every "Enemy"-tagged object; with none it becomes null.
        FindClosestEnemy();
        Playertosend = Player;
        enemyToSend = enemy;


        // A missing target counts as infinitely far, so it always clears bite.
        float distance = enemy == null ? Mathf.Infinity : Vector2.Distance(enemy.transform.position, player.position);
        if (distance > 2f)
        {
            isBite = false;
            bite = false;
        }
        Stamina estamina = GetComponent<Stamina>();


        
        if (timer < 0)
        {
            bite = false;

        }

    }

    /// <summary>
    /// Measures from player.position using squared distances, which keep the same order as real
    /// ones. The first of equally near objects wins.
    /// </summary>
    GameObject FindClosestEnemy()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = player.position;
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
        enemy = closest;
        return closest;

    }

    /// <summary>
    /// The only place this class sets Staminimo.
    /// </summary>
    public void Chase(int playerCurrentStamina)
    {
        Staminimo = playerCurrentStamina;
    }
    //attack
    public void attack()
    {
        stamina = FindObjectOfType<Stamina>();
        // Without a target the call does nothing: no stamina is spent and no cooldown starts.
        if (enemy == null) return;
        difX = Mathf.Abs((enemy.transform.position.x - playerFirst.position.x));
        difY = Mathf.Abs((enemy.transform.position.y - playerFirst.position.y));
        diFX = enemy.transform.position.x - playerFirst.position.x;
        diFY = enemy.transform.position.y - playerFirst.position.y;


        EnemyHealth enemyHealth = enemy.GetComponent<EnemyHealth>();
        float distance = Vector2.Distance(enemy.transform.position, player.position);
        // The range is a fixed 2 units here; the stamina and cooldown gates work as in the melee
        // version.
        if (distance < 2 && Staminimo >= staminaCost && Time.time >= timestamp)
        {
            //Personagem diz que atacar e pata fica Verdadeiro
            timestamp = Time.time + timeToClick;
            bite = true;

            

            timer = .25f;
            if (timer > 0f)
            {
                // Speed is set right after cloning, before the blast's own Start runs. The blast
                // reads its direction from MoveJoystick itself.
                Kiblast newBite = Instantiate(kiblast, firePoint.position, firePoint.rotation);
                newBite.speed = kiblastSpeed;
                bite = true;
                // Stamina is spent only when a blast is actually fired.
                stamina.StaminaDown(staminaDown);
            }
            if (timer < 0)
            {
                //Personagem diz que nao atacar e pata fica falso
                bite = false;
            }
            // attack() always returns with bite false.
            bite = false;


            currentPosition = player.position;

            lastPosition = currentPosition;
        }


    }
    public Rigidbody2D rb;
    public Vector2 turnTransform;
}
