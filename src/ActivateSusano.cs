/*
 * Toggles Su on a repeating random cycle. Each cycle draws tempoParaUso from Random.Range with
 * bounds of 1.5 and 0.5 times tempo, and Su turns on there and off at 1.75 times that value; for
 * example, a draw of 4 shows Su from 4 to 7 seconds before timer resets.
 */
using UnityEngine;

public class ActivateSusano : MonoBehaviour
{
    public GameObject Su;

    public float timer;
    public float tempo;
    public float tempoParaUso;
    public float tempoUsando;

    // Start is called before the first frame update
    void Start()
    {
        tempoParaUso = Random.Range(1.5f * tempo, 0.5f * tempo);
        tempoUsando = tempoParaUso * 1.75f;
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer += Time.deltaTime;

        if (timer >= tempoParaUso)
        {
            Su.SetActive(true);
        }

        if (timer >= tempoUsando)
        {
            tempoParaUso = Random.Range(1.5f * tempo, 0.5f * tempo);
            tempoUsando = tempoParaUso * 1.75f;
            timer = 0;
            Su.SetActive(false);        
        }
    }
}
