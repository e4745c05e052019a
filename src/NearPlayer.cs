using UnityEngine;

public class NearPlayer : MonoBehaviour
{
    public GameObject Player;
    public GameObject Menu;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float distance = Vector2.Distance(transform.position,Player.transform.position);
        if(distance <=3){
        }
    }

    /// <summary>
    /// Shows the menu on contact with a Player-tagged object. Nothing in this class hides it again.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other){

        if(other.gameObject.tag == "Player")
        Menu.SetActive(true);
    }
}
