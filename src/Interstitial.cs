using UnityEngine;

public class Interstitial : MonoBehaviour {

    public string bannerID;
    public string videoID;
    public static Interstitial Instance { get; set; }

    // Use this for initialization
    void Start() {
        // The first instance stays; the copy that each later load of its scene brings goes.
        if (Instance != null) { Destroy(gameObject); return; }
        Instance = this;
        // Kept alive across scene loads so the ad IDs persist.
        DontDestroyOnLoad(gameObject);  //Não destroi esse objeto ao trocar de cena
    }

    // Update is called once per frame
    void Update() {

    }
}
