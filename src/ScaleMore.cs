/*
 * Grows in x and y by 40 units per second, so half a second adds 20. First contact hurts a Player
 * or Ally by 30. Every physics step in contact then hurts an Ally by 3 and a Player by 1. Stamina
 * and health pickups are excluded from collision.
 */
using UnityEngine;

public class ScaleMore : MonoBehaviour
{
	public float timer;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.localScale += new Vector3(Time.deltaTime*40, Time.deltaTime*40, 0);
	}

	void OnCollisionStay2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Ally"){
		other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(3);
		}
		if(other.gameObject.tag == "Player" && timer >= 0){
		other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(1);
		}else{
		}
		if(other.gameObject.tag == "Mapa"){ 
		}
	}
	void OnCollisionEnter2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Player"){
		other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(30);
		}
		if(other.gameObject.tag == "RestoreStamina"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "RestoreHp"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "Ally"){
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(30);
		}
	}
}
