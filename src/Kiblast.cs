/*
 * Moves a thrown blast in the direction stored in MoveJoystick.definition when it spawns. It
 * spawns a Trail copy every 0.125 s and destroys itself after about 14 s. Start normalizes that
 * direction, turns the sprite to face it and builds a local unit vector, Corretion. Each Update
 * then turns Corretion back into a world velocity. Touching an "Enemy" or "Ally" object rolls
 * damage, calls its EnemyHealth.HurtEnemy and destroys the blast. "Mapa" objects and leaving
 * contact with a "Ki" object also destroy it. Collisions with the player and the restore pickups
 * are switched off.
 */
using UnityEngine;

public class Kiblast : MonoBehaviour
{
    public bool Amaterasu;
    public int minMass;
    public int maxMass;
    public float masss;
    public int minDamageToGive;
    public int maxDamageToGive;
    /// <summary>
    /// Static, so it holds the most recent roll of any blast.
    /// </summary>
    public static int damageToReceive;
    public float speed;
    public GameObject enemy;
    public Transform player;
    Rigidbody2D myRigidbody;
    Animator anim;
    public static bool Kiacerto;
    public bool Kiacertou;
    /// <summary>
    /// vDirection is the normalized launch direction; vvDirection keeps it for the sign tests in
    /// Update.
    /// </summary>
    public Vector3 vDirection, vvDirection;
    public int Soma;
    public float angle;
    public Vector3 vForce, Corretion;
    public float timer;
    public float Tempo;

    public GameObject Trail;

    // Start is called before the first frame update

    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
        // Float Random.Range includes both ends, so the mass lies between 0.001 and 1.
        masss = Random.Range(.001f, 1f);
        myRigidbody.mass = masss;

        anim = GetComponent<Animator>();

        //direção tomahawk
        vDirection = MoveJoystick.definition;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        // A zero direction leaves angle at 0 and the rotation untouched, and Update then sets no
        // velocity.
        if (vDirection != Vector3.zero)
        {
            //calcular e aplicar a rotacao
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        //Movimento da tomahawk direção
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        //correção(metodo, não fica muito preciso, nao usar vDirection para faze-lo já que mexer com velocity diretamente dá uma perdida)
        Corretion = vForce + vvDirection;
        // Worked case: direction (0.6,0.8) gives an angle of about 53.13. vForce becomes
        // (0.6,-0.8), and the sum (1.2,0) normalizes to local (1,0). Rotated back by the sprite,
        // that yields world velocity (0.6,0.8)·speed.
        Corretion = Corretion.normalized;

        //destruir bola em 14s
        timer = 1;

    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        Tempo += Time.deltaTime;
        //movimentar o objeto na magnitude da direção quando direita
        if (vvDirection.x > 0)
        {
            // TransformDirection applies the sprite's rotation, turning the local Corretion into a
            // world velocity.
            myRigidbody.velocity = transform.TransformDirection(Corretion * speed);
        }
        //movimentar o objeto na magnitude da direção quando esquerda
        if (vvDirection.x < 0)
        {
            // Corretion is negated for a leftward throw. For (-1,0) at 180°, Corretion is (-1,0);
            // negated it is (1,0), and the 180° rotation turns it back into (-1,0).
            myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
        }
        //quando esta de cima usar esse movimento
        if (angle == 90)
        {
            // Applies only when angle is exactly 90 or -90, giving straight vertical motion.
            myRigidbody.velocity = new Vector3(0, speed, 0);
        }
        //quando esta de baixo usar esse movimento
        if (angle == -90)
        {
            myRigidbody.velocity = new Vector3(0, -speed, 0);
        }
        // timer starts at 1, so the blast lives about 14 seconds.
        if (timer > 15f)
        {
            // The tiny delay lets the rest of this frame's code run before the object goes.
            Destroy(gameObject, .00001f);
        }
        // Drops one Trail copy every 0.125 s at the blast's current pose.
        if (Tempo > 0.125f) {
            Instantiate(Trail, transform.position, transform.rotation);
            Tempo = 0f;
        }
    }

    /// <summary>
    /// Runs for each frame of contact. Integer Random.Range excludes the maximum, so 10 and 20 roll
    /// 10 to 19.
    /// </summary>
    private void OnCollisionStay2D(Collision2D other) {
        if (other.gameObject.tag == "Enemy")
        {
            Destroy(gameObject, .00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }

        if (other.gameObject.tag == "Ally")
        {
            Destroy(gameObject, .00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
        //Faz nada quando passa pelo player
        if (other.gameObject.tag == "Player")
        {
            if (timer >= 0)
            {
                // Turns off contact between this blast and the player, so the blast passes
                // through.
                Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

            }
        }
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, .00001f);
        }

    }
    /// <summary>
    /// Handles the first contact. Pickups and the player are ignored, and an "Enemy" or "Ally" hit
    /// deals damage just as in OnCollisionStay2D.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        //Faz nada quando passa pelo player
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
        if (other.gameObject.tag == "Enemy")
        {
            Destroy(gameObject, .00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }

        if (other.gameObject.tag == "Ally")
        {
            Destroy(gameObject, .00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
    }

    /// <summary>
    /// Destroys the blast when it stops touching a "Ki"-tagged object.
    /// </summary>
    private void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ki")
        {
            Destroy(gameObject, .00001f);
        }
    }
}
