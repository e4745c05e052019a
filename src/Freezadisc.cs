/*
 * Flies a projectile in a straight line toward where the player stood when it spawned, damages the
 * player on contact, and removes itself on hitting the map or when its lifetime ends. Start aims
 * the body at HurtPlayer.Player and builds a fixed local direction; from the second frame on,
 * Update keeps setting the rigidbody velocity along it. The collision callbacks either damage the
 * player, destroy the disc, or stop it colliding with Enemy, RestoreStamina, RestoreHp and Ki
 * objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DamageNumbersPro;
using Random = UnityEngine.Random;

public class Freezadisc : MonoBehaviour
{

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

    // Start is called before the first frame update
    void Start()
    {
        player = HurtPlayer.Player;
        myRigidbody = GetComponent<Rigidbody2D>();
        masss = Random.Range(0.1f, 0.0001f);
        myRigidbody.mass = masss;
        anim = GetComponent<Animator>();
        Kiacertou = false;
        Soma = 0;
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * speed);
        vDirection = player.transform.position - gameObject.transform.position;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        // vForce mirrors the aim across the x axis, so adding the aim cancels y: at 30° the sum is
        // (0.866,-0.5)+(0.866,0.5) = (1.732,0), which normalizes to (1,0,0).
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;
        // Because timer starts at 1, the disc is destroyed once it exceeds 15, about 14 seconds
        // after spawning.
        timer = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        player = HurtPlayer.Player;
        // On the first frame only vDirection is refreshed; after that the velocity uses what Start
        // stored, so the disc does not follow a moving player.
        if (Soma < 1)
        {
            vDirection = player.transform.position - gameObject.transform.position;
            vDirection = vDirection.normalized;
            if (vDirection != Vector3.zero)
            {
            }
        }
        else
        {
            if (vvDirection.x > 0)
            {
                myRigidbody.velocity = transform.TransformDirection(Corretion * speed);
            }
            // For a leftward aim Corretion is (-1,0,0), so both branches give speed along the
            // initial aim in world space; an aim whose x is exactly 0 sets no velocity here.
            if (vvDirection.x < 0)
            {
                myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
            }

        }
        Soma++;
        if (timer > 15f)
        {
            Destroy(gameObject, 0.00001f);
        }

    }
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(gameObject, 0.00001f);
            damageToGive = HurtPlayer.Damagemax*2;
            other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            // Ignoring the pair lets the disc pass through Enemy, RestoreStamina and RestoreHp
            // objects, while the Mapa tag still destroys it.
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, 0.00001f);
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
    void OnCollisionExit2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ki")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }

}
