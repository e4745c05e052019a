/*
 * After a random wait between minTime and maxTime, the enemy switches to the Faster animator with
 * higher Ai speeds and HurtPlayer damage. After minTime more seconds it goes back to the Normal
 * animator and fixed base values. `ativo` selects which check runs, and `timer` restarts at each
 * switch.
 */
using UnityEngine;

public class Befaster : MonoBehaviour {
	public RuntimeAnimatorController Normal;
	public RuntimeAnimatorController Faster;
	public float timer;
	public float minTime;
	public float maxTime;
	public float Tempo;
	public bool ativo;
	// Use this for initialization
	void Start () {
		
		Tempo = Random.Range(minTime, maxTime);
		
	}

	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
		if (timer >= Tempo && !ativo)
		{
			ativo = true;
			timer = 0;
			GetComponent<Animator>().runtimeAnimatorController = Faster;
			GetComponent<Ai>().maxSpeed = 12;
			GetComponent<Ai>().minSpeed = 5;
			GetComponent<Ai>().moveSpeed = 10;
			GetComponent<HurtPlayer>().minDamageToGive = 15;
			GetComponent<HurtPlayer>().maxDamageToGive = 100;
		}
		if (timer >= minTime && ativo)
		{
				ativo = false;
				timer = 0;
			GetComponent<Animator>().runtimeAnimatorController = Normal;
			GetComponent<Ai>().maxSpeed = 6;
			GetComponent<Ai>().minSpeed = -5;
			GetComponent<Ai>().moveSpeed = 4f;
			GetComponent<HurtPlayer>().minDamageToGive = 1;
			GetComponent<HurtPlayer>().maxDamageToGive = 15;
			}
	}

	

}
