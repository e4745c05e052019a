/*
 * Spawns Chibak on the player and deals ChibakuDamage when the player is 10 to 20 units away and
 * tempo seconds have passed. It then pins the player to that spawned object for 1.5 seconds, and
 * calls Kyuubi6.Sennin afterwards if its Senn flag is set.
 */
using UnityEngine;

public class CHibaku : MonoBehaviour
{
    public GameObject Chibak;
    public float timer;
    public float tempo;
    public GameObject Player;
    public int ChibakuDamage;
    private bool Hurt;
    private float holdTimer;
    public GameObject Opa;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    float distance=Vector2.Distance(transform.position,Player.transform.position);
  
    // timer keeps counting while the player is out of range, so an attack fires on the first
    // in-range frame once tempo has passed.
    timer+=Time.deltaTime;

        if(distance>=10f && distance<=20f){

            if(timer>=tempo){
                timer=0;

             Opa= Instantiate(Chibak, Player.transform.position,Player.transform.rotation);
                Player.GetComponent<PlayerHealth>().HurtPlayer(ChibakuDamage);
            Hurt=true;
            }
        }

        if(Hurt){
            Player.transform.position=Opa.transform.position;

            holdTimer+=Time.deltaTime;
            if(holdTimer>=1.5f){
                if(Player.GetComponent<Kyuubi6>().Senn){
                    Player.GetComponent<Kyuubi6>().Sennin();
                }
                Hurt=false;
                holdTimer=0;
            }
        }
    }
}
