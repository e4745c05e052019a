/*
 * Drives this object's animator from the MoveJoystick on the Sasuke object, copying its moving
 * flag and lastMove every frame so this object's animation follows that character's. It also turns
 * off collisions with Sasuke each frame, and with any Player-tagged object it touches.
 */
using UnityEngine;

public class SUsano : MonoBehaviour
{
    public GameObject Sasuke;
    public Animator Anim;
    public Vector2 LastMove;
    public bool PlayerMoving;

    // Use this for initialization
    void Start()
    {
        Anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        Physics2D.IgnoreCollision(Sasuke.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        PlayerMoving = Sasuke.GetComponent<MoveJoystick>().playerMoving;
        LastMove = Sasuke.GetComponent<MoveJoystick>().lastMove;
        Anim.SetFloat("LastMoveX", LastMove.x);
        Anim.SetFloat("LastMoveY", LastMove.y);
        // MoveX and MoveY receive the same lastMove vector as LastMoveX and LastMoveY; no separate
        // live direction is read.
        Anim.SetFloat("MoveX", LastMove.x);
        Anim.SetFloat("MoveY", LastMove.y);
        Anim.SetBool("PlayerMoving", PlayerMoving);
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            Physics2D.IgnoreCollision(other.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        }
    }
}
