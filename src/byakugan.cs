/*
 * While `SharinganUsed` is on, Update unlocks the Kaiten, Nijuha and Hayate objects at player
 * levels 20, 30 and 50. It also takes 1 stamina a little more than every 10 seconds and turns the
 * mode off at 1 stamina or less. When the mode is off, the three objects are hidden only if the
 * level is 20 or more.
 */
using UnityEngine;

public class byakugan : MonoBehaviour {
	public int Level;
	public GameObject Kaiten;
	public GameObject Nijuha;
	public GameObject Hayate;
	public bool SharinganUsed;
	public Camera Cameran;
	public float timer;
	int clicou;
	public GameObject SharingaObj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Level = GetComponent<PlayerStats>().currentLevel;

		if (SharinganUsed == true) {
			if (Level >= 20) {
				Kaiten.SetActive (true);
			}
			if (Level >= 30) {
				Nijuha.SetActive (true);
			}
			if (Level >= 50) {
				Hayate.SetActive (true);
			}
			timer = timer + Time.deltaTime;
			if (timer > 10) {
				GetComponent<Stamina> ().playerCurrentStamina = GetComponent<Stamina> ().playerCurrentStamina - 1;
				timer = 0;
			}
			if (GetComponent<Stamina> ().playerCurrentStamina <= 1) {
				Sharin ();
			}
		} 
		if (SharinganUsed == false && Level >= 20) {
			Kaiten.SetActive (false);
			Nijuha.SetActive (false);
			Hayate.SetActive (false);
		}
	}
	/// <summary>
	/// Turning the mode on attaches the eye object, widens the camera to 10 and scales speed by
	/// 1.2. It also scales damage by 1.1 truncated, so 25 becomes 27. Turning it off restores the
	/// realmoveSpeed, realminDamage and realmaxDamage values instead of dividing back.
	/// </summary>
	public void Sharin()
	{
		clicou = 0;
		if (SharinganUsed == false && clicou == 0)
		{
			GameObject sharin = Instantiate(SharingaObj, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
			sharin.transform.SetParent(transform);
			Cameran.orthographicSize = 10f;
			GetComponent<MoveJoystick>().moveSpeed = GetComponent<MoveJoystick>().moveSpeed * 1.2f;
			GetComponent<HurtEnem>().minDamageToGive = (int)(GetComponent<HurtEnem>().minDamageToGive * 1.1f);
			GetComponent<HurtEnem>().maxDamageToGive = (int)(GetComponent<HurtEnem>().maxDamageToGive * 1.1f);
			SharinganUsed = true;
			clicou = 1;
		}
		if (SharinganUsed == true && clicou == 0)
		{
			Cameran.orthographicSize = 8f;
			GetComponent<MoveJoystick>().moveSpeed = GetComponent<MoveJoystick>().realmoveSpeed;
			GetComponent<HurtEnem>().minDamageToGive = GetComponent<HurtEnem>().realminDamage;
			GetComponent<HurtEnem>().maxDamageToGive = GetComponent<HurtEnem>().realmaxDamage;
			SharinganUsed = false;
			clicou = 1;
		}
	}
}
