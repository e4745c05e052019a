using UnityEngine;

/// <summary>
/// Special attack. Each click costs StaminCost and starts volleys every 0.15 s, each of four waves
/// going left, right, up and down with a random sideways drift.
/// </summary>
public class TempestadeArmas : MonoBehaviour
{
    public int StaminCost;
    public GameObject Player;
    public GameObject Enemy;
    public float Timer;
    public float Timetouse;
    public float timeBet;
    public float playerDistance;
    float DistanceAlly;
    public GameObject Onda;
    public bool Special;
    private Rigidbody2D bCima;
    private Rigidbody2D bBaixo;
    private Rigidbody2D bEsquerda;
    private Rigidbody2D bDireita;
    public float speed;
    public bool teste;

    

    public int used;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Special == true)
        {
            timeBet += Time.deltaTime;
            // used runs from 0 to 5, so each activation fires 6 volleys, or 24 projectiles in
            // total.
            if (used <= 5 && timeBet >= 0.15f){
                timeBet = 0;
                teste = true;

                GameObject temp = Instantiate(Onda, new Vector3(transform.position.x - 1, transform.position.y, transform.position.z), Quaternion.AngleAxis(270, Vector3.forward));
                bEsquerda = temp.GetComponent<Rigidbody2D>();
                // Waves deal double the owner's current HurtEnem damage, captured when they spawn.
                temp.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                temp.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

                GameObject temp2 = Instantiate(Onda, new Vector3(transform.position.x + 1, transform.position.y, transform.position.z), Quaternion.AngleAxis(90, Vector3.forward));
                bDireita = temp2.GetComponent<Rigidbody2D>();
                temp2.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                temp2.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());


                GameObject temp3 = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.AngleAxis(180, Vector3.forward));
                bCima = temp3.GetComponent<Rigidbody2D>();
                temp3.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                temp3.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

                GameObject temp4 = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z), transform.rotation);
                bBaixo = temp4.GetComponent<Rigidbody2D>();
                temp4.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                temp4.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());


                // The sideways component is drawn from ±1.5 × speed. With a speed of 4, this is −6
                // to 6, so a wave may drift more sideways than it moves forward.
                float Random = UnityEngine.Random.Range(-speed * 1.5f, speed * 1.5f);
                bCima.velocity = new Vector3(Random, speed, 0);
                Random = UnityEngine.Random.Range(-speed * 1.5f, speed * 1.5f);
                bBaixo.velocity = new Vector3(Random, -speed, 0);
                Random = UnityEngine.Random.Range(-speed * 1.5f, speed * 1.5f);
                bEsquerda.velocity = new Vector3(-speed, Random, 0);
                Random = UnityEngine.Random.Range(-speed * 1.5f, speed * 1.5f);
                bDireita.velocity = new Vector3(speed, Random, 0);

                Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

                used++;
            }
            if(used> 5)
            {
                Special = false;
                used = 0;
            }
            
        }
    }

    /// <summary>
    /// With too little stamina, or during a burst, Click does nothing.
    /// </summary>
    public void Click()
    {
        int stamina = gameObject.GetComponent<Stamina>().playerCurrentStamina;
        if(stamina >= StaminCost && !Special)
        {
            Special = true;
            gameObject.GetComponent<Stamina>().playerCurrentStamina -= StaminCost;
        }
    }
}
