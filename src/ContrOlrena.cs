/*
 * Respawns one Enemy by moving it to this object's position, activating it, restoring full health
 * and clearing Death, then destroys itself. This happens at once when the Player's Missoes.missao
 * is false, or otherwise after TempoRespaw seconds.
 */
using UnityEngine;

public class ContrOlrena : MonoBehaviour
{
    public Vector3 Position;
    public GameObject Enemy;
    public float timer;
    public float TempoRespaw;
    public GameObject Player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer+=Time.deltaTime;

        if(Player.GetComponent<Missoes>().missao==false){
           Enemy.transform.position=transform.position; 
           Enemy.SetActive(true);
           Enemy.transform.position=transform.position;
            Enemy.GetComponent<EnemyHealth>().SetMaxHealth();
                     Enemy.GetComponent<EnemyHealth>().Death=false;

           // Destroy takes effect after the frame, so the following line and the timer check below
           // still run in this call.
           Destroy(gameObject); 
           Enemy.GetComponent<EnemyHealth>().Death=false;
        }

        if(timer>=TempoRespaw){

            Enemy.transform.position=transform.position; 
           Enemy.SetActive(true);
           Enemy.transform.position=transform.position;
            Enemy.GetComponent<EnemyHealth>().SetMaxHealth();
            Enemy.GetComponent<EnemyHealth>().Death=false;

           Destroy(gameObject);
        }
    }
}
