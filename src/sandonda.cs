/*
 * Acts as a projectile with a random mass. It removes itself after 15 seconds and leaves a Trail
 * child every 0.02 seconds. A hit on Enemy or Ally rolls damage and destroys it, and a hit on Mapa
 * only destroys it. Player and pickups are excluded from collision.
 */
using UnityEngine;

public class sandonda : MonoBehaviour
{
	public bool Amaterasu;
	public int minMass;
	public int maxMass;
	public float masss;
	public int minDamageToGive;
	public int maxDamageToGive;
	public static int damageToReceive;
	public float speed;
	public GameObject enemy;
	public Transform player;
	private Rigidbody2D myRigidbody;
	private Animator anim;
	public static bool Kiacerto;
	public bool Kiacertou;
	public Vector3 vDirection;
	public Vector3 vvDirection;
	public int Soma;
	public float angle;
	public Vector3 vForce;
	public Vector3 Corretion;
	public float timer;
	public float Tempo;
	public GameObject Trail;

	// Use this for initialization
	void Start ()
	{
		myRigidbody = GetComponent<Rigidbody2D> ();
		// The int Range excludes maxMass, so minMass 1 and maxMass 4 give 1, 2 or 3, stored as a
		// float.
		masss = Random.Range(minMass, maxMass);
		myRigidbody.mass = masss;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;
		Tempo += Time.deltaTime;
		if(timer > 15){
			// Once past 15 seconds this is called on every frame until the object is gone.
			Destroy(gameObject, 0.00001f);
		}
		if(Tempo > 0.02f){
		// Each trail piece is parented to the projectile, so it moves with it and goes when the
		// projectile is destroyed.
		Instantiate(Trail, transform.position, transform.rotation).transform.parent = transform;
		Tempo = 0;
		}
	}

	void OnCollisionStay2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Enemy"){
			Destroy(gameObject, 0.00001f);
			// damageToReceive is static, so every instance overwrites the same value and the last
			// roll wins.
			damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
		if(other.gameObject.tag == "Ally"){
			Destroy(gameObject, 0.00001f);
			damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
		if(other.gameObject.tag == "Player" && timer >= 0){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}else{
		}
		if(other.gameObject.tag == "Mapa"){ 
			Destroy(gameObject, 0.00001f);
		}
	}
	void OnCollisionEnter2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Player"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "RestoreStamina"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "RestoreHp"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		// Enter and Stay can both run before the tiny destroy delay passes, so one contact may
		// apply damage twice.
		if(other.gameObject.tag == "Enemy"){
			Destroy(gameObject, 0.00001f);
			damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
		if(other.gameObject.tag == "Ally"){
			Destroy(gameObject, 0.00001f);
			damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
	}

	void OnCollisionExit2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Ki"){
		}
	}
}
