/*
 * Toggles a transformed state through Sennin. Entering doubles MoveJoystick speed, sets damage to
 * 4–14 and the health factor to 2, hides bunshi and Seni, shows Bijuu and Fuuton and swaps the
 * animator controller. Leaving reverses this and charges 250 health and 30 stamina. While the
 * state is on, Update drains stamina every 15 seconds.
 */
using UnityEngine;

public class MantaKyuubi : MonoBehaviour
{
    
    public float timer;
    public float timeToUse;

    public GameObject bunshi;
    public GameObject Seni;
    public GameObject Fuuton;
    public GameObject Bijuu;

    int clicou;

    public bool Senn;
 
    public RuntimeAnimatorController Cursed,Normal;

    void Start()
    {
        timer = 0;
    }

    // Update is called once per frame
    void Update()
    {
     timer += Time.deltaTime;
     // The timer runs even while Senn is false and is reset only after a drain, so turning the
     // state on after a long wait drains on the next frame. The integer roll takes 0 to 59
     // stamina.
     if (Senn == true && timer >= 15)
     {
       GetComponent<Stamina>().StaminaDown(Random.Range(0, 60));
       timer = 0;
     }
    }

    public void Sennin()
    {
        clicou = 0;
      if (!Senn && clicou ==0)
            {
              GetComponent<MoveJoystick>().moveSpeed *= 2;
              GetComponent<HurtEnem>().minDamageToGive = 4;
              GetComponent<HurtEnem>().maxDamageToGive = 14;
              GetComponent<PlayerHealth>().fator = 2;
              bunshi.SetActive(false);
              Seni.SetActive(false);
              Bijuu.SetActive(true);
              Fuuton.SetActive(true);
              Senn = true;
              GetComponent<Animator>().runtimeAnimatorController = Cursed;
              clicou = 1;

      
            }

            if (Senn && clicou ==0)
            {
              bunshi.SetActive(true);
              Seni.SetActive(true);
              Bijuu.SetActive(false);
              Fuuton.SetActive(false);
              GetComponent<PlayerHealth>().fator = 1;
              GetComponent<PlayerHealth>().HurtPlayer(250);
              GetComponent<Stamina>().StaminaDown(30);
              GetComponent<MoveJoystick>().moveSpeed /= 2;
              GetComponent<HurtEnem>().minDamageToGive = 2;
              GetComponent<HurtEnem>().maxDamageToGive = 7;
              this.GetComponent<Animator>().runtimeAnimatorController = Normal;
              Senn = false;
              clicou = 1;
            }
    }
}
