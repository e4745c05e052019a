/*
 * Drives a fire projectile that turns to face the `player` object when it spawns and then flies
 * straight along that starting heading. It latches onto the first "Player"-tagged body it touches
 * and burns it. Start fixes the heading once. Update applies the velocity from the second frame
 * on, enforces the lifetime and, after a hit, follows the victim and deals damage ticks for five
 * seconds. The collision callbacks set `hit` and `Enemie` for Update, and stop collisions with
 * allies, pickups and, unless `Sand` is set, enemies. Touching a "Mapa" body destroys the
 * projectile.
 */
using UnityEngine;

public class AmaterasuJutsuEnemy : MonoBehaviour {
	public bool Sand;
	GameObject inimigo;
	public bool Freeze;
	public bool hit;
	public float masss;
	public int minDamageToGive;
	public int maxDamageToGive;
	public static int damageToGive;
	public float speed = 0f;
	public GameObject player;
	public Transform enemy;
	private Rigidbody2D myRigidbody;
	private Animator anim;
	public static bool Kiacerto = false;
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
	public float TempoParaSpamTail;
	public float fatorDano;
	public bool Moku;
	public float Mokutime;
	public float Mokutimer;
    public bool Onda;
    public Vector2 Vel;
	public GameObject Enemie;
	public float tempoFogo;
	public float tempoDano;
	public int damageToReceive;
    // Use this for initialization
    void Start()
    {
		if(TempoParaSpamTail == 0) {
			TempoParaSpamTail = 0.02f;
		}
        myRigidbody = GetComponent<Rigidbody2D>();
		masss = Random.Range(0.001f, 1);
		myRigidbody.mass = masss;
        anim = GetComponent<Animator>();
		Kiacertou = false;
		Soma = 0;
		// The object first steps toward the player by one frame's worth of `speed`, and the
		// heading below is measured from that new position.
		transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * speed);
		vDirection = player.transform.position - gameObject.transform.position;
		vDirection = vDirection.normalized;
        vvDirection = vDirection;
        if (vDirection != Vector3.zero)
		{
			angle = Mathf.Atan2(vDirection.y, vDirection.x) * 180 / Mathf.PI;
			transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }

		// Rotating Vector3.right by -angle gives (x, -y) of the unit heading, so adding the
		// heading cancels y. For (0.6, 0.8) the sum is (1.2, 0), normalized to (1, 0). Update
		// rotates this by the object's own 53.13° turn, so the world velocity comes out along
		// (0.6, 0.8) again.
		vForce = Quaternion.AngleAxis(-angle, Vector3.forward) * Vector3.right;
		Corretion = vForce + vvDirection;
		Corretion = Corretion.normalized;
		// Counting starts at 1, so the 15-second limit in Update is reached 14 seconds after
		// spawn.
		timer = 1;
		// These projectiles only drop at 5 units per second, because Update never sets their
		// velocity.
		if (Onda == true) {
			myRigidbody.velocity = new Vector3(0, -5, 0);
		}
	}

	void Update()
	{
		Vel = myRigidbody.velocity;
		timer = timer + Time.deltaTime;
		Tempo = Tempo + Time.deltaTime;
		// `Soma` is 0 only on the first Update, which just re-measures the heading, so steering
		// starts on the second frame.
		if (Soma < 1)
		{
			vDirection = player.transform.position - gameObject.transform.position;
			vDirection = vDirection.normalized;
			if (vDirection != Vector3.zero)
			{
			}
		}
		else
		{
			// The sign of the starting x heading picks the branch, so the rotated velocity points
			// toward the target either way. A heading whose x is exactly 0 matches neither branch
			// and keeps its current velocity.
			if (vvDirection.x > 0 && Onda == false)
			{
				myRigidbody.velocity = transform.TransformDirection(Corretion * speed);
			}
			if (vvDirection.x < 0 && Onda == false)
			{
				myRigidbody.velocity = transform.TransformDirection(-Corretion * speed);
			}
		}
		Soma = Soma + 1;

		if (timer > 15)
		{
			Destroy(gameObject, 0.00001f);
		}
		// After a hit, the projectile stops colliding with the victim and is pinned to its
		// position every frame.
		if (hit == true)
		{
			Physics2D.IgnoreCollision(Enemie.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			transform.position = Enemie.gameObject.transform.position;
			tempoFogo = tempoFogo + Time.deltaTime;
			tempoDano = tempoDano + Time.deltaTime;
			// A tick needs at least 0.1 s since the last one and at most 5 s of burning, so there
			// is at most one tick per frame. The int Random.Range returns values from min up to
			// max - 1.
			if (tempoFogo <= 5 && tempoDano >=0.1f)
			{
				tempoDano = 0f;
                damageToReceive = Random.Range(minDamageToGive, maxDamageToGive);

                Enemie.GetComponent<PlayerHealth>().HurtPlayer(damageToReceive);
			}
			if (tempoFogo > 5)
			{
				Destroy(gameObject, 0.00001f);
			}
		}
	}


	/// <summary>
	/// Runs every physics step while touching, and a "Player" contact sets `hit` whatever `Moku`
	/// holds.
	/// </summary>
	void OnCollisionStay2D(Collision2D other)
	{
		if (other.gameObject.name == "GaaraBunshin" && Sand == true)
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if (other.gameObject.tag == "Player" && Moku == false)
		{
			hit = true;
			anim.SetBool("Hit", true);
			Enemie = other.gameObject;
		}
		if(other.gameObject.tag == "Player" && Moku == true)
		{
			hit = true;
			anim.SetBool("Hit", true);
			Enemie = other.gameObject;
		}
		if (other.gameObject.tag == "Ally")
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if (other.gameObject.tag == "Enemy" && Sand == false)
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
	}
	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.name == "GaaraBunshin" && Sand == true)
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if (other.gameObject.tag == "Enemy" && Sand == false)
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if (other.gameObject.tag == "Mapa" )
		{
			Destroy(gameObject, 0.00001f);
		}
		if (other.gameObject.tag == "RestoreStamina")
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if (other.gameObject.tag == "RestoreHp")
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
		if (other.gameObject.tag == "Ally")
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
	}
	void OnCollisionExit2D(Collision2D other)
	{
		if (other.gameObject.tag == "Ki")
		{
			Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
	}
}
