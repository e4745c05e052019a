/*
 * Lets the player spend stamina to spawn copies of a prefab around itself or to summon another
 * object below it. Update copies the current stamina from the Stamina component and advances two
 * cooldown timers. KageBunshi and TajuuKageBunshi share timer, Tempo and the staminaDown cost,
 * while Kuchiose uses timerKu, TempoKu and StaminaKuchi. Each action subtracts its cost directly
 * from playerCurrentStamina.
 */
using UnityEngine;

public class KageBunshin : MonoBehaviour
{
    public GameObject bunshin;
    public GameObject Kuchioe;
    public GameObject Kuch;
    public int StaminaKuchi;
    public float timer;
    public float Tempo;
    public float timerKu;
    public float TempoKu;
    public int stamina;
    public int staminaDown;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The action methods compare against this value from the latest Update, not a fresh read.
        stamina = GetComponent<Stamina>().playerCurrentStamina;
        timer += Time.deltaTime;
        timerKu += Time.deltaTime;
    }

    public void KageBunshi()
    {
        // The cost must be strictly below current stamina: with staminaDown 20 the player needs at
        // least 21.
        if(staminaDown < stamina && timer >= Tempo)
        {
            // Two copies, 2 units to the left and right of the player.
            Instantiate(bunshin, new Vector3(transform.position.x - 2f, transform.position.y, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x + 2f, transform.position.y, transform.position.z), transform.rotation);
            timer = 0;
            GetComponent<Stamina>().playerCurrentStamina -= staminaDown;
        }
    }

    public void TajuuKageBunshi()
    {
        // Same gate and cost as KageBunshi, and it resets the same timer, so using either one puts
        // both on cooldown.
        if (staminaDown < stamina && timer >= Tempo)
        {
            // Eight copies: 3 units left, right, up and down, plus four diagonals at 2 units on
            // each axis.
            Instantiate(bunshin, new Vector3(transform.position.x - 3f, transform.position.y, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x + 3f, transform.position.y, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x - 2f, transform.position.y + 2f, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x + 2f, transform.position.y + 2f, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x - 2f, transform.position.y - 2f, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x + 2f, transform.position.y - 2f, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x, transform.position.y + 3f, transform.position.z), transform.rotation);
            Instantiate(bunshin, new Vector3(transform.position.x, transform.position.y - 3f, transform.position.z), transform.rotation);
            timer = 0;
            GetComponent<Stamina>().playerCurrentStamina -= staminaDown;
        }
    }

    public void Kuchiose()
    {
        if (StaminaKuchi < stamina && timerKu >= TempoKu)
        {
            // The summon appears 5 units below the player; Kuch keeps only the latest summon.
            Kuch = Instantiate(Kuchioe, new Vector3(transform.position.x, transform.position.y - 5f, transform.position.z), transform.rotation);
            timerKu = 0;
            GetComponent<Stamina>().playerCurrentStamina -= StaminaKuchi;
        }
    }
}
