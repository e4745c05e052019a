using UnityEngine;

/// <summary>
/// Summoned clone that spawns one copy three units to its left after a delay, only when
/// NumeroBunshins is 1.
/// </summary>
public class Kuchiose : MonoBehaviour
{
    public float timer;
    public GameObject Bunshin;

    public bool Opaa;
    public float TempoEntreBunshins;
    public int NumeroBunshins;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Gives the clone prefab this object's target each frame so the copy it spawns chases the
        // same player.
        Bunshin.GetComponent<HurtPlayer>().player = GetComponent<HurtPlayer>().player;
        timer += Time.deltaTime;
        if(timer >= TempoEntreBunshins && !Opaa && NumeroBunshins == 1)
        {
            Instantiate(Bunshin, new Vector3(transform.position.x - 3f, transform.position.y, transform.position.z), transform.rotation);
            Opaa = true;
        }
    }
}
