/*
 * Spawns a copy of Galinha1 right away and then once a minute, at the position held in the enemy's
 * firsPos and with the player's rotation. The coroutine runs for as long as this object stays
 * active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;	
using UnityEngine.SceneManagement;

public class Respawn : MonoBehaviour
{


	public GameObject Galinha1;
	public GameObject Galinha2;
	public GameObject Galinha3;
	private Coroutine spawnCoroutine;
	




    public Vector2 firstPos;

	private WaitForSeconds waitAMinute = new WaitForSeconds(60f);

	public Transform player;
	public EnemyHealth enemy;





	// Use this for initialization
	void Start()
	{

		// Copied once, so later changes to the enemy's firsPos are not seen.
		firstPos = enemy.firsPos;
		spawnCoroutine = StartCoroutine(SpawnGalinha());

      

    }

	// Update is called once per frame
	void Update()
	{



      



	}


	



    private IEnumerator SpawnGalinha()
    {

        while (true)
        {

            Instantiate(Galinha1, firstPos, player.rotation);






            yield return waitAMinute;






        }




    }

}
