/*
 * This tracks an enemy's health, redraws its bar every frame and handles death in one of two
 * modes. In RPG mode, a dead enemy may drop a scroll, counts against the player's Missoes.Inimigos
 * and leaves behind a SpawnController. That controller is given the enemy's start position and a
 * respawn time. The enemy then rewards experience and money and is deactivated. In the other mode,
 * it is destroyed and adjusts the WaveControler counters: enemyCount rises for foes, Aliados falls
 * for allies and nothing changes for bunshin. HurtEnemy only subtracts; Update detects death on
 * the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour
{
    public bool RPG;
    public GameObject Player;
    public bool bunshin;
    public bool Allybool;
    public int MaxHealth;
    public int CurrentHealth;
    public float cchealth, Mmhealth;
    private PlayerStats thePlayerStats;
    public int expToGive;
    public int moneyToGive;
    public int number;
    public int minRange;
    public int maxRange;
    public Transform hearth, stam;
    public Transform enemyPos;
    public Vector2 firsPos;
    public GameObject Enemy;
    public Transform enemy;
    public float timeToRespawn;

    public static bool destroyed;
    public GameObject gameOverUI;
    public static int damageNumber;
    public GameObject DamageNumberDisplay;
    public GameObject Respawn;
    public RectTransform healthBar, MaxhealthBar;
    public float Health, Maxhealth;
    public GameObject SpawnController;
    public float TempoRespawn;
    public bool Death;
    public bool ChunninExa;
    public GameObject PergaminhoTerra, PergaminhoCeu;


    public bool EnemyRpgNaoConta;
    public int Reducing;
    void Start()
    {
        // When Reducing is 0, the kill leaves the mission counter unchanged.
        if (EnemyRpgNaoConta)
        {
            Reducing = 0;
        }
        else
        {
            Reducing = 1;
        }
        // These overwrite any Inspector values. Random.Range with int bounds excludes the max, so
        // rolls run from 1 to 4.
        minRange = 1;
        maxRange = 5;
        CurrentHealth = MaxHealth;
        thePlayerStats = FindObjectOfType<PlayerStats>();
        timeToRespawn = 5f;
        firsPos = enemyPos.position;
        destroyed = false;
        // The start point for respawning is this object's own position, replacing the enemyPos
        // value set above.
        firsPos = transform.position;
        // The respawn time is handed to the spawned controller on death.
        TempoRespawn = 600;
    }

    // Update is called once per frame
    void Update()
    {

        // Health at or above MaxHealth is clamped back to MaxHealth, which removes any overheal.
        if (CurrentHealth >= MaxHealth)
        {
            SetMaxHealth();
        }
        SetHealth(CurrentHealth, MaxHealth);
        cchealth = CurrentHealth;
        // The Death flag limits this branch to one run per death.
        if (CurrentHealth <= 0 && RPG == true && Death == false)
        {
            if (ChunninExa == true)
            {

                // Rolls run 1 to 4; only 2 drops Terra, a 1-in-4 chance, and everything else drops
                // Ceu.
                int roll = Random.Range(1, 5);

                if (roll == 2)
                {
                    Instantiate(PergaminhoTerra, transform.position, transform.rotation); //Pergaminho Terra
                }
                else
                {
                    Instantiate(PergaminhoCeu, transform.position, transform.rotation); //Pergaminho Ceu
                }


            }
            Player.GetComponent<Missoes>().Inimigos -= Reducing;
            GameObject Respawns = Instantiate(SpawnController, firsPos, transform.rotation);
            Respawns.GetComponent<ContrOlrena>().Enemy = gameObject;
            Respawns.GetComponent<ContrOlrena>().TempoRespaw =
            TempoRespawn;
            Respawns.GetComponent<ContrOlrena>().Player = Player;
            Player.GetComponent<PlayerStats>().AddExperience(expToGive);
            Player.GetComponent<PlayerStats>().AddMoney(moneyToGive);
            Death = true;
            // The enemy is deactivated rather than destroyed, so the reference given to
            // ContrOlrena remains a live object.
            gameObject.SetActive(false);
        }
        // Destroy takes effect at the end of the frame, so this branch runs in a single frame.
        if (CurrentHealth <= 0 && RPG == false)
        {
            destroyed = true;
            if (Allybool == false)
            {
                if (bunshin == false)
                {
                    Destroy(gameObject, 0.00001f);
                    Respawn.GetComponent<WaveControler>().enemyCount++;
                    Destroy(gameObject);
                }

            }
            if (Allybool == true)
            {
                if (bunshin == false)
                {
                    Destroy(gameObject, 0.00001f);
                    Respawn.GetComponent<WaveControler>().Aliados--;
                    Destroy(gameObject, 0.00001f);
                }
            }
            if (bunshin == true)
            {
                Destroy(gameObject);
            }
            thePlayerStats.AddExperience(expToGive);
            // This rolls from 1 to 4 because maxRange is exclusive.
            number = Random.Range(minRange, maxRange);

            gameOverUI.SetActive(false);

            gameObject.SetActive(false);
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// This uses the Mmhealth left by the last SetHealth call. A Health of 50 against 200 gives
    /// width 0.25 and x -0.75.
    /// </summary>
    public void OnChangeHealth(float Health)
    {
        cchealth = Health;
        healthBar.sizeDelta = new Vector2(Health / Mmhealth, healthBar.sizeDelta.y);
        healthBar.localPosition = new Vector2(-1 + Health / Mmhealth, 0);

    }

    /// <summary>
    /// Float fields make the division fractional. 30 of 120 gives width 0.25 and x -0.75, whereas
    /// int division would give 0.
    /// </summary>
    private void SetHealth(int currentHealth, int maxHealth)
    {
        cchealth = currentHealth;
        Mmhealth = maxHealth;
        healthBar.sizeDelta = new Vector2(cchealth / Mmhealth, healthBar.sizeDelta.y);
        healthBar.localPosition = new Vector2(-1 + cchealth / Mmhealth, 0);

    }

    /// <summary>
    /// There is no lower clamp, so health can go negative. The static damageNumber is what
    /// FloatingNumber and FloatingNumberd display, shared by all enemies.
    /// </summary>
    public void HurtEnemy(int damageToReceive)
    {
        CurrentHealth = CurrentHealth - damageToReceive;
        damageNumber = damageToReceive;
    }

    public void SetMaxHealth()
    {
        CurrentHealth = MaxHealth;
    }



}
