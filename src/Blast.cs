/*
 * Enemy projectile fired by BlasterAttack: Start aims it at its player object, and Update then
 * drives it in a straight line at speed until it hits something or ages out. BlasterAttack sets
 * speed, Damagemax and player right after Instantiate, before Start runs. On contact with a
 * Player-, Ally- or Enemy-tagged object it deals Damagemax and removes itself; Mapa removes it,
 * and pick-ups are ignored.
 */
using UnityEngine;

public class Blast : MonoBehaviour
{
    public float masss;
    public int minDamageToGive;
    public int maxDamageToGive;
    /// <summary>
    /// Static, so all projectiles share it; each hit overwrites it just before using it.
    /// </summary>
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

    public int Damagemax;

    // Use this for initialization
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
        masss = Random.Range(0.001f, 0.01f);
        myRigidbody.mass = masss;
        anim = GetComponent<Animator>();

        Kiacertou = false;

        Soma = 0;

        // Takes one frame's step toward the static BlasterAttack.PlayerT, which is whatever value
        // the last BlasterAttack to update stored.
        transform.position = Vector3.MoveTowards(transform.position, BlasterAttack.PlayerT.transform.position, Time.deltaTime * speed);
        vDirection = player.transform.position - gameObject.transform.position;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

        // vForce is vvDirection mirrored across the x axis, so their sum has no y part and
        // Corretion is (1, 0) or (-1, 0). At 30°, (0.87, -0.5) + (0.87, 0.5) = (1.73, 0)
        // normalizes to (1, 0), and the 30° transform turns that back into the aim.
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;

        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;

        timer = 1;
    }

    private void Update()
    {
        // timer starts at 1, so the projectile is destroyed about 14 seconds after launch.
        timer = timer + Time.deltaTime;


    // Soma counts frames: the first frame only re-measures vDirection, and velocity is applied
    // from the second frame on.
    if (Soma < 1)
    {

     vDirection = player.transform.position - gameObject.transform.position;
     vDirection = vDirection.normalized;
    }

    else
    {

     // For a negative x, Corretion is (-1, 0), so negating it gives local right again and both
     // branches fly along the aim. An aim that is straight up or down, with x exactly 0, gets no
     // velocity here.
     if (vvDirection.x > 0)
     {
     myRigidbody.velocity = transform.TransformDirection((Corretion * speed));
     }
     if (vvDirection.x < 0)
     {
     myRigidbody.velocity = transform.TransformDirection((-Corretion * speed));
     }

    }

    Soma++;

    if (timer > 15)
        {
            Destroy(gameObject, 0.00001f);
        }
}

    private void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // The small delay defers removal; the damage lines below still run in this call.
            Destroy(gameObject, 0.00001f);
                       
                damageToGive = Damagemax;

                other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);

        }
        if (other.gameObject.tag == "Ally")
        {
            Destroy(gameObject, 0.00001f);

            damageToGive = Damagemax;

            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;

        }
        if (other.gameObject.tag == "Enemy")
        {
            Destroy(gameObject, 0.00001f);

            damageToGive = Damagemax;

            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;

        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            Destroy(gameObject, 0.00001f);

            damageToGive = Damagemax;

            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
        }
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, 0.00001f);
            
        }
        // Pick-ups are made non-solid for the projectile.
        if (other.gameObject.tag == "RestoreStamina")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "RestoreHp")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Ally")
        {
            Destroy(gameObject, 0.00001f);

            damageToGive = Damagemax;

            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;

        }

    }

    private void OnCollisionExit2D(Collision2D other)
    {
        // A Ki-tagged object stops colliding with this one once their contact ends.
        if (other.gameObject.tag == "Ki")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
}
