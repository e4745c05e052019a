using UnityEngine;

public class touchDamage : MonoBehaviour {

    public int Damage;

    private Vector3 position;



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// While contact lasts, the enemy is pinned to the position recorded on entry.
    /// </summary>
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy") { 
            other.transform.position = position;
        }
    }

    /// <summary>
    /// The enemy loses Damage once when contact starts, and its position at that moment is
    /// recorded.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            other.gameObject.GetComponent<EnemyHealth>().CurrentHealth -= Damage;
            position = other.transform.position;
        }
    }
}
