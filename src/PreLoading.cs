/*
 * Shows a lock panel at start and grows a "Please wait" message by one dot every 0.2 seconds. When
 * the wait ends, the panel is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common;

public partial class PreLoading : MonoBehaviour {

    [SerializeField]
    private Text textMessage;
    [SerializeField]
    private GameObject lockPanel;

    public float waitTime = 1.0f;

	void Start () {
        lockPanel.SetActive(true);
        textMessage.text = string.Empty;
        StartCoroutine(Loading());
	}

    void Update () {
    }

    private IEnumerator Loading()
    {
        var time = 0.0f;
        var interval = 0.2f;

        textMessage.text = "Please wait";
        // The time counts intervals rather than measured time, so a waitTime of 1.0 gives about
        // five dots and roughly one second.
        while (time < waitTime)
        {
            textMessage.text += ".";
            time += interval;
            yield return new WaitForSeconds(interval);
        }
        lockPanel.SetActive(false);
    }
}
