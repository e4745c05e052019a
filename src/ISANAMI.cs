/*
 * Shows a cooldown on screen and, once it runs out, lets Use stop a target. Update counts timer
 * down, shows whole seconds and then "Ready", and sets can. Use zeroes the Ai speeds on Kabuto and
 * disables its HurtPlayer, MakenkoGun, FreezeGun, CHibaku, Ai and SenniK components.
 */
using UnityEngine;
using UnityEngine.UI;

public class ISANAMI : MonoBehaviour
{
    public GameObject Kabuto;
    public float timer;
    public Text Texto;
    public bool can;


    // Start is called before the first frame update
    public void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        if(timer > 0f)
        {
            // The int cast truncates, so 4.7 seconds left shows as 4.
            Texto.text = "" + (int)timer;
        }
        if (timer <= 0f)
        {
            Texto.text = "Ready";
            can = true;
        }
    }

    public void Use()
    {
        // can is only ever set to true here, so Use keeps working after its first call.
        if (can)
        {
            Kabuto.GetComponent<Ai>().speed = 0;
            Kabuto.GetComponent<Ai>().minSpeed = 0;
            Kabuto.GetComponent<Ai>().maxSpeed = 0;
            Kabuto.GetComponent<HurtPlayer>().enabled = false;
            Kabuto.GetComponent<MakenkoGun>().enabled = false;
            Kabuto.GetComponent<FreezeGun>().enabled = false;
            Kabuto.GetComponent<CHibaku>().enabled = false;
            Kabuto.GetComponent<Ai>().enabled = false;
            Kabuto.GetComponent<SenniK>().enabled = false;
        }
    }
}
