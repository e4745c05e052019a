/*
 * Animates this object from the Ai component on the Sasuke object, copying its moving flag and
 * lastMove into the animator every frame. It turns off collisions with Sasuke each frame, and with
 * any Player-tagged object it touches.
 */
using UnityEngine;

public class susanoooo : MonoBehaviour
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
        PlayerMoving = Sasuke.GetComponent<Ai>().moving;
        LastMove = Sasuke.GetComponent<Ai>().lastMove;
        Anim.SetFloat("LastMoveX", LastMove.x);
        Anim.SetFloat("LastMoveY", LastMove.y);
        // MoveX and MoveY get lastMove too; no separate live direction is read.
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
