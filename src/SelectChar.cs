/*
 * Mirrors GokuScript's static character flags into its own statics each frame, and from the start
 * button loads the main scene while keeping this object alive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Carries the choice made in GokuScript across scene loads.
/// </summary>
public class SelectChar : MonoBehaviour
{
	public GameObject ui;
    public GameObject Select;

    public bool Goku;
    public bool Gohan;
    public bool Vegeta;
    public bool Trunks;

    public static bool Gokus;
    public static bool Gohans;
    public static bool Vegetas;
    public static bool Trunkss;






    void Start()
    {
        Goku = false;
        Vegeta = false;
        Trunks = false;
        Gohan = false;
        DontDestroyOnLoad(transform.gameObject);
	}

	// Update is called once per frame
	void Update()
	{

        Gokus = GokuScript.Gokus;

        Vegetas = GokuScript.Vegetas;

        Trunkss = GokuScript.Trunkss;



        Gohans = GokuScript.Gohans;

    }


    public void startButton()
    {

        // Only the Goku choice starts the game; with any other selection the button does nothing.
        if(GokuScript.Gokus == true)
        {
            // LoadScene finishes on the next frame, so the ui toggle and time scale below act
            // before the new scene appears.
            SceneManager.LoadScene("main");

            DontDestroyOnLoad(transform.gameObject);
            ui.SetActive(!ui.activeSelf);
            if (ui.activeSelf)
            {
                Time.timeScale = 0;


            }
            else
            {
                Time.timeScale = 1;


            }
        }



    }
}
