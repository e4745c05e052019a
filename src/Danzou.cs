using UnityEngine;

public class Danzou : MonoBehaviour
{
    public int count;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Each time health drops under 100, it is refilled and this object jumps onto the player.
        // count stops this after 4 times.
        if (GetComponent<EnemyHealth>().CurrentHealth < 100f && count < 4)
        {
            GetComponent<EnemyHealth>().CurrentHealth = GetComponent<EnemyHealth>().MaxHealth;
            this.transform.position = GetComponent<HurtPlayer>().player.transform.position;
            count++;
        }
	}
}
