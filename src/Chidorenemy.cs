/*
 * Makes an enemy cast a ChidoriJutsuEnemy at random intervals between minTime and maxTime. Update
 * counts up, and when the interval is reached, attack spawns the jutsu as a child of this enemy
 * with damage scaled from its HurtPlayer range; then a new interval is drawn.
 */
using UnityEngine;

public class Chidorenemy : MonoBehaviour
{
    public float timeBC;
    public float minTime;
    public float maxTime;
    public bool chidoriAt;
    public GameObject Chidorin;
    public float timer;
    public int clicou;
    public Kiblast kiblast;
    public int minMulti;
    public int maxMulti;

     public ChidoriJutsuEnemy Chidorii;
    public float kiblastSpeed;
    public float timeBetweenShots;
    private float shotCounter;
    public Transform firePoint;
    public Transform Enempoint;
    public GameObject enemy;
    public static GameObject enemyT;
    public Transform player;
    private Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    private Stamina estamina;
    public static bool isBite;
    public bool bite;
    public int staminaDown;
    public float timeToClick;
    private float timestamp;
    // Start is called before the first frame update

    void Start()
    {
        // Zero multipliers fall back to 10 and 16.
        if(minMulti==0){
            minMulti=10;
        }

        if(maxMulti==0){
            maxMulti=16;
        }

        chidoriAt=false;
        timeBC=Random.Range(minTime,maxTime);
    }

    // Update is called once per frame
    void Update()
    {

        timer+=Time.deltaTime;

        if(timer>=timeBC){
            attack();
            timeBC=Random.Range(minTime,maxTime);
        }
        
       
    }

     public void attack(){
        timer=0;
        ChidoriJutsuEnemy chidori = Instantiate(Chidorii,transform.position,transform.rotation);
        Physics2D.IgnoreCollision(GetComponent<Collider2D>(), chidori.gameObject.GetComponent<Collider2D>());

       // Example: HurtPlayer damage of 2 to 4 with the default multipliers gives the jutsu 20 to
       // 64.
       chidori.minDamageToGive=GetComponent<HurtPlayer>().minDamageToGive*minMulti;
       chidori.maxDamageToGive=GetComponent<HurtPlayer>().maxDamageToGive*maxMulti;
       // The jutsu reads movement from the Ai component on this object to animate itself.
       chidori.Player=gameObject;

        chidori.transform.parent=gameObject.transform;

        }
}
