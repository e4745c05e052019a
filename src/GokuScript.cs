/*
 * Holds the character choice and carries it across scene loads. Start clears all four flags and
 * keeps the object alive through loads. The selection handlers set exactly one flag and close the
 * Select panel, and Update copies the instance flags into the static ones that other scripts can
 * read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vector2 = UnityEngine.Vector2;

public class GokuScript : MonoBehaviour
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

    // Start is called before the first frame update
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
        // The statics trail the instance flags by at most one frame; GokuS also writes Gokus at
        // once.
        Gokus = Goku;
        Vegetas = Vegeta;
        Trunkss = Trunks;
        Gohans = Gohan;

    }
    
    public void startButton()
    {
        // Only a Goku choice makes the start button do anything.
        if (Goku)
        {
            SceneManager.LoadScene("main");
            DontDestroyOnLoad(transform.gameObject);
            // Showing ui pauses the game with a time scale of 0; hiding it restores 1.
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

    public void SelectChar()
    {
        Select.gameObject.SetActive(true);
    }

    public void GokuS()
    {
        Goku = true;
        Vegeta = false;
        Trunks = false;
        Gohan = false;
        Gokus = Goku;
        Select.gameObject.SetActive(false);
    }
    public void VegetaS()
    {
        Goku = false;
        Vegeta = true;
        Trunks = false;
        Gohan = false;
        Select.gameObject.SetActive(false);
    }
    public void GohanS()
    {
        Goku = false;
        Vegeta = false;
        Trunks = false;
        Gohan = true;
        Select.gameObject.SetActive(false);
    }

    public void TrunksS()
    {
        Goku = false;
        Vegeta = false;
        Trunks = true;
        Gohan = false;
        Select.gameObject.SetActive(false);
    }
}
