/*
 * Fires volleys of seven Kiblast projectiles around the object. Use fires one volley and charges
 * staminaCost, gated by Staminimo, which Update refreshes each frame from Stamina. While usou is
 * set, Update fires further volleys every 0.1 s until Quantidade reaches QuantidadeMax. Each
 * projectile takes its speed and damage range from this object's HurtEnem.
 */
using UnityEngine;

public class Shurikens : MonoBehaviour
{
    public Kiblast kiblast;
    public float kiblastSpeed;
    private float shotCounter;
    private Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    public int staminaDown;

    public float timer;
    public Vector3 POSICAO;
    public Vector3 POSICAOOBJ;
    public Kiblast[] Ki;

    public bool usou;
    public int Quantidade;
    public int QuantidadeMax;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Staminimo = this.GetComponent<Stamina>().playerCurrentStamina;

        // Trace with QuantidadeMax 3: volleys go out at 0.1, 0.2 and 0.3 s, and the third raises
        // Quantidade to 3, so the burst ends in that frame. With QuantidadeMax 0 the burst ends on
        // its first frame, firing only if that frame alone lasted 0.1 s.
        if(usou == true)
        {
            timer += Time.deltaTime;
            if (timer >= 0.1f)
            {
                attack();
                timer = 0;
                Quantidade = Quantidade + 1;
            }
            if(Quantidade >= QuantidadeMax)
            {
                usou = false;
                timer = 0;
                Quantidade = 0;
            }
        }

    }

    public void Use()
    {
        stamina = GetComponent<Stamina>();
        // Staminimo holds the value read in the last Update, not a fresh reading taken here.
        if (Staminimo >= staminaCost)
        {
            attack();
            staminaDown = staminaCost;
            stamina.StaminaDown(staminaDown);
        }
    }

    public void attack()
    {
        // Ki must be sized to seven slots, one for each projectile that the loop below configures.
        Ki[0] = Instantiate(kiblast, transform.position, transform.rotation);
        Ki[1] = Instantiate(kiblast, new Vector2(transform.position.x - 0.3f, transform.position.y +1.3f), transform.rotation);
        Ki[2] = Instantiate(kiblast, new Vector2(transform.position.x + 0.3f, transform.position.y -0.8f), transform.rotation);
        Ki[3] = Instantiate(kiblast, new Vector2(transform.position.x + 1.2f, transform.position.y+0.3f), transform.rotation);
        Ki[4] = Instantiate(kiblast, new Vector2(transform.position.x -0.8f, transform.position.y -0.3f), transform.rotation);
        Ki[5] = Instantiate(kiblast, new Vector2(transform.position.x + 1.3f, transform.position.y - 0.8f), transform.rotation);
        Ki[6] = Instantiate(kiblast, new Vector2(transform.position.x -1.3f, transform.position.y + 0.8f), transform.rotation);
        foreach(var ki in Ki)
        {
            Physics2D.IgnoreCollision(ki.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            // POSICAO and POSICAOOBJ are overwritten on each pass, so after the loop they hold the
            // shooter's position and that of the last projectile, Ki[6].
            POSICAO = transform.position;
            POSICAOOBJ = ki.transform.position;
            ki.speed = kiblastSpeed;
            ki.minDamageToGive = GetComponent<HurtEnem>().minDamageToGive;
            ki.maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive;
        }
    }
}
