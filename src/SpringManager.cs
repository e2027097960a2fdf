/*
 * Calls UpdateSpring on each listed bone, in array order, every LateUpdate.
 */
using UnityEngine;

public class SpringManager : MonoBehaviour
{
    public SpringBone[] springBones;

    void LateUpdate()
    {
        for (int i = 0; i < springBones.Length; ++i)
            springBones[i].UpdateSpring();
    }
}
