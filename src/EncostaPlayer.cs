using UnityEngine;

/// <summary>
/// Both Start and Update have empty bodies, so this component does nothing.
/// </summary>
public class EncostaPlayer : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
