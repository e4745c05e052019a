/*
 * Flies a projectile at the object in its player field, damages a Player, Ally or Enemy object it
 * hits, and spawns Trail copies at its position as it goes. Start turns it toward the initial
 * direction of the target; from the second frame on, Update holds the rigidbody velocity along
 * that aim. Flags switch modes: Onda sends it straight down, Moku lets it stop after Mokutime and
 * linger on the player, and Sand makes it pass through enemies and GaaraBunshin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DamageNumbersPro;
using Random = UnityEngine.Random;

public class Makenko : MonoBehaviour
{
    public bool Sand;
    private GameObject inimigo;
    public bool Freeze;
    public bool hit;
    public float masss;
    public int minDamageToGive;
    public int maxDamageToGive;
    public static int damageToGive;
    public float speed;
     /// <summary>
     /// Must be set before Start runs, because Start reads its position; MakenkoGun.chase does this
     /// right after Instantiate.
     /// </summary>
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
    public float Tempo;
    public GameObject Trail;
    public float TempoParaSpamTail;
    public float fatorDano;
    public bool Moku;
    public float Mokutime;
    public float Mokutimer;
    public bool Onda;
    public Vector2 Vel;
    public bool hito;
    public float tempooo;

    // Start is called before the first frame update
    void Start()
    {
        
        
        // With an interval of 0 a trail would spawn every frame, so an unset interval falls back
        // to 0.02 seconds.
        if(TempoParaSpamTail == 0){
            TempoParaSpamTail = 0.02f;
        }
        myRigidbody = GetComponent<Rigidbody2D>();
        masss = Random.Range(0.001f, 1f);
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
        // As in Freezadisc, Corretion comes out as (±1,0,0), so the velocity set later runs along
        // the initial aim.
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;
        timer = 1f;
        // Onda moves the projectile down at 5 units per second, and Update repeats this every
        // frame because the aim branches skip Onda.
        if(Onda){
        myRigidbody.velocity = new Vector3(0, -5, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Vel = myRigidbody.velocity;
        if(Onda){
        myRigidbody.velocity = new Vector3(0, -5, 0);
        }
        if(Moku){
        Mokutimer += Time.deltaTime;
        // Mokutimer is never reset, so once Mokutime is reached speed stays 0 and the aim branches
        // set a zero velocity.
        if(Mokutimer >= Mokutime){
            speed = 0;
        }}
        if(hit){
            
        }
        timer += Time.deltaTime;
        Tempo += Time.deltaTime;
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
            if (vvDirection.x > 0 && !Onda)
            {
                myRigidbody.velocity = transform.TransformDirection(Corretion * speed);
            }
            if (vvDirection.x < 0 && !Onda)
            {
                myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
            }
        }
        Soma++;
        if (timer > 15f)
        {
            Destroy(gameObject, 0.00001f);
        }
        // Tempo resets on each spawn, so at most one trail appears per frame.
        if (Tempo > TempoParaSpamTail)
        {
            Instantiate(Trail, transform.position, transform.rotation);
            Tempo = 0;
        }
    }
    void OnCollisionStay2D(Collision2D other)
    {
        if(other.gameObject.name == "GaaraBunshin" && Sand){
        Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        // hito stays true after the first damage, so later Stay callbacks that arrive before the
        // delayed Destroy deal none.
        if (other.gameObject.tag == "Player" && !Moku && !hito)
        {
            hito = true;
            Destroy(gameObject, 0.00001f);
            // The cast truncates: maxDamageToGive 30 with fatorDano 0.25 gives 7.5, dealt as 7,
            // and a fatorDano of 0 deals nothing.
            damageToGive = (int)(maxDamageToGive * fatorDano);
            other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);
        }
        // A Moku projectile skips the hito check, damages the player, stops colliding with that
        // player and is removed 2 seconds later.
        if (other.gameObject.tag == "Player" && Moku)
        {
            Destroy(gameObject, 2f);
            damageToGive = (int)(maxDamageToGive * fatorDano);
            other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if (other.gameObject.tag == "Ally" && !hito)
        {
            hito = true; 
            Destroy(gameObject, 0.00001f);
            damageToGive = (int)(maxDamageToGive * fatorDano);
            // Ally objects carry EnemyHealth, and the damage is subtracted directly from its
            // CurrentHealth.
            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
        }
        // With Sand set, contact with an Enemy deals no damage and does not destroy the
        // projectile.
        if (other.gameObject.tag == "Enemy" && !Sand && !hito)
        {
            hito = true;
            Destroy(gameObject, 0.00001f);
            damageToGive = (int)(maxDamageToGive * fatorDano);
            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
        }
        
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.name == "GaaraBunshin" && Sand)
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        // Enter sets and checks hito too, so a contact is damaged here or in Stay, not in both.
        if (other.gameObject.tag == "Enemy" && !Sand && !hito)
        {
            hito = true;
            Destroy(gameObject, 0.00001f);
            damageToGive = (int)(maxDamageToGive * fatorDano);
            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
        }
        if (other.gameObject.tag == "Mapa")
        {
            // Any contact with the map removes the projectile, whatever its mode.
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
        if (other.gameObject.tag == "Ally" && !hito)
        {
            hito = true;
            Destroy(gameObject, 0.00001f);
            damageToGive = (int)(maxDamageToGive * fatorDano);
            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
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
