/*
 * Fires a projectile along the joystick heading that locks onto the first Enemy or Ally it
 * touches, sits on that target while holding it where contact began, and after 5 seconds deals
 * random damage and destroys itself. Start fixes the heading and a correction vector that Update
 * turns back into velocity. The collision handlers choose the target and let the projectile pass
 * through the player and restore pickups. Touching a Mapa object, or living about 14 seconds, also
 * destroys it.
 */
using UnityEngine;

public class Caixao : MonoBehaviour
{
    public bool Hit;
    public GameObject Enemie;
    public bool Amaterasu;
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
    public float Tempo;
    public GameObject Trail;
    public float tempofogo;
    public float tempodano;
    private bool pego;
    private Vector3 Pos;
    // Start is called before the first frame update
    void Start()
    {
        myRigidbody=GetComponent<Rigidbody2D>();
        masss= Random.Range(0.001f,1);
        myRigidbody.mass=masss;
        anim=GetComponent<Animator>();

        vDirection=MoveJoystick.definition;

        vDirection = vDirection.normalized;
        vvDirection=vDirection;

        //Rotacao
        if (vDirection != Vector3.zero) {
            angle = Mathf.Atan2(vDirection.y, vDirection.x) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        // vForce is Vector3.right rotated by -angle, and adding the heading then normalizing gives
        // a vector that the rotated transform maps back onto the heading. Example: heading
        // (0.6,0.8) gives angle about 53.13, vForce (0.6,-0.8) and Corretion (1,0), and
        // TransformDirection rotates that back to (0.6,0.8).
        vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
        Corretion=vForce+vvDirection;
        Corretion=Corretion.normalized;
        timer=1;


    }

    // Update is called once per frame
    void Update()
    {
        timer+=Time.deltaTime;
        Tempo+=Time.deltaTime;

        if(vvDirection.x>0){
            myRigidbody.velocity = transform.TransformDirection(Corretion * speed);
        }

        // For a leftward heading Corretion points along negative x, so it is negated first.
        // Heading (-0.6,0.8) gives Corretion (-1,0), and rotating (1,0) by about 126.87 degrees
        // yields (-0.6,0.8).
        if(vvDirection.x<0){
            myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
        }

        // A heading with x exactly 0 matches neither branch above; these set a world-space
        // vertical velocity when angle equals exactly 90 or -90.
        if(angle==90){
            myRigidbody.velocity = new Vector3(0, speed, 0);
        }

        if(angle==-90){
            myRigidbody.velocity = new Vector3(0, -speed, 0);
        }

        if(timer>15){
            Destroy(gameObject,0.00001f);
        }

        if(Hit){

            // Pos is captured only on the first Hit frame, so each later frame puts the target
            // back where contact began.
            if(pego==false){
            Pos=Enemie.transform.position;
            pego=true;
            }


            transform.localScale= new Vector3(5,5,1);
            Physics2D.IgnoreCollision(Enemie.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            transform.position=Enemie.transform.position;
            Enemie.transform.position=Pos;

            tempofogo+=Time.deltaTime;
            if(tempofogo>5){
                // int Random.Range excludes maxDamageToGive, and damageToReceive is static, so it
                // is shared by every Caixao.
                damageToReceive=Random.Range(minDamageToGive,maxDamageToGive);
                Enemie.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
                Destroy(gameObject,0.00001f);

            }

        }
       

    }

    void OnCollisionStay2D(Collision2D other){
        // The Enemie == null check keeps the first target, so later contacts with other Enemy or
        // Ally objects change nothing.
        if(other.gameObject.tag=="Enemy" && Enemie == null){
            Hit=true;
            anim.SetBool("Hit",true);
            Enemie=other.gameObject;
            

        }

          if(other.gameObject.tag=="Ally" && Enemie == null){
            Hit=true;
            anim.SetBool("Hit",true);
            Enemie=other.gameObject;
            

        }
        
        if(other.gameObject.tag=="Player"){
            if(timer>=0){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            }
        }
        if(other.gameObject.tag=="Mapa"){
            Destroy(gameObject,0.00001f);
        }

    }

      void OnCollisionEnter2D(Collision2D other){

          if(other.gameObject.tag=="Player"){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if(other.gameObject.tag=="RestoreStamina"){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if(other.gameObject.tag=="RestoreHp"){
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
        if(other.gameObject.tag=="Enemy" && Enemie == null){
        Enemie=other.gameObject;
      anim.SetBool("Hit",true);
        
        Hit=true;
            
        }

        if(other.gameObject.tag=="Ally" && Enemie == null){
        Hit=true;
        Enemie=other.gameObject;
      anim.SetBool("Hit",true);

            
        }

    }

     void OnCollisionExit2D(Collision2D other){
 if(other.gameObject.tag=="Ki"){

 }
     }

}
