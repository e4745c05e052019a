/*
 * Each frame this finds the "Enemy"-tagged object nearest the player, shares it through the static
 * enemyT, copies the player's stamina from Stamina.playerStamina and advances a cooldown timer.
 * attack() is public and does nothing on its own; it reads those per-frame values. It spawns a
 * Kiblast only when all of these hold: the nearest enemy is under 80 units away, stamina covers
 * staminaCost, and timeBetweenShots has passed. It then resets the timer and charges the cost
 * through Stamina.StaminaDown.
 */
using UnityEngine;

public class BlastPlayerControler : MonoBehaviour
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
    public Vector3 POSICAO;
    public Vector3 POSICAOOBJ;

    private void Start()
    {
        // Starting at 10 means the first attack does not wait, as long as timeBetweenShots is 10
        // or less.
        timer=10;
    }
    private void Update()
    {
        FindClosestEnemy();
        // enemyT is static, so every instance writes the same slot and other code sees whichever
        // instance updated last.
        enemyT = enemy;

        Stamina estamina = GetComponent<Stamina>();

        // attack compares staminaCost against this per-frame snapshot, not a fresh read.
        Staminimo = Stamina.playerStamina;
        timer = timer + Time.deltaTime;

        
    }
    public void attack()
    {
        // This takes the first Stamina found in the scene, which is the one charged below.
        stamina = FindObjectOfType<Stamina>();
        // When no enemy was found this frame, there is no shot and no stamina is spent.
        if (enemy == null) return;
        // Vector2.Distance ignores z. For example, an enemy at (50,40) and a player at (10,10) are
        // 50 apart, which is under 80.
        float distance = Vector2.Distance(enemy.transform.position, player.position);
        // With timeBetweenShots 2 and timer 1.5, nothing fires even when the other two checks
        // pass.
        if (distance<80 && Staminimo >= staminaCost && timer >= timeBetweenShots)
                {
                        bite = true;
                        timer=0;
                        // The projectile uses this object's own position and rotation, not
                        // firePoint.
                        Kiblast ki = Instantiate(kiblast, transform.position, transform.rotation);
                        POSICAO = transform.position;
                        POSICAOOBJ = ki.transform.position;
                     
       
                        ki.speed = kiblastSpeed;
                        staminaDown = staminaCost;
                        stamina.StaminaDown(staminaDown);
                }
    }
    /// <summary>
    /// This scans every "Enemy"-tagged object and compares squared distances, which skips the
    /// square root and keeps the same order. Enemies at (3,4) and (6,0) give 25 and 36, so (3,4)
    /// wins. The strict &lt; keeps the first one found on ties. With no enemies, enemy becomes
    /// null.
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
