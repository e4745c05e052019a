/*
 * Every Tempo seconds, spawns a Shinra clone at this object's position and rotation. Collisions
 * between the clone and this object are ignored, which needs a Collider2D on both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public class ShinraPush : MonoBehaviour
{

    public float timer;

    public GameObject Shinra;

    public float Tempo;

    void Start()
    {

    }
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= Tempo)
        {
            GameObject shinraClone = Instantiate(Shinra, transform.position, transform.rotation);
            Physics2D.IgnoreCollision(shinraClone.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
            timer = 0;
        }
    }
}
