/*
 * Moves the player every frame from two input sources and passes the facing direction to the
 * animators. Keyboard axes move the transform directly, while the cross-platform joystick sets the
 * Rigidbody2D velocity. Timed states then stop the body and change moveSpeed: a 5.5-second freeze
 * started by WaveControler.Yardrat, plus the Ssj1 and Yardrat phases, which share TimerSuper.
 * PlayerStats reads moveSpeed for display and raises it and realmoveSpeed on each level-up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class MoveJoystick : MonoBehaviour
{
    /// <summary>
    /// When true, Start copies realmoveSpeed into moveSpeed, and Update copies the animation
    /// parameters onto the Hair and Acessorio animators.
    /// </summary>
    public bool RPG;
    public GameObject Acessorio;
    public GameObject Hair;
    public float moveSpeed;
    /// <summary>
    /// Base speed that PlayerStats raises together with moveSpeed. moveSpeed is set back to it only
    /// in Start when RPG is set, so the speeds set by the Ssj1 and Yardrat phases remain after
    /// those phases end.
    /// </summary>
    public float realmoveSpeed;
    public bool playerMoving;
    public Vector2 lastMove;
    public static Vector2 lastMovem;
    private Animator anim;
    public GameObject trovao;
    private Rigidbody2D myBody;
    public bool Ssj11;
    /// <summary>
    /// The joystick velocity components persist between frames. The dead-zone checks further down
    /// zero the body velocity but leave these values unchanged.
    /// </summary>
    public float velocityX;
    public float velocityY;
    /// <summary>
    /// Static copy of the last body velocity seen while the player was moving, readable without a
    /// reference to this component.
    /// </summary>
    public static Vector3 definition;
    public int staminaDown;
    private Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    public float timer;

    /// <summary>
    /// Seconds spent in the Ssj1 and Yardrat phases. Both add to this single timer, and neither
    /// resets it in this class.
    /// </summary>
    public float TimerSuper;
    public bool Ssj1;
    public bool Yardrat;
    /// <summary>
    /// Stays 0 until WaveControler.Yardrat is first seen, then stays 1 in this class, so the freeze
    /// starts only once.
    /// </summary>
    public int Yan;
    public float timeYan;

    // Start is called before the first frame update
    void Start()
    {
        timeYan = 0;
        Yan = 0;
        timer = 0f;
        anim = GetComponent<Animator>();
        myBody = GetComponent<Rigidbody2D>();

        if (RPG == true)
        { moveSpeed = realmoveSpeed; }
    }

    void Update()
    {
        stamina = FindObjectOfType<Stamina>();
        playerMoving = false;

        
        // The body is made Static so physics cannot move it while it is frozen.
        if (Yan == 0 && WaveControler.Yardrat == true)
        {
            Yardrat = WaveControler.Yardrat;
            Yan = 1;
            myBody.bodyType = RigidbodyType2D.Static;
        }
        if (Yan == 1)
        {
            timeYan += Time.deltaTime;
            // After 5.5 seconds the body returns to Dynamic. This step repeats every later frame
            // because Yan stays 1.
            if (timeYan >= 5.5f)
            {
                Yardrat = false;
                myBody.bodyType = RigidbodyType2D.Dynamic;

            }
        }
        playerMoving = false;

        // A raw axis value beyond ±0.5 counts as input, and the transform is translated directly
        // without going through the Rigidbody2D. For example, axis 1 with moveSpeed 4 moves 4
        // units per second. Vertical is checked second, so on a diagonal lastMove ends up
        // vertical.
        if (Input.GetAxisRaw("Horizontal") > 0.5f || Input.GetAxisRaw("Horizontal") < -0.5f)
        {
            transform.Translate(new Vector3(Input.GetAxisRaw("Horizontal") * moveSpeed * Time.deltaTime, 0f, 0f));
            playerMoving = true;
            lastMove = new Vector2(Input.GetAxisRaw("Horizontal"), 0f);
        }
        if (Input.GetAxisRaw("Vertical") > 0.5f || Input.GetAxisRaw("Vertical") < -0.5f)
        {
            transform.Translate(new Vector3(0f, Input.GetAxisRaw("Vertical") * moveSpeed * Time.deltaTime, 0f));
            playerMoving = true;
            lastMove = new Vector2(0f, Input.GetAxisRaw("Vertical"));
        }
        // The joystick uses a lower ±0.4 threshold and sets velocity instead of position. Because
        // it is checked after the keyboard, it overwrites the keyboard's lastMove.
        if (CrossPlatformInputManager.GetAxisRaw("Horizontal") > 0.4f||CrossPlatformInputManager.GetAxisRaw("Horizontal") < -0.4f )
        {
            velocityX = CrossPlatformInputManager.GetAxisRaw("Horizontal") * moveSpeed;
            playerMoving = true;
            lastMove = new Vector2(CrossPlatformInputManager.GetAxisRaw("Horizontal"),0);
        }
        if (CrossPlatformInputManager.GetAxisRaw("Vertical") >0.4f||CrossPlatformInputManager.GetAxisRaw("Vertical") <-0.4f )
        {
            velocityY = CrossPlatformInputManager.GetAxisRaw("Vertical") * moveSpeed;
            playerMoving = true;
            lastMove = new Vector2(0,CrossPlatformInputManager.GetAxisRaw("Vertical"));
        }

        myBody.velocity = new Vector2(velocityX , velocityY);

        // Inside the ±0.4 dead zone that axis of the body velocity is zeroed. This is what stops
        // the body when the joystick is released, even though velocityX and velocityY still hold
        // their old values.
        if (CrossPlatformInputManager.GetAxisRaw("Horizontal") < 0.4f && CrossPlatformInputManager.GetAxisRaw("Horizontal") > -0.4f)

        {
            myBody.velocity = new Vector2(0, myBody.velocity.y);
        }

        if (CrossPlatformInputManager.GetAxisRaw("Vertical") < 0.4f && CrossPlatformInputManager.GetAxisRaw("Vertical") > -0.4f)

        {
            myBody.velocity = new Vector2(myBody.velocity.x, 0);
        }

        // Attack and bite states override the facing. The pata check further down runs last, so it
        // decides lastMove whenever pata is set.
        if (GetComponent<HurtEnem>().pata)
        { lastMove = GetComponent<HurtEnem>().lastMovem; }
        if (HurtEnemy.isBite == true)
        { lastMove = PlayerTurn.lastMovemb; }

        // While TimerSuper is below 9, the body velocity is zeroed each frame and moveSpeed is set
        // to 8. Keyboard translation done earlier in the same frame still applies.
        if (Ssj1)
        {
            if (TimerSuper < 9)
            {
                TimerSuper += Time.deltaTime;
                myBody.velocity = new Vector2(0, 0);
                moveSpeed = 8;
            }
            else
            {
                Ssj1 = false;
            }
        }

        if (Yardrat == true)
        {
            if (TimerSuper < 2.5)
            {
                TimerSuper += Time.deltaTime;
                myBody.velocity = new Vector2(0, 0);
                moveSpeed = 6;
            }
            else
            {
                Yardrat = false;
            }
        }

        if (GetComponent<HurtEnem>().pata)
        {
            lastMove = GetComponent<HurtEnem>().lastMove;

        }

        // MoveX/MoveY and LastMoveX/LastMoveY both receive the same lastMove value.
        anim.SetFloat("MoveX", lastMove.x);
        anim.SetFloat("MoveY", lastMove.y);

        anim.SetBool("PlayerMoving", playerMoving);

        anim.SetFloat("LastMoveX", lastMove.x);
        anim.SetFloat("LastMoveY", lastMove.y);

        if (RPG == true)
        {
            Hair.GetComponent<Animator>().SetFloat("MoveX", lastMove.x);
            Hair.GetComponent<Animator>().SetFloat("MoveY", lastMove.y);
            Hair.GetComponent<Animator>().SetFloat("LastMoveX", lastMove.x);
            Hair.GetComponent<Animator>().SetFloat("LastMoveY", lastMove.y);
            Hair.GetComponent<Animator>().SetBool("PlayerMoving", playerMoving);

            // The accessory animator is driven for every rank except "Student".
            if (GetComponent<PlayerStats>().Rank != "Student")
            {
                Acessorio.GetComponent<Animator>().SetBool("PlayerMoving", playerMoving);
                Acessorio.GetComponent<Animator>().SetFloat("MoveX", lastMove.x);
                Acessorio.GetComponent<Animator>().SetFloat("MoveY", lastMove.y);
                Acessorio.GetComponent<Animator>().SetFloat("LastMoveX", lastMove.x);
                Acessorio.GetComponent<Animator>().SetFloat("LastMoveY", lastMove.y);
            }
        }
        if (playerMoving)
        {
            definition = new Vector3
                (myBody.velocity.x, myBody.velocity.y, 0);
        }
        // Applied last, so when WaveControler.Endin is set no earlier step can leave the body
        // moving.
        if (WaveControler.Endin == true)
        {
            myBody.velocity = new Vector2(0, 0);
        }


    }
}
