/*
 * attack launches a Caixao from firePoint with Enempoint's rotation. It fires only when Staminimo,
 * copied from Stamina.playerStamina each frame, covers staminaCost and timer has reached
 * timeToClick. Start sets timer to 10, so a timeToClick of 10 or less never blocks the first shot.
 */
using UnityEngine;

public class SandBox : MonoBehaviour

{
	public int q;
	public Caixao caixao;
	public float kiblastSpeed;
	public float timeBetweenShots;
	private float shotCounter;
	public Transform firePoint;
	public Transform Enempoint;
	public GameObject enemy;
	public static GameObject enemyT;
	public Transform player;
	private Stamina stamina ;
	public int staminaCost;
	public int Staminimo;
	private Stamina estamina;
    public static bool isBite;
    public bool bite;
	public int staminaDown;
	public float timer;
	public float timeToClick;
	private float timestamp;
	public GameObject Sharingan;

	void Start ()
	{
		timer = 10;
		q = 1;
	}

	void Update ()
	{
		Stamina estamina = GetComponent<Stamina>();
		Staminimo = Stamina.playerStamina;
		timer += Time.deltaTime;
	}

	public void attack(){
		// FindObjectOfType returns an object of the first Stamina component found, which is not
		// necessarily the one on this object.
		stamina = FindObjectOfType<Stamina>();		
		{	
			if (Staminimo >= staminaCost && timer >= timeToClick){
					bite = false;
					timer = 0;
					Caixao ganbariu = Instantiate(caixao, firePoint.position, Enempoint.rotation);
					Physics2D.IgnoreCollision(firePoint.gameObject.GetComponent<Collider2D>(), ganbariu.gameObject.GetComponent<Collider2D>());
					ganbariu.speed = kiblastSpeed;
					// Minimum damage is multiplied by 5 and maximum by 50. For example, a HurtEnem
					// range of 2 to 7 becomes 10 to 350.
					ganbariu.minDamageToGive = GetComponent<HurtEnem>().minDamageToGive*5;
					ganbariu.maxDamageToGive = GetComponent<HurtEnem>().maxDamageToGive *50;
					ganbariu.player = this.transform;
					staminaDown = staminaCost;
					stamina.StaminaDown(staminaDown);
			}
		}
	}
}
