using UnityEngine;
using UnityEngine.UI;

public class GameOVer : MonoBehaviour
{
    public Text wavesText;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs each time the game-over panel becomes active, so it shows the wave number reached at
    /// that moment.
    /// </summary>
    private void OnEnable()
    {
        
        wavesText.text = WaveControler.waveNumber.ToString();
    }
}
