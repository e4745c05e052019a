/*
 * Toggles a boosted mode through kaioken, which passes the current kaiokenAt to Cclicou. Turning
 * it on raises both damage bounds by half and shows Kaiokou. While it is on, Update spends 1
 * stamina and restores 1% of max health once a second. Turning it off costs 5% of max health and
 * takes a third back off the damage bounds. Stamina reaching 0 turns it off and leaves 1.
 */
using UnityEngine;

public class SusanoActive : MonoBehaviour
{
    public bool kaiokenAt;
    public bool FlyBird;
    public GameObject Kaiokou;
    public float timer;
    public float timetotal;
    public int gasto;
    public int clicou;


    // Use this for initialization
    void Start()
    {
        kaiokenAt = false;
        gasto = 1;
        FlyBird = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (kaiokenAt == true)
        {
            timer -= Time.deltaTime;
            timetotal += Time.deltaTime;
            // timer is not reset when the mode starts, so the first tick comes once any leftover
            // countdown runs out. With max health 1000 each tick heals 10, and leaving the mode
            // costs 50.
            if (timer < 0)
            {
                gameObject.GetComponent<Stamina>().playerCurrentStamina -= 1;
                gameObject.GetComponent<PlayerHealth>().playerCurrentHealth += (int) (gameObject.GetComponent<PlayerHealth>().playerMaxHealth * 0.01f);
                timer = 1;
                gasto = gasto + 1;
            }
        }
        if (GetComponent<Stamina>().playerCurrentStamina <= 0 && kaiokenAt == true)
        {
            kaioken();
            GetComponent<Stamina>().playerCurrentStamina = 1;
        }
    }
    public void kaioken()
    {
        clicou = 0;
        Cclicou(kaiokenAt, Kaiokou, clicou);
        gasto = 1;
    }

    /// <summary>
    /// kaiokenA and Clicou are copies. Setting Clicou to 1 in the first branch is what stops the
    /// second from undoing it in the same call, and only the kaiokenAt field, not clicou, keeps the
    /// mode.
    /// </summary>
    public void Cclicou(bool kaiokenA, GameObject Kaioko, int Clicou)
    {
        if (kaiokenA == false && Clicou == 0)
        {
            // Integer truncation: a min of 5 becomes 7. Turning it off takes back a third of that, 2,
            // which is always the half that was added, giving 5 again.
            gameObject.GetComponent<HurtEnem>().minDamageToGive += (int) (gameObject.GetComponent<HurtEnem>().minDamageToGive * 0.5);
            gameObject.GetComponent<HurtEnem>().maxDamageToGive += (int) ( gameObject.GetComponent<HurtEnem>().maxDamageToGive * 0.5);
            kaiokenA = true;
            kaiokenAt = true;
            Kaioko.SetActive(true);
            Physics2D.IgnoreCollision(Kaioko.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Clicou = 1;
        }
        if (kaiokenA == true && Clicou == 0)
        {
            gameObject.GetComponent<PlayerHealth>().playerCurrentHealth -= (int) (gameObject.GetComponent<PlayerHealth>().playerMaxHealth*0.05f);
            gameObject.GetComponent<HurtEnem>().minDamageToGive -= gameObject.GetComponent<HurtEnem>().minDamageToGive / 3;
            gameObject.GetComponent<HurtEnem>().maxDamageToGive -= gameObject.GetComponent<HurtEnem>().maxDamageToGive / 3;
            kaiokenA = false;
            kaiokenAt = false;
            Kaioko.SetActive(false);
            Clicou = 1;
        }
    }
}
