/*
 * After a random wait of 5 to 25 seconds, the enemy stops and its health is held at the value it
 * had then for 5 seconds. Its speed then returns to 8 and a new wait is drawn.
 */
using UnityEngine;

public class Armor : MonoBehaviour {
	public float timer;
	public float tempo;
	public bool Opa;
	public int Life;
	// Use this for initialization
	void Start () {
		tempo = Random.Range(5f, 25f);
	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
		if (timer >= tempo)
		{
			if (Opa == false)
			{
				Life = GetComponent<EnemyHealth>().CurrentHealth;
				Opa = true;
			} 
			GetComponent<EnemyHealth>().CurrentHealth = Life;
			GetComponent<Ai>().moveSpeed = 0;
			
		}
		if (timer >= tempo + 5)
		{
			timer = 0;
			Opa = false;
			tempo = Random.Range(5f, 25f);
			GetComponent<Ai>().moveSpeed = 8f;
		}
	}
}
