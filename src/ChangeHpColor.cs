/*
 * Drives a Slider from a PlayerHealth each frame and tints its fill from MinHealthColor toward
 * MaxHealthColor by the current-to-max health ratio.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeHpColor : MonoBehaviour
{
    private int counter;
    public Slider healthBar;
    public PlayerHealth playerHealth;
    public Image Fill;
    public Color MaxHealthColor = Color.green;
    public Color MinHealthColor = Color.red;
    // Start is called before the first frame update

    void Awake(){
        healthBar=gameObject.GetComponent<Slider>();
        counter=playerHealth.playerMaxHealth;
    }
    void Start()
    {

        healthBar.minValue=0;
    }

    // Update is called once per frame
    void Update()
    {
        healthBar.maxValue=playerHealth.playerMaxHealth;
        healthBar.value=playerHealth.playerCurrentHealth;
        UpdateHealthBar(playerHealth.playerCurrentHealth);
        counter--;
        
        
    }


    public void UpdateHealthBar(int val){
        healthBar.value=val;
        // Example: 25 of 100 health gives t 0.25, a colour a quarter of the way from red toward
        // green with the default colours.
        Fill.color=Color.Lerp(MinHealthColor,MaxHealthColor,(float)val/(float)playerHealth.playerMaxHealth);
    }
}
