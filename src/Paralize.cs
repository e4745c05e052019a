/*
 * Holds the current HurtEnem enemy in place for as long as the hold is switched on. While on, it
 * spawns Terra once at the enemy, sets the enemy's Ai moveSpeed to 0, keeps it at the captured
 * position, and takes chakra stamina each second. When off, it removes the effect and sets
 * moveSpeed to 4.
 */
using UnityEngine;

public class Paralize : MonoBehaviour
{
    public GameObject Terra;
    private GameObject Go;
    public float timer;
    public GameObject Enemy;
    public float DistanceToUse;
    public Vector3 pos;
    public float Distance;
    private bool Clicou;
    private bool ativou;
    private bool criar;
    public int chakra;
    
    // Start is called before the first frame update
    void Start()
    {
        if(chakra == 0){
            chakra = 10;
        }
    }

    // Update is called once per frame
    void Update()
    {
        Enemy = GetComponent<HurtEnem>().enemy;
        Distance = Vector2.Distance(transform.position,Enemy.transform.position);
        if(ativou){
            if(criar == false){
            Go = Instantiate(Terra,Enemy.transform.position,Enemy.transform.rotation);
            criar = true;
            pos = Enemy.transform.position;
            }
            
            Enemy.GetComponent<Ai>().moveSpeed = 0;
            Enemy.transform.position = pos;
            timer += Time.deltaTime;
            if(timer >= 1){
                GetComponent<Stamina>().playerCurrentStamina -= chakra;
                timer = 0;
            }
        }
        if(ativou == false){
            // Go compares equal to null once Unity has destroyed it, so this release runs once
            // after each hold.
            if(Go != null){

                Destroy(Go);
                Enemy.GetComponent<Ai>().moveSpeed = 4;

            }
            timer = 0;
            criar = false;
            
        }
        // Stamina of 1 or less switches the hold off on the next frame. For example, with chakra
        // 10 and 100 stamina it lasts about 10 seconds.
        if(GetComponent<Stamina>().playerCurrentStamina <=1){
            ativou = false;
        }
    }

    public void Click(){
       // Clicou is cleared on each call and set by whichever branch fires. So a click that
       // switches the hold on cannot fall into the second check and switch it straight off, and
       // switching off needs no range or stamina.
       Clicou = false;
        if(Clicou == false && GetComponent<Stamina>().playerCurrentStamina > 1 &&ativou == false && Distance <= DistanceToUse){
            ativou = true;
            Clicou =true;
        }
        if(Clicou == false && ativou == true){
            ativou = false;
            Clicou = true;
        }
    }
}
