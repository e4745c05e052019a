/*
 * Runs the same timed power-up cycle as SeninMode. The visible change comes from swapping the
 * Animator's controller between Normal and Seni instead of spawning an effect object, and only
 * Rasen and Fuuton are toggled. The mode can start only after the timeToUse cooldown has finished,
 * then lasts timeToUse + 10 seconds. After that, Update calls Sennin() to switch it off and
 * restart the cooldown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class seninJiraya : MonoBehaviour
{

    public float timer;
    public float timeToUse;
    public GameObject Rasen;
    public GameObject Fuuton;
    private int clicou;
    public bool Senn;
    public Text Texto;
    public RuntimeAnimatorController Normal;
    public RuntimeAnimatorController Seni;
    // Use this for initialization
    void Start()
    {
        //Cool DOwn
        timer = timeToUse;

    }
    // Update is called once per frame
    private void Update()
    {

        if (Senn)
        {
            timer -= Time.deltaTime;
            // The int cast truncates, so 4.9 seconds shows as "4 left". The active and cooldown
            // labels differ only by that suffix.
            Texto.text = "" + (int)timer + " left";

            if (timer <= 0)
            {
                Sennin();
            }
        }

        if (timer > 0 && !Senn)
        {
            timer -= Time.deltaTime;
            Texto.text = "" + (int)timer;
        }
        if (timer <= 0 && !Senn)
        {

            Texto.text = "";
        }


    }
    //Using Items Control
    public void Sennin()
    {
        clicou = 0;
        // Both branches need timer at or below zero, so calls made during either countdown are
        // ignored. Setting clicou to 1 stops the second branch from running in the same call.
        if (!Senn && clicou == 0 && timer <= 0)
        {
            //Activated by Skin for action
            timer = timeToUse + 10;
            GetComponent<Animator>().runtimeAnimatorController = Seni;
            GetComponent<MoveJoystick>().moveSpeed *= 1.6f;
            GetComponent<HurtEnem>().minDamageToGive = 6;
            GetComponent<HurtEnem>().maxDamageToGive = 9;
            Rasen.SetActive(true);
            Fuuton.SetActive(true);
            Senn = true;
            clicou = 1;

        }
        if (Senn && clicou == 0 && timer <= 0)
        {
            //Deactivated by Skin for action
            timer = timeToUse;
            GetComponent<Animator>().runtimeAnimatorController = Normal;
            Rasen.SetActive(false);
            Fuuton.SetActive(false);
            // Dividing by 1.6 restores the earlier speed only if nothing else changed moveSpeed
            // while the mode was on. Damage is set to a fixed 2 and 7, not to its earlier values.
            GetComponent<MoveJoystick>().moveSpeed /= 1.6f;
            GetComponent<HurtEnem>().minDamageToGive = 2;
            GetComponent<HurtEnem>().maxDamageToGive = 7;
            Senn = false;
            clicou = 1;
        }




    }
}
