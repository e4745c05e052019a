/*
 * This barrier is destroyed by a "Chidori" hit and destroys any "Ki" object that touches it. The
 * player's playerCurrentHealth drops by 1 on first contact and again on every physics step of
 * continued contact.
 */
using UnityEngine;

public class GaaraShell : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnCollisionEnter2D (Collision2D other)
    {
        // Any Chidori contact ends the shell on entry, and again while staying.
        if(other.gameObject.tag ==  "Chidori")
        {
            Destroy(gameObject,0.00001f);

        }
        if(other.gameObject.tag ==  "Ki")
        {
            Destroy(other.gameObject,0.00001f);
            
            

        }
        if(other.gameObject.tag ==  "Player")
        {
            // This edits the field directly, bypassing PlayerHealth's own methods.
            other.gameObject.GetComponent<PlayerHealth>().playerCurrentHealth--;
            
           
            

        }
        


    }
    void OnCollisionStay2D(Collision2D other)
    {
        if(other.gameObject.tag ==  "Chidori")
        {
            Destroy(gameObject,0.00001f);

        }
        if(other.gameObject.tag ==  "Player")
        {
            // Contact lasting 50 physics steps costs 50 health.
            other.gameObject.GetComponent<PlayerHealth>().playerCurrentHealth--;
            
           
            

        }
        if(other.gameObject.tag ==  "Ki")
        {
            Destroy(other.gameObject,0.00001f);
            
            

        }
        
    }
}
