 /*
  * Subtracts Damage from a Player-tagged object's PlayerHealth once when contact begins, then
  * again after each full second of continued contact.
  */
 using UnityEngine;

public class TouchDamageEnemy : MonoBehaviour {

    public int Damage;

    private float timer;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Time accumulates only while touching, and entering does not reset it, so 0.6 s left
            // over from an earlier touch plus 0.4 s now triggers a hit.
            timer += Time.deltaTime;

            if (timer >= 1.0f)
            {
                timer = 0.0f;
                other.gameObject.GetComponent<PlayerHealth>().playerCurrentHealth -= Damage;
            }
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            other.gameObject.GetComponent<PlayerHealth>().playerCurrentHealth -= Damage;
        }
    }
}
