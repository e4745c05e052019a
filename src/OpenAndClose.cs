using UnityEngine;

public class OpenAndClose : MonoBehaviour
{
    public GameObject Curent;
    public GameObject Next;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Swaps panels: hides Curent and shows Next. Click2 only hides and Click3 only shows.
    /// </summary>
    public void Click(){

        Curent.SetActive(false);
        Next.SetActive(true);
    }
    public void Click2(){

        Curent.SetActive(false);
    }

    public void Click3(){

        Next.SetActive(true);
    }
} 
