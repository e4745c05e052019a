/*
 * Fires a Freezadisc projectile while the target stands within a distance band, at most once every
 * 8 seconds. Update measures the distance from Player to this object and adds frame time to Timer;
 * chase spawns the disc at firePoint with Enempoint's rotation, hands it blastSpeed and resets
 * Timer.
 */
using System.Security.Cryptography;
using UnityEngine;
using DamageNumbersPro;

public class FreezaDiscgun : MonoBehaviour
{
    public Freezadisc freezaDisc;
    public float playerDistance;
    public float blastSpeed;
    public float speed;
    public float timeBetweenShots;
    private float shotCounter;
    public Transform firePoint;
    public Transform Enempoint;
    public static GameObject PlayerT;
    public int minDamageToGive;
    public int maxDamageToGive;
    public GameObject player;
    public Transform Player;
    public GameObject damageNumber;
    Coroutine damagePlayerCoroutine;

    public int damageToGive;
    public float Timer;
    public bool Blaster;



    // Start is called before the first frame update
    void Start()
    {
        Timer = 0f;
        Blaster = false;

    }


    // Update is called once per frame
    void Update()
    {
        PlayerT = player;


        playerDistance = Vector2.Distance(Player.position, transform.position);
        Timer += Time.deltaTime;
        // Timer keeps growing while the target is out of range, so after a long wait a shot fires
        // on the first frame the distance lands in (3, 15].
        if (playerDistance > 3f && playerDistance <= 15f && Timer >= 8f)
        {
            chase();
        }
    }

    public void chase()
    {
        Freezadisc FreezaDisc;
        FreezaDisc = Instantiate(freezaDisc, firePoint.position, Enempoint.rotation);
        FreezaDisc.speed = blastSpeed;
        Timer = 0f;
    }
}
