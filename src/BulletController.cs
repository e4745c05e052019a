/*
 * This works the same way as BlastPlayerControler: each frame it tracks the nearest "Enemy"-tagged
 * object, the stamina snapshot and a timer that attack() checks. Here the range is under 12 units
 * and the cooldown is timeToClick. The Kiblast spawns at firePoint with Enempoint's rotation.
 * Physics is told to ignore collisions between this object's Collider2D and the projectile's, so
 * the shot does not hit its shooter.
 */
using UnityEngine;

public class BulletController : MonoBehaviour
{
    public Kiblast kiblast;
    public float kiblastSpeed;

    public float timeBetweenShots;

    private float shotCounter;

    public Transform firePoint;
    public Transform Enempoint;
    public GameObject enemy;
    public static GameObject enemyT;
    public Transform player;

    private Stamina stamina;

    public int staminaCost;

    public int Staminimo;

    private Stamina estamina;
    public static bool isBite;

    public bool bite;

    public int staminaDown;

    public float timer;
    public float timeToClick;
    private float timestamp;

    private void Start()
    {
        // The timer starts at 10 so a first click passes the cooldown whenever timeToClick is 10
        // or less.
        timer=10;
    }
    private void Update()
    {
        FindClosestEnemy();
        enemyT = enemy;

        Stamina estamina = GetComponent<Stamina>();

        Staminimo = Stamina.playerStamina;
        timer = timer + Time.deltaTime;

        
    }
    public void attack()
    {
        stamina = FindObjectOfType<Stamina>();
        if (enemy == null) return;
        float distance = Vector2.Distance(enemy.transform.position, player.position);
        // For example, an enemy 11 units away with timer 3 and timeToClick 2 fires; an enemy 12
        // units away never does.
        if (distance <12 && Staminimo >= staminaCost && timer >= timeToClick)
                {
                        bite = true;
                        timer=0;
                        Kiblast ki = Instantiate(kiblast, firePoint.position, Enempoint.rotation);
                        // Both objects need a Collider2D for this call.
                        Physics2D.IgnoreCollision(gameObject.GetComponent<Collider2D>(), ki.gameObject.GetComponent<Collider2D>());

                        ki.speed = kiblastSpeed;
                        staminaDown = staminaCost;
                        stamina.StaminaDown(staminaDown);
                }
    }
    /// <summary>
    /// This keeps the nearest "Enemy" by squared distance; the first found wins ties, and the
    /// result is null when none exist.
    /// </summary>
    GameObject FindClosestEnemy()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = player.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        enemy = closest;
        return closest;
    }

}
