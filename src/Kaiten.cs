/*
 * Periodically spawns a copy of Kait at this object's position, with collisions between the two
 * ignored, and holds this object still while the copy exists. After duracao seconds the copy is
 * destroyed and the cooldown restarts.
 */
using UnityEngine;

public class Kaiten : MonoBehaviour
{
    public GameObject Kait;
    GameObject Ka;
    public float timer;
    public float Tempo;
    public float duracao;
    public float Durando;

    /// <summary>
    /// True during an active cycle, which blocks a new spawn until the cycle ends.
    /// </summary>
    bool Usou;
    Vector3 Position;
    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;
        if (timer >= Tempo && !Usou)
        {
            Ka = Instantiate(Kait, transform.position, transform.rotation);
            // Both objects must carry a Collider2D for this call.
            Physics2D.IgnoreCollision(GetComponent<Collider2D>(), Ka.gameObject.GetComponent<Collider2D>());
            Position = transform.position;
            Physics2D.IgnoreCollision(GetComponent<Collider2D>(), Ka.gameObject.GetComponent<Collider2D>());
            Usou = true;
        }
        if (Usou)
        {
            Durando += Time.deltaTime;
            // With Tempo 3 and duracao 1, the spawn happens once timer reaches 3, then the object
            // is pinned for about one second.
            if (Durando < duracao)
            {
                transform.position = Position;
            }
            if (Durando >= duracao)
            {
                Destroy(Ka);
                Usou = false; 
                // The next spawn comes Tempo seconds after this cycle ends, not after the previous
                // spawn.
                timer = 0; 
                Durando = 0;
            }
        }
    }
}
