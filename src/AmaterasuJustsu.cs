/*
 * Drives the player's fire projectile. Start aims it along the joystick vector in
 * MoveJoystick.definition, and Update keeps it moving at speed on that fixed heading for about
 * fourteen seconds. Touching an "Enemy" or "Ally" sets Hit and Enemie. Update then pins the
 * projectile to that object and, every 0.1 seconds for five seconds, deals random damage to it
 * while taking 1 health from the launching player transform.
 */
using UnityEngine;

public class AmaterasuJustsu : MonoBehaviour
{
    public bool Hit;
    public GameObject Enemie;

    //COnfig BOY

    public bool Amaterasu;

    public int minMass;
    public int maxMass;

    public float masss;

    public int minDamageToGive;
    public int maxDamageToGive;
    public static int damageToReceive;
    
    public float speed;
    public GameObject enemy;
    public Transform player;
    private Rigidbody2D myRigidbody;
    private Animator anim;
    //CONFIG BOY
    public static bool Kiacerto;
    public bool Kiacertou;
    public Vector3 vDirection;
    public Vector3 vvDirection;
    public int Soma;
    public float angle;
    public Vector3 vForce;
    public Vector3 Corretion;
    public float timer;
    public float Tempo;
    public GameObject Trail;
    public float tempofogo;
    public float tempodano;

   

    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();

        //Colocando mass
        masss = Random.Range(0.001f, 1f);
        // Each projectile draws its own mass between 0.001 and 1.
        myRigidbody.mass = (masss);

        anim = GetComponent<Animator>();

        // A zero joystick vector leaves angle and the rotation unchanged and leaves vvDirection at
        // zero, so the sign branches in Update never set a velocity.
        vDirection = MoveJoystick.definition;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

        // vForce plus vvDirection cancels the y parts. At 45° this gives
        // (0.707,-0.707)+(0.707,0.707) = (1.414,0), which normalizes to (1,0), and
        // TransformDirection turns it back by the object's 45°, so the velocity is speed along the
        // aim.
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;
        timer = 1;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        Tempo += Time.deltaTime;
        if (vvDirection.x > 0)
        {
            myRigidbody.velocity = (transform.TransformDirection(Corretion * speed));
        }
        if (vvDirection.x < 0)
        {
            myRigidbody.velocity = (transform.TransformDirection(-Corretion * speed));
        }
        // Straight up or down, vForce and vvDirection cancel fully and Corretion has no direction,
        // so these branches set the vertical velocity directly.
        if (angle == 90)
        {
            myRigidbody.velocity = new Vector3(0, speed, 0);
        }
        if (angle == -90)
        {
            myRigidbody.velocity = new Vector3(0, -speed, 0);
        }

        // timer starts at 1, so this limit comes after about 14 seconds of flight.
        if (timer > 15)
        {
            Destroy(gameObject, 0.00001f);
        }

        // Burn phase: the projectile ignores Enemie's collider and follows it. tempofogo is never
        // reset, so the projectile burns only once.
        if (Hit == true)
        {
            Physics2D.IgnoreCollision(Enemie.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());

            transform.position = Enemie.transform.position;

            tempofogo += Time.deltaTime;
            tempodano += Time.deltaTime;
            if (tempofogo <= 5)
            {
                if (tempodano >= 0.1f)
                {
                    tempodano = 0;
                    // Each tick also costs the launching player 1 health, up to about 50 over a
                    // full five-second burn.
                    player.GetComponent<PlayerHealth>().playerCurrentHealth--;

                    // The integer Random.Range excludes the max. damageToReceive is static, so the
                    // latest roll is shared by every instance.
                    damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
                    Enemie.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
                }

            }

            if (tempofogo > 5)
            {
                Destroy(gameObject, 0.00001f);
            }
        }
    }

    /// <summary>
    /// Held contact with an "Enemy" or "Ally" sets that object as the burn target, replacing any
    /// earlier one.
    /// </summary>
    private void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            Hit = true;
            anim.SetBool("Hit", true);
            Enemie = other.gameObject;
        }
        if (other.gameObject.tag == ("Ally"))
        {
            Hit = true;
            anim.SetBool("Hit", true);
            Enemie = other.gameObject;
        }

        if (other.gameObject.tag == "Player")
        {
           

                // timer starts at 1 and only grows, so the player's collider is ignored on every
                // held contact.
                if (timer >= 0)
                {
                    Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
                }
        }
        // Map geometry is handled only here, on held contact, and not in OnCollisionEnter2D.
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, 0.00001f);
        }
    }
    /// <summary>
    /// On first contact, the player and pickups are made non-colliding, and an "Enemy" or "Ally"
    /// starts the burn.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreStamina")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreHp")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }

        if (other.gameObject.tag == "Enemy")
        {
            Enemie = other.gameObject;
            anim.SetBool("Hit", true);
            Hit = true;
        }
        if (other.gameObject.tag == ("Ally"))
        {
            Hit = true;
            Enemie = other.gameObject;
            anim.SetBool("Hit", true);
        }
    }

    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ki")
        {

        }
    }
}
