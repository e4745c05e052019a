/*
 * Flies a projectile straight along its initial aim at the player, damages the player on contact,
 * and removes itself on hitting the map or when its lifetime ends. Start aims at HurtPlayer.Player
 * and derives a local direction; Update reads GalicGun.PlayerT and, from the second frame on,
 * keeps setting the rigidbody velocity. Damage is a single HurtPlayer.Damagemax.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DamageNumbersPro;
using Random = UnityEngine.Random;

public class Galic : MonoBehaviour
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
        masss = Random.Range(0.001f, 1f);
        myRigidbody.mass = masss;
        anim = GetComponent<Animator>();
        Kiacertou = false;
        Soma = 0;
        // This one step moves toward GalicGun.PlayerT, which GalicGun writes each frame, while the
        // aim just below is taken from HurtPlayer.Player.
        transform.position = Vector3.MoveTowards(transform.position, GalicGun.PlayerT.transform.position, Time.deltaTime * speed);
        vDirection = player.transform.position - gameObject.transform.position;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        // At 150° the aim is (-0.866,0.5) and vForce is (-0.866,-0.5); their sum (-1.732,0)
        // normalizes to Corretion = (-1,0,0).
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;
        timer = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        player = GalicGun.PlayerT;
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
            // Negating (-1,0,0) gives (1,0,0), which TransformDirection turns by 150° into
            // (-0.866,0.5), so the disc keeps its initial aim at speed.
            if (vvDirection.x < 0)
            {
                myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
            }
        }
        Soma++;
        // Because timer starts at 1, the disc is destroyed about 14 seconds after spawning, even
        // if it hits nothing.
        if (timer > 15f)
        {
            Destroy(gameObject, 0.00001f);
        }
    }
    void OnCollisionStay2D(Collision2D other)
    {
        // The Player-tagged object must carry a PlayerHealth component, which receives the damage.
        if (other.gameObject.tag == "Player")
        {
            Destroy(gameObject, 0.00001f);
            damageToGive = HurtPlayer.Damagemax;
            other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);
        }

    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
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
            // Once a Ki object stops touching the disc, the pair ignores each other from then on.
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
}
