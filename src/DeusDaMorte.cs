/*
 * Summons a Deus prefab at the player when Click() is called and the cached stamina and health are
 * at least StaminaDown and HealthDown. It deducts both costs and gives the summon's touchDamage
 * the Dano value. Update refreshes those cached values each frame. While a summon is up, Update
 * pins the player to the spot it was cast from and destroys the summon 5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DeusDaMorte : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject Deus;
    GameObject deus;
    private int stamina;
    public int StaminaDown;
    int Health;
    public int HealthDown;
    bool usou;
    float timer;
    Vector3 position;
    public int Dano;
	// Use this for initialization
	void Start ()
    {
        
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        
        stamina = GetComponent<Stamina>().playerCurrentStamina;
        Health = GetComponent<PlayerHealth>().playerCurrentHealth;
        if (usou)
        {
            this.transform.position = position;
            timer += Time.deltaTime;
            if (timer >= 5f)
            {
                usou = false;
                timer = 0f;
                Destroy(deus);
            }
        }
        
	}
    public void Click()
    {
        
        // Reads the values cached by the last Update, so a second Click in the same frame still
        // sees the costs as unpaid.
        if (stamina >= StaminaDown && Health >= HealthDown)
        {
            // A summon still standing is replaced, and the 5 seconds start over.
            if (usou) Destroy(deus);
            timer = 0f;
            deus = Instantiate(Deus, this.transform.position, this.transform.rotation);
            Physics2D.IgnoreCollision(deus.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
            deus.GetComponent<touchDamage>().Damage = Dano;
            GetComponent<Stamina>().playerCurrentStamina -= StaminaDown;
            GetComponent<PlayerHealth>().playerCurrentHealth -= HealthDown;
            usou = true;
            position = this.transform.position;
        }
        
        
    }
}
