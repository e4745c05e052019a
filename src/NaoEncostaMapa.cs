using UnityEngine;

/// <summary>
/// Destroys this object as soon as it touches anything tagged Mapa. The Stay callback also catches
/// objects that spawn already overlapping.
/// </summary>
public class NaoEncostaMapa : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionStay2D(Collision2D other){

        if(other.gameObject.tag == "Mapa")
        Destroy(this.gameObject);
    }
    void OnCollisionEnter2D(Collision2D other){

        if(other.gameObject.tag == "Mapa")
        Destroy(this.gameObject);
    }
}
