/*
 * Enemy behavior with a periodic dash and a grab. After a random TimeToUse it runs at speed 10 for
 * 2 seconds. If the player comes within 3 units by then, an attack starts: the player is frozen in
 * place while Imagem shows for TempoAnim seconds. The attack then deals 170 damage and resets
 * everything.
 */
using UnityEngine;

public class tsukiome : MonoBehaviour {
    public float Distance;
    public float timer;
    public float tempo;
    public int MinTime;
    public int MaxTime;
    public float TimeToUse;
    public GameObject Player;
    public bool Atk;
    public Vector3 PositionK;
    public bool Pegou;

    public float TempoAnim;
    public GameObject Imagem;


    // Use this for initialization
    void Start () {
        // Random.Range with int arguments excludes MaxTime, so MinTime 2 and MaxTime 5 gives 2, 3
        // or 4 seconds.
        TimeToUse = Random.Range(MinTime, MaxTime);
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        Player = GetComponent<HurtPlayer>().player;
        Distance = Vector2.Distance(transform.position, Player.transform.position);

        if (timer >= TimeToUse)
        {
            GetComponent<Ai>().moveSpeed = 10.0f;
            // The dash window lasts 2 s past TimeToUse, then speed returns to 3 and a new wait is
            // drawn.
            if (timer >= TimeToUse + 2.0f)
            {
                timer = 0.0f;
                TimeToUse = Random.Range(MinTime, MaxTime);
                GetComponent<Ai>().moveSpeed = 3.0f;
            }
            
            // An attack can start only during the dash window, including the frame that ends it.
            if (Distance <= 3.0f)
            {
                Atk = true;
            }
        }

        if (Atk)
        {
            // The player's position is captured once per attack and then reapplied every frame,
            // holding them still.
            if (!Pegou)
            {
                PositionK = Player.transform.position;
                Pegou = true;
            }
            Player.transform.position = PositionK;
            
            tempo += Time.deltaTime;

            if (tempo <= TempoAnim)
            {
                Imagem.SetActive(true);
            }
            else
            {
                GetComponent<Ai>().moveSpeed = 3.0f;
                // The fixed damage lands on the first frame after TempoAnim elapses.
                Player.GetComponent<PlayerHealth>().playerCurrentHealth -= 170;
                Imagem.SetActive(false);
                Pegou = false;
                TimeToUse = Random.Range(MinTime, MaxTime);
                tempo = 0.0f;
                // Zeroing timer makes the next dash wait a full new TimeToUse after the attack.
                timer = 0.0f;
                Atk = false;
            }
            
        }
    }
}
