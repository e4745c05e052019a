/*
 * Area that grows its scale by 40 per second until it touches a Player. It then holds that
 * player's moveSpeed at 0, restores realmoveSpeed from 6 seconds after spawn, and destroys itself
 * at 7 seconds. While touching, it hurts an Ally by 3 and a Player by 1 on each contact callback,
 * and it stops colliding with anything not tagged Player.
 */
using UnityEngine;

public class GenjutsuTayu : MonoBehaviour
{
    public float timer;
    public bool Catch;
    public GameObject Player;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        timer += Time.deltaTime;
        if (!Catch)
        {
            transform.localScale += new Vector3(Time.deltaTime * 40, Time.deltaTime * 40, 0);
        }
       
        else
        {
            
                Player.GetComponent<MoveJoystick>().moveSpeed = 0f;
            // From 6 seconds on, each frame zeroes the speed and then restores it, so a player
            // caught at 2 seconds stays frozen for 4 seconds and can move in the last second.
            if(timer >= 6f)
            {

                Player.GetComponent<MoveJoystick>().moveSpeed = Player.GetComponent<MoveJoystick>().realmoveSpeed;
            }
        }
        if (timer >= 7f)
        {
            Destroy(this.gameObject);
        }
        

    }

    void OnCollisionStay2D(Collision2D other)
    {
        if (other.gameObject.tag == "Ally")
        {
                other.gameObject.GetComponent<EnemyHealth>().HurtEnemy(3);
        }
        if (other.gameObject.tag == "Player" && timer >= 0f)
        {
            
                other.gameObject.GetComponent<PlayerHealth>().HurtPlayer(1);
            
        }

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
        {

            Player = other.gameObject;
            Catch = true;
            
        }
        if(other.gameObject.tag == "Enemy")Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());

        if (other.gameObject.tag != "Player") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        if (other.gameObject.tag == "RestoreStamina") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
        if (other.gameObject.tag == "RestoreHp") Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), this.GetComponent<Collider2D>());
    }

}
