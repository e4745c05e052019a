/*
 * Runs a repeating area attack. timer counts up to a random TimeToUse between MinTime and MaxTime.
 * Six seconds before that point, Mai is spawned once. At TimeToUse the object is pinned in place,
 * its Ai speed is set to 0, SomA is spawned once and SomS every 0.1 seconds, and every timeToSa
 * seconds one of Sa1 to Sa3 is placed in mirrored pairs around it. Seven seconds later the state
 * resets and a new TimeToUse is drawn.
 */
using UnityEngine;

public class Sawarabi : MonoBehaviour
{
	public GameObject Sa1;
	public GameObject Sa2;
	public GameObject Sa3;
	public GameObject Sawa;
	public GameObject Mai;
	public GameObject SomS;
	public GameObject SomA;
	public float MinTime;
	public float MaxTime;
	private float TimeToUse;

	public float timer;
	public float timeToSa;
	public float timerToSa;
	private int pick;
	private float offsetX;
	private float offsetY;
	private int side;
	private float spread;
	private Vector3 Pos;
	private bool pegou;
	private bool som;
	private float somTimer;

	// Use this for initialization
	void Start ()
	{
		TimeToUse = Random.Range(MinTime, MaxTime);
		spread = 1f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;
		// If TimeToUse is under 6, Mai spawns on the very first frame.
		if(timer >= TimeToUse - 6f && !som){
				Instantiate(Mai, transform.position, transform.rotation);
				som = true;
			}
		if(timer >= TimeToUse){
			if(!pegou){
			Pos = transform.position;
			pegou = true;	
			Instantiate(SomA, transform.position, transform.rotation);
			}
			// Pos is captured only once per cycle, so this holds the object still for the whole
			// attack.
			transform.position = Pos;
			somTimer += Time.deltaTime; 
			if(somTimer >= 0.1f){
				Instantiate(SomS, transform.position, transform.rotation);
				somTimer = 0f;
			}

			GetComponent<Ai>().moveSpeed = 0;

			timerToSa += Time.deltaTime;
			if(timerToSa >= timeToSa){
					timerToSa = 0;
					// The int Range excludes 4, so pick is always 1, 2 or 3.
					pick = Random.Range (1, 4);
						if(pick == 1){
						Sawa = Sa1;
						}
						if(pick == 2){
						Sawa = Sa2;
						}
						if(pick == 3){
						Sawa = Sa3;
						}
					offsetX = Random.Range(-spread,spread);
					offsetY = Random.Range(-spread,spread);
					side = Random.Range (1, 3);
						if(side == 1){
						// With spread 1 this gives offsetX in -7 to 5, or -5 to 7 for side == 2; the range
						// grows as spread rises.
						offsetX =  Random.Range(-spread-spread*6, -spread+spread*6);
						}
						if(side == 2){
						offsetX =  Random.Range(spread-spread*6, spread+spread*6);
						}
					side = Random.Range (1, 3);
						if(side == 1){
					 	offsetY =  Random.Range(-spread-spread*6, -spread+spread*6);
						}
						if(side == 2){
						offsetY =  Random.Range(spread-spread*6, spread+spread*6);
						}
					spread += 0.015f;	
					// After a reset, timeToSa is 0.005 and shrinks on every volley, so at normal
					// frame rates a volley fires on nearly every frame.
					timeToSa -= 0.0001f;
					Instantiate(Sawa, new Vector2 (transform.position.x + offsetX, transform.position.y + offsetY), transform.rotation);
					// The second hazard uses negated offsets, so each pair sits symmetrically
					// around the object.
					Instantiate(Sawa, new Vector2 (transform.position.x - offsetX, transform.position.y - offsetY), transform.rotation);
					// From spread 1.02 onward, reached on the second volley, two extra diagonal
					// hazards are added and growth speeds up.
					if(spread >= 1.02){ 
					spread += 0.005f;
					Instantiate(Sawa, new Vector2 (transform.position.x - offsetX - spread, transform.position.y + offsetY + spread), transform.rotation);
					Instantiate(Sawa, new Vector2 (transform.position.x + offsetX + spread, transform.position.y - offsetY - spread), transform.rotation);
					}
					timerToSa = 0;
			}
			// Ends the cycle seven seconds after the attack starts. Ai moveSpeed is not restored
			// here.
			if(timer >= TimeToUse + 7){
				timerToSa = 0;
				timer = 0;
				timeToSa = 0.005f;
				spread = 1f;
				TimeToUse = Random.Range(MinTime, MaxTime);
				pegou = false;
				som = false;
			}
		}
	}
}
