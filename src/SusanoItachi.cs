/*
 * Runs an enemy's armoured phase while Kirin is set. Each frame it shows Susanoo, disables the
 * three attack components, sets the Ai speed range to 1–6 and feeds Ai.lastMove to Susanoo's
 * animator. The phase costs the enemy 3 health every 0.1 s, about 30 a second.
 */
using UnityEngine;

public class SusanoItachi : MonoBehaviour
{
    public GameObject Sasuke;
    public GameObject Susanoo;
    public float timer;
    public MakenkoGun Gouka;
    public MakenkoGun kunai;
    public RapidKiEnemy House;
    public float timer2;

    public bool Kirin;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Physics2D.IgnoreCollision(Susanoo.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        if (Kirin == true)
        {   
            Susanoo.SetActive(true);
            Gouka.enabled = false;
            kunai.enabled = false;
            House.enabled = false;
            GetComponent<Ai>().minSpeed = 1;
            GetComponent<Ai>().maxSpeed = 6;
            Susanoo.GetComponent<Animator>().SetFloat("LastMoveX", GetComponent<Ai>().lastMove.x);
            Susanoo.GetComponent<Animator>().SetFloat("LastMoveY", GetComponent<Ai>().lastMove.y);
            timer += Time.deltaTime;
            if (timer >= 0.1f)
            {
                GetComponent<EnemyHealth>().CurrentHealth -= 3;
                timer = 0;

            }
            float distToPlayer = Vector2.Distance(Sasuke.transform.position, transform.position);
            if(distToPlayer <= 3)
            {
                // timer2 advances only while Sasuke is within 3 units and is kept when it leaves,
                // so time spent in range adds up across visits toward each 100-point hit.
                timer2 += Time.deltaTime;
                if(timer2 >= 1)
                {
                    Sasuke.GetComponent<PlayerHealth>().playerCurrentHealth -= 100;
                    timer2 = 0;
                }
            }

        }


    }
}
