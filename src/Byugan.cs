/*
 * Bya() toggles a sight mode by passing the current `kaiokenAt` to Cclicou. Turning it on widens
 * the camera to size 10, sets PlayerHealth.fator to 2 and speed to 7.5, and attaches the eye
 * object. While the mode is on, Update puts every "Enemy" sprite at sorting order 6. It also
 * drains 8 stamina each time the countdown `timer` drops below zero, about once a second. Turning
 * the mode off restores size 7, fator 1, speed 5 and order 3.
 */
using UnityEngine;

public class Byugan : MonoBehaviour {
    public Camera MyCamera;
    public bool kaiokenAt = false;
    public GameObject Kaiokou;
    public float timer;
    public float timetotal;
    public int clicou;
    public GameObject[] Enemies;
    public GameObject Byuakugan;
    // Use this for initialization
    void Start()
    {
        kaiokenAt = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (kaiokenAt == true)
        {
			Enemies = GameObject.FindGameObjectsWithTag("Enemy");
			foreach (GameObject enemy in Enemies)
			{
				enemy.GetComponent<SpriteRenderer>().sortingOrder = 6;
			}
			timer = timer - Time.deltaTime;
            timetotal = timetotal + Time.deltaTime;
            // With `timer` at its default of 0, the first 8-stamina charge comes on the first
            // active frame.
            if (timer < 0f)
            {
                GetComponent<Stamina>().playerCurrentStamina = GetComponent<Stamina>().playerCurrentStamina - 8;
                timer = 1f;
            }
        }
            // Stamina at 0 turns the mode off and refills stamina to 1.
            if (GetComponent<Stamina>().playerCurrentStamina <= 0 && kaiokenAt)
            {
                Bya();
            GetComponent<Stamina>().playerCurrentStamina = 1;
            }


    }
    public void Bya()
    {
        clicou = 0;
        // The arguments are copies, so only the fields (`kaiokenAt`, `Enemies`) carry state out of
        // Cclicou. Setting Clicou to 1 stops the second branch from undoing the first in the same
        // call.
        Cclicou(kaiokenAt, Kaiokou, clicou);
    }
    public void Cclicou(bool kaiokenA, GameObject Kaioko, int Clicou)
    {

        if (kaiokenA == false && Clicou == 0)
        {
            MyCamera.GetComponent<Camera>().orthographicSize = 10;
            GetComponent<PlayerHealth>().fator = 2;
            GetComponent<MoveJoystick>().moveSpeed = 7.5f;
            kaiokenA = true;
            kaiokenAt = true;
            GameObject byuakugan = Instantiate(Byuakugan, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            byuakugan.transform.SetParent(transform);
            Physics2D.IgnoreCollision(Kaioko.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Clicou = 1;
        }
        if (kaiokenA == true && Clicou == 0)
        {
            MyCamera.GetComponent<Camera>().orthographicSize = 7;
            GetComponent<PlayerHealth>().fator = 1;
            GetComponent<MoveJoystick>().moveSpeed = 5;
            kaiokenA = false;
            kaiokenAt = false;
            Clicou = 1;
			Enemies = GameObject.FindGameObjectsWithTag("Enemy");
			foreach (GameObject enemy in Enemies)
			{
				enemy.GetComponent<SpriteRenderer>().sortingOrder = 3;
			}
		}
    }
}
