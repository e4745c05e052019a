/*
 * Keeps only nearby objects active. Each frame, "Enemy" objects within 60 units that are not dead
 * are switched on and those farther away are switched off, except one named "EnemyMaster". "Lugar"
 * objects are switched on within 300 units and off beyond that.
 */
using UnityEngine;

public class ActiveNearby : MonoBehaviour
{
    public GameObject[] Enemies;
    public GameObject[] Maps;

    // Start is called before the first frame update
    void Start()
    {
        // The lists are built only once. FindGameObjectsWithTag returns only active objects, so
        // any that are inactive at Start are never managed here.
        Enemies = GameObject.FindGameObjectsWithTag("Enemy");
        Maps = GameObject.FindGameObjectsWithTag("Lugar");
    }

    // Update is called once per frame
    void Update()
    {
        foreach (GameObject Enemy in Enemies)
        {
            float qdistanceE = Vector2.Distance(Enemy.transform.position, transform.position);
            if (qdistanceE <= 60 && Enemy.GetComponent<EnemyHealth>().Death == false)
            {
                Enemy.SetActive(true);
            }
            if (qdistanceE > 60 && Enemy.name != "EnemyMaster")
            {
                Enemy.SetActive(false);
            }
        }
        foreach (GameObject Map in Maps)
        {
            float qdistanceM = Vector2.Distance(Map.transform.position, transform.position);
            if (qdistanceM <= 300)
            {
                Map.SetActive(true);
            }
            if (qdistanceM > 300)
            {
                Map.SetActive(false);
            }
        }
    }
}
