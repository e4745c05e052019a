/*
 * Handles the player's melee "pata" strike against the nearest object tagged "Enemy", and turns
 * the player's animation toward that target. Another script calls attack(). It hits only if the
 * target is in range, there is enough stamina and the cooldown has passed. A hit rolls damage,
 * applies it through EnemyHealth.HurtEnemy, spends stamina, plays a sound and raises pata and Pata
 * for a quarter second. Each Update refreshes the target and publishes it through the static
 * enemyToSend. It also drives the Animator and lowers the flags when the timer runs out, the 0.3 s
 * strike window ends or the enemy is beyond 2 units. With RPG set, a second Animator on Hair
 * mirrors the player's.
 */
using UnityEngine;

public class HurtEnem : MonoBehaviour {
    public bool RPG;
    public GameObject Hair;
    public int minDamageToGive;
    public int maxDamageToGive;
    /// <summary>
    /// Used only when RPG is set: Start copies these into minDamageToGive and maxDamageToGive.
    /// </summary>
    public int realminDamage;
    public int realmaxDamage;
    public float enemyDistance;
    public Transform player, playerFirst;
    public GameObject Player;

    public GameObject damageNumber;

    private WaitForSeconds waitASec = new WaitForSeconds(1);
    /// <summary>
    /// Static, so every instance shares one slot; the last Update to run sets the value.
    /// </summary>
    public static GameObject enemyToSend;
    private Coroutine damageEnemyCoroutine;

    public int damageToReceive;

    private Animator anim;
    //movimento e ataques
    private bool atk;
    public GameObject enemy;

    /// <summary>
    /// Amount passed to Stamina.StaminaDown on a hit. Each hit then sets it to 0 or -1, so only the
    /// first hit uses the Inspector value.
    /// </summary>
    public int staminaDown;
    Stamina stamina;
    public int staminaCost;

    /// <summary>
    /// Stamina snapshot compared with staminaCost. Update copies it from Stamina.playerStamina
    /// every frame, so a value set by Chase lasts only until the next frame.
    /// </summary>
    public int Staminimo;
    Stamina estamina;

    public float difX;
    public float difY;
    public float diFX, diFY;

    public static bool leftAtk, rightAtk, upAtk, downAtk;

    public Vector2 lastMove, attk;
    public Vector2 lastMovem;

    public float moveSpeed;
    /// <summary>
    /// Static copy of pata, set each frame and forced false whenever the target is beyond 2 units.
    /// </summary>
    public static bool isPata;

    public bool pata, Pata;
    private Vector2 currentPosition;
    private Vector2 lastPosition;

    /// <summary>
    /// Set to 0.25 by a hit and decreased by Update; once below zero both pata and Pata go false.
    /// </summary>
    public float timer;
    public float timeToClick;
    /// <summary>
    /// Earliest Time.time at which attack may hit again; each hit pushes it timeToClick seconds
    /// ahead.
    /// </summary>
    private float timestamp;



    // Music
    public AudioClip MusicClip;
    public AudioSource MusicSource;

    void Start() {
        // A zero fator would shrink the attack range in attack() to nothing, so it becomes 1,
        // giving a range of 2 units.
        if (fator == 0) {
            fator = 1;
        }
        timer = 0;
        anim = Player.GetComponent<Animator>();
        pata = false;
        currentPosition = player.position;

        lastPosition = currentPosition;

        // Loads the hit sound that attack() plays through MusicSource.Play.
        MusicSource.clip = MusicClip;

        rb = Player.GetComponent<Rigidbody2D>();
        anim = Player.GetComponent<Animator>();
        currentPosition = Player.transform.position;

        lastPosition = currentPosition;

        if (RPG) {
            minDamageToGive = realminDamage;
            maxDamageToGive = realmaxDamage;

            // Se for igual a zero na hora de criar, faz isso
            if (realmaxDamage == 0) {
                minDamageToGive = 10;
                maxDamageToGive = 20;
            }
        }


    }

