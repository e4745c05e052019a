/*
 * Lifts the enemy and then drops it. UseOmote spawns OmoteHenge at the enemy and keeps its
 * Rigidbody2D. For tempo seconds, Update pins both the user and the enemy to that object, driving
 * it up at 16 and then down at 40. It then deals a random hit scaled by fator, destroys the object
 * and restarts the Delay cooldown.
 */
using UnityEngine;

public class Omote : MonoBehaviour
{
    public GameObject Enemy;
    public float distance;
    public int StaminaCusto;
    public int Stamina;
    public float timer;
    public float tempo;
    public float TempoOmo;
    public float Delay;
    public GameObject OmoteHenge;
    public GameObject Omot;
    public bool Usou;
    public int fator;
    private Rigidbody2D Rb;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        Enemy = GetComponent<HurtEnem>().enemy;
        distance = Vector2.Distance(Enemy.transform.position, this.transform.position);
        Stamina = GetComponent<Stamina>().playerCurrentStamina;
       if(Usou){
           TempoOmo += Time.deltaTime;
           if(tempo >= TempoOmo){
               transform.position = Omot.transform.position;
               Enemy.transform.position = Omot.transform.position;
               // The split falls at tempo/1.5. For example, tempo 3 gives 2, so the object rises
               // for 2 s and falls for the last 1 s.
               if((tempo/1.5) >= TempoOmo){
               Rb.velocity = new Vector3(0, 16, 0);
               }
               if((tempo/1.5) < TempoOmo){
               Rb.velocity = new Vector3(0, -40, 0);
               }
           }
           if(tempo < TempoOmo){
              TempoOmo =0;
               // Integer Random.Range excludes the upper bound, so min 10, max 20 and fator 3 give
               // 30 to 59.
               Enemy.GetComponent<EnemyHealth>().CurrentHealth -= Random.Range(GetComponent<HurtEnem>().minDamageToGive * fator,GetComponent<HurtEnem>().maxDamageToGive * fator);
               Usou = false;
               Destroy(Omot);
               timer = 0;
           } 
       }
    }

   
   public void UseOmote(){

      // Needs no use in progress, range 3, enough stamina and Delay elapsed. Rb is taken from the
      // spawned object, so Update can move it.
      if(!Usou && distance <= 3 && StaminaCusto <= Stamina && timer >= Delay){
          GetComponent<Stamina>().playerCurrentStamina -= StaminaCusto;
          Omot = Instantiate(OmoteHenge, Enemy.transform.position, Enemy.transform.rotation);
          Rb = Omot.GetComponent<Rigidbody2D>();

          Usou = true;
      } 
    }
}
