using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Makes this NavMeshAgent chase the player's current position each frame.
/// </summary>
public class Nav : MonoBehaviour {

    public Transform player;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.GetComponent<NavMeshAgent>().destination = player.position;
    }
}
