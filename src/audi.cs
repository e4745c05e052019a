using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Countdown label that loops from Tempo down to 0, with background music started once.
/// </summary>
public class audi : MonoBehaviour {
    public Text Contagem;
    public float timer;
	float tem;
	public float Tempo;
	public AudioClip MusicClip;
	public AudioSource MusicSource;
	// Use this for initialization
	void Start () {
		MusicSource.clip = MusicClip;
		MusicSource.Play();
	}
	
	// Update is called once per frame
	void Update () {

        timer -= Time.deltaTime;
        if(timer <= 0) {
            // Timer starts at its inspector value, then restarts from Tempo each time it reaches
            // zero.
            timer = Tempo;
        }
        Contagem.text = "" + (int)timer;
	}
}
