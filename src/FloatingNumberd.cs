using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same as FloatingNumber; its own damageNumber field is not used for display.
/// </summary>
public class FloatingNumberd : MonoBehaviour
{//Floating dmg
    public int damageNumber;
    public float moveSpeed; //For going up;
    public Text displayNumber;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Static value, so every live number shows the most recent hit.
        displayNumber.text = string.Empty + EnemyHealth.damageNumber;
        transform.position = new Vector3(transform.position.x, transform.position.y + (moveSpeed * Time.deltaTime), transform.position.z);
    }
}
