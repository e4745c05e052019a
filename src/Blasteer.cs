/*
 * Player projectile: Start aims it along the static MoveJoystick.definition vector, and Update
 * sets its velocity along that aim each frame until it ages out. BlastPlayer creates it and sets
 * speed. Katon and Hayate change how it hits: a Katon shot stops after TimeKat seconds and lingers
 * on enemies for a few seconds, while a Hayate shot passes through enemies and damages each one
 * when contact starts.
 */
using UnityEngine;

public class Blasteer : MonoBehaviour
{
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

    public static bool Kiacerto;
    public bool Kiacertou;

    public Vector3 vDirection;
    public Vector3 vvDirection;
    public int Soma;
    public float angle;
    public Vector3 vForce;
    public Vector3 Corretion;

    public float timer;
    public bool Katon;
    public float timeKat;
    public float TimeKat;

    public bool Hayate;

    // Use this for initialization
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
        masss = Random.Range(0.0001f, 0.01f);
        myRigidbody.mass = masss;
        anim = GetComponent<Animator>();

        // A zero definition vector leaves angle at 0 and vvDirection at zero, so none of Update's
        // velocity branches apply.
        vDirection = MoveJoystick.definition;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        // Same construction as in Blast: vForce mirrors the aim across the x axis, making
        // Corretion (±1, 0), which TransformDirection turns back into the aim.
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;

        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;

        timer = 1;
    }

    private void Update()
    {
        // Once timeKat reaches TimeKat the shot halts and its body turns static, leaving it in
        // place.
        if (Katon)
        {
            timeKat += Time.deltaTime;

            if (timeKat >= TimeKat)
            {
                speed = 0;
                GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
            }
        }
        timer = timer + Time.deltaTime;

        if (vvDirection.x > 0)
        {
            myRigidbody.velocity = transform.TransformDirection((Corretion * speed));
        }
        if (vvDirection.x < 0)
        {
            myRigidbody.velocity = transform.TransformDirection((-Corretion * speed));
        }
        // These cover a vertical aim, where the x tests above don't apply, whenever angle compares
        // equal to ±90.
        if (angle == 90)
        {
            myRigidbody.velocity = new Vector3(0, speed, 0);
        }
        if (angle == -90)
        {
            myRigidbody.velocity = new Vector3(0, -speed, 0);
        }

        // timer starts at 1, so the shot lasts about 14 seconds.
        if (timer > 15)
        {
            Destroy(gameObject, 0.00001f);
        }
    }

    void OnCollisionStay2D(Collision2D other)
    {
        // Hayate shots skip this branch, so they stay alive and deal damage only in
        // OnCollisionEnter2D.
        if (other.gameObject.tag == "Enemy" && Katon == false && this.Hayate == false)
        {
            Destroy(gameObject, 0.00001f);
            // The int Random.Range excludes its upper bound: min 5 and max 10 give 5 to 9.
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
        // A Katon shot deals 20 on every contact step while touching, and is removed 2 seconds
        // later.
        if (other.gameObject.tag == "Enemy" && Katon == true)
        {
            Destroy(gameObject, 2);
            damageToReceive = 20;
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
        if (other.gameObject.tag == "Ally")
        {
            Destroy(gameObject, 0.00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
        if (other.gameObject.tag == "Player")
        {
            // timer reaches 3 about 2 seconds after launch; before that a touched player is
            // ignored, and after that the shot is removed.
            if (timer < 3)
            {
                Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            }
            else
            {
                Destroy(gameObject, 0.00001f);
            }
        }
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, 0.00001f);
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreStamina")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreHp")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Enemy" && Katon == false)
        {
            // A Hayate shot damages without being destroyed, so it carries on to the next enemy.
            if (this.Hayate == false)
            {
                Destroy(gameObject, 0.00001f);
                damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
                other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
            }
            else
            {
                damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
                other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
            }
        }
        if (other.gameObject.tag == "Enemy" && Katon == true)
        {
            // Ignoring the pair after the hit stops further contact calls with this enemy, so each
            // enemy is hit once on entry; the shot is removed 3 seconds later.
            Destroy(gameObject, 3);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Ally")
        {
            Destroy(gameObject, 0.00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
    }

    private void OnCollisionExit2D(Collision2D other)
    {
        // Ends this shot when its contact with a Ki-tagged object ends.
        if (other.gameObject.tag == "Ki")
        {
            Destroy(gameObject, 0.00001f);
        }
    }
}
