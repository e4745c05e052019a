/*
 * Damages Enemy-tagged objects by 10 health on first contact, then by 3 for each second the
 * contact lasts. It stops colliding with the Player and destroys any Ki-tagged object it touches.
 */
using UnityEngine;

public class EncostouDanou : MonoBehaviour
{
    private float timer;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        if(other.gameObject.tag == "Enemy")other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= 10;

        if (other.gameObject.tag == "Ki") Destroy(other.gameObject);
    }

    void OnCollisionStay2D(Collision2D other)
    {
        
        if(other.gameObject.tag == "Player") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        if (other.gameObject.tag == "Enemy")
        {
            // One timer serves every Enemy in contact, so several enemies touching at once advance
            // it together.
            timer += Time.deltaTime;
            if(timer >= 1f)
            {
                other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= 3;
                timer = 0f;
            }
        }

        if (other.gameObject.tag == "Ki") Destroy(other.gameObject);

    }
}
