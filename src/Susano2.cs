/*
 * Toggles an armoured mode on the player. OpenGate flips Gate, swapping the animator controller,
 * damage range and move speed, and shows or hides the Susano object. While Gate holds, Update sets
 * PlayerHealth.fator to 4 and drains stamina, and stamina under 2 forces the mode off.
 */
using UnityEngine;

public class Susano2 : MonoBehaviour
{
    public bool Gate;
    public float timer;
    int clicou;
    Animator Anim;

    public bool Trans;

    public GameObject Susano;

    public RuntimeAnimatorController Normal;
    public RuntimeAnimatorController Susa;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Physics2D.IgnoreCollision(Susano.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        if (Gate)
        {
            timer += Time.deltaTime;
            gameObject.GetComponent<PlayerHealth>().fator = 4;
            // The timer must pass 0.15 s before each point drains, about six points a second at a
            // steady frame rate.
            if (timer > 0.15f)
            {
                gameObject.GetComponent<Stamina>().playerCurrentStamina -= 1;
                timer = 0;
            }
        }

        if(Gate == false)
        {
            gameObject.GetComponent<PlayerHealth>().fator = 1;
        }

        // Stamina below 2 turns the armour off and resets stamina to 2.
        if (GetComponent<Stamina>().playerCurrentStamina < 2 && Gate)
        {
            OpenGate();
            GetComponent<Stamina>().playerCurrentStamina = 2;
        }
    }

    public void OpenGate()
    {
        // Resetting clicou here and setting it to 1 in the first branch keeps both branches from
        // running in one call, which would switch the mode on and straight back off.
        clicou = 0;
        if (Gate == false && clicou == 0)
        {
            // Dividing here and multiplying by the same 1.6 on exit restores the speed, e.g. 8
            // becomes 5 and then 8 again.
            gameObject.GetComponent<MoveJoystick>().moveSpeed /= 1.6f;
            gameObject.GetComponent<HurtEnem>().minDamageToGive = 5;
            gameObject.GetComponent<HurtEnem>().maxDamageToGive = 15;
            gameObject.GetComponent<Animator>().runtimeAnimatorController = Susa;
            Gate = true;
            Susano.SetActive(true);
            clicou = 1;
        }
        if (Gate == true && clicou == 0)
        {
            gameObject.GetComponent<MoveJoystick>().moveSpeed *= 1.6f;
            gameObject.GetComponent<HurtEnem>().minDamageToGive = 2;
            gameObject.GetComponent<HurtEnem>().maxDamageToGive = 7;
            gameObject.GetComponent<Animator>().runtimeAnimatorController = Normal;
            // Leaving the mode, by a call or by stamina running low, costs 150 health.
            gameObject.GetComponent<PlayerHealth>().playerCurrentHealth -= 150;
            Susano.SetActive(false);
            Gate = false;
            clicou = 1;
        }
    }
}
