using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Shows texto in the UI Text for 5 s, then clears it. Setting texto again before then does not
/// restart the timer.
/// </summary>
public class TextoTexto : MonoBehaviour
{
    public Text Texto;
    public string texto;
    public float timer;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (texto != string.Empty)
        {
            timer += Time.deltaTime;
            if (timer >= 5)
            {
                timer = 0;
                texto = string.Empty;
            }
        }
        // Concatenating with an empty string turns a null texto into an empty label instead of
        // passing null.
        Texto.text = string.Empty + texto;
    }
}
