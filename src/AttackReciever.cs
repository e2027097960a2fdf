/*
 * A MonoBehaviour whose constructor, Start and Update all have empty bodies.
 */
using UnityEngine;

public class AttackReciever : MonoBehaviour
{
    public AttackReciever()
    {

    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
