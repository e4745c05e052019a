/*
 * Acts as a shield that only Ki objects can hit. Any other collider has its collision with this
 * one ignored, and a Ki object that touches it is destroyed one second later.
 */
using UnityEngine;

public class ProtetorDoPain : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnCollisionStay2D (Collision2D other)
	{	

		if(other.gameObject.tag != "Ki"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "Ki"){
			Destroy(other.gameObject, 1f);
		}
	}

	void OnCollisionEnter2D (Collision2D other)
	{	

		if(other.gameObject.tag != "Ki"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "Ki"){
			Destroy(other.gameObject, 1f);
		}
	}
}
