/*
 * When current stamina is at least StaminaCost, spends it and spawns the Tag prefab at the player
 * with five times the current HurtEnem damage range, so 2–7 becomes 10–35.
 */
using UnityEngine;

public class Minas : MonoBehaviour
{
    public Stamina stamina;

    public int StaminaCost;

    public GameObject Tag;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void click()
    {
        stamina = GetComponent<Stamina>();
        if(stamina.playerCurrentStamina >= StaminaCost)
        {
         stamina.StaminaDown(StaminaCost);
         GameObject TagOn = Instantiate(Tag, transform.position, transform.rotation);
         TagOn.GetComponent<Tag>().minDamage = GetComponent<HurtEnem>().minDamageToGive * 5;
         TagOn.GetComponent<Tag>().maxDamage = GetComponent<HurtEnem>().maxDamageToGive * 5;

        }
    }
}
