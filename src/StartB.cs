/*
 * Keeps itself across scene loads and offers two buttons: Restart loads the main scene and toggles
 * ui and the time scale, and menum loads the Menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartB : MonoBehaviour
{
	public GameObject gameOverUi;
	public GameObject menu;
	public GameObject ui;
		void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		DontDestroyOnLoad(transform.gameObject);




	}



	
	
	public void Restart()
	{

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

	public void menum()
	{

        SceneManager.LoadScene("Menu");


        DontDestroyOnLoad(transform.gameObject);


	}


}
