using UnityEngine;

/// <summary>
/// Spawns Maneu as a child of this object once timer reaches tempo.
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
        
        // timer is never reset, so after the first spawn this spawns one every frame.
        if(timer>=tempo){
            GameObject M = Instantiate(Maneu,transform.position,transform.rotation);
            M.transform.SetParent(transform);
        }
    }
}
