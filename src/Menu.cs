using UnityEngine;
using UnityEngine.SceneManagement;



public class Menu : MonoBehaviour {

    //abrir overgame

    public GameObject gameOverUi;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Called every frame; repeating the call keeps the object persistent across scene loads.
        DontDestroyOnLoad(transform.gameObject);
    }
    public void menu() {
        gameOverUi.SetActive(true);
        // Showing the overlay also marks the object to survive scene loads.
        DontDestroyOnLoad(transform.gameObject);
    }
}
