/*
 * Runs a timed power-up for the player. A countdown from timeToUse has to finish before Sennin()
 * can switch the mode on. The mode then lasts timeToUse + 10 seconds, after which Update calls
 * Sennin() again to switch it off and restart the cooldown. Update and Sennin() share timer and
 * Senn, and Texto shows the remaining whole seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class SeninMode : MonoBehaviour
{

    public float timer;
    public float timeToUse;
    public GameObject Rasen;
    public GameObject Fuuton;
    public GameObject Kyu;
    private int clicou;
    public bool Senn;
    public Text Texto;
    public GameObject Senjutsu;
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
            // The int cast truncates, so 29.7 seconds shows as "29 left".
            Texto.text = "" + (int)timer + " left";

            if (timer <= 0)
            {
                // This switches the mode off and sets timer to timeToUse. The cooldown block below
                // then starts counting down in this same frame.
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
        // Both branches need timer at or below zero, so calls made during the active time or the
        // cooldown do nothing. Setting clicou to 1 keeps the second branch from also running in
        // the same call. Example: timeToUse 20 gives 30 seconds active, then 20 seconds of
        // cooldown.
        if (!Senn && clicou == 0 && timer <= 0)
        {
            //Activated by Skin for action
            timer = timeToUse + 10;
            GameObject Aur = Instantiate(Senjutsu, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            Aur.transform.SetParent(this.transform);
            GetComponent<MoveJoystick>().moveSpeed *= 1.6f;
            GetComponent<HurtEnem>().minDamageToGive = 6;
            GetComponent<HurtEnem>().maxDamageToGive = 9;
            Rasen.SetActive(true);
            Fuuton.SetActive(true);
            Kyu.SetActive(false);
            Senn = true;
            clicou = 1;

        }
        if (Senn && clicou == 0 && timer <= 0)
        {
            //Deactivated by Skin for action
            timer = timeToUse;
            Rasen.SetActive(false);
            Fuuton.SetActive(false);
            Kyu.SetActive(true);
            // Dividing by 1.6 restores the earlier speed only if nothing else changed moveSpeed
            // while the mode was on.
            GetComponent<MoveJoystick>().moveSpeed /= 1.6f;
            GetComponent<HurtEnem>().minDamageToGive = 2;
            GetComponent<HurtEnem>().maxDamageToGive = 7;
            Senn = false;
            clicou = 1;
        }




    }

}
