/*
 * Moves an enemy around the player taken from HurtPlayer each frame. Once timer reaches timeToTel,
 * at 12–16 units away it jumps onto the player. Within 11 units it runs a burst of six jumps to
 * random points up to 5 units from the player on each axis, one per timeBetweenTele. Between 11
 * and 12 units, or beyond 16, nothing moves.
 */
using UnityEngine;

public class Teleport : MonoBehaviour
{
    public GameObject Player;
    public float timer;
    public float timeToTel;
    public float timeBetweenTele;
    public float timerTele;
    float offsetX;
    float offsetY;
    int Cont;
    public bool Sasuke;
    public bool Usou;
    public GameObject SharinRin;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Player = GetComponent<HurtPlayer>().player;
        float distToPlayer = Vector2.Distance(transform.position, Player.transform.position);
        timer += Time.deltaTime;
        if (distToPlayer >= 12 && distToPlayer <= 16 && timer >= timeToTel)
        {
            transform.position = Player.transform.position;
            timer = 0;
        }
        if (distToPlayer >= 0 && distToPlayer <= 11 && timer >= timeToTel)
        {
            if(Sasuke == true && Usou == false)
            {
                Usou = true;
                Instantiate(SharinRin, transform.position, transform.rotation);
            }
            if (Cont <= 6)
            {
                timerTele += Time.deltaTime;
                if (timerTele >= timeBetweenTele)
                {
                    timerTele = 0;
                    offsetX = Random.Range(-5f, 5f);
                    offsetY = Random.Range(-5f, 5f);
                    transform.position = new Vector3(Player.transform.position.x + offsetX, Player.transform.position.y + offsetY, Player.transform.position.z);
                    Cont = Cont + 1;
                }
            }
            // Cont counts from 0 to 6. The sixth jump makes it 6 here in the same frame, which
            // ends the burst, restarts the wait and lets SharinRin spawn again.
            if (Cont == 6)
            {
                Cont = 0;
                timer = 0;
                timerTele = 0;
                Usou = false;
            }

        }



    }
}
