/*
 * Sets up Google Mobile Ads banners for a scene. Start clears Pause and records the active scene's
 * name. Each show method builds a default ad request, creates a smart-size banner at the top of
 * the screen, starts loading it and sets its own flag.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class Banner : MonoBehaviour {

    private BannerView bannerView;
    private BannerView bannerView2;
    public GameObject ui;
    public int couter;
    public bool Pause;
    string sceneName;
    public bool baned;
    bool baned2;
    public bool Active;
    
	// Use this for initialization
	void Start () {
        Pause = false;
	Scene currentScene = SceneManager.GetActiveScene();

	// Retrieve the name of this scene.
	sceneName = currentScene.name;
    }
    void showBannerAd()
    {
            string bannerId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

            AdRequest request = new AdRequest.Builder().Build();

            // Each call creates a new BannerView and stores it in the field, replacing the
            // reference to any earlier one.
            bannerView = new BannerView(bannerId, AdSize.SmartBanner, AdPosition.Top);
            bannerView.LoadAd(request);
             baned = true;
    }
    void showBannerAd2()
    {
        string bannerId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        AdRequest request = new AdRequest.Builder().Build();

        bannerView2 = new BannerView(bannerId, AdSize.SmartBanner, AdPosition.Top);
        bannerView2.LoadAd(request);
        baned2 = true;
    }

    // Update is called once per frame
    void Update () {
	}
}
