/*
 * On the networked player object that this client owns, turns on the listed components, the
 * camera, its audio listener and the character controller. Instances of other players keep these
 * as set on the prefab.
 */
using UnityEngine;

using UnityEngine.Networking;

public class NetworkPlayerSetup : NetworkBehaviour
{
    public Behaviour[] componentsToEnable;
    public Camera playerCamera;

    public override void OnStartLocalPlayer()
    {
        foreach (var comp in componentsToEnable)
        {
            comp.enabled = true;
        }

        playerCamera.enabled = true;
        playerCamera.GetComponent<AudioListener>().enabled = true;
        GetComponent<CharacterController>().enabled = true;
    }

    private void UNetVersion ()
    { }

    /// <summary>
    /// Returning false reports that nothing was written, so this behaviour sends no state of its
    /// own.
    /// </summary>
    public override bool OnSerialize(NetworkWriter writer, bool forceAll)
    {
        return false;
    }

    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {    }
}
