using UnityEngine;

/// <summary>
/// Spends Stamina points from this object's own Stamina component to spawn an Oodama parented here.
/// </summary>
public class Create : MonoBehaviour
{
    public GameObject Oodama;

    public int Stamina;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void Use(){
       
       // Casts only when current stamina is at least the cost, so stamina never goes below zero
       // here.
       if(Stamina <= GetComponent<Stamina>().playerCurrentStamina){
         GameObject oodama = Instantiate(Oodama,transform.position,transform.rotation);
        // Without this the new object would collide with its caster at spawn.
        Physics2D.IgnoreCollision(oodama.GetComponent<Collider2D>(), GetComponent<Collider2D>());
        oodama.transform.SetParent(transform);
        
            GetComponent<Stamina>().playerCurrentStamina-=Stamina;
            
        }
    }
}
