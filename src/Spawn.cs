/*
 * Starts the boss fight for the current wave. Next reads the wave name that Update copies from
 * WaveControler, spawns that wave's prefab or prefabs at their spawn point, hides the game-over
 * screen and sets the static flag for that wave. The flags are static so other scripts, such as
 * ReloadAds, can tell which wave is running. Each match sets its own flag and clears every other
 * one from waveOne to waveTwoelve. Waves one to four spawn at Buraco, waves five to nine at the
 * Namek points, and the Yardrat wave at Y1 to Y5. Until Update has run, Next uses the static
 * name's last value, which starts as "Raditz".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Spawn : MonoBehaviour
{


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
    public Transform PiccoloBOM;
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




    public float timeBetweenWaves = 10f;
	public float countdown = 10f;
	public Text waveCountDownText;

	
	public GameObject gameOverUI;

	private bool click;

	public float timer;

    /// <summary>
    /// These flags outlive scene loads because they are static, which is why Start clears them.
    /// </summary>
    public static bool waveOne;
    public static bool waveTwo;
    public static bool waveThree;
    public static bool waveFour;
    public static bool waveFive;
    public static bool waveSix;
    public static bool waveSeven;
    public static bool waveEight;
    public static bool waveNine;
    /// <summary>
    /// No branch of Next sets waveEleven or waveTwoelve to true.
    /// </summary>
    public static bool waveTen;
    public static bool waveEleven;
    public static bool waveTwoelve;

    public static bool waveD;


    /// <summary>
    /// The comparisons in Next need the exact spelling, case and spaces of each name, such as "Jess
    /// &amp; Butter".
    /// </summary>
    private static string waveNumber = "Raditz";





    void Start ()
	{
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
		timer = 0;
		
	}
	
	
	  void Update()
	{

        // Next always uses the name as of the latest Update.
        waveNumber = WaveControler.waveNumber;



    }




    /// <summary>
    /// Each check is a separate if, but the names are distinct, so at most one block runs; a name
    /// with no match leaves the flags and the scene unchanged.
    /// </summary>
    public void Next()
    {


        if (waveNumber == "Raditz")
        {


			gameOverUI.SetActive(false);
            // The first wave also spawns PiccoloBOM at the same point as Raditz.
            Instantiate(Raditz, Buraco.position, Buraco.rotation);


            Instantiate(PiccoloBOM, Buraco.position, Buraco.rotation);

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

        // Waves two to four each spawn a single prefab at Buraco.
        if (waveNumber == "Nappa")
        {
            gameOverUI.SetActive(false);
            Instantiate(Nappa, Buraco.position, Buraco.rotation);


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



        if (waveNumber == "Vegeta")
        {
            gameOverUI.SetActive(false);
            Instantiate(Vegeta, Buraco.position, Buraco.rotation);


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
		

       
        if (waveNumber == "Oozaru")
		{
            gameOverUI.SetActive(false);
            Instantiate(Oozaru, Buraco.position, Buraco.rotation);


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







        if (waveNumber == "Reecom")
		{
            gameOverUI.SetActive(false);
            // From this wave on, the spawns move to the Namek points.
            Instantiate(Reecom, Namek1.position, Namek1.rotation);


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









        if (waveNumber == "Jess & Butter")
        {
            gameOverUI.SetActive(false);
            // The pair spawn at two different points, Namek1 and Namek2.
            Instantiate(Jess, Namek1.position, Namek1.rotation);
            Instantiate(Butter, Namek2.position, Namek2.rotation);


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




        if (waveNumber == "Ginyu")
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





        // Freeza Final and Freeza Final Power are separate waves, eight and nine, each with its
        // own prefab.
        if (waveNumber == "Freeza Final")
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


        if (waveNumber == "Freeza Final Power")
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







        // Spawns ten Yardrat copies, two at each of Y1 to Y5, and sets waveTen, which ReloadAds
        // has no branch for.
        if (waveNumber == "Yardrat")
        {
            gameOverUI.SetActive(false);
            Instantiate(Yardrat, Y1.position, Y1.rotation);
            Instantiate(Yardrat, Y2.position, Y2.rotation);
            Instantiate(Yardrat, Y3.position, Y3.rotation);
            Instantiate(Yardrat, Y4.position, Y4.rotation);
            Instantiate(Yardrat, Y5.position, Y5.rotation);
            Instantiate(Yardrat, Y1.position, Y1.rotation);
            Instantiate(Yardrat, Y2.position, Y2.rotation);
            Instantiate(Yardrat, Y3.position, Y3.rotation);
            Instantiate(Yardrat, Y4.position, Y4.rotation);
            Instantiate(Yardrat, Y5.position, Y5.rotation);



            waveOne = false;
            waveTwo = false;
            waveThree = false;
            waveFour = false;
            waveFive = false;
            waveSix = false;
            waveSeven = false;
            waveEight = false;
            waveNine = false;
            waveTen = true;
            waveEleven = false;
            waveTwoelve = false;
        }


    }

    




}
