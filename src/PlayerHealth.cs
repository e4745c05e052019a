/*
 * Tracks the player's health, regenerates it, draws it as a bar and handles death. Start launches
 * a coroutine that adds fator every half second while health is below max. Update then adds
 * RPG-mode regeneration, redraws the bar, resolves death according to the mode, and clamps health
 * to max. Other components change playerCurrentHealth directly or through HurtPlayer, and the next
 * Update picks up the result.
 */
using System.Collections;
using UnityEngine.UI;
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public Text Textou;
    public bool RPG;
    public GameObject ADS;
    public GameObject Ilha;
    public int Aliados;
    public GameObject Respawn;
    public int playerMaxHealth;
    public int playerCurrentHealth;
    public float cchealth;
    public float Mmhealth;
    public GameObject damageNumber;
    private Animator anim;
    public GameObject CBTprefab;
    private WaitForSeconds waitHalfASec = new WaitForSeconds(0.5f);
    private Coroutine healthUpCoroutine;
    public static bool dead = false;
    public PlayerStats Hpgain;
    public int LevelUp;
    public bool gameEnded;
    /// <summary>
    /// Static mirror of gameEnded, refreshed every Update.
    /// </summary>
    public static bool gameEndede;
    public bool gameEndedee;
    public GameObject gameOverUi;
    public RectTransform healthBar;
    public float trab;
    public GameObject enemy;
    /// <summary>
    /// Holds 0, 1 or 2, counting the transformation bonuses already granted so each is given only
    /// once.
    /// </summary>
    public int transformou;
    /// <summary>
    /// Health added per regeneration tick. Start replaces a zero value with 1.
    /// </summary>
    public int fator;
    public float proporcao;
    public bool buu;
    public Transform PositionofDeath;
    public bool morreu;
    public Transform cameran;
    public float timerr;




    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        playerCurrentHealth = playerMaxHealth;
       // HealthUp runs for the life of the object. For example, fator 1 gives about 2 health per
       // second while below max.
       healthUpCoroutine = StartCoroutine(HealthUp());
        dead = false;
        if (fator == 0)
        {
            fator = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (RPG)
        {

            timerr += Time.deltaTime;
            if (timerr >= 1)
            {
                timerr = 0;
                // Integer division: a max of 1000 gives 1 per second, and any max below 600 gives
                // 0.
                playerCurrentHealth += playerMaxHealth / 600;
            }

        }

        // Looks up a child named "MainCamera" every frame. cameran is null if no such child
        // exists.
        cameran = transform.Find("MainCamera");

        SetHealth(playerCurrentHealth, playerMaxHealth);
        gameEndede = gameEnded;
        gameEndedee = gameEndede;
        // RPG defeat: health is set to 1 so the later death checks are skipped, the player is sent
        // to Ilha, and the mission flags are cleared before Missoes.Perdeu runs.
        if (playerCurrentHealth <= 0 &&
            RPG)
        {

            Textou.text = "You are defeated";
            playerCurrentHealth = 1;
            ADS.GetComponent<AdScript>().Propaganda = true;
            transform.position = Ilha.transform.position;
            GetComponent<Missoes>().Exame = false;
            GetComponent<Missoes>().Bat = false;
            GetComponent<Missoes>().Echunin = false;
            GetComponent<Missoes>().Ejounin = false;
            GetComponent<Missoes>().EAnbu = false;
            GetComponent<Missoes>().Perdeu();
        }

        // Without RPG and with no allies left in the respawn WaveControler, the game-over UI
        // appears and the player object is deactivated. Health is set to 1 so no later branch
        // runs.
        if (playerCurrentHealth <= 0 &&
            Respawn.GetComponent<WaveControler>().Aliados == 0
            && !RPG)
        {
            EndGame();
            cameran.gameObject.SetActive(true);
            gameOverUi.SetActive(true);
            playerCurrentHealth = 1;
            transform.position = PositionofDeath.position;
            transform.gameObject.SetActive(false);
            morreu = false;
        }
        // Remaining case (no RPG, allies still alive): the player is parked at (1000, 1000) with
        // the camera hidden. Every Update while health is at or below zero sets it back to -10000.
        if (playerCurrentHealth <= 0)
        {
            EndGame();
            cameran.gameObject.SetActive(false);
            playerCurrentHealth = -10000;
            transform.position = new Vector3(1000, 1000, 0);
        }

        // The clamp runs before the transformation bonuses, so a +30 bonus can leave health above
        // max until the next Update.
        if (playerCurrentHealth >= playerMaxHealth)
        {playerCurrentHealth = playerMaxHealth;}

        // The Trans2 bonus is paid only after the Trans1 bonus, because it requires transformou to
        // be 1.
        if (transform.GetComponent<PlayerTurn>().Trans1 && transformou == 0)
        {
            playerCurrentHealth += 30;
            transformou = 1; 
        }
        if (transform.GetComponent<PlayerTurn>().Trans2 && transformou == 1)
        {
            playerCurrentHealth += 30;
            transformou = 2;
        }

        cchealth = playerCurrentHealth;
    }

    public void OnChangeHealth(float Health)
    {
        cchealth = Health;
        // Width is the health fraction, and x is that fraction minus 1. For example, 250 of 1000
        // gives width 0.25 at x -0.75.
        healthBar.sizeDelta  = new Vector2(Health / Mmhealth, healthBar.sizeDelta.y);
        healthBar.localPosition = new Vector2(-1 + (Health / Mmhealth), 0);

    }

    public void HurtPlayer(int damageToGive)
    {
        // A negative damageToGive heals. Only the upper bound is clamped here; death is handled in
        // Update.
        playerCurrentHealth -= damageToGive;
        if (playerCurrentHealth >= playerMaxHealth)
        { playerCurrentHealth = playerMaxHealth; }
    }

    private void SetHealth(int playerCurrentHealth, int playerMaxHealth)
    {
        cchealth = playerCurrentHealth;
        Mmhealth = playerMaxHealth;
        // This is float division, since cchealth and Mmhealth are floats.
        healthBar.sizeDelta = (new Vector2(cchealth / Mmhealth, healthBar.sizeDelta.y));
        healthBar.localPosition = new Vector2(-1 + (cchealth / Mmhealth), 0);
    }

    private void EndGame()
    {
        gameEnded = true;
        
    }

    IEnumerator HealthUp()
    {
        while (true)
        {
            // Below max it heals and waits half a second; otherwise it checks again on the next
            // frame.
            if (playerCurrentHealth < playerMaxHealth)
            {
                playerCurrentHealth += fator;
                yield return waitHalfASec;
            }
            else
            {
                yield return null;
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        // Touching an object tagged "RestoreHp" fully heals the player and destroys that object.
        if(other.gameObject.tag == "RestoreHp")
        {
            playerCurrentHealth = playerMaxHealth;
            Destroy(other.gameObject);
        }
    }
}
