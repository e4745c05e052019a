/*
 * Enemy counterpart of the Chidori projectile. It animates from the casting enemy's Ai movement,
 * damages Player and Ally targets on contact and then destroys itself, passes through other Enemy
 * objects, and is destroyed by a Shell.
 */
using UnityEngine;

public class ChidoriJutsuEnemy : MonoBehaviour
{
    public int minDamageToGive;
    public int maxDamageToGive;
    public static int damageToReceive;
    public Rigidbody2D MyRb;
    public Vector2 LastMove;
    public bool moving;
    public Animator Anim;
    public GameObject Player;
  
    // Start is called before the first frame update
    void Start()
    {
        MyRb=GetComponent<Rigidbody2D>();
        Anim=GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
      // Player holds the casting enemy, set by Chidorenemy, and must have an Ai component.
      moving=Player.GetComponent<Ai>().moving;
        LastMove=Player.GetComponent<Ai>().lastMove;

        Anim.SetFloat("LastMoveX",LastMove.x);
        Anim.SetFloat("LastMoveY",LastMove.y);
        Anim.SetFloat("MoveX",LastMove.x);
        Anim.SetFloat("MoveY",LastMove.y);
        Anim.SetBool("PlayerMoving",moving);
    }

    void OnCollisionEnter2D(Collision2D other){
        if(other.gameObject.tag=="Player"){
            Destroy(gameObject,0.00001f);
            
            // int Random.Range excludes the upper bound, so a 20 to 64 range yields 20 to 63.
            damageToReceive=Random.Range(minDamageToGive,maxDamageToGive);
            other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(damageToReceive);
        }

           if(other.gameObject.tag=="Ally"){
            Destroy(gameObject,0.00001f);
            
            damageToReceive=Random.Range(minDamageToGive,maxDamageToGive);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }
        
        // Ignoring Enemy colliders lets the jutsu pass through its caster's side.
        if(other.gameObject.tag=="Enemy"){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }

        if(other.gameObject.tag=="Shell"){
           Destroy(gameObject,0.00001f);

        }

    }

    void OnCollisionStay2D(Collision2D other){
        // After first contact any non-Enemy collider is ignored, so targets take damage only
        // through OnCollisionEnter2D.
        if(other.gameObject.tag!="Enemy"){
 Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }

       if(other.gameObject.tag=="Player"){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        

        if(other.gameObject.tag=="Shell"){
           Destroy(other.gameObject);

        }
        

    }
}
