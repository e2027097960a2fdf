/*
 * Adds 100 to the shared money total once per second and shows the total with group separators, so
 * 12300 reads "12,300".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EarnMoney : MonoBehaviour {
    [SerializeField]
    private UnityEngine.UI.Text textMoney;

	// Use this for initialization
	void Start () {
        textMoney.text = string.Empty;
        StartCoroutine(Earn());
    }

    IEnumerator Earn() {
        // The first increase comes right at Start, before any wait.
        while (true) {
            Common.StatusManager.IncreaseMoney(100);
            textMoney.text = Common.StatusManager.GetMoney().ToString("#,##0");
            yield return new WaitForSeconds(1);
        }
    }

    // Update is called once per frame
    void Update () {
	}

}
