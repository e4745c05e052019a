using UnityEngine.UI;
using UnityEngine;

public class NarutoTeleport : MonoBehaviour
{
    public GameObject Enemy;
    public float distance;
    public int StaminaCusto;
    public int Stamina;
    public float timer;
    public float tempo;
    public float TempoTele;
    public float Delay;
    public bool Usou;
    public int fator;
    private Rigidbody2D Rb;
    private Animator Anim;
    public int Damage;
    
    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Damage = Random.Range(GetComponent<HurtEnem>().minDamageToGive, GetComponent<HurtEnem>().maxDamageToGive);
        timer += Time.deltaTime;
        Enemy = GetComponent<HurtEnem>().enemy;
        distance = Vector2.Distance(Enemy.transform.position, this.transform.position);
        Stamina = GetComponent<Stamina>().playerCurrentStamina;
       // While Usou is set, the player is pinned onto the enemy every frame. After TempoTele
       // seconds one hit of Damage * fator lands (e.g. 10 * 3 = 30) and the cooldown timer
       // restarts.
       if(Usou){
           tempo += Time.deltaTime;
           transform.position = Enemy.transform.position;
           if(tempo >= TempoTele){
               Enemy.GetComponent<EnemyHealth>().CurrentHealth -= Damage * fator;
               Usou = false;
               tempo = 0;
               timer = 0;
           }
       }
        Anim.SetBool("Teleport",Usou);
    }

   public void UseTele(){

      // Needs no strike in progress, the enemy within 6 units, enough stamina and Delay seconds
      // since the last strike. Stamina is charged once here, not per frame.
      if(!Usou && distance <= 6 && StaminaCusto <= Stamina && timer >= Delay){
          GetComponent<Stamina>().playerCurrentStamina -= StaminaCusto;
          Usou = true;
      } 
    }
}
