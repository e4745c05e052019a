/*
 * Heals three assigned allies while they are within 5 units of this object, and slowly heals
 * itself. Each ally has its own timer and gets 2 health every 0.1 s in range, given by calling
 * HurtEnemy with -2. An ally in range at 100 health or less also has its Ai moveSpeed set to 0.
 */
using UnityEngine;

public class KarinHeal : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject Sasuke;
    public GameObject Suigetsu;
    public GameObject Juugo;
    public GameObject Kaarin;

    float distance1;
    float distance2;
    float distance3;
    float timer1;
    float timer2;
    float timer3;
    float timer4;
    public float timer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        distance1 = Vector2.Distance(transform.position, Sasuke.transform.position);
        distance2 = Vector2.Distance(transform.position, Suigetsu.transform.position);
        distance3 = Vector2.Distance(transform.position, Juugo.transform.position);
        // Range is measured in 2D, so any z difference is ignored.
        if (distance1 <= 5f && Sasuke.GetComponent<EnemyHealth>().CurrentHealth <= 100)
        {
            Sasuke.GetComponent<Ai>().moveSpeed = 0f;
        }
        if (distance1 <= 5f)
        {
            // Out of range the timer keeps its value, so healing picks up with the leftover
            // progress when the ally returns.
            timer1 += Time.deltaTime;

            if (timer1 >= 0.1f)
            {
                // 2 every 0.1 s is about 20 health per second, a little less because the timer
                // goes back to 0 and drops the overshoot.
                Sasuke.GetComponent<EnemyHealth>().HurtEnemy(-2);

                timer1 = 0f;
            }
        }

        if (distance2 <= 5f && Suigetsu.GetComponent<EnemyHealth>().CurrentHealth <= 100)
        {
            Suigetsu.GetComponent<Ai>().moveSpeed = 0f;
        }
        if (distance2 <= 5f)
        {
            timer2 += Time.deltaTime;

            if (timer2 >= 0.1f)
            {
                Suigetsu.GetComponent<EnemyHealth>().HurtEnemy(-2);

                timer2 = 0f;
            }
        }

        if (distance3 <= 5f && Juugo.GetComponent<EnemyHealth>().CurrentHealth <= 100)
        {
            Juugo.GetComponent<Ai>().moveSpeed = 0f;
        }
        if (distance3 <= 5f)
        {
            timer3 += Time.deltaTime;

            if (timer3 >= 0.1f)
            {
                Juugo.GetComponent<EnemyHealth>().HurtEnemy(-2);

                timer3 = 0f;
            }
        }

        timer4 += Time.deltaTime;
        if (timer4 >= 0.5f)
        {
            // Self-heal of 2 every 0.5 s, about 4 per second, whether or not any ally is near.
            GetComponent<EnemyHealth>().HurtEnemy(-2);

            timer4  = 0f;
        }
    }
}
