/*
 * Drives a burning projectile aimed at the GameObject in player. Start gives it a random mass, a
 * first step toward that target and a fixed heading, and Update pushes it along that heading until
 * it touches an "Ally" or an "Enemy". The collision callbacks set hit and Enemie; from then on
 * Update pins the projectile to Enemie and deals random damage in ticks for five seconds, then
 * destroys it. Contacts with players, pickups and some other tags are switched off with
 * Physics2D.IgnoreCollision, and either "Mapa" or about fourteen seconds of flight ends it.
 */
using UnityEngine;

public class AMATERASUJUTSUENEMALLT : MonoBehaviour
{
    public bool Sand;
    private GameObject inimigo;
    public bool Freeze;

    public bool hit;
    //COnfig BOY
    public float masss;

    public int minDamageToGive;
    public int maxDamageToGive;
    public static int damageToGive;


    public float speed;
    public GameObject player;
    public Transform enemy;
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
    public float TempoParaSpamTail;

    //FAtores
    public float fatorDano;

    //MOKUTON
    public bool Moku;
    public float Mokutime;
    public float Mokutimer;

    //Water
    public bool Onda;
    public Vector2 Vel;
    public GameObject Enemie;
    public float tempoFogo;
    public float tempoDano;
    public int damageToReceive;

    // Start is called before the first frame update
    void Start()
    {
        // A zero value from the Inspector falls back to a spacing of 0.02.
        if (TempoParaSpamTail == 0)
        {
            TempoParaSpamTail = 0.02f;
        }

        myRigidbody = GetComponent<Rigidbody2D>();

        //Colocando mass
        masss = Random.Range(0.001f, 1f);
        // Each projectile draws its own mass between 0.001 and 1.
        myRigidbody.mass = (masss);

        anim = GetComponent<Animator>();
        Kiacertou = false;
        Soma = 0;
        //Atirar
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * speed);
        //Atirar

        vDirection = (player.transform.position - gameObject.transform.position);
        // The unit vector toward the target is stored once in vvDirection and is never recomputed,
        // so the flight path does not follow a moving target after launch.
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        // A zero vector, as when the projectile spawns on the target, leaves angle and the
        // rotation as they were.
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

        // vForce is right rotated by -angle, so adding vvDirection cancels the y parts. At 30°
        // this gives (0.866,-0.5)+(0.866,0.5) = (1.732,0), which normalizes to (1,0), and Update
        // rotates that back by the object's 30° through TransformDirection, giving speed times
        // (0.866,0.5). For a leftward aim the sum is (-1,0), which is why Update negates it.
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;
        // Starting at 1 means the limit of 15 in Update is reached after about 14 seconds of
        // flight.
        timer = 1;
        // A wave projectile starts falling at 5 units per second. Because Update skips the
        // steering branches for it, it keeps whatever velocity physics gives it.
        if (Onda == true)
        {
            myRigidbody.velocity = new Vector3(0, -5, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vel = myRigidbody.velocity;
        timer += Time.deltaTime;
        Tempo += Time.deltaTime;
     
           

            // On the first frame, with Soma at 0, only the aim vector is refreshed and no velocity
            // is set. From the second frame on, the fixed heading is written to the velocity every
            // frame.
            if (Soma < 1)
            {
                vDirection = (player.transform.position - gameObject.transform.position);
                vDirection = vDirection.normalized;
                if (vDirection != Vector3.zero)
                {
                }
            }
            else
            {
                // When the heading has no x part, neither branch runs and the velocity is left to
                // physics.
                if (vvDirection.x > 0 && Onda == false)
                {
                    myRigidbody.velocity = (transform.TransformDirection(Corretion * speed));
                }
                if (vvDirection.x < 0 && Onda == false)
                {
                    myRigidbody.velocity = (transform.TransformDirection(-Corretion * speed));
                }

            }
            Soma++;

        // Past the limit the object is destroyed, whether or not it is burning a target.
        if (timer > 15)
        {
            Destroy(gameObject, 0.00001f);
        }
        // Disables an AmaterasuJutsuEnemy component on the same object every frame, so that
        // component's Update does not run.
        GetComponent<AmaterasuJutsuEnemy>().enabled = false;


        // Burn phase: the projectile ignores Enemie's collider and is moved onto it every frame,
        // so it rides along with the target instead of flying.
        if (hit == true)
        {
            Physics2D.IgnoreCollision(Enemie.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());

            transform.position = Enemie.transform.position;

            tempoFogo += Time.deltaTime;
            tempoDano += Time.deltaTime;
            // Within the first five seconds a tick fires each time tempoDano reaches 0.1, up to
            // about 50 ticks. The integer Random.Range excludes the max, so with min 10 and max 20
            // each tick deals 10 to 19.
            if (tempoFogo <= 5)
            {
                if (tempoDano >= 0.1f)
                {
                    tempoDano = 0;
                    damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
                    Enemie.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
                }

            }

            // After five seconds of burning the projectile removes itself; tempoFogo is never
            // reset, so it burns only once.
            if (tempoFogo > 5)
            {
                Destroy(gameObject, 0.00001f);
            }
        }
    }

    /// <summary>
    /// On held contact, players are ignored whatever Moku is, GaaraBunshin is ignored only when
    /// Sand is set, and "Enemy" is ignored only when Sand is clear; an "Ally" becomes the burn
    /// target.
    /// </summary>
    private void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.name == "GaaraBunshin" && Sand == true)
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Player" && Moku == false)
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Player" && Moku == true)
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == ("Ally"))
        {
            hit = true;
            anim.SetBool("Hit", true);
            Enemie = other.gameObject;
        }

        if (other.gameObject.tag == "Enemy" && Sand == false)
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
    }
    /// <summary>
    /// On first contact, an "Enemy" starts the burn unless Sand is set, "Mapa" destroys the
    /// projectile, and pickups and "Ally" objects are made non-colliding.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.name == "GaaraBunshin" && Sand == true)
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Enemy" && Sand == false)
        {
            hit = true;
            anim.SetBool("Hit", true);
            Enemie = other.gameObject;
        }
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, 0.00001f);
        }
        if (other.gameObject.tag == "RestoreStamina")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreHp")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == ("Ally"))
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
    }

    /// <summary>
    /// When contact with a "Ki" object ends, further collisions with it are switched off.
    /// </summary>
    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ki")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), gameObject.GetComponent<Collider2D>());
        }
    }
}
