/*
 * Fires a stamina-costing projectile attack behind a cooldown. Update copies the static
 * Stamina.playerStamina value into Staminimo and advances the cooldown timer. attack checks both,
 * spawns a Blasteer at this object's position and rotation with 1.2 times this object's HurtEnem
 * damage range, and charges stamina through a Stamina object found scene-wide.
 */
using UnityEngine;

public class KunaiUsu : MonoBehaviour
{
    public Blasteer kiblast;
    public float kiblastSpeed;
    public float timeBetweenShots;
    private Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    public int staminaDown;
    public float timer;
    public float timeToClick;
    // Start is called before the first frame update
    void Start()
    {
        // Starting at 10 lets the first attack pass the cooldown at once whenever timeToClick is
        // 10 or less.
        timer = 10;
    }

    // Update is called once per frame
    void Update()
    {
        Stamina playerStamina = GetComponent<Stamina>();
        Staminimo = Stamina.playerStamina;
        timer += Time.deltaTime;
    }

    public void attack()
    {
        stamina = FindObjectOfType<Stamina>();
        if (Staminimo >= staminaCost && timer >= timeToClick)
        {
            timer = 0f;
            Blasteer newBall = Instantiate(kiblast, transform.position, transform.rotation);
            newBall.speed = kiblastSpeed;
            // The cast truncates, so 7 * 1.2 = 8.4 gives 8, and 2 * 1.2 = 2.4 gives 2.
            newBall.minDamageToGive = (int)(GetComponent<HurtEnem>().minDamageToGive * 1.2);
            newBall.maxDamageToGive = (int)(GetComponent<HurtEnem>().maxDamageToGive * 1.2);
            staminaDown = staminaCost;
            stamina.StaminaDown(staminaDown);
        }
    }
}
