/*
 * Transforms the summon held in KageBunshin.Kuch, which is looked up again every frame along with
 * its Animator. Click() works once the cooldown `time` has passed and enough stamina is left. It
 * spends StaminaCost, swaps to the Kyuubi animator, doubles max health and refills it, and doubles
 * both damage bounds.
 */
using UnityEngine;

public class Bekyubi : MonoBehaviour {
    public Animator Anim;
    public RuntimeAnimatorController Naruto;
    public RuntimeAnimatorController Kyuubi;
    public GameObject Gamabunta;
    public int StaminaCost;
    int click;
    int clicou;
    public float timer;
    public float time;
	// Use this for initialization
	void Start () {
    
        }
	
	// Update is called once per frame
	void Update () {
        Gamabunta = GetComponent<KageBunshin>().Kuch;
        timer = timer + Time.deltaTime;
        Anim = Gamabunta.GetComponent<Animator>();
	}
    public void Click()
    {

            if (GetComponent<Stamina>().playerCurrentStamina >= StaminaCost && timer >= time)
            {
                GetComponent<Stamina>().playerCurrentStamina -= StaminaCost;
                Anim.runtimeAnimatorController = Kyuubi;
                // The doubling compounds over repeated clicks, so 100 max health becomes 200, then
                // 400.
                Gamabunta.GetComponent<EnemyHealth>().MaxHealth *= 2;
            Gamabunta.GetComponent<EnemyHealth>().CurrentHealth = Gamabunta.GetComponent<EnemyHealth>().MaxHealth;
            Gamabunta.GetComponent<HurtPlayer>().minDamageToGive *= 2;
                Gamabunta.GetComponent<HurtPlayer>().maxDamageToGive *= 2;
            timer = 0;
            }
    }
}
