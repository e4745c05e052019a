using UnityEngine;

/// <summary>
/// Spawns Maneu as a child of this object each time timer reaches tempo.
/// </summary>
public class CreateTraile : MonoBehaviour
{
    public GameObject Maneu;
    public float timer;
    public float tempo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer+=Time.deltaTime;
        
        if(timer>=tempo){
            GameObject trail = Instantiate(Maneu,transform.position,transform.rotation);
            trail.transform.SetParent(transform);
            timer=0;
        }
    }
}
