using UnityEngine;

/// <summary>
/// Spawns Objeto every tempo seconds; if tempo is 0 or less it spawns every frame.
/// </summary>
public class CreateTime : MonoBehaviour
{
    public float tempo;
    public float timer;
    public GameObject Objeto;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer+=Time.deltaTime;

        if(timer>=tempo){

            Instantiate(Objeto,transform.position,transform.rotation);
            timer=0;
        }


    }
}
