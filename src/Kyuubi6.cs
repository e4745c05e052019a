/*
 * Switches the player into and out of a transformed state through Sennin. Switching changes speed,
 * damage, the health factor and the animator controller. While the state is on, Update moves the
 * body itself with random wandering. It alternates two timers: while moving it pushes the
 * Rigidbody2D at moveDirection until timeToMoveCounter runs out, then it idles until
 * timeBetweenMoveCounter runs out and rolls a new direction. The animator is fed lastMove, a unit
 * vector along whichever axis dominates the rolled direction.
 */
using UnityEngine;

public class Kyuubi6 : MonoBehaviour
{

    public float timer;
    public float timeToUse;

    public GameObject bunshi;
    public GameObject Seni;

    int clicou;

    public bool Senn;

    float LastX;
    float LastY; 

    public RuntimeAnimatorController Cursed,Normal;

    private Rigidbody2D myRigidbody;
    public bool moving;
    public float timeBetweenMove;
    public float timeBetweenMoveCounter;
    public float timeToMoveCounter;
    public float timeToMove;
    public Vector3 moveDirection;
    public Vector3 lastDirection;
    public float waitToReload;
    float difY;
    float difX;

 public Vector2 lastMove;  

    public float moveSpeed;

    private Animator anim;

    void Start()
    {
                timer = 0;

        // Both bounds are equal, so every counter set this way gets exactly timeBetweenMove *
        // 1.25; with timeBetweenMove 2 that is 2.5 seconds.
        timeBetweenMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);
        timeToMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);

        myRigidbody = GetComponent<Rigidbody2D>();

        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
     
     if(Senn == true)
       {

      
      if (moving == true)
      {
        anim.SetFloat("MoveX", lastMove.x);
        anim.SetFloat("MoveY", lastMove.y);
        anim.SetBool("PlayerMoving", moving);
        anim.SetFloat("LastMoveX", lastMove.x);
        anim.SetFloat("LastMoveY", lastMove.y);

        timeToMoveCounter -= Time.deltaTime;
        myRigidbody.velocity = moveDirection;
        moving = true;

        if (timeToMoveCounter < 0f)
        {
          timeBetweenMoveCounter = timeBetweenMove;
          timeBetweenMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);
          moving = false;
          myRigidbody.velocity = Vector2.zero;
        }
      }
      else
      
      {
        timeBetweenMoveCounter -= Time.deltaTime;
        if (timeBetweenMoveCounter < 0)
        {
          timeToMoveCounter = timeToMove;
        // The random draw replaces timeToMove, so each move lasts timeBetweenMove * 1.25 seconds.
        timeToMoveCounter = Random.Range(timeBetweenMove * 1.25f, timeBetweenMove * 1.25f);
            // Each axis is drawn separately in [-1, 1] times moveSpeed, so a diagonal roll can
            // reach about 1.41 times moveSpeed.
            moveDirection = new Vector3(Random.Range(-1f, 1f) * moveSpeed, Random.Range(-1f, 1f) * moveSpeed, 0);

            difX = Mathf.Abs(moveDirection.x);
            difY = Mathf.Abs(moveDirection.y);

            // Picks the dominant axis for the animator. For a roll of (0.3, -0.8) times moveSpeed,
            // difY wins and y is negative, so lastMove becomes (0, -1). When difX equals difY
            // neither branch runs and lastMove keeps its previous value.
            if (difY > difX)
            {

              if (moveDirection.y > 0)
              {
                lastMove = new Vector2(0f, 1f);
              }

              if (moveDirection.y < 0 )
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
       }
    }

    /// <summary>
    /// clicou is cleared on entry and set to 1 by whichever branch runs, so the second check cannot
    /// undo the first in the same call; each call flips Senn once. Entering triples MoveJoystick
    /// speed and sets damage to 20–30. Leaving divides speed by 3, restores damage 2–7 and factor
    /// 1, and costs HurtPlayer(300).
    /// </summary>
    public void Sennin()
    {
        clicou = 0;
      if (!Senn && clicou ==0)
            {
              GetComponent<MoveJoystick>().moveSpeed *= 3;
              GetComponent<HurtEnem>().minDamageToGive = 20;
              GetComponent<HurtEnem>().maxDamageToGive = 30;
              GetComponent<PlayerHealth>().fator = 6;
              bunshi.SetActive(false);
              Seni.SetActive(false);
              Senn = true;
              GetComponent<Animator>().runtimeAnimatorController = Cursed;
              clicou = 1;

      
            }

            if (Senn && clicou ==0)
            {
              bunshi.SetActive(true);
              Seni.SetActive(true);
              GetComponent<PlayerHealth>().fator = 1;
              GetComponent<PlayerHealth>().HurtPlayer(300);
              GetComponent<MoveJoystick>().moveSpeed /= 3;
              GetComponent<HurtEnem>().minDamageToGive = 2;
              GetComponent<HurtEnem>().maxDamageToGive = 7;
              GetComponent<Animator>().runtimeAnimatorController = Normal;
              Senn = false;
              clicou = 1;
            }
    }
}
