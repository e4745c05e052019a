/*
 * Runs two player modes, a power-up and flight, that the public methods kaioken and Flyy switch on
 * and off. Both modes show the same Kaiokou object. While a mode is on, Update takes stamina once
 * per second, 8 for the power-up and 5 for flight. At 0 stamina it switches that mode off and sets
 * stamina to 1.
 */
using UnityEngine;

public class Kaioken : MonoBehaviour
{
    public bool kaiokenAt;
    public bool FlyBird;
    public GameObject Kaiokou;
    public float timer;
    public float timetotal;
    /// <summary>
    /// Count of drain ticks since the last toggle; kaioken and Flyy reset it to 1.
    /// </summary>
    public int gasto;
    public int clicou;

    // Start is called before the first frame update
    void Start()
    {
        kaiokenAt = false;
        gasto = 1;
        FlyBird = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (kaiokenAt)
        {
            // Both modes count down this same timer, so with both on it runs at double rate. It is
            // not reset when a mode is switched on, so the first charge comes once its leftover
            // value drops below 0.
            timer -= Time.deltaTime;
            timetotal += Time.deltaTime;
            if (timer < 0)
            {
               GetComponent<Stamina>().playerCurrentStamina -= 8;
               timer = 1;
               gasto++;
            }
        }

        if(GetComponent<Stamina>().playerCurrentStamina <= 0 && kaiokenAt)
        {
            kaioken();
            // Leaves the player at 1 stamina rather than at zero or below.
            GetComponent<Stamina>().playerCurrentStamina = 1;
        }

        if (FlyBird)
        {
            timer -= Time.deltaTime;
            timetotal += Time.deltaTime;
            if (timer < 0)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 5;
                timer = 1;
                gasto++;
            }
        }

        if (GetComponent<Stamina>().playerCurrentStamina <= 0 && FlyBird)
        {
            Flyy();
            GetComponent<Stamina>().playerCurrentStamina = 1;
        }
    }

    public void kaioken()
    {
        clicou = 0;
        // Passing clicou as 0 lets one branch of Cclicou run; that branch sets its own Clicou to
        // 1, so the other branch is skipped and each call toggles once.
        Cclicou(kaiokenAt, Kaiokou, clicou);
        gasto = 1;

    }

    public void Cclicou(bool kaiokenA, GameObject Kaioko, int Clicou)
    {
        if(!kaiokenA && Clicou == 0)
        {
            // Switching on multiplies fator by 5 and sets damage to 5..15; switching off divides
            // fator by 5 and sets damage to 2..7.
            GetComponent<PlayerHealth>().fator = GetComponent<PlayerHealth>().fator * 5;
            GetComponent<HurtEnem>().minDamageToGive = 5;
            GetComponent<HurtEnem>().maxDamageToGive = 15;
            kaiokenA = true;
            kaiokenAt = true;
            Kaioko.SetActive(true);
            // Keeps the effect object's collider and the player's collider from hitting each
            // other.
            Physics2D.IgnoreCollision(Kaioko.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Clicou = 1;
        }

        if(kaiokenA && Clicou == 0)
        {
            GetComponent<PlayerHealth>().fator = GetComponent<PlayerHealth>().fator / 5;
            // Switching the power-up off costs 60 health.
            GetComponent<PlayerHealth>().playerCurrentHealth -= 60;
            GetComponent<HurtEnem>().minDamageToGive = 2;
            GetComponent<HurtEnem>().maxDamageToGive = 7;
            kaiokenA = false;
            kaiokenAt = false;
            Kaioko.SetActive(false);
            Clicou = 1;
        }
    }

    public void Flyy()
    {
        clicou = 0;
        Birdfly(FlyBird, Kaiokou, clicou);
        gasto = 1;
    }

    public void Birdfly(bool flyBird, GameObject Kaioko, int Clicou)
    {
        if (!flyBird && Clicou == 0)
        {
            GetComponent<Animator>().SetBool("Flying", true);
            // Flight sets move speed to 14; landing sets it to 6.5, whatever it was before.
            GetComponent<MoveJoystick>().moveSpeed = 14f;
            Kaioko.SetActive(true);
            Physics2D.IgnoreCollision(Kaioko.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Clicou = 1;
            FlyBird = true;
        }

        // This reads the field FlyBird, which the branch above has just set to true, and Clicou 1
        // is what keeps this branch from running in the same call.
        if (FlyBird && Clicou == 0)
        {
            GetComponent<Animator>().SetBool("Flying", false);
            GetComponent<MoveJoystick>().moveSpeed = 6.5f;
            FlyBird = false;
            // Landing leaves the effect object shown if the power-up is still on.
            Kaioko.SetActive(kaiokenAt);
            Clicou = 1;
        }
    }
}
