/*
 * Shows the Option object only while Player is within distancee of Point, measured in 2D. A
 * distancee left at zero defaults to 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options : MonoBehaviour {

    public GameObject Option;
    public GameObject Player;
    public GameObject Point;
    public float distancee;

    void Start()
    {
        if (distancee == 0)
        {
            distancee = 4;
        }


    }

    void Update()

    {
        float dist = Vector2.Distance(Player.transform.position, Point.transform.position);

        if (dist <= distancee) 
        {

            Option.SetActive(true);
        }
        else
        {
            Option.SetActive(false);
        }
    }
}
