/*
 * Casts the Amaterasu jutsu when attack() is called. Each cast is gated by the stamina copied from
 * Stamina.playerStamina every frame and by a cooldown timer that starts at 10, so the first cast
 * does not wait.
 */
using UnityEngine;

public class AmaterasuRPG : MonoBehaviour {
    public AmaterasuJustsu Amaterasus;
    public float kiblastSpeed;
    Stamina stamina;
    public int staminaCost;
    public int Staminimo;
    public int staminaDown;
    public float timer;
    public float timeToClick;
    public GameObject Sharingan;
    void Start() {
		timer = 10;
    }

    void Update() {
        Staminimo = Stamina.playerStamina;
		timer = timer + Time.deltaTime;
    }

    public void attack() {
        stamina = FindObjectOfType<Stamina>();
        if (Staminimo >= staminaCost && timer >= timeToClick) { //Só diminui a stamina se o Jutsu for lançado
			GameObject sharin = Instantiate(Sharingan, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), transform.rotation);
			sharin.transform.SetParent(transform);
			timer = 0;
            AmaterasuJustsu AmaterasuBlast = Instantiate(Amaterasus, transform.position, transform.rotation);
            Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), AmaterasuBlast.gameObject.GetComponent<Collider2D>());
            // Projectile damage is 30% of the caster's own, truncated, so a minimum of 25 becomes
            // 7.
            AmaterasuBlast.minDamageToGive = (int)(GetComponent<HurtEnem>().minDamageToGive * 0.3);
            AmaterasuBlast.maxDamageToGive = (int)(GetComponent<HurtEnem>().maxDamageToGive * 0.3);
            AmaterasuBlast.speed = kiblastSpeed;
            AmaterasuBlast.player = transform;
            //O código que diminui a stamina de fato
            staminaDown = staminaCost;
            stamina.StaminaDown(staminaDown);
			// Each cast also costs 5% of max health, truncated, for example 5 of 100.
			GetComponent<PlayerHealth>().playerCurrentHealth = GetComponent<PlayerHealth>().playerCurrentHealth - (int)(GetComponent<PlayerHealth>().playerMaxHealth * 0.05);
		}

    }
}
