/*
 * Each call to Sharin() toggles a Sharingan mode. Turning it on multiplies MoveJoystick.moveSpeed
 * by 1.4 and, for Kakashi, attaches the eye object, while turning it off divides the speed back.
 * While the mode is on, Update takes 4 stamina a little more than once per second. It switches the
 * mode off once stamina is 4 or less.
 */
using UnityEngine;

public class Buff : MonoBehaviour {
    public bool Sharingan = false;
    public float timer;
    int clicou;
    public bool Kakashi = false;
    public GameObject Kakasharinga;
	public bool SasukeNormal = false;
	public GameObject Sasukesharinga;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Sharingan == true)
        {
            timer = timer + Time.deltaTime;
            if (timer > 1)
            {
                GetComponent<Stamina>().playerCurrentStamina = GetComponent<Stamina>().playerCurrentStamina - 4;
                timer = 0;
            }
            if (GetComponent<Stamina>().playerCurrentStamina <= 4)
            {
                Sharin();
            }
        }
	}
    public void Sharin()
    {
        // `clicou` is reset here and set by the first branch, so a call that turns the mode on
        // does not fall into the off branch below.
        clicou = 0;
        if ( Sharingan == false && clicou == 0)
        {
            if (Kakashi == true)
            {
                GameObject kakasharinga = Instantiate(Kakasharinga, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
                kakasharinga.transform.SetParent(transform);
            }
            GetComponent<MoveJoystick>().moveSpeed *= 1.4f;
            Sharingan = true;
            clicou = 1;
        }
        if (Sharingan == true && clicou == 0)
        {
            GetComponent<MoveJoystick>().moveSpeed /= 1.4f;
            Sharingan = false;
            clicou = 1;
        }
    }
}
