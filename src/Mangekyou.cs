/*
 * Toggles an eye mode on the player through Sharin. Switching on spawns the MS prefab as a child
 * 0.5 above the player, multiplies MoveJoystick speed by 1.4, sets the camera's orthographic size
 * to 7, and activates Amaterasu and Susano, plus Gen and Isa when Ita is set. Switching off
 * reverses each step and sets the size to 8.
 */
using UnityEngine;

public class Mangekyou : MonoBehaviour
{

    public GameObject Amaterasu;
    public GameObject Susano;
    public GameObject MS;
    public GameObject Isa;
    public bool Ita;
    public GameObject Gen;
    public Camera cameras;

    public int clicou;
    public bool Sharingan;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Sharin()
    {
      // clicou keeps the off branch from running in the same call in which the on branch just ran.
      clicou = 0;
      if (!Sharingan && clicou == 0)
      {
        GameObject MSOn = Instantiate(MS, new Vector3(transform.position.x, transform.position.y + 0.5f , transform.position.z), transform.rotation);
        MSOn.transform.SetParent(transform);
        GetComponent<MoveJoystick>().moveSpeed *= 1.4f;
        cameras.GetComponent<Camera>().orthographicSize = 7;
        if (Ita == true)
        {
          Gen.SetActive(true);
          Isa.SetActive(true);
        }
        Amaterasu.SetActive(true);
        Susano.SetActive(true);
        Sharingan = true;
        clicou = 1;
      }
      if (Sharingan && clicou == 0)
      {
        GetComponent<MoveJoystick>().moveSpeed /= 1.4f;
        Sharingan = false;
        if (Ita == true)
        {
          Gen.SetActive(false);
          Isa.SetActive(false);
        }
        Amaterasu.SetActive(false);
        Susano.SetActive(false);
        cameras.GetComponent<Camera>().orthographicSize = 8;
        clicou = 1;
      }
    }
}
