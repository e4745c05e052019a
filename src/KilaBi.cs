/*
 * Toggles a cursed form on the player through curse. Going cursed swaps in the Cursed controller,
 * doubles move speed, sets damage to 3..8 and hides Kila. The next call puts back Normal, halves
 * speed, sets damage to 2..7 and shows Kila. While cursed, Update takes 5 stamina each second and
 * calls curse to revert once stamina is 4 or less.
 */
using UnityEngine;

public class KilaBi : MonoBehaviour
{
    public bool Cuursed;
    public float timer;
    private int clicou;

    public bool Kakashi;
    public GameObject Kakasharinga;
    public bool SasukeNormal;
    public GameObject Sasukesharinga;

    public RuntimeAnimatorController Cursed;
    public RuntimeAnimatorController Normal;
    public GameObject Kila;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Cuursed)
        {
            timer += Time.deltaTime;
            if(timer > 1)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 5;
                timer = 0;
            }

            // Entering the form with 4 stamina or less reverts it on the next frame, and with 9
            // one tick leaves 4 and reverts.
            if(GetComponent<Stamina>().playerCurrentStamina <= 4)
            {
                curse();
            }
        }
    }

    public void curse()
    {
        // clicou is reset on each call and set to 1 by whichever branch runs, so one call toggles
        // exactly once.
        clicou = 0;
        if (!Cuursed && clicou== 0 )
        {
            GetComponent<Animator>().runtimeAnimatorController = Cursed;
            // Speed is doubled here and halved on revert, so a speed change made in between is
            // halved along with it.
            GetComponent<MoveJoystick>().moveSpeed *= 2f;
            GetComponent<HurtEnem>().minDamageToGive = 3;
            GetComponent<HurtEnem>().maxDamageToGive = 8;
            Cuursed = true;
            Kila.SetActive(false);
            clicou = 1;
        }

        if (Cuursed && clicou == 0)
        {
            GetComponent<Animator>().runtimeAnimatorController = Normal;
            GetComponent<MoveJoystick>().moveSpeed /= 2f;
            GetComponent<HurtEnem>().minDamageToGive = 2;
            GetComponent<HurtEnem>().maxDamageToGive = 7;
            Cuursed = false;
            Kila.SetActive(true);
            clicou = 1;
        }
    }
}
