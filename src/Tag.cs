/*
 * Projectile that damages the first Enemy-tagged object it hits, then plays its hit animation and
 * removes itself 0.7 s later.
 */
using UnityEngine;

public class Tag : MonoBehaviour
{
    public float tempo;
    public bool Opa;
    public GameObject Player;
    public int minDamage;
    public int maxDamage;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Opa == true)
        {
            tempo += Time.deltaTime;
            if (tempo >= 0.7f)
            {
                Destroy(gameObject);
            }
        }
    }


    void OnCollisionEnter2D(Collision2D other)
    {
        // Opa limits damage to one hit. The integer Random.Range excludes maxDamage, so bounds of
        // 2 and 7 give 2 to 6.
        if(other.gameObject.tag == "Enemy" && Opa == false)
        {
            int damage = Random.Range(minDamage, maxDamage);
            other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damage);
            GetComponent<Animator>().SetBool("hit", true);
            Opa = true;
        }
        if(other.gameObject.tag != "Enemy")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
}
