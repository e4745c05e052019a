/*
 * Toggles the player between a normal and a cursed mode. Each call to curse() flips the mode:
 * entering it swaps in the Cursed animator, multiplies moveSpeed by 1.6, sets PlayerHealth.fator
 * to 2 and the HurtEnem damage range to 6–9. Leaving it swaps in Normal, divides moveSpeed by 1.6,
 * and sets fator to 1 and the damage range to 2–7. While cursed, Update takes 5 stamina each time
 * its timer passes 1 second, and calls curse() to leave the mode once stamina is 4 or less.
 */
using UnityEngine;
using UnityEngine.UI;

public class CursedSeal : MonoBehaviour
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
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Cuursed)
        {
            timer += Time.deltaTime;
            if (timer > 1f)
            {
                this.GetComponent<Stamina>().playerCurrentStamina -= 5;
                timer = 0f;
            }
            if(GetComponent<Stamina>().playerCurrentStamina <= 4)
            {
                curse();
            }
        }
        
	}
    
    public void curse()
    {
        clicou = 0;
        // clicou is reset on every call and set to 1 by whichever branch runs, so the second check
        // cannot undo a switch the first check made in the same call.
        if (!Cuursed && clicou == 0)
        {
            
                this.GetComponent<Animator>().runtimeAnimatorController = Cursed;
                this.GetComponent<MoveJoystick>().moveSpeed *= 1.6f;
                this.GetComponent<PlayerHealth>().fator = 2;
                this.GetComponent<HurtEnem>().minDamageToGive = 6;
                this.GetComponent<HurtEnem>().maxDamageToGive = 9;
                Cuursed = true;
                clicou = 1;
            
        }
        if (Cuursed&& clicou == 0)
        {
            
                this.GetComponent<Animator>().runtimeAnimatorController = Normal;
                this.GetComponent<MoveJoystick>().moveSpeed /= 1.6f;
                this.GetComponent<PlayerHealth>().fator = 1;
                this.GetComponent<HurtEnem>().minDamageToGive =2;
                this.GetComponent<HurtEnem>().maxDamageToGive = 7;
                Cuursed = false;
                clicou = 1;
            
        }
        
    }
}
