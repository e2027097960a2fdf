/*
 * Drives a UI for nudging the moveTarget object in position or rotation. ModeMovePosition,
 * ModeMoveRotate and ModeNothing choose which button panel and whether the reset button are shown,
 * and set the mode label in Japanese or English from StatusManager.LangJpn. Each Move or Rotate
 * method shifts the target's local transform by one fixed step and then hands the new value to
 * SetCustomPosition or SetCustomRotation. Hair color confirmation is passed on to the PickupColor
 * on the same object.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;

public partial class EquipItemOperator : MonoBehaviour {
    [SerializeField]
    private Text textMode;
    [SerializeField]
    private Text labelButtonPosition;
    [SerializeField]
    private Text labelButtonRotate;
    [SerializeField]
    private GameObject panelPosition;
    [SerializeField]
    private GameObject panelRotate;
    [SerializeField]
    private GameObject buttonReset;
    [SerializeField]
    private GameObject moveTarget;
    /// <summary>
    /// Fetched in Awake, so it is already set when any button calls DoneChangeHairColor.
    /// </summary>
    private PickupColor m_pickupColor;
    private Vector3 m_defPos;
    private Quaternion m_defRot;

	// Use this for initialization
	void Awake() {
        m_pickupColor = GetComponent<PickupColor>();
	}
	
    void Start() {
        // Starts with both panels and the reset button hidden until a mode is chosen.
        ModeNothing();
    }

	// Update is called once per frame
	void Update () {
	
	}

    public void DoneChangeHairColor() {
        m_pickupColor.DoneChangeHairColor();
    }

    private void GetItemMoveReady() {
    }

    public void ModeMovePosition() {
        GetItemMoveReady();
        textMode.text = StatusManager.LangJpn() ? "[移動モード]" : "[Mode Move]";
        panelPosition.SetActive(true);
        panelRotate.SetActive(false);
        buttonReset.SetActive(true);
    }

    public void ModeMoveRotate() {
        textMode.text = StatusManager.LangJpn() ? "[回転モード]" : "[Mode Rotate]";
        panelPosition.SetActive(false);
        panelRotate.SetActive(true);
        buttonReset.SetActive(true);
    }

    public void ModeNothing() {
        // The two button labels are optional and are skipped when unassigned; textMode and the
        // panels are not checked, so they must be set in the Inspector.
        if (labelButtonPosition != null) {
            labelButtonPosition.text = StatusManager.LangJpn() ? "位置" : "Position";
        }
        if (labelButtonRotate != null) {
            labelButtonRotate.text = StatusManager.LangJpn() ? "角度" : "Angle";
        }
        textMode.text = StatusManager.LangJpn() ? "モードを選択" : "Mode Select";
        panelPosition.SetActive(false);
        panelRotate.SetActive(false);
        buttonReset.SetActive(false);
    }

    public void ResetPosition() {
        // Copies the stored m_defPos and m_defRot into the local transform, component by
        // component.
        moveTarget.transform.localPosition = new Vector3(m_defPos.x, m_defPos.y, m_defPos.z);
        moveTarget.transform.localRotation = new Quaternion(m_defRot.x, m_defRot.y, m_defRot.z, m_defRot.w);
    }

    public void ResetDefaultPosition() {
    }

    public void MoveUp() {   
        // The step is 0.001 local units. MoveUp and MoveDown change z, so a z of 0.100 becomes
        // 0.101 here.
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z + 0.001f);
        SetCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveDown() {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z - 0.001f);
        SetCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveLeft() {
        // MoveLeft adds to local x and MoveRight subtracts from it.
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x + 0.001f, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z);
        SetCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveRight() {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x - 0.001f, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z);
        SetCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveFront() {
        // MoveFront and MoveBack act on local y: front lowers it and back raises it.
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y - 0.001f, moveTarget.transform.localPosition.z);
        SetCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveBack() {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y + 0.001f, moveTarget.transform.localPosition.z);
        SetCustomPosition(moveTarget.transform.localPosition);
    }

    public void RotateUp() {
        // Rotate takes Euler degrees and works in the object's own space by default. Up and down
        // tilt 2 degrees about local x; left and right turn 2 degrees about local y.
        moveTarget.transform.Rotate(new Vector3(-2.0f, 0));
        SetCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateDown() {
        moveTarget.transform.Rotate(new Vector3(2.0f, 0));
        SetCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateLeft() {
        moveTarget.transform.Rotate(new Vector3(0, 2.0f));
        SetCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateRight() {
        moveTarget.transform.Rotate(new Vector3(0, -2.0f));
        SetCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateTarget() {
        // Turns by a larger 20 degree step about local y in a single call.
        moveTarget.transform.Rotate(new Vector3(0, -20.0f));
        SetCustomRotation(moveTarget.transform.localRotation);
    }

    private void SetCustomPosition(Vector3 pos) {
    }

    private void SetCustomRotation(Quaternion rot) {
    }
}
