/*
 * Manages two player modes, Sharingan and MS, each switched on and off by calling Sharin() or
 * Ms(). While a mode is on, Update shows skill objects by level and drains 1 stamina every 10
 * seconds through the shared timer. It ends the mode once stamina is 1 or less. Switching a mode
 * on spawns an effect object as a child and multiplies speed by 1.3 and damage by 1.2. Switching
 * it off resets speed and damage to the real values kept by MoveJoystick and HurtEnem.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class Sharingan : MonoBehaviour
{

    public int Level;
    public GameObject Freeze;
    public GameObject Amaterasu;
    public GameObject Susanoo;
    public bool MsUsed;
    public bool SharinganUsed;
    public float timer;
    private int clicou;
    public GameObject SharingaObj, MS;
    void Start()
    {

    }
    void Update()
    {
        // Level is read every frame, so the level 20 and level 50 unlocks follow level-ups right
        // away.
        Level = GetComponent<PlayerStats>().currentLevel;
        if (SharinganUsed)
        {
            if (Level >= 20)
            {
                Freeze.SetActive(true);
            }
            timer += Time.deltaTime;
            // The timer is shared with MS. With both modes on it gains deltaTime twice per frame,
            // so stamina drops about every 5 seconds.
            if (timer > 10)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 1;
                timer = 0;
            }
            if (GetComponent<Stamina>().playerCurrentStamina <= 1)
            {
                // This check also ends the mode on the frame after it is switched on with stamina
                // already at 1 or less.
                Sharin();
            }
        }

        if (!SharinganUsed && Level >= 20 && !MsUsed)
        {
            Freeze.SetActive(false);

        }

        if (MsUsed)
        {
            Freeze.SetActive(true);
            Amaterasu.SetActive(true);
            Susanoo.SetActive(true);
            timer += Time.deltaTime;
            if (timer > 10)
            {
                GetComponent<Stamina>().playerCurrentStamina -= 1;
                timer = 0;
            }
            if (GetComponent<Stamina>().playerCurrentStamina <= 1)
            {
                Ms();
            }
        }

        // From level 50 the MS objects are hidden every frame while MS is off; Freeze stays
        // while Sharingan is on.
        if (Level >= 50 && !MsUsed)
        {
            Freeze.SetActive(SharinganUsed);
            Amaterasu.SetActive(false);
            Susanoo.SetActive(false);
        }
    }
    public void Sharin()
    {
        clicou = 0;
        if (!SharinganUsed && clicou == 0)
        {
            GameObject Aur = Instantiate(SharingaObj, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            Aur.transform.SetParent(this.transform);
            GetComponent<MoveJoystick>().moveSpeed *= 1.3f;
            // The int cast truncates: min 7 becomes 8 (from 8.4) and max 9 becomes 10 (from 10.8).
            // If MS is already on, the multipliers stack, for example speed times 1.69.
            GetComponent<HurtEnem>().minDamageToGive = (int)(GetComponent<HurtEnem>().minDamageToGive * 1.2f);
            GetComponent<HurtEnem>().maxDamageToGive = (int)(GetComponent<HurtEnem>().maxDamageToGive * 1.2f);

            SharinganUsed = true;
            clicou = 1;
        }

        if (SharinganUsed && clicou == 0)
        {
            // Speed and damage are reset to the real values rather than divided back. This also
            // clears an MS boost while MS stays on.
            GetComponent<MoveJoystick>().moveSpeed = GetComponent<MoveJoystick>().realmoveSpeed;
            GetComponent<HurtEnem>().minDamageToGive = GetComponent<HurtEnem>().realminDamage;
            GetComponent<HurtEnem>().maxDamageToGive = GetComponent<HurtEnem>().realmaxDamage;
            SharinganUsed = false;
            clicou = 1;
        }
    }
    public void Ms()
    {
        clicou = 0;
        if (!MsUsed && clicou == 0)
        {
            GameObject Aur = Instantiate(MS, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
            Aur.transform.SetParent(this.transform);
            GetComponent<MoveJoystick>().moveSpeed *= 1.3f;
            GetComponent<HurtEnem>().minDamageToGive = (int)(GetComponent<HurtEnem>().minDamageToGive * 1.2f);
            GetComponent<HurtEnem>().maxDamageToGive = (int)(GetComponent<HurtEnem>().maxDamageToGive * 1.2f);

            MsUsed = true;
            clicou = 1;
        }

        if (MsUsed && clicou == 0)
        {
            // This is the same reset as in Sharin(), so it also clears a Sharingan boost.
            GetComponent<MoveJoystick>().moveSpeed = GetComponent<MoveJoystick>().realmoveSpeed;
            GetComponent<HurtEnem>().minDamageToGive = GetComponent<HurtEnem>().realminDamage;
            GetComponent<HurtEnem>().maxDamageToGive = GetComponent<HurtEnem>().realmaxDamage;
            MsUsed = false;
            clicou = 1;
        }
    }
}
