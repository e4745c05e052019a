using System.Collections;
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// Enemy or ally attacker. Allybool makes it hit the nearest "Enemy"; otherwise it hits whichever
/// of the nearest "Ally" or "Player" is closer, once per timetoatack seconds while in range.
/// </summary>
public class HurtPlayer : MonoBehaviour {

    //fator de dist
    public float DistanceToAttack;

    public bool Allybool;
    public float DistanceAlly;
    public float playerDistance;

    public float blastSpeed;
    public float timeBetweenShots;
    private float shotCounter;
    public Transform firePoint, Enempoint;

    public static GameObject PlayerT;

    public static int Damagemax;

    public int minDamageToGive;
    public int maxDamageToGive;
    public GameObject player, Enemy, Ally;
    public static GameObject Player;
    
    public GameObject damageNumber;


    private Coroutine damagePlayerCoroutine, damageEnemyCoroutine, damageAllyCoroutine;

    //tempo de resposta "rate"
    public float timetoatack;
    public static float TimetoAttack;

    public int damageToGive;


    public GameObject gameOverUI;
    public float Timer, timer;

    //SFX
    public AudioClip MusicClip;
    public AudioSource MusicSource;

    /// <summary>
    /// The coroutines' pause after a blow; Start sets it from this attacker's timetoatack.
    /// </summary>
    private WaitForSeconds waitToAttack = new WaitForSeconds(TimetoAttack);
    public bool ChunninExame;
    public GameObject PergaminhoCeu;
    public GameObject PergaminhoTerra;

    void Start() {
        // A zero distance would disable every attack, so it defaults to 2 units.
        if (DistanceToAttack == 0) {
            DistanceToAttack = 2;
        }
        //SFX
        MusicSource.clip = MusicClip;

        //rate
        TimetoAttack = timetoatack;
        waitToAttack = new WaitForSeconds(TimetoAttack);

        //if para o Player receber dano
        if (Allybool == false) {
            damagePlayerCoroutine = StartCoroutine(DamagePlayer());
            damageAllyCoroutine = StartCoroutine(DamageAlly());
        }
        //if para o inimigo
        if (Allybool == true) {

            damageEnemyCoroutine = StartCoroutine(DamageEnemy());
        }
        Timer = 0;
    }


    IEnumerator DamageAlly() {
        EnemyHealth enemyHealth = Enemy.GetComponent<EnemyHealth>();
        //Sempre faz
        while (true) {
            //pega distancia
            playerDistance = Vector2.Distance(player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);

            //se a distancia for menor do que a necessaria, dano no player, ativa o objeto e espera o wait
            if (DistanceAlly < DistanceToAttack && DistanceAlly < playerDistance)
            {

                MusicSource.Play();
                damageToGive = Random.Range(minDamageToGive, maxDamageToGive);
                Ally.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
                gameOverUI.SetActive(true);
                yield return waitToAttack;
            }
            //else faz nada e espera mais um frame
            else
            {
                yield return null;
            }


        }
    }


    IEnumerator DamagePlayer() {
        PlayerHealth playerHealth = player.GetComponent<PlayerHealth>();
        //Sempre faz
        while (true) {
            //pega distancia
            playerDistance = Vector2.Distance(player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);

            //se a distancia for menor do que a necessaria, dano no player, ativa o objeto e espera o wait
            if (playerDistance < DistanceToAttack && playerDistance < DistanceAlly)
            {

                MusicSource.Play();
                damageToGive = Random.Range(minDamageToGive, maxDamageToGive);
                playerHealth.HurtPlayer(damageToGive);
                gameOverUI.SetActive(true);
                // After a hit the coroutine pauses for waitToAttack; otherwise it retries next frame.
                yield return waitToAttack;
            }
            //else faz nada e espera mais um frame
            else
            {
                yield return null;
            }


        }
    }

    IEnumerator DamageEnemy() {
        EnemyHealth enemyHealth = Enemy.GetComponent<EnemyHealth>();


        while (true) {
            //pega distancia
            playerDistance = Enemy == null ? Mathf.Infinity : Vector2.Distance(Enemy.transform.position, transform.position);

            //se a distancia for menor do que a necessaria, dano no player, ativa o objeto e espera o wait
            if (playerDistance < DistanceToAttack)
            {

                MusicSource.Play();
                damageToGive = Random.Range(minDamageToGive, maxDamageToGive);

                Enemy.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
                gameOverUI.SetActive(true);
                yield return waitToAttack;
            }
            //else faz nada e espera mais um frame
            else
            {
                yield return null;
            }
        }



    }



    void Update() {
        // Reassigns the static Player from this instance's field each frame; FindClosestPlayer
        // later in the frame may replace it.
        Player = player;



        TimetoAttack = timetoatack;
        // Damagemax exposes this frame's roll; the max bound is exclusive, so it never equals
        // maxDamageToGive.
        damageToGive = Random.Range(minDamageToGive, maxDamageToGive);
        Damagemax = damageToGive;
        if (Allybool == true)
        {
            FindClosestEnemy();
            //pega distancia 
            playerDistance = Enemy == null ? Mathf.Infinity : Vector2.Distance(Enemy.transform.position, transform.position);
            //se a distancia for menor do que a necessaria, dano no inimigo
            if (playerDistance < DistanceToAttack)
            {
                // The attack timer builds only while in range and keeps its value when the target
                // leaves range.
                timer += Time.deltaTime;

                if (timer >= timetoatack)
                {
                    MusicSource.Play();
                    damageToGive = Random.Range(minDamageToGive, maxDamageToGive);
                    Enemy.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
                    timer = 0;
                }
            }
        }

        if (Allybool == false)
        {
            FindClosestAlly();
            FindClosestPlayer();
            //pega distancia 
            playerDistance = Player == null ? Mathf.Infinity : Vector2.Distance(Player.transform.position, transform.position);
            DistanceAlly = Ally == null ? Mathf.Infinity : Vector2.Distance(Ally.transform.position, transform.position);
            // Ally and player branches share one timer, so switching targets does not restart the
            // countdown.
            if (DistanceAlly < DistanceToAttack && DistanceAlly < playerDistance)
            {

                timer += Time.deltaTime;
                if (timer >= timetoatack)
                {
                    MusicSource.Play();
                    damageToGive = Random.Range(minDamageToGive, maxDamageToGive);
                    Ally.GetComponent<EnemyHealth>().CurrentHealth -= damageToGive;
                    timer = 0;
                }
            }

            //se a distancia for menor do que a necessaria, dano no player
            if (playerDistance < DistanceToAttack && DistanceAlly > playerDistance)
            {

                timer += Time.deltaTime;


                if (timer >= timetoatack)
                {
                    MusicSource.Play();

                    damageToGive = Random.Range(minDamageToGive, maxDamageToGive);

                    Player.GetComponent<PlayerHealth>().HurtPlayer(damageToGive);

                    timer = 0;
                }
            }

        }




    }

    GameObject FindClosestEnemy() {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos) {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        Enemy = closest;
        return closest;

    }
    GameObject FindClosestAlly() {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Ally");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos) {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        Ally = closest;
        return closest;

    }


    GameObject FindClosestPlayer() {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Player");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos) {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        Player = closest;
        return closest;

    }
}
