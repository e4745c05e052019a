/*
 * A player shield mode that kaioken switches on and off. While it is on, the player is held at the
 * spot where the shield started, PlayerHealth.fator is 2, and 10 stamina is taken each second.
 * When stamina reaches 0, Update switches the shield off and sets stamina to 1.
 */
using UnityEngine;

public class KaitenPlayer : MonoBehaviour
{
    public bool kaiokenAt;
    public GameObject Kaiten;
    public float timer;
    public float timetotal;
    public int gasto;
    public int clicou;
    public Vector3 Pos;

    // Start is called before the first frame update
    void Start()
    {
        kaiokenAt = false;
        gasto = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (kaiokenAt)
        {
            timer -= Time.deltaTime;
            // Writing the saved position every frame keeps the player from moving while the shield
            // is up.
            transform.position = Pos; 
            timetotal += Time.deltaTime;
            // After each charge timer is set back to 1, giving one charge per second. It is not
            // reset when the shield goes up, so the first charge depends on its leftover value.
            if (timer < 0)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 10;
                timer = 1;
                gasto++;
            }
        }

        // Stamina at zero turns the shield off.
        if (GetComponent<Stamina>().playerCurrentStamina <= 0 && kaiokenAt)
        {
            kaioken();
            GetComponent<Stamina>().playerCurrentStamina = 1;
        }
    }

    public void kaioken()
    {
        clicou = 0;
        Cclicou(kaiokenAt, Kaiten, clicou);
        gasto = 1;

    }

    public void Cclicou(bool kaiokenA, GameObject Kaioko, int Clicou)
    {
        if (!kaiokenA && Clicou == 0)
        {
            Pos = transform.position;
            // fator is set to the fixed values 2 on and 1 off, not scaled.
            GetComponent<PlayerHealth>().fator = 2;
            kaiokenA = true;
            kaiokenAt = true;
            Kaioko.SetActive(true);
            Physics2D.IgnoreCollision(Kaioko.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            // kaiokenA is now true, so Clicou 1 is what keeps the off branch below from also
            // running in this call.
            Clicou = 1;
        }

        if (kaiokenA && Clicou == 0)
        {
            GetComponent<PlayerHealth>().fator = 1;
            kaiokenA = false;
            kaiokenAt = false;
            Kaioko.SetActive(false);
            Clicou = 1;
        }
    }
}
