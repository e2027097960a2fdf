/*
 * Fills the status screen once, at Start, from StatusManager: level, experience still needed and
 * lifetime earnings. Earnings are grouped by thousands, e.g. 1234567 becomes 1,234,567 where the
 * culture's separator is a comma. For non-Japanese system languages it also replaces three label
 * texts with English; otherwise the labels keep their preset text.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;

public class ShowPlayerStatus : MonoBehaviour {

    [SerializeField]
    private Text labelLevel;
    [SerializeField]
    private Text textLevel;
    [SerializeField]
    private Text labelNextExp;
    [SerializeField]
    private Text textNextExp;
    [SerializeField]
    private Text labelTotalEarnMoney;
    [SerializeField]
    private Text textTotalEarnMoney;
    [SerializeField]
    private Text labelTotalEarnMoneyUnit;

    // Use this for initialization
    void Start() {

        if (!StatusManager.LangJpn())
        {
            labelLevel.text = "SweetDevil Level";
            labelNextExp.text = "Exp for Next Level";
            labelTotalEarnMoney.text = "Total Mens Transfer";
        }

        textLevel.text = StatusManager.GetLevel().ToString();
        textNextExp.text = StatusManager.GetNextExp().ToString();
        textTotalEarnMoney.text = StatusManager.GetTotalEarnMoney().ToString("#,##0");

    }

    // Update is called once per frame
    void Update() {
		
	}
}
