/*
 * Runs a countdown ability for the player. Update shows the seconds left and, at 0, shows "Ready"
 * and sets time. kirin then spawns the kiriin prefab at Itachi, sets that object's
 * SusanoItachi.Kirin flag, sets player speed to 4 and marks the ability used. While timer runs,
 * stamina rises or falls by how much time is left.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kirin : MonoBehaviour
{
    public float timer;
    public float ATimer;
    public bool time;
    bool used;
    public Text Number;
    public GameObject kiriin;
    public GameObject Itachi;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Stamina by time left: 90 or more gains 1 every 0.5 s, 75 to 90 gains 1 per second, 50 to
        // 75 has no change, 30 to 50 loses 1 per second, 10 to 30 loses 1 every 0.5 s, and under
        // 10 loses 1 every 0.2 s. All bands share ATimer, so leftover time carries over when the
        // band changes.
        if(timer >= 90f)
        {
            ATimer += Time.deltaTime;
            if(ATimer >= 0.5f)
            {
                GetComponent<Stamina>().playerCurrentStamina += 1;
                ATimer = 0;
            }
        }
        if (timer >= 75f && timer < 90f)
        {
            ATimer += Time.deltaTime;
            if (ATimer >= 1f)
            {
                GetComponent<Stamina>().playerCurrentStamina += 1;
                ATimer = 0;
            }
        }
        if (timer >= 30f && timer < 50f)
        {
            ATimer += Time.deltaTime;
            if (ATimer >= 1f)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 1;
                ATimer = 0;
            }
        }
        if (timer >= 10f && timer < 30f)
        {
            ATimer += Time.deltaTime;
            if (ATimer >= 0.5f)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 1;
                ATimer = 0;
            }
        }
        if (timer < 10f)
        {
            ATimer += Time.deltaTime;
            if (ATimer >= 0.2f)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 1;
                ATimer = 0;
            }
        }

        if (timer > 0f)
        {
            Number.text = "" + (int)timer;
        }
        // timer keeps falling past 0, so the under-10 drain goes on after the countdown ends.
        timer -= Time.deltaTime;
        // used stops "Ready" from coming back once kirin has fired.
        if (timer <= 0f && !used)
        {
            Number.text = "Ready";
            time = true;
        }
    }



    public void kirin()
    {
        if (time)
        {
            // The text stays empty after this: timer is already at or below 0, so Update stops
            // writing numbers.
            Number.text = "";
            Instantiate(kiriin, Itachi.transform.position, Itachi.transform.rotation);
            Itachi.GetComponent<SusanoItachi>().Kirin = true;
            GetComponent<MoveJoystick>().moveSpeed = 4f;
            time = false;
            used = true;
        }
    }
}
