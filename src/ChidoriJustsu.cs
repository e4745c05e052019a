/*
 * A player's Chidori projectile that copies the caster's MoveJoystick state into its Animator each
 * frame. On collision it damages Enemy objects, passes through the player and other non-enemies,
 * and clashes with other Chidori objects.
 */
using UnityEngine;

public class ChidoriJustsu : MonoBehaviour
{
    public int minDamageToGive;
    public int maxDamageToGive;
    public static int damageToReceive;
    public Rigidbody2D MyRb;
    public Vector2 LastMove;
    public bool PlayerMoving;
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
      PlayerMoving=Player.GetComponent<MoveJoystick>().playerMoving;
        LastMove=Player.GetComponent<MoveJoystick>().lastMove;

        Anim.SetFloat("LastMoveX",LastMove.x);
        Anim.SetFloat("LastMoveY",LastMove.y);
        // MoveX and MoveY are fed lastMove as well, so the animation keeps the last facing even
        // while the player is still.
        Anim.SetFloat("MoveX",LastMove.x);
        Anim.SetFloat("MoveY",LastMove.y);
        Anim.SetBool("PlayerMoving",PlayerMoving);
    }

    void OnCollisionEnter2D(Collision2D other){
        if(other.gameObject.tag=="Enemy"){
            // The object is removed only after this call returns, so the damage lines below still
            // run.
            Destroy(gameObject,0.00001f);
            
            // The upper bound is excluded for ints, hence the + 1.
            damageToReceive=Random.Range(minDamageToGive,maxDamageToGive+1);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
        }

        if(other.gameObject.tag=="Player"){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }

        if(other.gameObject.tag=="Shell"){
           Destroy(gameObject,0.00001f);

        }

        if(other.gameObject.tag=="Chidori"){
            // Random.Range(1,3) yields 1 or 2, so each side of a Chidori clash is lost with even
            // odds.
            int numers=Random.Range(1,3);

            if(numers==1){
                Destroy(gameObject,0.00001f);
            }else{
                Destroy(other.gameObject,0.00001f);
            }
            
        }

    }

    void OnCollisionStay2D(Collision2D other){
        // Once in contact, every non-Enemy collider is ignored for the rest of the projectile's
        // life, and a Shell still touching it is destroyed.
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
