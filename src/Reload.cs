/*
 * Toggles a pause menu that stops game time and reloads the active scene; Update copies Pausee
 * into the static Paused each frame so other scripts can read it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reload : MonoBehaviour
{
	public GameObject ui;
    public GameObject menu;
	public static bool Paused;

    public bool Pausee;

   



    void Start()
    {
        Pausee = false;
    }

    // Update is called once per frame
    void Update()
	{

        Paused = Pausee;
    }
	public void Pause()
	{
        ui.SetActive(!ui.activeSelf);
        Pausee = ui.activeSelf;
        if (ui.activeSelf)
		{
			Time.timeScale = 0;
			

		}
		else
		{
			Time.timeScale = 1;
			

		}
	}

	
	
	public void Restart()
	{

        int buildIndex = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(buildIndex,LoadSceneMode.Single);


      



        // Time.timeScale is global and outlasts the reload, so it is set back to 1 here.
        Time.timeScale = 1;

		DontDestroyOnLoad(transform.gameObject);
		
		
	}
}
