//wave
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WaveControler: MonoBehaviour 
{
    /// <summary>
    /// The stage number of this scene. It is saved to PlayerPrefs "Stage" when the stage is cleared
    /// and it is higher than the stored value.
    /// </summary>
    public int FASE;
    /// <summary>
    /// The enemyCount value at which Update shows the end-of-stage UI and sets the Ads flag.
    /// </summary>
    public int Inimigos;
    /// <summary>
    /// Scene flags read by clicou(). Each true flag makes its own LoadScene call, checked in the
    /// order listed.
    /// </summary>
    public bool RaditzWave;
    public bool SaibamanWave; 
    public bool NappaWave; 
    public bool VegetaWave; 
    public bool OozaruWave;
    public bool ReecoomWave;
    public bool GinyuWave;
    public bool FreezaWave;
    public bool FreezaPowerWave;
    public bool YardratWave;
    public bool Android19Wave;
    public bool TeenGohanWave;
    public bool CellWave;
    public bool CelljrWave;
    public int SAVE;

    public float timeBetweenWaves = 10f;
   
    /// <summary>
    /// The defeat counter, compared against each wave's target in Update. This class only resets
    /// it, to 0 when a wave or the stage ends.
    /// </summary>
    public int enemyCount = 0;
    public GameObject gameOverUI;
    /// <summary>
    /// Static, so it keeps its value across scene loads. It names the wave Next() will start, and
    /// Update sets it when a wave ends.
    /// </summary>
    public static string waveNumber= "Raditz";
    public GameObject Player;
    public GameObject Kuririn;
    public float countdown = 10f;
    public Transform Namek;
    public Transform Ya;

    public float timer;
    /// <summary>
    /// Static copies of ssj1h, end and Yadorat. Update refreshes them every frame so other classes
    /// can read them through the type.
    /// </summary>
    public static bool Ssj1;
    /// <summary>
    /// Only y is written, kept 5 units below the player each frame.
    /// </summary>
    public Vector2 posicao;
    public bool ssj1h = false;

    public bool end = false;
    public static bool Endin;
    public bool Ja = false;
    public bool endApareceu;
    public GameObject trovao;

    public bool Yadorat;
    public static bool Yardrat;
    //waves
    public Transform Raditz, Nappa, Saibaman, Vegeta, Freezafinal, FreezafinalPower, Yardrate;
    public Transform Y1, Y2, Y3, Y4, Y5;
    //backups
    public Transform PiccoloBOM, piccolonn;
    public Transform TenshinBOM, Tenshinn;
    public Transform KgohanBOM, Kgohann;
    public Transform YamchaBOM, Yamchaa;
    public Transform KuririnBOM, Kuririnn;
    public Transform ChaosBOM, Chaoss;
    //namek
    public Transform Reecom, Oozaru;
    public Transform Jess, Butter;
    public Transform Ginyu;
    public Transform Android19,Celljr;
    public Transform MajinVegeta, Fatbuu;
    public Transform KidBuu;
    //locations
    public Transform Caverna, Buraco, Buraco1, Buraco2, Buraco3, Buraco4;
    public Transform Centro, Centro1, Centro2, Centro3, Centro4, Centro5;
    public Transform Inferior; 
    public Transform Namek1, Namek2;
    public Transform Floresta;

    private bool click = false;

    /// <summary>
    /// Static flags marking the wave in progress. Each branch of Next() sets exactly one of them
    /// true.
    /// </summary>
    public static bool waveOne = false;
    public static bool waveTwo = false;
    public static bool waveThree = false;
    public static bool waveFour = false;
    public static bool waveFive = false;
    public static bool waveSix = false;
    public static bool waveSeven = false;
    public static bool waveEight = false;
    public static bool waveNine = false;
    public static bool waveTen = false;
    public static bool waveEleven = false;
    public static bool waveTwoelve = false;

    public static bool waveD = false;
    /// <summary>
    /// The number of ally instances the current wave spawned. The Jess &amp; Butter and later
    /// branches leave it unchanged.
    /// </summary>
    public int Aliados;

    public int Sagas;

    public bool Propaganda;
    /// <summary>
    /// Holds an AdScript whose Propaganda flag is set when the stage is cleared.
    /// </summary>
    public GameObject Ads;


    void Start ()
    {
       // Static fields keep their values when a new scene loads, so waveNumber and the wave flags
       // are reset here. Otherwise a flag left over from an earlier scene could end a wave as soon
       // as enemyCount matched.
       enemyCount = 0;
        waveNumber = "Raditz";
        ssj1h = false;
        timer = 0;
        Ja = false;

        waveOne = false;
        waveTwo = false;
        waveThree = false;
        waveFour = false;
        waveFive = false;
        waveSix = false;
        waveSeven = false;
        waveEight = false;
        waveNine = false;
        waveTen = false;
        waveEleven = false;
        waveTwoelve = false;
    }
    
    void Update()
    {
        // The whole stage ends once enemyCount equals Inimigos. Example: with a stored Stage of 3,
        // FASE 5 saves 5, while FASE 2 leaves 3.
        if(enemyCount==Inimigos)
        {
            gameOverUI.SetActive(true);
            enemyCount=0;
            if (FASE > PlayerPrefs.GetInt("Stage"))
            {
                PlayerPrefs.SetInt("Stage", FASE);
            }
            Ads.GetComponent<AdScript>().Propaganda = true;
        }
        // Each wave block fires when its flag is set and enemyCount reaches that wave's enemy
        // total (Raditz 1, Saibaman 5). The player is healed and moved to PositionofDeath, and the
        // allies spawned by Next() are destroyed through their stored references. waveNumber then
        // names the next wave and the UI is shown so Next() can start it.
        if((waveOne) && enemyCount == 1)
        {
            Player.GetComponent<PlayerHealth>().playerCurrentHealth = Player.GetComponent<PlayerHealth>().playerMaxHealth;
            Player.transform.position = Player.GetComponent<PlayerHealth>().PositionofDeath.position;
            // Destroy is given the gameObject because instantiating a Transform prefab returns the
            // Transform.
            Destroy(piccolonn.gameObject);
            waveNumber = "Saibaman";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        if ((waveTwo) && enemyCount == 5)
        {
            Player.GetComponent<PlayerHealth>().playerCurrentHealth = Player.GetComponent<PlayerHealth>().playerMaxHealth;
            Player.transform.position = Player.GetComponent<PlayerHealth>().PositionofDeath.position;
            Destroy(piccolonn.gameObject);
            Destroy(Yamchaa.gameObject);
            Destroy(Kuririnn.gameObject);
            // Each wave's destroy list matches the allies its Next() branch created, six for the
            // Saibaman wave.
            Destroy(Chaoss.gameObject);
            Destroy(Kgohann.gameObject);
            Destroy(Tenshinn.gameObject);
            waveNumber = "Nappa";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        Yardrat = Yadorat;
        posicao.y = Player.transform.position.y -5;
        Ssj1 = ssj1h;
        Endin = end;
        if ((waveThree) && enemyCount == 1)
        {
            Player.GetComponent<PlayerHealth>().playerCurrentHealth = Player.GetComponent<PlayerHealth>().playerMaxHealth;
            Player.transform.position = Player.GetComponent<PlayerHealth>().PositionofDeath.position;
            Destroy(piccolonn.gameObject);
            Destroy(Kuririnn.gameObject);
            Destroy(Chaoss.gameObject);
            Destroy(Kgohann.gameObject);
            Destroy(Tenshinn.gameObject);
            waveNumber = "Vegeta";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        if ((waveFour) && enemyCount == 1)
        {
            Player.GetComponent<PlayerHealth>().playerCurrentHealth = Player.GetComponent<PlayerHealth>().playerMaxHealth;
            Player.transform.position = Player.GetComponent<PlayerHealth>().PositionofDeath.position;
            // The Vegeta wave spawns no allies, so nothing is destroyed.
            waveNumber = "Oozaru";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        if ((waveFive) && enemyCount == 1)
        {
            Player.GetComponent<PlayerHealth>().playerCurrentHealth = Player.GetComponent<PlayerHealth>().playerMaxHealth;
            Player.transform.position = Player.GetComponent<PlayerHealth>().PositionofDeath.position;
            Destroy(Kuririnn.gameObject);
            Destroy(Kgohann.gameObject);
            waveNumber = "Jess & Butter";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        // The target is two because the Jess & Butter branch spawns two enemies. This block and
        // the ones after it leave the player's health and position as they are.
        if ((waveSix) && enemyCount == 2)
        {
            waveNumber = "Ginyu";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        if ((waveSeven) && enemyCount == 1)
        {
            waveNumber = "Freeza Final";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        if ((waveEight) && enemyCount == 1)
        {
            // timer grows each frame until it reaches 8.1 seconds. From the first increment timer
            // is above 0, so ssj1h, mirrored to Ssj1, stays true for that whole pause before the
            // wave advances.
            if (timer < 8.1f)
                timer += Time.deltaTime;
            if (timer < 8.1f && timer != 0)
                ssj1h = true;

            if (timer >= 8.1f)
            {
                ssj1h = false;
                timer = 0;
                waveNumber = "Freeza Final Power";
                gameOverUI.SetActive(true);
                enemyCount = 0;

            }
        }
        if ((waveNine) && enemyCount == 1)
        {
            // This runs a sequence of about 5.3 seconds. During the first 2.1 seconds end is true
            // and one trovao is spawned. endApareceu is not reset here, so trovao spawns only once
            // while this component lives. After 5.3 seconds the player is moved to Ya before the
            // UI shows.
            timer += Time.deltaTime;

            if (timer < 2.1f)
            {
                if (!endApareceu)
                {
                    endApareceu = true;
                    // trovao is placed at HurtPlayer.Player's position, with z forced to 0.
                    Instantiate(trovao, new Vector3(HurtPlayer.Player.transform.position.x, HurtPlayer.Player.transform.position.y, 0), transform.rotation);
                }
                if (timer < 5.5f && timer != 0)
                    end = true;
            }
            if (timer >= 5.3f)
            {

                end = false;
                timer = 0;
                Player.transform.position = Ya.position;
                // The static Yardrat copy picks this up on the next frame, because the copy runs
                // earlier in Update.
                Yadorat = true;
                waveNumber = "Yardrat";
                gameOverUI.SetActive(true);
                enemyCount = 0;
            }
        }
        // These three blocks read the wave flags of the Spawn class, not the ones in this class.
        // waveTen needs 10 defeats.
        if ((Spawn.waveTen) && enemyCount == 10)
        {
            waveNumber = "Yardrat";
            gameOverUI.SetActive(true);
            Yadorat = false;
            enemyCount = 0;
        }
        if ((Spawn.waveEleven) && enemyCount == 1)
        {
            waveNumber = "FatBuu";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }
        if ((Spawn.waveTwoelve) && enemyCount == 1)
        {
            waveNumber = "KidBuu";
            gameOverUI.SetActive(true);
            enemyCount = 0;
        }

    }


    /// <summary>
    /// Starts the wave named by waveNumber, normally from the UI shown when the last wave ended.
    /// The name must match exactly; an unknown name does nothing. Each branch hides the UI, spawns
    /// enemies at the spawn Transforms, and keeps the ally instances in fields so Update can
    /// destroy them. It also sets only its own wave flag.
    /// </summary>
    public void Next() {
        if (waveNumber == "Raditz")
        {
            gameOverUI.SetActive(false);
            Instantiate(Raditz, Buraco.position, Buraco.rotation);
            piccolonn = Instantiate(PiccoloBOM, Centro.position, Buraco.rotation);
            Aliados = 1;
            waveOne = true;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }
        else if (waveNumber == "Saibaman")
        {
            gameOverUI.SetActive(false);
            Instantiate(Saibaman, Buraco.position, Buraco.rotation);
            // The positions differ, but every Saibaman here uses Buraco's rotation, and the allies
            // use Centro's.
            Instantiate(Saibaman, Buraco1.position, Buraco.rotation);
            Instantiate(Saibaman, Buraco2.position, Buraco.rotation);
            Instantiate(Saibaman, Buraco3.position, Buraco.rotation);
            Instantiate(Saibaman, Buraco4.position, Buraco.rotation);
            Kuririnn = Instantiate(KuririnBOM, Centro.position, Centro.rotation);
            Yamchaa = Instantiate(YamchaBOM, Centro1.position, Centro.rotation);
            Chaoss = Instantiate(ChaosBOM, Centro2.position, Centro.rotation);
            Kgohann = Instantiate(KgohanBOM, Centro3.position, Centro.rotation);
            Tenshinn = Instantiate(TenshinBOM, Centro4.position, Centro.rotation);
            piccolonn = Instantiate(PiccoloBOM, Centro5.position, Centro.rotation);
            // There are six allies. The enemy total is the five Saibaman, which matches the count
            // of 5 that waveTwo waits for.
            Aliados = 6;
            waveOne = false;
            waveTwo = true;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

        else if (waveNumber == "Nappa")
        {
            gameOverUI.SetActive(false);
            Instantiate(Nappa, Buraco.position, Buraco.rotation);
            // Yamcha is not respawned here, which is why the waveThree block destroys five allies
            // instead of six.
            Kuririnn = Instantiate(KuririnBOM, Centro.position, Centro.rotation);
            Chaoss = Instantiate(ChaosBOM, Centro2.position, Centro.rotation);
            Kgohann = Instantiate(KgohanBOM, Centro3.position, Centro.rotation);
            Tenshinn = Instantiate(TenshinBOM, Centro4.position, Centro.rotation);
            piccolonn = Instantiate(PiccoloBOM, Centro5.position, Centro.rotation);
            Aliados = 5;
            waveOne = false;
            waveTwo = false;
            waveThree = true;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

        else if (waveNumber == "Vegeta")
        {
            gameOverUI.SetActive(false);
            Instantiate(Vegeta, Buraco.position, Buraco.rotation);
            Aliados = 0;
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = true;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }
        else if (waveNumber == "Oozaru")
        {
            gameOverUI.SetActive(false);
            // From here on, enemies spawn at the Namek points.
            Instantiate(Oozaru, Namek1.position, Namek1.rotation);
            Kuririnn = Instantiate(KuririnBOM, Centro.position, Centro.rotation);
            Kgohann = Instantiate(KgohanBOM, Centro3.position, Centro.rotation);
            Aliados = 2;
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = true;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

        else if (waveNumber == "Jess & Butter")
        {
            gameOverUI.SetActive(false);
            Instantiate(Jess, Namek1.position, Namek1.rotation);
            Instantiate(Butter, Namek2.position, Namek2.rotation);

            // Aliados is not set here, so it keeps the Oozaru value of 2.
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = true;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

        else if (waveNumber == "Ginyu")
        {
            gameOverUI.SetActive(false);
            Instantiate(Ginyu, Namek1.position, Namek1.rotation);
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = true;
            waveEight = false;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

        else if (waveNumber == "Freeza Final")
        {
            gameOverUI.SetActive(false);
            Instantiate(Freezafinal, Namek1.position, Namek1.rotation);
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = true;
            waveNine = false;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

        else if (waveNumber == "Freeza Final Power")
        {
            gameOverUI.SetActive(false);
            Instantiate(FreezafinalPower, Namek1.position, Namek1.rotation);
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = true;
            waveTen = false;
            waveEleven = false;
            waveTwoelve = false;
        }

       else if(waveNumber=="Yardrat")
        {
            // This branch spawns nothing; it only sets waveTen. The end of the Yardrat wave is
            // checked against Spawn.waveTen.
            gameOverUI.SetActive(false);
            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine= false;
            waveTen = true;
            waveEleven = false;
            waveTwoelve = false;
        }
    }

    /// <summary>
    /// Loads the next stage scene by name, chosen by the flag set for this scene. The Raditz,
    /// Oozaru and Yardrat flags first store a "Saga" index of 0, 1 or 2 in PlayerPrefs. LoadScene
    /// finishes on the next frame, so every later if still runs in this call. Each scene name must
    /// be in the build's scene list.
    /// </summary>
    public void clicou()
    {
        if (RaditzWave)
            {
                PlayerPrefs.SetInt("Saga", 0);
                SceneManager.LoadScene("5Saibaman");
            }
            if (SaibamanWave)
            {
                SceneManager.LoadScene("Nappa");
            }
            if (NappaWave)
            {
                SceneManager.LoadScene("Vegeta");
            }
            if (VegetaWave)
            {
                SceneManager.LoadScene("Oozaru");
            }
            if (OozaruWave)
            {
            PlayerPrefs.SetInt("Saga", 1);
                SceneManager.LoadScene("Reecom");
            }
            if (ReecoomWave)
            {
                SceneManager.LoadScene("Ginyu");
            }
            if (GinyuWave)
            {
                SceneManager.LoadScene("Freeza");
            }
            if (FreezaWave)
            {
                SceneManager.LoadScene("PowerFreeza");
            }
            if (FreezaPowerWave)
            {
                SceneManager.LoadScene("Yardrat");
            }
            if (YardratWave)
            {
            PlayerPrefs.SetInt("Saga", 2);
                SceneManager.LoadScene("Android19");
            }
            if (Android19Wave)
            {
                SceneManager.LoadScene("GokuVsGohanTeen");
            }
            if (TeenGohanWave)
            {
                SceneManager.LoadScene("Cell");
            }
            if (CellWave)
            {
                SceneManager.LoadScene("Celljr");
            }
            if (CelljrWave)
            {
                // The last stage returns to the Menu scene.
                SceneManager.LoadScene("Menu");
            }
    }


}
