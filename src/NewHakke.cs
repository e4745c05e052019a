/*
 * Drives a two-stage grab attack on the player object taken from HurtPlayer. Once the cooldown
 * Tempo has passed and the player is within 4 units, it spawns the Hakke effect and holds still
 * for 2 seconds with the player's moveSpeed forced to 0. It then sits on the player, draining
 * health and stamina in small ticks, until TempoNoHyaku reaches TempoAcaba. A final hit of
 * maxDamageToGive times fator follows, the player's speed returns to realmoveSpeed, and the timers
 * reset so the cycle can start again.
 */
using UnityEngine.UI;
using UnityEngine;

public class NewHakke : MonoBehaviour
{
    private bool ouviu;
    public GameObject Sound;
    public GameObject Hakke;
    private GameObject Hak;
    public float timer;
    public float Tempo;
    public float TempoNoHyaku;
    public float TempoAcaba;
    public GameObject Player;
    public float Distance;
    public bool UseHake;
    public int fator;
    public Animator Anim;
    public bool AnimHake;
    public float TempoAnim;
    public float tempoAtk;
    private Vector3 Position;
    // Start is called before the first frame update
    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Player = GetComponent<HurtPlayer>().player;  
        timer += Time.deltaTime;
      
      Distance = Vector2.Distance(transform.position, Player.transform.position);
      if(timer >= Tempo && Distance <=4 && UseHake == false){
          Hak =Instantiate(Hakke, transform.position, transform.rotation);
          UseHake = true;
          // Position is the spot where this object is held for the opening 2 seconds.
          Position = transform.position;
      }

      if(UseHake){
           TempoAnim +=Time.deltaTime;
           if(TempoAnim <= 2){
                AnimHake = true;
                transform.position = Position;
                Player.GetComponent<MoveJoystick>().moveSpeed = 0;
                // Holding TempoNoHyaku at 0 makes the drain phase's length count only from the end
                // of the opening 2 seconds.
                TempoNoHyaku = 0;
           }
           if(TempoAnim > 2){
               AnimHake = false;
           }
          
           TempoNoHyaku +=Time.deltaTime;
           if(TempoNoHyaku < TempoAcaba && AnimHake == false){
                if(ouviu == false){
                    Instantiate(Sound, transform.position, transform.rotation);
                    ouviu = true;
                }
                transform.position = Player.transform.position;
                Player.GetComponent<MoveJoystick>().moveSpeed = 0;
                tempoAtk += Time.deltaTime;
                // tempoAtk is set back to 0 rather than reduced, so at most one tick lands per
                // frame. At 60 frames per second the 0.03 s threshold is reached every second
                // frame, about 30 ticks a second, each taking 1 health and 1 stamina.
                if(tempoAtk >=0.03f){
                    Player.GetComponent<Stamina>().playerCurrentStamina--;
                    Player.GetComponent<PlayerHealth>().playerCurrentHealth--;
                    tempoAtk = 0;
                }

                // The floor of 1 stops the drain from taking stamina to zero, however long it
                // lasts.
                if(Player.GetComponent<Stamina>().playerCurrentStamina <1){
                    Player.GetComponent<Stamina>().playerCurrentStamina = 1;
                } 
           }

           if(TempoNoHyaku >= TempoAcaba){
               Player.GetComponent<PlayerHealth>().playerCurrentHealth  -= GetComponent<HurtPlayer>().maxDamageToGive * fator;
               Player.GetComponent<MoveJoystick>().moveSpeed = Player.GetComponent<MoveJoystick>().realmoveSpeed;
               Destroy(Hak);
               TempoNoHyaku = 0;
               TempoAnim = 0;
               timer = 0;
               UseHake = false;
               ouviu = false;
           }
        }

    }
}
