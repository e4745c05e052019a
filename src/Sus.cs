/*
 * Keeps this object's physical contacts to Enemy-tagged objects only: any other object that starts
 * or keeps touching it has collisions with it switched off for that pair.
 */
using UnityEngine;

public class Sus : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag != "Enemy")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag != "Enemy")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
}
