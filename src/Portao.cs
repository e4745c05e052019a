/*
 * OpenGate toggles a powered mode. Turning it on multiplies MoveJoystick speed by 1.6 and raises
 * the HurtEnem damage range to 5 to 15. Turning it off divides the speed back, sets the range to 2
 * to 7 and costs 150 health. While the mode is on, stamina drops by 8 about once per second.
 */
using UnityEngine;

public class Portao : MonoBehaviour
{
	public bool Gate;
	public float timer;
	private int clicou;
	private Animator Anim;
	public bool Trans;

	// Use this for initialization
	void Start ()
	{
		Anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Gate){
			timer += Time.deltaTime;
			if(timer > 1){
				GetComponent<Stamina>().playerCurrentStamina -= 8;
				timer = 0f;
			}
		}
		Anim.SetBool("Trans", Gate);
			// Below 2 stamina the mode is turned off and stamina is clamped to 2.
			if(GetComponent<Stamina>().playerCurrentStamina < 2 && Gate){
				OpenGate();
				GetComponent<Stamina>().playerCurrentStamina = 2;
		}
	}

	public void OpenGate(){
			// clicou is reset on every call and set by whichever branch runs first. This stops the
			// off branch from undoing a switch-on in the same call.
			clicou = 0;
		if(!Gate && clicou == 0){
			GetComponent<MoveJoystick>().moveSpeed *= 1.6f;
			GetComponent<HurtEnem>().minDamageToGive = 5;
			GetComponent<HurtEnem>().maxDamageToGive = 15;
			Gate = true;
			clicou = 1;
		}
		if(Gate && clicou == 0){
			GetComponent<MoveJoystick>().moveSpeed /= 1.6f;
			GetComponent<HurtEnem>().minDamageToGive = 2;
			GetComponent<HurtEnem>().maxDamageToGive = 7;
			GetComponent<PlayerHealth>().playerCurrentHealth -= 150;
			Gate = false;
			clicou = 1;
		}
	}
}
