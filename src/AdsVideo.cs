/*
 * Runs a rewarded video ad flow and a player revival. Start sets damageToGive and requests the
 * video. Update keeps the reward handler attached exactly once and copies HurtEnem.enemyToSend
 * into enemy every frame. GameOver shows a loaded video, refills the player's health, hides ui and
 * reloads the active scene, and a granted reward reloads it as well. Funcao clears the current
 * enemies, shows Nexty and, for each Spawn wave flag that is set, moves the player to Earth or
 * Namek, hides gameOverUI and reactivates the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdsVideo : MonoBehaviour
{
	public bool funfo;
	public bool assistido;
	public int couter;
	public GameObject ui;
	public GameObject Player; 
	public Transform Namek;
	public Transform Earth;
	public GameObject gameOverUI;
	public GameObject Nexty;
	public int damageToGive;
	public GameObject enemy;
	public float timer;
	public GameObject Jess;
	public GameObject Butter;
	public static bool assitir;
	public GameObject Respawn;

	// Use this for initialization
	void Start ()
	{
		// Kept negative and passed to HurtPlayer twice in each wave branch of Funcao.
		damageToGive = -20000;
		assistido = false;
        RequestRewardBasedVideo();
    }

	// Update is called once per frame
	void Update ()
	{
		// Copied every frame, so Funcao acts on whatever HurtEnem stored most recently.
		enemy = HurtEnem.enemyToSend;
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        // Removed before it is added, so the handler is held once however many frames this runs.
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
	}

	void OnDestroy ()
	{
		// The rewarded video outlives the scene: its handler on this script goes with the script.
		RewardBasedVideoAd.Instance.OnAdRewarded -= HandleRewardBasedVideoRewarded;
	}

    private void RequestRewardBasedVideo()
    {
        string id1 = "YOUR_REWARDED_AD_UNIT_ID";
        string id = "ca-app-pub-3940256099942544/5224354917";
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        // This adds the handler without removing it first, but Update and GameOver remove once
        // before adding, so the count settles at one. For example, Start leaves 1, and Update goes
        // to 0 and then back to 1.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        AdRequest request = new AdRequest.Builder().Build();
        // The request loads under id1.
        rewardBasedVideo.LoadAd(request, id1);
    }

    public void GameOver(){
        RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		// If no video is loaded, nothing happens: health is not refilled and the scene is not
		// reloaded.
		if (rewardBasedVideo.IsLoaded())
        {
			rewardBasedVideo.Show();
			Player.GetComponent<PlayerHealth>().playerCurrentHealth = Player.GetComponent<PlayerHealth>().playerMaxHealth;
			ui.gameObject.SetActive(false);
			int buildIndex = SceneManager.GetActiveScene().buildIndex;
			// Single mode replaces the loaded scenes, so this object is destroyed and OnDestroy
			// unhooks its handler.
			SceneManager.LoadScene(buildIndex, LoadSceneMode.Single);
		}
	}

	/// <summary>
	/// Reloads the active scene by its build index, the same reload GameOver performs right after
	/// showing the video.
	/// </summary>
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		int buildIndex = SceneManager.GetActiveScene().buildIndex;
		SceneManager.LoadScene(buildIndex, LoadSceneMode.Single);
	}

	/// <summary>
	/// Resets the wave counter on Respawn, then removes the tracked enemy and any clones named
	/// Jess(Clone) and Butter(Clone).
	/// </summary>
	public void Funcao(){
this.Respawn.GetComponent<WaveControler>().enemyCount = 0;
		Jess = GameObject.Find("Jess(Clone)");
			Butter = GameObject.Find("Butter(Clone)");
	Destroy(enemy);	
	Destroy(Jess);
	Destroy(Butter);
	// Destroy only takes effect at the end of the frame, so enemy still exists here, and hiding it
	// removes it from view at once.
	if (enemy != null) enemy.gameObject.SetActive(false);
		PlayerHealth playerHealth = Player.GetComponent<PlayerHealth>();
		Nexty.SetActive(true);
		// Each wave flag is tested on its own, so if several are set, every matching branch runs.
		// Waves one to four send the player to Earth, and five to nine send the player to Namek.
		if(Spawn.waveOne){
		// HurtPlayer with damageToGive is called both before and after the player is moved and
		// reactivated.
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Earth.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveTwo){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Earth.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveThree){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Earth.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveFour){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Earth.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveFive){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Namek.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		// Wave five destroys Jess and Butter instead of enemy.
		Destroy(Jess);
		Destroy(Butter);
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveSix){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Namek.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveSeven){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Namek.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveEight){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Namek.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		if(Spawn.waveNine){
		playerHealth.HurtPlayer(damageToGive);
	 	Player.transform.position = Namek.position;
		gameOverUI.SetActive(false);
		Player.gameObject.SetActive(true);
		Destroy(enemy);	
		playerHealth.HurtPlayer(damageToGive);
		}
		
	}
}
