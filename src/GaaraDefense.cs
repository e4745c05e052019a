/*
 * Fires a burst of Onda waves when the HurtPlayer's player or ally is within 5 units and Timer
 * exceeds Timetouse. On the burst's first frame it spawns left and right waves one unit out. At
 * 0.5 seconds it spawns up and down waves and ends the burst. Every frame of the burst, it
 * re-applies speed along each wave's direction and ignores their collisions with itself.
 */
using UnityEngine;

public class GaaraDefense : MonoBehaviour
{
    public GameObject Ally;
    public GameObject Player;
    public GameObject Enemy;
    public float Timer;
    public float Timetouse;
    public float timeBet;
    public float playerDistance;
    float DistanceAlly;
    public GameObject Onda;
    public GameObject OndaCima;
    public GameObject OndaBaixo;
    public GameObject OndaEsquerda;
    public GameObject OndaDireita;
    bool Special;
    Rigidbody2D bCima;
    Rigidbody2D bBaixo;
    Rigidbody2D bEsquerda;
    Rigidbody2D bDireita;
    public float speed;
	// Use this for initialization
	void Start ()
    {
        // Filling the four bodies from the OndaCima to OndaDireita objects gives the velocity
        // writes a body to act on early in the first burst. Until the first up and down waves
        // spawn, those writes move the OndaCima and OndaBaixo objects themselves.
        bCima = OndaCima.GetComponent<Rigidbody2D>();
        bBaixo = OndaBaixo.GetComponent<Rigidbody2D>();
        bEsquerda = OndaEsquerda.GetComponent<Rigidbody2D>();
        bDireita = OndaDireita.GetComponent<Rigidbody2D>();

    }
	
	// Update is called once per frame
	void Update ()
    {
        Timer += Time.deltaTime;
        Ally = GetComponent<HurtPlayer>().Ally;
        Player = GetComponent<HurtPlayer>().player;
        playerDistance = Vector2.Distance(Player.transform.position, transform.position);
        DistanceAlly = Vector2.Distance(Ally.transform.position, transform.position);
        // Either target within 5 units arms the burst, but only once Timer exceeds Timetouse;
        // Timer is reset only when a burst finishes.
        if (playerDistance <= 5f || DistanceAlly <= 5f)
        {
            if (Timer > Timetouse)
            {
                
                Special = true;
            }
        }
        if (Special)
        {
            
            // timeBet is exactly 0 only on a burst's first frame, because it is reset to 0f at the
            // end, so the side waves spawn once per burst.
            if (timeBet == 0f)
            {
                GameObject EsquerdaG = Instantiate(Onda, new Vector3(transform.position.x - 1, transform.position.y, transform.position.z), Quaternion.AngleAxis(270, Vector3.forward));
               bEsquerda = EsquerdaG.GetComponent<Rigidbody2D>();
                Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                GameObject DireitaG = Instantiate(Onda, new Vector3(transform.position.x + 1, transform.position.y, transform.position.z), Quaternion.AngleAxis( 90, Vector3.forward));
                bDireita = DireitaG.GetComponent<Rigidbody2D>();
                Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                bEsquerda.velocity = new Vector3(-speed, 0, 0);
                bDireita.velocity = new Vector3(speed, 0, 0);

                
            }

            timeBet += Time.deltaTime;

            // Example: with Timetouse 4, the burst starts once Timer passes 4, the vertical waves
            // follow 0.5 seconds later, and the next burst needs another 4 seconds.
            if (timeBet >= 0.5f)
            {
                GameObject CimaG = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.AngleAxis( 180, Vector3.forward));
                bCima = CimaG.GetComponent<Rigidbody2D>();
                Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                GameObject BaixoG = Instantiate(Onda, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z),transform.rotation);
                bBaixo = BaixoG.GetComponent<Rigidbody2D>();
                Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
                timeBet = 0f;
                Special = false;
                Timer = 0f;
            }
            // Re-applied every frame so the four most recent waves keep their speed and heading.
            bCima.velocity= new Vector3(0, speed, 0);
            bBaixo.velocity = new Vector3(0, -speed, 0);
            bEsquerda.velocity = new Vector3(-speed, 0f, 0);
            bDireita.velocity = new Vector3(speed, 0, 0);
            Physics2D.IgnoreCollision(bEsquerda.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(bDireita.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(bCima.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
            Physics2D.IgnoreCollision(bBaixo.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
}
