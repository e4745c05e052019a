using UnityEngine;

/// <summary>
/// Area burst: after a random wait the enemy stands still and scatters hazards around itself for 7
/// seconds.
/// </summary>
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
	private int Ale;
	private float X;
	private float Y;
	private int Ra;
	private float count;
	private Vector3 Pos;
	private bool pegou;
	private bool som;
	private float to;

	// Use this for initialization
	void Start ()
	{
		TimeToUse = Random.Range(MinTime, MaxTime);
		count = 1f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;
		// A warning object is spawned 6 seconds before the burst begins.
		if(timer >= TimeToUse - 6f && !som){
				Instantiate(Mai, transform.position, transform.rotation);
				som = true;
			}
		if(timer >= TimeToUse){
			// The position is captured once so the enemy stays anchored throughout the burst.
			if(!pegou){
			Pos = transform.position;
			pegou = true;	
			Instantiate(SomA, transform.position, transform.rotation);
			}
			transform.position = Pos;
			to += Time.deltaTime; 
			if(to >= 0.1f){
				Instantiate(SomS, transform.position, transform.rotation);
				to = 0f;
			}

			// Movement stops for the burst; this class never restores moveSpeed.
			GetComponent<Ai>().moveSpeed = 0;

			timerToSa += Time.deltaTime;
			if(timerToSa >= timeToSa){
					timerToSa = 0;
					// Integer range 1 to 4 yields 1, 2 or 3 and picks one of the three prefabs.
					Ale = Random.Range (1, 4);
						if(Ale == 1){
						Sawa = Sa1;
						}
						if(Ale == 2){
						Sawa = Sa2;
						}
						if(Ale == 3){
						Sawa = Sa3;
						}
					X = Random.Range(-count,count);
					Y = Random.Range(-count,count);
					Ra = Random.Range (1, 3);
						if(Ra == 1){
						// With count 1 this gives X in -7 to 5, or -5 to 7 for Ra == 2; the spread
						// grows as count rises.
						X =  Random.Range(-count-count*6, -count+count*6);
						}
						if(Ra == 2){
						X =  Random.Range(count-count*6, count+count*6);
						}
					Ra = Random.Range (1, 3);
						if(Ra == 1){
					 	Y =  Random.Range(-count-count*6, -count+count*6);
						}
						if(Ra == 2){
						Y =  Random.Range(count-count*6, count+count*6);
						}
					// Each volley widens the spread by 0.015 and slightly shortens the interval.
					count += 0.015f;	
					timeToSa -= 0.0001f;
					Instantiate(Sawa, new Vector2 (transform.position.x + X, transform.position.y + Y), transform.rotation);
					// Hazards come in pairs mirrored through the enemy's position.
					Instantiate(Sawa, new Vector2 (transform.position.x - X, transform.position.y - Y), transform.rotation);
					// From count 1.02 onward, reached on the second volley, two extra diagonal
					// hazards are added and growth speeds up.
					if(count >= 1.02){ 
					count += 0.005f;
					Instantiate(Sawa, new Vector2 (transform.position.x - X - count, transform.position.y + Y + count), transform.rotation);
					Instantiate(Sawa, new Vector2 (transform.position.x + X + count, transform.position.y - Y - count), transform.rotation);
					}
					timerToSa = 0;
			}
			// After 7 seconds of burst everything resets and a new wait is rolled.
			if(timer >= TimeToUse + 7){
				timerToSa = 0;
				timer = 0;
				timeToSa = 0.005f;
				count = 1f;
				TimeToUse = Random.Range(MinTime, MaxTime);
				pegou = false;
				som = false;
			}
		}
	}
}
