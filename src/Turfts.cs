/*
 * Teleports a Player-tagged object to Destino on contact. When torre is set, the move happens only
 * if the player's Missoes has PegouPerga, and that flag is then cleared, so each pickup allows one
 * trip.
 */
using UnityEngine;

public class Turfts : MonoBehaviour {

    public Transform Destino;
    public int Level;

    public float timer;

    public bool NoLevel;
    public bool torre;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag != "Player")
        {
            // The ignore applies to this pair only, so later contacts with that object no longer
            // reach this callback.
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        }
        

        if (other.gameObject.tag == "Player")
        {
            if (torre)
            {
                if (other.gameObject.GetComponent<Missoes>().PegouPerga)
                {
                    other.transform.position = Destino.position;
                    other.gameObject.GetComponent<Missoes>().PegouPerga = false;
                }
            }
            else
            {
                other.transform.position = Destino.position;
            }
        }
    }


}
