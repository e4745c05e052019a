/*
 * Chases enemy at speed units per second and damages what it touches, chosen by tag. Damage rolls
 * use Random.Range with ints, so maxDamageToGive itself is never rolled. tocou is set on contact
 * with Ally or Mapa and blocks the later Ally and Player cases. Kiacerto is a static field shared
 * by every instance and is cleared on every frame.
 */
using UnityEngine;

public class Perseguidor : MonoBehaviour
{
	public bool NaotemCauda;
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
	public bool tocou;

	// Use this for initialization
	void Start ()
	{
		myRigidbody = GetComponent<Rigidbody2D> ();
	}

	// Update is called once per frame
	void Update ()
	{
		// MoveTowards never overshoots the target. enemy must be assigned, or this line throws on
		// every frame.
		transform.position = Vector3.MoveTowards(transform.position, enemy.transform.position, Time.deltaTime*speed);
		Vector3 difference = gameObject.transform.position - enemy.transform.position;
		// rotation
		if (difference != Vector3.zero)
		{
			// difference points from enemy to this object. With the enemy directly to the right,
			// difference is (-1, 0), which gives 180 degrees.
			float rotationZ = Mathf.Atan2(difference.y, difference.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.AngleAxis(rotationZ, Vector3.forward);
		}
		Kiacerto = false;
	}

	void OnCollisionStay2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Enemy"){
			Destroy(gameObject, 1f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			// While touching an Enemy, the roll is scaled by 0.01 and truncated to an int, so a
			// roll of 250 deals 2 and any roll below 100 deals 0. These hits repeat until the
			// one-second destroy takes effect.
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy((int)(damageToReceive*0.01f));
		}
		if(other.gameObject.tag == "Ally" && !tocou){
			tocou = true; 
			Destroy(gameObject, 0.00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
		if(other.gameObject.tag == "Player" && !tocou && timer >= 2){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}else{
		}
		if(other.gameObject.tag == "Mapa"){ 
			tocou = true; 
			Destroy(gameObject, 0.00001f);
		}
	}

	void OnCollisionEnter2D (Collision2D other)
	{	
		if(other.gameObject.tag == "Player" && !tocou){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "RestoreStamina"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if(other.gameObject.tag == "RestoreHp"){
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		// On first contact, an Enemy takes the full roll and tocou stays false, so the Stay
		// handler then adds the scaled hits.
		if(other.gameObject.tag == "Enemy" && !tocou){
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
		if(other.gameObject.tag == "Ally" && !tocou){ 
			tocou = true; 
			Destroy(gameObject, 0.00001f);
            damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);
			other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(damageToReceive);
		}
	}

	void OnCollisionExit2D (Collision2D other)
	{	
		// Leaving contact with a Ki object destroys this one almost at once.
		if(other.gameObject.tag == "Ki"){
		Destroy(gameObject, 0.00001f);}
	}
}
