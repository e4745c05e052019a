/*
 * After timer passes tempo, rand, which is 1 or 2 because the int Range excludes 3, picks the
 * move. Move 1 pulls the player onto this object if the player is within 2 units. Move 2, within 3
 * units, spawns Shinra once and deals 50 damage.
 */
using UnityEngine;

public class RaiAtak : MonoBehaviour
{
	public float timer;
	public float tempo;
	public GameObject Player;
	public GameObject Shinra;
	public Vector3 path;
	public Vector3 pp;
	public bool push;
	public bool pull;
	public int rand;
	public bool foi;

	void Start ()
	{
		rand = Random.Range (1, 3);
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;
	
	float dist = Vector2.Distance(transform.position, Player.transform.position);
	if(timer >= tempo){
		// A pull restarts its window at tempo, so one that starts late still holds the player.
		if(rand == 1){if(dist < 2f && !pull){
			pull = true; timer = tempo;}
		}
		if(rand == 2){if(dist < 3){
			push = true;}
		}
	}
	
	if(pull){
	Player.transform.position = transform.position;
	// With tempo 5, a pull holds the player from 5 to 6 seconds, then resets timer and rolls a new
	// move.
	if(timer >= tempo * 1.2){
		timer = 0;
		pull = false;
		rand = Random.Range (1, 3);}
	}
	if(push){
		if(!foi){ 
			foi = true;
			GameObject shinraClone = Instantiate(Shinra, transform.position, transform.rotation);
			Physics2D.IgnoreCollision(shinraClone.GetComponent<Collider2D>(), GetComponent<Collider2D>());
			Player.GetComponent<PlayerHealth>().HurtPlayer(50);
		}
	// A push ends at 1.01 times tempo, which clears foi so the next push can spawn again.
	if(timer >= tempo*1.01f){
		timer = 0;
		rand = Random.Range (1, 3);
		push = false;
		foi = false;}
	}
	}
}
