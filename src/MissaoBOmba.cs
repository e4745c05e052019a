using UnityEngine;

/// <summary>
/// Bomb in the defuse mission. Touching it either defuses it at once or hits the player and then
/// defuses it 0.7 seconds later.
/// </summary>
public class MissaoBOmba : MonoBehaviour
{

  public float tempo;

  public bool Opa;

  public GameObject Player;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      if(Opa == true)
      {
       tempo += Time.deltaTime;

       // The delay lets the "hit" animation play before health is set to 0.
       if(tempo >= .7f)
       {
       GetComponent<EnemyHealth>().CurrentHealth = 0;
       Opa = false;
       }
      }
    }

     private void OnCollisionEnter2D(Collision2D other) 
     {
      // Opa blocks a second hit from further contacts while the delay is running.
      if(other.gameObject.tag == "Player" && Opa == false)
      {
       Player = other.gameObject;
       // The int upper bound is exclusive, so roll is 1 to 4 and the safe outcome has a one-in-four
       // chance.
       int roll = Random.Range(1,5);
       if(roll == 2)
         {
       GetComponent<EnemyHealth>().CurrentHealth = 0;
         }
       else{
       // Deals 20% of max health, truncated. For example, max 150 gives 30.
       int damage = (int)(Player.GetComponent<PlayerHealth>().playerMaxHealth * .2f);
       Player.GetComponent<PlayerHealth>().HurtPlayer(damage);
       GetComponent<Animator>().SetBool("hit",true);
       Opa = true;
         }
       
      }
      
     }
}
