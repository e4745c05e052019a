using System.Collections.Generic;
using UnityEngine;

public class touchDamage : MonoBehaviour {

    public int Damage;

    private Dictionary<Transform, Vector3> position = new Dictionary<Transform, Vector3>();



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// While contact lasts, each enemy is pinned to its own position recorded on entry.
    /// </summary>
    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Enemy") { 
            other.transform.position = position[other.transform];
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
            position[other.transform] = other.transform.position;
        }
    }
}
