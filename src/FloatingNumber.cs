using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the latest damage from EnemyHealth and drifts upward at moveSpeed per second.
/// </summary>
public class FloatingNumber : MonoBehaviour
{
    public float moveSpeed; //For going up;
    public int damageNumbers;
    public Text displayNumber;

    //This is to move a dmg number

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       // Read every frame, so a newer hit elsewhere changes the number already on screen.
       damageNumbers = EnemyHealth.damageNumber;
        displayNumber.text = string.Empty + damageNumbers;
        transform.position = new Vector3(transform.position.x, transform.position.y + (moveSpeed * Time.deltaTime), transform.position.z);
    }
}
