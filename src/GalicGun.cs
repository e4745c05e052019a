/*
 * Fires a Galic projectile while the target is more than 2 and at most 13 units away, at most once
 * every 13 seconds; chase spawns it at firePoint, passes blastSpeed and resets Timer.
 */
using System.Security.Cryptography;
using UnityEngine;
using DamageNumbersPro;

public class GalicGun : MonoBehaviour
{
    public Galic galic;
    public float playerDistance;
    public float blastSpeed;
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
        // PlayerT is static and every Galic reads it, so with several guns the last one to run
        // Update decides its value.
        PlayerT = player;


        playerDistance = Vector2.Distance(Player.position, transform.position);
        Timer += Time.deltaTime;
        if (playerDistance > 2f && playerDistance <= 13f && Timer >= 13f)
        {
            chase();
        }
    }

    public void chase()
    {
        Galic Galic;
        Galic = Instantiate(galic, firePoint.position, Enempoint.rotation);
        Galic.speed = blastSpeed;
        Timer = 0f;
    }
}
