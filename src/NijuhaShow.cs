/*
 * The same pin-and-strike technique in a configurable form. The stamina cost is StaminaGasto,
 * Damage is rerolled every frame from HurtEnem's range, no animator is driven, and the hit sound
 * is throttled. Health is saved at the start and put back when TempoTotal is reached.
 */
using UnityEngine;

public class NijuhaShow : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject HakkeHy;
    public GameObject Sound;
    public int StaminaGasto;
    public int Damage;
    public float timer;
    public float Tempo;
    public float TempoEntreHits;
    public float TempoTotal;
    public bool Usou;
    public Vector3 Positio;
    public int Vida;
    public float tempinho;
    
    // Start is called before the first frame update
    void Start()
    {
        tempinho = 0.3f;
    }

    // Update is called once per frame
    void Update()
    {
        Enemy = GetComponent<HurtEnem>().enemy;
        // Random.Range with ints excludes the upper bound, so min 10 and max 20 give hits of 10 to
        // 19.
        Damage = Random.Range(GetComponent<HurtEnem>().minDamageToGive, GetComponent<HurtEnem>().maxDamageToGive);
        if(Usou){
           Enemy.transform.position = Positio;
            timer += Time.deltaTime;
           if(timer <= 2){

               
           }else{

                transform.position = Positio;
               Tempo += Time.deltaTime;
               if(Tempo >= TempoEntreHits){
                   Tempo = 0;
                   Enemy.GetComponent<EnemyHealth>().CurrentHealth  -= Damage;
                   // tempinho grows only by one frame's deltaTime on each hit frame. Starting at
                   // 0.3 gives a sound on the first hit; after that, a sound comes only when those
                   // frame times add up to 0.3 s, about 18 hits at 60 frames per second.
                   tempinho += Time.deltaTime;
                   if(tempinho >= 0.3f){
                    Instantiate(Sound, transform.position, transform.rotation);
                    tempinho = 0;
                   }
                   
               }
           }

           if(timer>=TempoTotal){
               Usou = false;
               GetComponent<PlayerHealth>().playerCurrentHealth = Vida;
               timer = 0;
               Tempo = 0;
               // Setting 0.3 again makes the next use start with a sound.
               tempinho = 0.3f;
           }
        }
    }

    public void Hakke(){
        
        float distance = Vector2.Distance(transform.position, Enemy.transform.position);
        if(!Usou && distance <= 4 && GetComponent<Stamina>().playerCurrentStamina >= StaminaGasto){
            Instantiate(HakkeHy, transform.position, transform.rotation);
             GetComponent<Stamina>().playerCurrentStamina -= StaminaGasto;
             Positio = Enemy.transform.position;
             Usou = true;
             Vida = GetComponent<PlayerHealth>().playerCurrentHealth;

        }
    }
}
