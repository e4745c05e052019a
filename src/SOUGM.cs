using UnityEngine;

public class SOUGM : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Writes 50 to the "Stage" key in PlayerPrefs, which persists across sessions.
    /// </summary>
    public void GM()
    {
        PlayerPrefs.SetInt("Stage", 50);
    }
}
