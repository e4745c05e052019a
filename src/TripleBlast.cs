/*
 * Fires a burst of Kiblast projectiles at a fixed cadence once armed. Each frame Update retargets
 * the nearest Enemy-tagged object and caches the stamina on this object. Use checks range and
 * stamina, charges the cost and arms the burst. Update then spawns one shot every 0.25 s until
 * QuantidadeMax shots have gone out.
 */
using UnityEngine;

public class TripleBlast : MonoBehaviour {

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
    public bool usou;
    public int Quantidade;
    public int QuantidadeMax;
    public int Fator;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        FindClosestEnemy();
        // enemyT is static, so every TripleBlast writes to the same slot and the last one to
        // update in a frame wins.
        enemyT = enemy;

        // Use compares against this cached value, so it sees the stamina read in the latest
        // Update.
        Staminimo = base.GetComponent<Stamina>().playerCurrentStamina;

        if (usou)
        {
            timer += Time.deltaTime;

            // Leftover time past 0.25 s is discarded because timer is zeroed rather than reduced;
            // with QuantidadeMax 3 the burst lasts about 0.75 s.
            if (timer >= 0.25f)
            {
                attack();
                timer = 0.0f;
                Quantidade += 1;
            }

            // This is checked on every armed frame, so a QuantidadeMax of zero or less ends the
            // burst on its first frame with no shot fired.
            if (Quantidade >= QuantidadeMax)
            {
                usou = false;
                timer = 0.0f;
                Quantidade = 0;
            }
        }
    }

    public void Use()
    {
        stamina = base.GetComponent<Stamina>();
        // With no target the call does nothing and no stamina is spent.
        if (enemy == null) return;
        // Range is measured from player, the same point FindClosestEnemy measures from, not from
        // this object.
        float distance = Vector2.Distance(enemy.transform.position, player.position);

        if (distance < 80.0f)
        { 
            if (Staminimo >= staminaCost)
            {
                // Calling Use mid-burst charges again but keeps Quantidade and timer, so the burst
                // is not lengthened.
                usou = true;

                staminaDown = staminaCost;
                stamina.StaminaDown(staminaDown);
            }

        }
    }

    public void attack()
    {
        bite = true;

        Kiblast kiblastClone = Instantiate(kiblast, this.transform.position, this.transform.rotation);
        POSICAO = this.transform.position;
        POSICAOOBJ = kiblastClone.transform.position;
        kiblastClone.speed = kiblastSpeed;
        // Damage is HurtEnem's range scaled by Fator; for example 10–20 with Fator 3 gives 30–60.
        kiblastClone.minDamageToGive = this.GetComponent<HurtEnem>().minDamageToGive * Fator;
        kiblastClone.maxDamageToGive = this.GetComponent<HurtEnem>().maxDamageToGive * Fator;

    }

    /// <summary>
    /// Linear scan comparing squared distances, which rank the same as true distances without a
    /// square root; with no Enemy-tagged objects, enemy becomes null.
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
            Vector3 diff = (go.transform.position - position);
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
