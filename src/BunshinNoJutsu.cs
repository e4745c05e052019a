/*
 * Spawns copies of the Bunshin prefab around this object every TempoEntreBunshins seconds.
 * NumeroBunshins picks how many copies from a fixed ring of eight spots, each three units away.
 * Before spawning, Update copies this object's HurtPlayer target into the prefab, so every copy
 * made from it aims at the same player. The positions are taken from this object's current
 * transform at the moment of the spawn, so a moving caster leaves each wave where it stood. The
 * timer restarts after every check that passes, whatever the count.
 */
using UnityEngine;

public class BunshinNoJutsu : MonoBehaviour {
	public float timer;
	public GameObject Bunshin;
	public float TempoEntreBunshins;
	public int NumeroBunshins;
	public float TempoInicial;

	// Use this for initialization
	void Start () {
		// With TempoInicial set to 1 the timer starts at 15, so the first wave comes on the first
		// frame when the interval is 15 s or less. Any other value starts the timer at 0.
		if (TempoInicial == 1) {
			timer = 15;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// This writes to the `Bunshin` reference itself before any Instantiate below, so every
		// clone carries the current target.
		Bunshin.GetComponent<HurtPlayer> ().player = GetComponent<HurtPlayer> ().player;
		timer = timer + Time.deltaTime;
		if (timer >= TempoEntreBunshins) {
			// Each count adds one spot to the previous layout, and a count of 1 places a single
			// copy left of this object at x - 3.
			if (NumeroBunshins == 1) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
			} 
			// A count of 2 adds the right side at x + 3.
			if (NumeroBunshins == 2) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
			} 
			// A count of 3 adds the spot directly above at y + 3.
			if (NumeroBunshins == 3) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), transform.rotation);
			} 
			// A count of 4 adds the spot directly below at y - 3, which completes the four sides.
			if (NumeroBunshins == 4) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y - 3, transform.position.z), transform.rotation);
			} 
			// A count of 5 adds the upper-left corner.
			if (NumeroBunshins == 5) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y - 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y + 3, transform.position.z), transform.rotation);
			} 
			// A count of 6 adds the upper-right corner.
			if (NumeroBunshins == 6) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y - 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y + 3, transform.position.z), transform.rotation);
			} 
			// A count of 7 adds the lower-right corner.
			if (NumeroBunshins == 7) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y - 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y - 3, transform.position.z), transform.rotation);
			} 
			// A count of 8 adds the lower-left corner and fills all eight spots. Counts outside 1
			// to 8 spawn nothing.
			if (NumeroBunshins == 8) {
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x, transform.position.y - 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y + 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x + 3, transform.position.y - 3, transform.position.z), transform.rotation);
				Instantiate (Bunshin, new Vector3 (transform.position.x - 3, transform.position.y - 3, transform.position.z), transform.rotation);
			}
			// The timer resets even when nothing spawned, so the next wave waits a full interval.
			timer = 0;
		}
	}
}
