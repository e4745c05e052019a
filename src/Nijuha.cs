/*
 * Pins the current HurtEnem enemy at the spot where it was caught and strikes it repeatedly. Hakke
 * checks range and stamina, spends 80 stamina, spawns HakkeHy and saves the player's health.
 * Update then plays the "Hakke" animation for 2 seconds and hits for Damage every TempoEntreHits
 * seconds until TempoTotal is reached, when health goes back to the saved value.
 */
using UnityEngine;

public class Nijuha : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject HakkeHy;
    public GameObject Sound;
    public int Damage;
    public float timer;
    public float Tempo;
    public float TempoEntreHits;
    public float TempoTotal;
    public bool Usou;
    public Vector3 Positio;
    private Animator Anim;
    public int Vida;
    
    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Enemy = GetComponent<HurtEnem>().enemy;
        if(Usou){
           Enemy.transform.position = Positio;
            timer += Time.deltaTime;
           if(timer <= 2){

                Anim.SetBool("Hakke", true);
           }else{

                transform.position = Positio;
               Tempo += Time.deltaTime;
               // With TempoEntreHits 0.5 and TempoTotal 5, hits land roughly every half second
               // from 2 s to 5 s, about six in all.
               if(Tempo >= TempoEntreHits){
                   Tempo = 0;
                   Anim.SetBool("Hakke", false);
                   Enemy.GetComponent<EnemyHealth>().CurrentHealth  -= Damage;
                   Instantiate(Sound, transform.position, transform.rotation);
               }
           }

           if(timer>=TempoTotal){
               Usou = false;
                // Restoring Vida cancels any health change taken during the technique, gains as
                // well as losses.
                GetComponent<PlayerHealth>().playerCurrentHealth = Vida;
            Anim.SetBool("Hakke", false);
               timer = 0;
               Tempo = 0;
           }
        }
    }

    public void Hakke(){
        
        // Enemy is whatever the last Update read from HurtEnem, so Update must have run at least
        // once before this is called.
        float distance = Vector2.Distance(transform.position, Enemy.transform.position);
        if(!Usou && distance <= 4 && GetComponent<Stamina>().playerCurrentStamina >= 80){
            Instantiate(HakkeHy, transform.position, transform.rotation);
             GetComponent<Stamina>().playerCurrentStamina -= 80;
             Positio = Enemy.transform.position;
             Usou = true;
             Vida = GetComponent<PlayerHealth>().playerCurrentHealth;

        }
    }
}
