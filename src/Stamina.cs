/*
 * Keeps a stamina value between 1 and 100 and passes it to HurtEnem.Chase every frame. In RPG mode
 * Update adds one point every Tempo seconds. Otherwise a coroutine started in Start adds one point
 * every 0.2 seconds, five per second, up to 100. StaminaDown spends stamina, and a
 * "RestoreStamina" pickup refills it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stamina : MonoBehaviour

{

    public float control;
    public float Tempo;

      
    public bool RPG;
  public bool EI;
    

    public int playerMaxStamina;
    public int playerCurrentStamina;

    public static int playerStamina;
    
    

    public GameObject damageNumber;
    

    private Animator anim;
    

    public GameObject CBTprefab;
	

	private Coroutine staminaUpCoroutine;
	



    public float timer;
    private WaitForSeconds waitFifthOfASec = new WaitForSeconds(.2f);






    void Start()
    {


		anim = GetComponent<Animator>();
		// Finds animator

      if (RPG == false)
        {


            staminaUpCoroutine = StartCoroutine(StaminaUp());


        }




    }






    void Update()
    {

        if (RPG == true)
        {

            if(control < 4f)
            {

                // Example: control 1.5 gives one point every 2.5 seconds; at control 4 or above
                // the interval is fixed at 0.1.
                Tempo = 4f - control;

            }

            if (control >= 4f)
            {

                Tempo = 0.1f;

            }


            timer += Time.deltaTime;
            if(timer >= Tempo)
            {


                playerCurrentStamina += 1;
                timer = 0;





            }



        }



        playerStamina = playerCurrentStamina;

        // Chase gets the value before the clamps below, so for one frame it can see a number above
        // 100 or below 1.
        FindObjectOfType<HurtEnem>().Chase(playerCurrentStamina);

        if (playerCurrentStamina > 100)
        {

            // Above 100 the value is set to playerMaxStamina, not to 100, so the cap depends on
            // that field.
            playerCurrentStamina = playerMaxStamina;

        }
       

       if(playerCurrentStamina <= 1)
        {
            playerCurrentStamina = 1;

        }




    }


    public void StaminaDown(int staminaDown)
    {

        playerCurrentStamina -= staminaDown;

        if (playerCurrentStamina > 100)
        {

            playerCurrentStamina = playerMaxStamina;

        }


    }






    private IEnumerator StaminaUp()
    {

        while (true)
        {
           

            // At 100 or more the loop waits one frame per pass instead of 0.2 seconds.
            if(playerCurrentStamina < 100)
            {
                playerCurrentStamina += 1;

                yield return waitFifthOfASec;

            }


            else { yield return null; }
          




        }






	}

    private void OnCollisionEnter2D(Collision2D other)
    {




        if (other.gameObject.tag == "RestoreStamina")
        {

           
            playerCurrentStamina = playerMaxStamina;


            Destroy(other.gameObject);


        }
    }


}
