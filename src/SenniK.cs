/*
 * Makes an enemy stronger while its health is at or below 80 percent of maximum. It swaps in the
 * Senin animator controller, widens the speed range, and regenerates 1 health every tempoDeRegen
 * seconds. Above that line it goes back to the normal controller and speed range.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class SenniK : MonoBehaviour
{

    public RuntimeAnimatorController Normal;
    public RuntimeAnimatorController Senin;
    public float timer;
    public float tempoDeRegen;

    void Start()
    {

    }
    void Update()
    {
        if(GetComponent<EnemyHealth>().CurrentHealth <= GetComponent<EnemyHealth>().MaxHealth* 0.8)
        {
            GetComponent<Animator>().runtimeAnimatorController = Senin;
            timer += Time.deltaTime;
            GetComponent<Ai>().minSpeed = -10;
            GetComponent<Ai>().maxSpeed = 11;
            // Example: MaxHealth 100 gives a threshold of 80. One tick at 80 lifts health to 81,
            // and the next frame switches back to normal.
            if (timer >= tempoDeRegen)
            {
                timer = 0;
                GetComponent<EnemyHealth>().CurrentHealth += 1;
            }
        }
        if (GetComponent<EnemyHealth>().CurrentHealth > GetComponent<EnemyHealth>().MaxHealth * 0.8)
        {
            GetComponent<Animator>().runtimeAnimatorController = Normal;
            GetComponent<Ai>().minSpeed = -5;
            GetComponent<Ai>().maxSpeed = 6;
        }
    }
}
