using UnityEngine;

/// <summary>
/// Keeps collisions only with objects tagged Mapa; contact with anything else is switched off on
/// first touch.
/// </summary>
public class ColidirComMapa : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D other){
        // The first Enter contact is still resolved this step; ignoring only affects later steps.
        if(other.gameObject.tag!="Mapa"){
                Physics2D.IgnoreCollision(GetComponent<Collider2D>(), other.gameObject.GetComponent<Collider2D>());
        }
    }

    void OnCollisionStay2D(Collision2D other){
         if(other.gameObject.tag!="Mapa"){
                Physics2D.IgnoreCollision(GetComponent<Collider2D>(), other.gameObject.GetComponent<Collider2D>());
        }
    }
}
