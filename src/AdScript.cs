using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Shows an interstitial when the ui object is active or Propaganda is set, and loads a fresh ad
/// after each one closes.
/// </summary>
public class AdScript : MonoBehaviour
{
	public GameObject ui;
	public bool funfo;
	public bool Propaganda;
	public bool acabou;
	public float timer;

	private InterstitialAd interstitial;
	
	// Use this for initialization
	void Start ()
	{
        RequestInterstitialAds();

	}

	// Update is called once per frame
	void Update ()
	{
		// One delayed call each time ui opens: funfo holds it until ui closes again; showing
		// only happens if an ad is loaded.
		if (ui.activeSelf && !funfo)
		{
			funfo = true;
			Invoke("showInterstitialAd", 1f);
		}
		if (!ui.activeSelf) funfo = false;
		if (Propaganda)
		{
			Invoke("showInterstitialAd", 1f);
		}
    }

	public void showInterstitialAd()
	{
		if (this.interstitial.IsLoaded())
		{
			this.interstitial.Show();
			funfo = true;
			acabou = true;
			Debug.Log("SHOW AD XXX");
		}
	}

	private void RequestInterstitialAds()
	{
		string id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		this.interstitial = new InterstitialAd(id);
		
		AdRequest request = new AdRequest.Builder().Build();
		
		// The handler is attached to each new InterstitialAd, so closing one requests the next.
		this.interstitial.OnAdClosed += Interstitial_OnAdClosed;
		this.interstitial.LoadAd(request);
		
		Debug.Log("AD LOADED XXX");
		// Propaganda is cleared on every load so it must be set again to trigger another show.
		Propaganda = false;
	}
	
	void Interstitial_OnAdClosed(object sender, System.EventArgs e)
	{
		RequestInterstitialAds();
		
		
	}

}
