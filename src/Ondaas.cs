/*
 * Sends four sand waves out from this object, one in each direction. Click spends StaminCost and
 * sets Special if there is enough stamina and no use is running. On the first frame of a use, the
 * left and right waves are spawned. Once timeBet has counted 0.25 s, the upward and downward waves
 * follow and Special is cleared. Each wave's sandonda gets double the HurtEnem damage range and
 * ignores this object's collider.
 */
using UnityEngine;

public class Ondaas : MonoBehaviour
{
    public int StaminCost;
    public GameObject Player;
    public GameObject Enemy;
    public float Timer;
    public float Timetouse;
    public float timeBet;
    public float playerDistance;
    private float DistanceAlly;
    public GameObject Onda;
    public bool Special;
    private Rigidbody2D bCima;
    private Rigidbody2D bBaixo;
    private Rigidbody2D bEsquerda;
    private Rigidbody2D bDireita;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
         if(Special){
            
            // timeBet starts at 0 and is reset to 0 when a use ends, so it is 0 only on a use's
            // first frame, and the side pair spawns once per use.
            if(timeBet == 0){
            
            // Each wave starts 1 unit out from this object, rotated about the z axis: 270 degrees
            // for left, 90 for right, 180 for up, and the object's own rotation for down.
            GameObject ondaEsquerda = Instantiate(Onda, new Vector3(transform.position.x -1, transform.position.y , transform.position.z), Quaternion.AngleAxis(270, Vector3.forward));
            bEsquerda= ondaEsquerda.GetComponent<Rigidbody2D>(); 
            // Clearing the vertical references keeps the block below from running until this use's
            // own up and down waves exist. Otherwise the previous use's waves would pass the null
            // check.
            bCima = bBaixo = null;
            ondaEsquerda.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive * 2;
            ondaEsquerda.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive * 2;  
            

            
            Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());


            GameObject ondaDireita = Instantiate(Onda, new Vector3(transform.position.x +1, transform.position.y , transform.position.z), Quaternion.AngleAxis(90, Vector3.forward));
            bDireita= ondaDireita.GetComponent<Rigidbody2D>();
            ondaDireita.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive * 2;
            ondaDireita.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive * 2;
            

            
            Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

            bEsquerda.velocity = new Vector3(-speed,0,0);
               bDireita.velocity = new Vector3(speed,0,0); 
            
            }

          

        
        timeBet += Time.deltaTime;
        // This wait makes the vertical pair appear a quarter second after the side pair.
        if(timeBet >= 0.25f){
            
            GameObject ondaCima = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y + 1 , transform.position.z), Quaternion.AngleAxis(180, Vector3.forward));
            bCima= ondaCima.GetComponent<Rigidbody2D>();
            ondaCima.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive * 2;
            ondaCima.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive * 2;
            

            
            Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        
            GameObject ondaBaixo = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y -1 , transform.position.z), transform.rotation);
            bBaixo= ondaBaixo.GetComponent<Rigidbody2D>();
            ondaBaixo.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive * 2;
            ondaBaixo.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive * 2;
            
            
            Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());



     







            

            timeBet = 0;
            Special= false;
        }
           // Once all four waves of this use are out, velocities and collision ignores are applied
           // again, so they keep straight at speed.
           if(bCima == null || bBaixo == null || bEsquerda == null || bDireita == null) return;
           // This runs only inside the Special branch and only when all four references are set,
           // which happens on the frame the vertical waves spawn. It is the only place the up and
           // down waves get their velocity.
           bCima.velocity = new Vector3(0,speed,0);
            bBaixo.velocity = new Vector3(0,-speed,0);
            bEsquerda.velocity = new Vector3(-speed,0,0);
            bDireita.velocity = new Vector3(speed,0,0);

             


            
          



            Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                   
        }
        
    }

    public void Click(){
       int stamina =  GetComponent<Stamina>().playerCurrentStamina;
       if(stamina >= StaminCost && !Special){
       Special = true;
       GetComponent<Stamina>().playerCurrentStamina -= StaminCost;
       }
    }
}
