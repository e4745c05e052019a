/*
 * Hurts the Player every 0.1 seconds while within 2 units. With min 50 and max 100, the integer
 * roll is Range(5, 13), giving 5 to 12 damage per tick.
 */
using UnityEngine;

public class Nagashi : MonoBehaviour
{

    public int minDamage;
    public int maxDamage;
    public float timer;

    public GameObject Player;

    public bool Touch;

    public float distance;

    public void Update()
    {
      distance = Vector2.Distance(Player.transform.position, transform.position);

      if(distance <= 2)
      {
       timer += Time.deltaTime;

       if(timer >= .1f)
       {
        int damageToGive = Random.Range((int)(minDamage * .1f), (int)(maxDamage * .13f));
        timer = 0;

         Player.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);
       }
      }
    }
}
