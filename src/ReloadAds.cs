/*
 * Brings the game back after the game-over screen. Click clears the current enemies and the wave's
 * enemy count, shows Next and puts the player back at the start point of the current area. Update
 * keeps a reference to the enemy from HurtEnem and finds the Jess and Butter clones by their clone
 * names. The area depends on the Spawn wave flags: waves one to four go to Earth, and waves five
 * to nine go to Namek.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReloadAds : MonoBehaviour
{
	public GameObject Player;
	public Transform Namek;
	public Transform Earth;
	public GameObject gameOverUI;

	public GameObject Next;

	
	public int damageToGive;
	
	public GameObject  enemy;

	public float timer;
	public GameObject Jess;
	public GameObject Butter;

	public static bool assitir;

	public bool assistido;
   public GameObject Respawn;





	void Start()
	{
		damageToGive = -20000;
	}

	// Update is called once per frame
	void Update()
	{


        enemy = HurtEnem.enemyToSend;

		 // GameObject.Find returns null when no object has that name, so these fields are null
		 // outside the wave that spawns the pair.
		 Jess = GameObject.Find("Jess(Clone)");
		 Butter = GameObject.Find("Butter(Clone)");

    }






    public void Click()
    {

	assitir = true;

     this.Respawn.GetComponent<WaveControler>().enemyCount = 0;


		Jess = GameObject.Find("Jess(Clone)");
		Butter = GameObject.Find("Butter(Clone)");

		Destroy(enemy);
		Destroy(Jess);
		Destroy(Butter);
		// Destroy only takes effect at the end of the frame, so the enemy reference is still live
		// here, and deactivating it hides it at once.
		if (enemy != null) enemy.gameObject.SetActive(false);
		PlayerHealth playerHealth = Player.GetComponent<PlayerHealth>();
		

		Next.SetActive(true);
		

        // Spawn.Next sets one wave flag and clears the rest, so normally only one of these blocks
        // runs; when waveTen is the set flag, none runs and the player is not moved.
        if (Spawn.waveOne == true)
        {
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Earth.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveTwo == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Earth.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveThree == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Earth.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveFour == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Earth.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		// For this wave the two clones are destroyed in place of the enemy.
		if (Spawn.waveFive == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Namek.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(Jess);
			Destroy(Butter);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveSix == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Namek.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveSeven == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Namek.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveEight == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Namek.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

		if (Spawn.waveNine == true)
		{
			playerHealth.HurtPlayer(damageToGive);
			Player.transform.position = Namek.position;
			gameOverUI.SetActive(false);
			Player.gameObject.SetActive(true);
			Destroy(enemy);
			playerHealth.HurtPlayer(damageToGive);


		}

	
	}
}
