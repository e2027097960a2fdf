/*
 * Aims both eyes, through two LookAtController components, either at the camera or at their
 * default each frame, following a UI toggle. Nothing happens for the first 2.5 seconds, since
 * isStart is set only by the delayed coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EyeLookAtController : MonoBehaviour
{
    // Serialize変数
    // Private変数
    [SerializeField] private Toggle isLookCamera;
    [SerializeField] private LookAtController lookAt_EyeL;
    [SerializeField] private LookAtController lookAt_EyeR;

    private bool isStart;

    // Use this for initialization
    private void Start()
    {
        StartCoroutine(this.StartAfterDelay());
    }

    // Update is called once per frame
    private void Update()
    {
        if (isStart)
        {
            if (isLookCamera.isOn)
            {
                LookingCamera();
            }
            else
            {
                LookingDefault();
            }
        }
    }

    private IEnumerator StartAfterDelay()
    {
        yield return new WaitForSeconds(2.5f);
        isStart = true;
    }

    public void LateUpdate()
    {
    }

    /// <summary>
    /// After the delay, Update reapplies the toggle's choice every frame, so an outside call lasts
    /// only until then.
    /// </summary>
    public void LookingCamera()
    {
        lookAt_EyeL.LookAtMe();
        lookAt_EyeR.LookAtMe();
    }

    public void LookingDefault()
    {
        lookAt_EyeL.LookAtDefault();
        lookAt_EyeR.LookAtDefault();
    }
}
