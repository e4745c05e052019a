/*
 * Projectile that aims once in Start at its target, held in the field named player, and from its
 * second frame flies at speed along that aim. On touching a Player, an Ally or, unless Sand is
 * set, an Enemy, it records that object and pins the target and itself at the first contact point
 * for tempoStun seconds. An Enemy loses damageToGive on contact; a Player or Ally loses it when
 * the stun ends. Touching a Mapa-tagged object destroys it, as does living 49 seconds. Until it
 * hits, it drops a Trail every 0.2 seconds.
 */
using UnityEngine;

public class Freeze : MonoBehaviour
{
    public bool Sand;
    GameObject inimigo;
    public bool Freezou;
    public bool hit;
    public float masss;
    public int minDamageToGive;
    public int maxDamageToGive;
    public int damageToGive;
    public float speed;

    public GameObject player;
    public Transform enemy;
    Rigidbody2D myRigidbody;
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
    public int fatorDano;
    float stunTimer;
    public float tempoStun;
    public Vector3 Pos;
    bool Pegou;
	// Use this for initialization
	void Start ()
    {
        // A tempoStun left at 0 falls back to 8 seconds of stun.
        if (tempoStun == 0f)
        {
                tempoStun = 8f;
        }
            
        myRigidbody = GetComponent<Rigidbody2D>();
        masss = Random.Range(0.001f,1f);
        myRigidbody.mass = masss;
        anim = GetComponent<Animator>();
        Kiacertou = false;
        Soma = 0;
        // FreezeGun sets player right after Instantiate, before Start runs, so this aims at the
        // gun's chosen target and turns the local x axis toward it.
        vDirection = player.transform.position - gameObject.transform.position;
        vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
        {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

        // vForce mirrors the aim across the x axis, so adding it cancels the y part: at 45°
        // up-right, (0.707,-0.707)+(0.707,0.707) normalizes to (1,0), and a target on the left
        // gives (-1,0).
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;

        Corretion = vForce + vvDirection;
        Corretion = Corretion.normalized;
        // Starting at 1 means the 50-second limit in Update is reached after 49 seconds.
        timer = 1f;
    }
	
	// Update is called once per frame
	void Update ()
    {
        
        
        if (hit)
        {
            // Pos is taken once, so the target stays at the spot of first contact for the whole
            // stun.
            if(!Pegou)
            {
                Pos = inimigo.transform.position;
                Pegou = true;
            }

            stunTimer += Time.deltaTime;
            
            if (stunTimer <=tempoStun)
            {
                 anim.SetBool("hit", hit);
                inimigo.transform.position = Pos;
                this.transform.position = inimigo.transform.position;
               
                transform.rotation = inimigo.transform.rotation;
            }
            // Once the stun ends, a Player or an Ally takes the damage (an Enemy took it on
            // contact), and the shot stops updating until the delayed Destroy takes effect.
            if(stunTimer > tempoStun)
            {

                if (inimigo.tag == "Player") inimigo.gameObject.GetComponent<PlayerHealth>().playerCurrentHealth -= damageToGive;
                if (inimigo.tag == "Ally") inimigo.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
                Destroy(gameObject, 0.001f);
                enabled = false;
            }
            if(stunTimer >= tempoStun+1f)
            {
                
                Destroy(gameObject, 0.001f);
            }
            
        }
        timer += Time.deltaTime;

        Tempo += Time.deltaTime;
        
       
        
        if(Soma<1)
        {

            vDirection = (player.transform.position - gameObject.transform.position);
            vDirection = vDirection.normalized;
        }
        else
        {
            // Both branches come out as speed along the local x axis, because Corretion's sign
            // matches vvDirection.x and the left case negates it. Start pointed that axis at the
            // target, so the shot flies straight at it.
            if(vvDirection.x > 0f)
            {
                 myRigidbody.velocity = transform.TransformDirection(Corretion * speed);
            }
            if(vvDirection.x <0f)
            {
                myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
            }
           

        }
        Soma++;

       if(timer > 50f)
        {
            Destroy(gameObject, 0.00001f);
        }
        
        if (Tempo > 0.2f && !hit)
        {
            Instantiate(Trail, transform.position, transform.rotation);
            Tempo = 0f;
        }


    }

    void OnCollisionStay2D(Collision2D other)
    {

        // Shots with Sand set pass through the object named GaaraBunshin.
        if (other.gameObject.name == "GaaraBunshin" && Sand) Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());

        if (other.gameObject.tag == "Player")
        {
            hit = true;
            inimigo = other.gameObject;
            // Player and Ally damage is recomputed on every contact frame from
            // HurtPlayer.Damagemax; for example, Damagemax 10 and fatorDano 3 give 30.
            damageToGive = HurtPlayer.Damagemax * fatorDano;
        }
        if (other.gameObject.tag == "Ally")
        {
            hit = true;
            inimigo = other.gameObject;
            damageToGive = HurtPlayer.Damagemax * fatorDano;
        }
        // Staying in contact with an Enemy only keeps hit set; the damage itself is applied once,
        // in OnCollisionEnter2D.
        if (other.gameObject.tag == "Enemy" && !Sand)
        {
            hit = true;
            inimigo = other.gameObject;
        }
    }

    void OnCollisionEnter2D(Collision2D other)
     {
        if (other.gameObject.name == "GaaraBunshin" && Sand) Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());

        if (other.gameObject.tag == "Enemy" && !Sand)
        {
            hit = true;
            inimigo = other.gameObject;
            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;

        }
        if (other.gameObject.tag == "Mapa")
        {
            Destroy(gameObject, 0.00001f);
        }
        if (other.gameObject.tag == "RestoreStamina") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        if (other.gameObject.tag == "RestoreHp") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
       
        if (other.gameObject.tag == "Ally")
        {
            hit = true;
            inimigo = other.gameObject;
            damageToGive = HurtPlayer.Damagemax * fatorDano;
        }

    }

    void OnCollisionExit2D(Collision2D other)
    {
        
     if (other.gameObject.tag == "Ki") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        
    }
}
