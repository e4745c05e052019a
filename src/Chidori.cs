/*
 * Player-side Chidori skill. Chidore switches the mode on by setting fixed damage and a health
 * factor and showing Chidorin, and attack spawns a ChidoriJustsu from firePoint when stamina and
 * cooldown allow. Update refreshes Staminimo from this object's Stamina and advances the timer
 * that attack checks.
 */
using UnityEngine;

public class Chidori : MonoBehaviour
{
    public bool chidoriAt;
    public GameObject Chidorin;
    public float timer;
    public int clicou;
    public Kiblast kiblast;
    public int minMulti;
    public int maxMulti;

     public ChidoriJustsu Chidorii;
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
        if(minMulti==0){
            minMulti=10;
        }

        if(maxMulti==0){
            maxMulti=16;
        }

        chidoriAt=false;
    }

    // Update is called once per frame
    void Update()
    {

       Stamina staminaa= GetComponent<Stamina>();
        Staminimo=GetComponent<Stamina>().playerCurrentStamina;
        timer+=Time.deltaTime;
        
    
    }

    public void attack(){
      
        stamina=FindObjectOfType<Stamina>();
        if(Staminimo>=staminaCost){
            
            // timer is reset only by a successful cast, so timeToClick acts as the cooldown
            // between casts.
            if(timer>=timeToClick){
 timer=0;
        ChidoriJustsu chidori = Instantiate(Chidorii,firePoint.position,Enempoint.rotation);
        Physics2D.IgnoreCollision(GetComponent<Collider2D>(), chidori.gameObject.GetComponent<Collider2D>());

       // After Chidore the HurtEnem range is 5 to 10, so with the default multipliers the jutsu
       // deals 50 to 160.
       chidori.minDamageToGive=GetComponent<HurtEnem>().minDamageToGive*minMulti;
       chidori.maxDamageToGive=GetComponent<HurtEnem>().maxDamageToGive*maxMulti;
       chidori.Player=gameObject;

        // Parenting makes the jutsu follow the caster.
        chidori.transform.parent=gameObject.transform;
        
        staminaDown=staminaCost;
        // The cost is paid through the Stamina returned by FindObjectOfType at the start of
        // attack.
        stamina.StaminaDown(staminaDown);
            }
       

        }
 
    }

    public void Chidore(){
        clicou=0;
         Cclicou(chidoriAt,Chidorin,clicou);
    }

    public void Cclicou(bool kaiokenA,GameObject Kaioko,int Clicou){
        GetComponent<PlayerHealth>().fator=5;
        GetComponent<HurtEnem>().minDamageToGive=5;
        GetComponent<HurtEnem>().maxDamageToGive=10;
        kaiokenA=true;
        chidoriAt=true;
        Kaioko.SetActive(true);
        Clicou=1;
    }

}