    /// <summary>
    /// Runs the strike animation first and then refreshes the target. The pata block below
    /// therefore works with the enemy chosen on the previous frame.
    /// </summary>
    void Update() {

        // While a strike is live, tempoPata counts its length; past 0.3 s the strike ends even if
        // the timer is still running.
        if (pata == true && enemy != null) {
            Um = 1;
            tempoPata += Time.deltaTime;
            if (RPG) {
                Hair.GetComponent<Animator>().SetBool("pata", pata);
                // Both flags are written to the same parameter, so the Animator keeps Pata's
                // value.
                Hair.GetComponent<Animator>().SetBool("pata", Pata);
            }
            anim.SetBool("pata", pata);
            anim.SetBool("pata", Pata);
            if (tempoPata > .3f) {
                pata = false;
                tempoPata = 0;
            }
            // Holds the player still during the strike.
            rb.velocity = Vector2.zero;
            turnTransform = Vector3.MoveTowards(transform.position, enemy.transform.position, Time.deltaTime * moveSpeed);
            difX = Mathf.Abs((enemy.transform.position.x - player.position.x));
            difY = Mathf.Abs((enemy.transform.position.y - player.position.y));
            // Picks the facing along the larger gap. With the enemy 3 right and 1 up, difX 3 beats
            // difY 1, so lastMove is (1,0). A tie faces horizontally, and a zero gap leaves
            // lastMove unchanged.
            if (difY > difX) {
                if (enemy.transform.position.y - player.position.y > 0) {
                    lastMove = new Vector2(0f, 1f);
                }
                if (enemy.transform.position.y - player.position.y < 0) {
                    lastMove = new Vector2(0f, -1f);
                }
            }
            else {
                if (difY <= difX) {
                    if (enemy.transform.position.x - player.position.x < 0) {
                        lastMove = new Vector2(-1f, 0f);
                    }
                }
                if (enemy.transform.position.x - player.position.x > 0) {
                    lastMove = new Vector2(1f, 0f);
                }
            }
            currentPosition = turnTransform;

            lastPosition = currentPosition;
            // AtkX and AtkY tell the attack animation which of the four directions to face;
            // lastMovem keeps a public copy.
            anim.SetFloat("AtkX", lastMove.x);
            anim.SetFloat("AtkY", lastMove.y);
            lastMovem = lastMove;
            if (RPG) {
                Hair.GetComponent<Animator>().SetFloat("AtkX", lastMove.x);
                Hair.GetComponent<Animator>().SetFloat("AtkY", lastMove.y);
            }
        }

        if (RPG) {
            Hair.GetComponent<Animator>().SetBool("pata", pata);
            Hair.GetComponent<Animator>().SetBool("pata", Pata);
        }
        timer -= Time.deltaTime;
        isPata = pata;
        anim.SetBool("pata", pata);
        anim.SetBool("pata", Pata);

        // The target is refreshed every frame; with no tagged enemies enemy becomes null and counts
        // as out of reach.
        FindClosestEnemy();
        enemyToSend = enemy;
        Staminimo = Stamina.playerStamina;

        // Uses a fixed 2 units, independent of fator; no target counts as infinitely far.
        float distance = enemy == null ? Mathf.Infinity : Vector2.Distance(enemy.transform.position, player.position);
        if (distance > 2f) {
            isPata = false;
            pata = false;
            tempoPata = 0;
        }
        Stamina estamina = GetComponent<Stamina>();


        
        // Clears both flags once the quarter second set by a hit has passed.
        if (timer < 0) {
            pata = false;
            Pata = false;
        }
        if (pata == false) {
            tempoPata = 0;
        }

    }

    /// <summary>
    /// Compares squared distances from player, which keeps the order of true distances without a
    /// square root. Ties keep the first object found. With no tagged objects, enemy becomes null.
    /// </summary>
    GameObject FindClosestEnemy() {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = player.position;
        foreach (GameObject go in gos) {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        enemy = closest;
        return closest;

    }

    /// <summary>
    /// Stores stamina reported by a caller; Update overwrites it on the next frame.
    /// </summary>
    public void Chase(int playerCurrentStamina) {
        Staminimo = playerCurrentStamina;
    }
    //attack
    public void attack() {
        // Looks up the Stamina object before the null check, so the lookup happens even when there
        // is no target.
        stamina = FindObjectOfType<Stamina>();
        if (enemy == null) return;
        difX = Mathf.Abs((enemy.transform.position.x - playerFirst.position.x));
        difY = Mathf.Abs((enemy.transform.position.y - playerFirst.position.y));
        diFX = enemy.transform.position.x - playerFirst.position.x;
        diFY = enemy.transform.position.y - playerFirst.position.y;


        EnemyHealth enemyHealth = enemy.GetComponent<EnemyHealth>();
        float distance = Vector2.Distance(enemy.transform.position, player.position);
        // Three gates must all pass: the target is closer than 2 × fator, Staminimo is at least
        // staminaCost, and the cooldown has expired.
        if (distance < 2 * fator && Staminimo >= staminaCost && Time.time >= timestamp) {
            //Personagem diz que atacar e pata fica Verdadeiro
            timestamp = Time.time + timeToClick;
            pata = true;
            Pata = true;
            // Spends staminaDown as it stands before this hit re-rolls it below.
            stamina.StaminaDown(staminaDown);
            // Random.Range with ints excludes the maximum, hence the + 1: with 10 and 20 the roll
            // is 10 to 20.
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive + 1);
            enemyHealth.HurtEnemy(damageToReceive);

            // Keeps the strike flags up for 0.25 s; Update clears them once the timer turns
            // negative.
            timer = .25f;
            if (timer > 0f) {
                MusicSource.Play();
                pata = true;
                Pata = true;
                // Integer Random.Range excludes 4, so the roll is 1, 2 or 3. A roll of 2 sets -1
                // for the next hit; 1 and 3 set 0.
                aleatorio = Random.Range(1, 4);
                if (aleatorio == 3 || aleatorio == 1 || aleatorio == 4) {
                    staminaDown = 0;
                }
                if (aleatorio == 2) {
                    staminaDown = -1;
                }
                // A roll equal to either bound pulls the enemy one step toward GalicGun.PlayerT, where a
                // GalicGun has named one.
                if ((damageToReceive == maxDamageToGive || damageToReceive == minDamageToGive) && GalicGun.PlayerT != null) {
                    enemy.transform.position = Vector3.MoveTowards(enemy.transform.position, GalicGun.PlayerT.transform.position, Time.deltaTime);
                }
            }


            currentPosition = player.position;

            lastPosition = currentPosition;
        }


    }
    /// <summary>
    /// Multiplier on the attack range in attack(); Start replaces 0 with 1.
    /// </summary>
    public float fator;
    public Rigidbody2D rb;
    public Vector2 turnTransform;
    /// <summary>
    /// Seconds the current strike has lasted; reset when pata drops or the target moves out of
    /// reach.
    /// </summary>
    public float tempoPata;
    public int aleatorio;
    public int Um;
}
