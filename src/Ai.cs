/*
 * Drives a 2D character that picks a target each frame and then walks to it, wanders, or backs
 * off. Update sets Target: the nearest Enemy-tagged object when AllyBool is set, otherwise the
 * nearer of the closest Ally- and Player-tagged objects. It also re-rolls moveSpeed on a random
 * timer, then acts by distance: a direct walk inside distanceToGo, chase's random wander beyond
 * it, and a retreat after seven seconds pressed close. Update and chase share moving, lastMove and
 * the two tracked positions, and the animator gets lastMove and moving at the end of each frame
 * that has a target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Ai : MonoBehaviour
{
    /// <summary>
    /// Walk range toward the target; Start turns an unset 0 into 80.
    /// </summary>
    public float distanceToGo;
    public bool Galinha;
    public bool AllyBool;
    public bool Inimigo;

    public Transform player;
    public float playerDistance;

    /// <summary>
    /// Units per second for MoveTowards and the scale of chase's random velocity; a negative value
    /// makes MoveTowards step away from the target.
    /// </summary>
    public float moveSpeed;
    /// <summary>
    /// Integer roll copied into moveSpeed by the re-roll block in Update.
    /// </summary>
    public int speed;
    public int minSpeed;
    public int maxSpeed; 

    public Transform target;
    private Rigidbody2D myRigidbody;
    public bool moving;
    public float timeBetweenMove;
    /// <summary>
    /// Countdown of the pause between wander bursts in chase.
    /// </summary>
    private float timeBetweenMoveCounter;
    /// <summary>
    /// Countdown of the current wander burst in chase.
    /// </summary>
    private float timeToMoveCounter;
    public float timeToMove;
    private Vector3 moveDirection;
    private Vector3 lastDirection;

    public float waitToReload;
    private bool reloading;
    private GameObject thePlayer;
    private Animator anim;

    /// <summary>
    /// Unit facing on one axis, fed to the animator; a frame with no clear direction leaves it
    /// unchanged.
    /// </summary>
    public Vector2 lastMove;

    /// <summary>
    /// Positions of this and the previous frame, shifted at the end of Update; facing compares
    /// them, so it trails actual movement by a frame.
    /// </summary>
    Vector2 currentPosition;
    Vector2 lastPosition;

    float difY;
    float difX;

    /// <summary>
    /// Seconds since the last speed roll.
    /// </summary>
    float timer;

    /// <summary>
    /// Seconds to wait before the next speed roll.
    /// </summary>
    float speedRollTime;
    /// <summary>
    /// Seconds spent within 1.5 units of the target; reset only while in the walk band.
    /// </summary>
    public float timero;

    public GameObject Player;
    public GameObject Enemy;
    public GameObject Ally;

    public GameObject Target;

    public float DistanceAlly;

    public float targetDistance;

    // Use this for initialization
    void Start()
    {
        if(distanceToGo == 0)
        {
            distanceToGo = 80;
        }

        timer = 0;
        // Both Random.Range bounds are equal, so each counter starts at exactly timeBetweenMove ×
        // 1.25, e.g. 2 becomes 2.5 seconds.
        timeBetweenMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);
        timeToMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);

        myRigidbody = GetComponent<Rigidbody2D>();


        reloading = false;
        anim = GetComponent<Animator>();

        currentPosition = transform.position;
        lastPosition = currentPosition;

        // The int form of Random.Range excludes its upper bound, so the first roll comes after 2
        // to 9 seconds.
        speedRollTime = Random.Range(2, 10);
    }

    /// <summary>
    /// Scans every Enemy-tagged object and keeps the one with the smallest squared distance, which
    /// orders the same as true distance without a square root. Strict less-than keeps the first one
    /// found on a tie, and with none tagged both Enemy and the result are null.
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
    /// Same scan as FindClosestEnemy over the Ally tag, stored in Ally.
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
    /// Same scan over the Player tag, stored in Player.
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
        Player = closest;
        return closest;
    }

    // Update is called once per frame
    void Update()
    {
        // The wander step runs before Target is re-picked below, so it works from last frame's
        // Target.
        if (Galinha)
        {
            chase();
        }

        if (AllyBool)
        {
            FindClosestEnemy();
            Target = Enemy;
        }
        if (!AllyBool)
        { 
            FindClosestAlly();
            FindClosestPlayer();

            // With no object under one tag, that side counts as infinitely far.
            playerDistance = Player == null ? Mathf.Infinity : Vector2.Distance(Player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);

            // On equal distances, including both being Infinity when nothing carries either tag,
            // neither branch runs and Target keeps last frame's choice.
            if (DistanceAlly < playerDistance)
            {
                Target = Ally;
            }
            if (DistanceAlly > playerDistance)
            {
                Target = Player;
            }
        }

        if (timer > speedRollTime)
        {
            speed = Random.Range(minSpeed, maxSpeed);
            // Re-rolls any negative result other than minSpeed itself: with minSpeed -2 and
            // maxSpeed 5, a -1 is rolled again but a -2 stays.
            while (speed < 0 && speed != minSpeed)
            {
                speed = Random.Range(minSpeed, maxSpeed);
            }
            // A speed of 1 becomes minSpeed + 1; with minSpeed 0 that is 1 again.
            if (speed == 1)
            {
                speed = minSpeed + 1;
            }
            // The int Random.Range never returns maxSpeed unless minSpeed equals it, but the
            // rewrite above can reach it: minSpeed 1 and maxSpeed 2 roll 1, which becomes 2 and
            // then drops to 0.
            if (speed == maxSpeed)
            {
                speed = speed - 2;
            }
            moveSpeed = speed;
            timer = 0;
            // Next roll comes after 2 to 7 seconds.
            speedRollTime = Random.Range(2, 8);
        }

        // With no target left (none tagged, or it is gone) the walk and facing below wait for one.
        if (Target == null) return;
        // The return above also skips the timer increment at the end, so the speed-roll clock
        // pauses while there is no target.
        targetDistance = Vector2.Distance(Target.transform.position, transform.position);

        // Walk band: beyond 1.5 units and inside distanceToGo. Exactly distanceToGo matches
        // neither this nor the wander branch, and 1.5 or less is handled further down.
        if (targetDistance < distanceToGo && targetDistance > 1.5f)
        {
            timero = 0;
            // Velocity is cleared because the position is written directly; a leftover wander
            // velocity would add to the step.
            myRigidbody.velocity = Vector2.zero;
            moving = true;
            transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, Time.deltaTime * moveSpeed);
			if (moveSpeed == 0)
			{
				moving = false;
			}

            //anim
            difX = Mathf.Abs(Target.transform.position.x - transform.position.x);
            difY = Mathf.Abs(Target.transform.position.y - transform.position.y);

            // The axis comes from the larger gap to the target, but the sign comes from last
            // frame's actual movement; with no change on that axis lastMove keeps its old value.
            if (difY > difX)
            {
                if (currentPosition.y > lastPosition.y)
                {
                    lastMove = new Vector2(0, 1);
                }
                if (currentPosition.y < lastPosition.y)
                {
                    lastMove = new Vector2(0f, -1f);
                }
            }
            else
            {
                if (currentPosition.x < lastPosition.x)
                {
                    lastMove = new Vector2(-1f, 0f);
                }
                if (currentPosition.x > lastPosition.x)
                {
                    lastMove = new Vector2(1f, 0f);
                }
            }
        }
        else if(targetDistance>distanceToGo)
        {
            chase();
        }

        // Exactly 1.5 units triggers neither this block nor the walk band.
        if (targetDistance < 1.5f)
        {
            timero = timero + Time.deltaTime;
            // After more than 7 seconds close, moveSpeed is made negative so MoveTowards steps
            // away. Once past 1.5 units, the walk band keeps using the negative speed, so the
            // character keeps backing off until the next speed roll or a Mapa hit flips the sign.
            if (timero > 7)
            {
                myRigidbody.velocity = Vector2.zero;
                moving = true;
                if (moveSpeed > 0)
                {
                    moveSpeed = moveSpeed * -1;
                }
                transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, Time.deltaTime * moveSpeed);
                if (moveSpeed == 0)
                {
                    moving = false;
                }

                //anim
                difX = Mathf.Abs(Target.transform.position.x - transform.position.x);
                difY = Mathf.Abs(Target.transform.position.y - transform.position.y);

                if (difY > difX)
                {
                    if (currentPosition.y > lastPosition.y)
                    {
                        lastMove = new Vector2(0, 1);
                    }
                    if (currentPosition.y < lastPosition.y)
                    {
                        lastMove = new Vector2(0f, -1f);
                    }
                }
                else
                {
                    if (currentPosition.x < lastPosition.x)
                    {
                        lastMove = new Vector2(-1f, 0f);
                    }
                    if (currentPosition.x > lastPosition.x)
                    {
                        lastMove = new Vector2(1f, 0f);
                    }
                }
            }
        }

        // Shifted after every move this frame, so next frame's facing compares this frame's final
        // position with the one before it.
        lastPosition = currentPosition;
        currentPosition = transform.position;

        // MoveX and LastMoveX, like the Y pair, both take lastMove.
        anim.SetFloat("MoveX", lastMove.x);
        anim.SetFloat("MoveY", lastMove.y);
        anim.SetBool("moving", moving);
        anim.SetFloat("LastMoveX", lastMove.x);
        anim.SetFloat("LastMoveY", lastMove.y);

        timer = timer + Time.deltaTime;
    }

    /// <summary>
    /// Alternates bursts of random velocity with pauses, but only while the target is more than 3
    /// units away; at 3 or less it does nothing and leaves the velocity as it was. moving is shared
    /// with Update's walk band, which sets it true, so a later call resumes a burst with the old
    /// moveDirection and timeToMoveCounter.
    /// </summary>
    void chase()
    {
        if (Target == null) return;
        targetDistance = Vector2.Distance(Target.transform.position, transform.position);
        if (targetDistance > 3)
        {
            if (moving)
            {
                timeToMoveCounter -= Time.deltaTime;

                myRigidbody.velocity = moveDirection;
                moving = true;

                // Burst over: stop, and start a pause of exactly timeBetweenMove × 1.25.
                if (timeToMoveCounter < 0f)
                {
                    timeBetweenMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);
                    moving = false;
                    myRigidbody.velocity = Vector2.zero;
                }
            }
            else
            {
                timeBetweenMoveCounter -= Time.deltaTime;

                if (timeBetweenMoveCounter < 0f)
                {
                    timeToMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);
                    // Each axis is an independent value in [-1, 1] scaled by moveSpeed, so
                    // moveSpeed 3 gives components in [-3, 3].
                    moveDirection = new Vector3(Random.Range(-1f, 1f) * moveSpeed, Random.Range(-1f, 1f) * moveSpeed, 0f);

                    //anim
                    difX = Mathf.Abs(moveDirection.x);
                    difY = Mathf.Abs(moveDirection.y);

                    // Facing takes the sign of the dominant component; equal magnitudes leave
                    // lastMove unchanged.
                    if (difY > difX)
                    {
                        if (moveDirection.y > 0)
                        {
                            lastMove = new Vector2(0f, 1f);
                        }
                        if (moveDirection.y < 0)
                        {
                            lastMove = new Vector2(0f, -1f);
                        }
                    }
                    if (difX > difY)
                    {
                        if (moveDirection.x > 0)
                        {
                            lastMove = new Vector2(1f, 0f);
                        }
                        if (moveDirection.x < 0)
                        {

                            lastMove = new Vector2(-1f, 0f);
                        }

                    }



                    moving = true;
                }
            }

            if (reloading)
            {
                waitToReload -= Time.deltaTime;
                if (waitToReload < 0f)
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                    thePlayer.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Pick-up objects stop colliding with this character so they never block it.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "RestoreStamina")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreHp")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }

        if (other.gameObject.tag == "Mapa")
        {
            // Hitting Mapa reverses moveSpeed, so MoveTowards then pushes away; the sign stays
            // until the next speed roll or another Mapa hit. A moveDirection already picked in
            // chase keeps its value.
            moveSpeed = moveSpeed  * -1;
        }
    }
}
