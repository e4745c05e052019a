/*
 * This component has no behaviour: its constructor, Start and Update are empty.
 */
using UnityEngine;

public class CombatTextManager : MonoBehaviour
{
    public CombatTextManager()
    {
        
    }

    void Start()
    {
    }
    void Update(){}
}
