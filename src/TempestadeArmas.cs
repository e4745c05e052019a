/*
 * Casts a burst of Onda waves in four directions. Click spends StaminCost once and sets Special;
 * Update then fires a volley every 0.15 s until six have gone out, and clears Special. Each wave
 * deals twice this object's HurtEnem damage range through its sandonda component and ignores
 * collisions with the caster.
 */
using UnityEngine;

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
            // used runs from 0 to 5, so a burst is six volleys of four waves, 24 in all. The sixth
            // volley raises used to 6, and the check below ends the burst in that same frame.
            // timeBet is left at 0 then, so the next burst's first volley waits 0.15 s.
            if (used <= 5 && timeBet >= 0.15f){
                timeBet = 0;
                teste = true;

                // Each wave spawns 1 unit off the caster on its own side, turned about the z axis:
                // 270° for left, 90° for right and 180° for up, while the downward wave keeps the
                // caster's rotation.
                GameObject ondaEsquerda = Instantiate(Onda, new Vector3(transform.position.x - 1, transform.position.y, transform.position.z), Quaternion.AngleAxis(270, Vector3.forward));
                bEsquerda = ondaEsquerda.GetComponent<Rigidbody2D>();
                // The damage bounds are copied at spawn, so later changes to HurtEnem leave these
                // wave fields alone.
                ondaEsquerda.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                ondaEsquerda.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

                GameObject ondaDireita = Instantiate(Onda, new Vector3(transform.position.x + 1, transform.position.y, transform.position.z), Quaternion.AngleAxis(90, Vector3.forward));
                bDireita = ondaDireita.GetComponent<Rigidbody2D>();
                ondaDireita.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                ondaDireita.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());


                GameObject ondaCima = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.AngleAxis(180, Vector3.forward));
                bCima = ondaCima.GetComponent<Rigidbody2D>();
                ondaCima.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                ondaCima.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

                GameObject ondaBaixo = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z), transform.rotation);
                bBaixo = ondaBaixo.GetComponent<Rigidbody2D>();
                ondaBaixo.GetComponent<sandonda>().minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*2;
                ondaBaixo.GetComponent<sandonda>().maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive*2;

                Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());


                // Each wave flies at speed along its own axis plus a random sideways drift of up
                // to 1.5 times speed either way. With speed 4 the upward wave has a y velocity of
                // 4 and an x velocity anywhere from -6 to 6.
                float drift = Random.Range(-speed * 1.5f, speed * 1.5f);
                bCima.velocity = new Vector3(drift, speed, 0);
                drift = Random.Range(-speed * 1.5f, speed * 1.5f);
                bBaixo.velocity = new Vector3(drift, -speed, 0);
                drift = Random.Range(-speed * 1.5f, speed * 1.5f);
                bEsquerda.velocity = new Vector3(-speed, drift, 0);
                drift = Random.Range(-speed * 1.5f, speed * 1.5f);
                bDireita.velocity = new Vector3(speed, drift, 0);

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
        // Stamina exactly equal to StaminCost is enough and leaves 0.
        if(stamina >= StaminCost && !Special)
        {
            Special = true;
            gameObject.GetComponent<Stamina>().playerCurrentStamina -= StaminCost;
        }
    }
}
