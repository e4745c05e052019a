/*
 * Spawns a random enemy at a random spawn point every 25 seconds. Update adds frame time to timer
 * and, once it reaches 25, rolls one of eleven enemy prefabs and one of six spawn transforms by
 * number, instantiates the enemy at that point, and sets timer back to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Infinity : MonoBehaviour
{

    /// <summary>
    /// Seconds since the last spawn; set to 0 after each spawn.
    /// </summary>
    public float timer;

    /// <summary>
    /// Prefab picked by the latest roll of inimigoc.
    /// </summary>
    public Transform inimigo;
    public Transform Raditz;
    public Transform Nappa;
    public Transform Vegeta;
    public Transform Freezafinal;
    public Transform FreezafinalPower;
    public Transform Yardrat;

    public Transform Y1;
    public Transform Y2;
    public Transform Y3;
    public Transform Y4;
    public Transform Y5;

    public Transform Reecom;

    public Transform Oozaru;
    public Transform Jess;
    public Transform Butter;
    public Transform Ginyu;

    public Transform Android19;
    public Transform Celljr;

    public Transform MajinVegeta;

    public Transform Fatbuu;
    public Transform KidBuu;

    public Transform Caverna;
    public Transform Buraco;
    public Transform Inferior;
    public Transform Namek1;
    public Transform Namek2;
    public Transform Floresta;
    /// <summary>
    /// Spawn point picked by the latest roll of localc.
    /// </summary>
    public Transform local;

    public GameObject gameOverUI;
    bool click;

	public float timeBetweenWaves = 10f;
    public float countdown = 10f;

    public static bool waveOne;
    public static bool waveTwo;
    public static bool waveThree;
    public static bool waveFour;
    public static bool waveFive;
    public static bool waveSix;
    public static bool waveSeven;
    public static bool waveEight;
    public static bool waveNine;
    public static bool waveTen;
    public static bool waveEleven;
    public static bool waveTwoelve;
    public static bool waveD;
    /// <summary>
    /// Last enemy roll, from 1 to 11.
    /// </summary>
    public int inimigoc;
    /// <summary>
    /// Last spawn-point roll, from 1 to 6.
    /// </summary>
    public int localc;
    

    private static string waveNumber = "Raditz";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        // Checked once per frame, so a spawn comes on the first frame at or past 25 s; setting
        // timer to 0 rather than subtracting 25 drops the overshoot.
        if(timer >= 25f)
        {
            // Integer Random.Range excludes its upper bound, so this gives 1 to 11, and each value
            // matches exactly one branch below, giving each prefab a 1-in-11 chance.
            inimigoc = Random.Range(1, 12);
            if(inimigoc == 1)
            {
                inimigo = Raditz;
            }
            if(inimigoc == 2)
            {
                inimigo = Nappa;
            }
            if(inimigoc == 3)
            {
                inimigo = Vegeta;
            }
            if(inimigoc == 4)
            {
                inimigo = Oozaru;
            }
            if(inimigoc == 5)
            {
                inimigo = Reecom;
            }
            if(inimigoc == 6)
            {
                inimigo = Butter;
            }
            if(inimigoc == 7)
            {
                inimigo = Ginyu;
            }
            if(inimigoc == 8)
            {
                inimigo = Jess;
            }
            if(inimigoc == 9)
            {
                inimigo = Freezafinal;
            }
            if(inimigoc == 10)
            {
                inimigo = FreezafinalPower;
            }
            if(inimigoc == 11)
            {
                inimigo = Yardrat;
            }
            // Likewise 1 to 6, each value matching one spawn transform, so each point has a 1-in-6
            // chance.
            localc = Random.Range(1, 7);
            if (localc == 1)
            {
                local = Buraco;
            }
            if (localc == 2)
            {
                local = Namek2;
            }
            if (localc == 3)
            {
                local = Namek1;
            }
            if(localc == 4)
            {
                local = Inferior;
            }
            if(localc == 5)
            {
                local = Floresta;
            }
            if (localc == 6)
            {
                local = Caverna;
            }
            // All eleven prefabs and the six spawn transforms must be assigned in the Inspector,
            // or this call fails for the roll that picks an empty one.
            Instantiate(inimigo, local.position, local.rotation);
            timer = 0f;
        }
    }
}
