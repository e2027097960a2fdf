/*
 * Pauses and resumes groups of objects by disabling their enabled Behaviours and later re-enabling
 * exactly those. Instances join a shared static list through DoPause and leave it when destroyed.
 * The static Pause and Resume then act on every registered instance.
 */
using UnityEngine;

using System.Collections.Generic;

using UnityEngine.UI;
using Common;

public class Pauser : MonoBehaviour {

    static List<Pauser> targets = new List<Pauser>();

    Behaviour[] pauseBehavs;

    void Start() {
    }

    void OnDestroy() {
        targets.Remove(this);
    }

    void OnPause() {
        // A second pause returns here, so the saved list is not replaced by one that has already
        // lost the disabled components.
        if (pauseBehavs != null) {
            return;
        }

        pauseBehavs = System.Array.FindAll(
            GetComponentsInChildren<Behaviour>(),
            obj => obj.enabled
        );

        var lightType = typeof(Light);
        // Lights stay on, but they are still stored, and resume simply re-enables them. The Pauser
        // itself is also disabled, yet Resume still reaches it through a direct call.
        foreach (var b in pauseBehavs) {
            if (b.GetType() == lightType) {
                continue;
            }
            b.enabled = false;
        }
    }

    void OnResume() {
        if (pauseBehavs == null) {
            return;
        }

        foreach (var obj in pauseBehavs) {
            obj.enabled = true;
        }

        pauseBehavs = null;
    }

    public void DoPause() {
        // The list is static: each Pauser is in it once, and leaves it when destroyed.
        if (!targets.Contains(this)) {
            targets.Add(this);
        }

        foreach (var item in targets) {
            item.OnPause();
        }
    }

    public static void Pause() {
        foreach (var item in targets) {
            item.OnPause();
        }
    }

    public static void Resume() {
        foreach (var item in targets) {
            item.OnResume();
        }
    }

}
