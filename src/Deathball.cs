/*
 * This is a homing-once projectile. Start takes the player from HurtPlayer.Player, picks a random
 * mass, aims at the player and precomputes a fixed flight direction. From the second frame on,
 * Update drives the Rigidbody2D along that direction. It is destroyed after about 14 seconds, on
 * hitting "Mapa", or on touching the player, who then takes damage based on HurtPlayer.Damagemax.
 * Contacts with enemies, restore pickups and "Ki" objects are switched off rather than acted on.
 */
using UnityEngine;

public class Deathball : MonoBehaviour
{
    #region Declarations and Definitions
    public float masss;
    public int minDamageToGive;
    public int maxDamageToGive;

    public static int damageToGive;
    public float speed;
    public GameObject player;
    public Transform enemy;
    private Rigidbody2D myRigidbody;
    private Animator anim;
    public static bool Kiacerto;
    public bool Kiacertou;
    public Vector3 vDirection;
    public Vector3 vvDirection;
    public int Soma;

    public float angle;
    public Vector3 vForce;
    public Vector3 Corretion;

    public float timer;
    #endregion
    #region Unity Methods

    // Start is called before the first frame update
    void Start()
    {
        player = HurtPlayer.Player;        myRigidbody = GetComponent<Rigidbody2D>();

        // The mass only changes how hard the ball shoves and is shoved in collisions, since its
        // velocity is set directly.
        masss = Random.Range(100f, 11000f);
        myRigidbody.mass = masss;
        anim = GetComponent<Animator>();
        Kiacertou = false;
        Soma=0;
        // This is one small step toward the player at spawn.
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * speed);
        vDirection = player.transform.position - gameObject.transform.position;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

        }
        // vForce works out to (cos a, -sin a) for aim angle a. Adding the direction (cos a, sin a)
        // cancels y, so Corretion normalizes to (1,0) or (-1,0).
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion = (vForce + vvDirection);

        Corretion = Corretion.normalized;
        // Starting at 1, the timer passes 15 after roughly 14 seconds.
        timer=1;
    }

    // Update is called once per frame
    void Update()
    {
        timer +=Time.deltaTime;
        player = HurtPlayer.Player;
        // Only the first frame recomputes vDirection. Steering uses vvDirection from Start, so the
        // ball does not track a moving player.
        if (Soma < 1)
        {
            vDirection = player.transform.position - gameObject.transform.position;
            vDirection = vDirection.normalized;
          
        }
        else
        {
            // Take a direction of (0.6,0.8) at about 53°. Corretion is (1,0), and
            // TransformDirection rotates it back to (0.6,0.8)·speed. For x < 0, the negation gives
            // the same result, so the ball always flies along its initial aim. For x exactly 0,
            // neither branch runs.
            if (vvDirection.x > 0)
            {
                myRigidbody.velocity = transform.TransformDirection(Corretion * (speed));

            }
            if (vvDirection.x < 0)
            {
                myRigidbody.velocity = transform.TransformDirection(-Corretion * (speed));
            }
        }
        Soma++;
        if(timer > 15){
            Destroy(gameObject,0.00001f);
        }
    }
    
    #endregion



    #region Collisions
    /// <summary>
    /// This fires on every physics step of contact. HurtPlayer.Damagemax 5 gives 200 damage, stored
    /// in the static damageToGive.
    /// </summary>
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(gameObject,0.00001f);
            damageToGive = HurtPlayer.Damagemax*40;
            other.gameObject.GetComponent<PlayerHealth>().HurtPlayer((damageToGive));
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {

            // After the first contact, this pair no longer collides, so the ball passes through
            // enemies.
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        }
        if (other.gameObject.tag == "Mapa")
        {
           Destroy(gameObject,0.00001f);
        }
        if (other.gameObject.tag == "RestoreStamina")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreHp")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }

    }
    /// <summary>
    /// The pair is ignored only once the "Ki" contact ends, so the first touch still registers
    /// physically.
    /// </summary>
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ki")
        {
 
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        }
    }
    #endregion

}
