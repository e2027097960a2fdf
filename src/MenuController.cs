/*
 * Drives two sliding UI panels, the hair colour palette and the move controller, through animator
 * triggers, and keeps their buttons and labels in step. Each Action method toggles its panel by
 * its open flag and hides the view-mode button while that panel is open. Both panels share
 * panelPalletLock, which is shown on open and hidden on close. Button texts switch between
 * Japanese and English through StatusManager.LangJpn().
 */
using UnityEngine;
using UnityEngine.UI;
using Common;

public partial class MenuController : MonoBehaviour {

    /// <summary>
    /// Open flags that the Action toggles read; only the Show and Close methods change them.
    /// </summary>
    public bool nowColorPalletOpen;
    public bool nowMoveControllerOpen;

    [SerializeField]
    private Text labelMoveButton;
    [SerializeField]
    private Text labelMoveConfirmButton;
    [SerializeField]
    private Text labelMoveCancelButton;
    [SerializeField]
    private Text labelColorButton;
    [SerializeField]
    private GameObject panelColorPallet, panelColorPicker, panelMoveController, panelPalletLock;
    [SerializeField]
    private GameObject buttonMovePanelOpen, buttonMoveConfirm, buttonMoveCancel, buttonViewMode;

    private bool _nowOpen;
    private Animator _colorPalletAnim;
    private Animator _moveControllerAnim;

	// Use this for initialization
	void Start () {

        // The animators are cached here, so both panels must be assigned before Start and each
        // must carry an Animator component.
        _colorPalletAnim = this.panelColorPallet.GetComponent<Animator>(); ;
        _moveControllerAnim = this.panelMoveController.GetComponent<Animator>();
        this.panelPalletLock.SetActive(false);
        // The move panel's open button stays hidden until the move controller has been closed
        // once.
        this.buttonMovePanelOpen.SetActive(false);
        this.buttonMoveConfirm.SetActive(false);
        this.buttonMoveCancel.SetActive(false);

        SetColorButtonLabelInit();
        SetMoveButtonLabelInit();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ColorPalletAction()
    {
        // The view-mode button stays hidden while the palette is open and comes back when it
        // closes.
        if (this.nowColorPalletOpen)
        {
            this.buttonViewMode.SetActive(true);
            this.CloseColorPallet();
        }
        else
        {
            this.buttonViewMode.SetActive(false);
            this.ShowColorPallet();
        }
    }

    public void MoveControllerAction()
    {
        if (this.nowMoveControllerOpen)
        {
            this.buttonViewMode.SetActive(true);
            this.CloseMoveController();
        }
        else
        {
            this.buttonViewMode.SetActive(false);
            this.ShowMoveController();
        }
    }

    public void ShowColorPallet()
    {
        this.nowColorPalletOpen = true;
        // The lock panel is shared with the move controller, so closing either panel hides it even
        // while the other is still open.
        this.panelPalletLock.SetActive(true);
        this.panelColorPicker.SetActive(true);
        // These trigger names must match parameters defined on the panel's animator.
        this._colorPalletAnim.SetTrigger("TriggerShow");
        this.SetColorButtonLabelColoring();

    }

    public void CloseColorPallet()
    {
        this.nowColorPalletOpen = false;
        this.panelPalletLock.SetActive(false);
        this._colorPalletAnim.SetTrigger("TriggerClose");
        SetColorButtonLabelInit();

    }

    public void ShowMoveController()
    {
        this.nowMoveControllerOpen = true;
        this.panelPalletLock.SetActive(true);
        this.buttonMoveConfirm.SetActive(true);
        this.buttonMoveCancel.SetActive(true);
        // While a move is in progress only the confirm and cancel buttons are offered;
        // CloseMoveController brings the open button back.
        this.buttonMovePanelOpen.SetActive(false);
        this._moveControllerAnim.SetTrigger("TriggerShow");
        this.SetMoveButtonLabelMoving();
    }

    public void CloseMoveController()
    {
        this.nowMoveControllerOpen = false;
        this.panelPalletLock.SetActive(false);
        this.buttonMoveConfirm.SetActive(false);
        this.buttonMoveCancel.SetActive(false);
        this.buttonMovePanelOpen.SetActive(true);
        // Close restores the view-mode button itself, so a direct call that skips
        // MoveControllerAction also leaves it visible.
        this.buttonViewMode.SetActive(true);
        this._moveControllerAnim.SetTrigger("TriggerClose");
        SetMoveButtonLabelInit();

    }

    private void SetMoveButtonLabelInit()
    {
        // A label reference that is not assigned is tolerated by returning without any change.
        if (labelMoveButton == null)
        {
            return;
        }

        this.labelMoveButton.text = Common.StatusManager.LangJpn() ? "位置を移動" : "Move" ;
    }

    /// <summary>
    /// Sets the confirm and cancel texts shown while a move is in progress.
    /// </summary>
    private void SetMoveButtonLabelMoving()
    {
        if (labelMoveButton == null)
        {
            return;
        }
        this.labelMoveConfirmButton.text = Common.StatusManager.LangJpn() ? "位置確定" : "Confirm";
        this.labelMoveCancelButton.text = Common.StatusManager.LangJpn() ? "取消" : "Cancel";
    }

    private void SetColorButtonLabelInit()
    {
        if (labelColorButton == null)
        {
            return;
        }

        // The same label switches to the fix-colour text while the palette is open and back to
        // this text on close.
        this.labelColorButton.text = Common.StatusManager.LangJpn() ? "髪カラー変更" : "HairColor";

    }

    private void SetColorButtonLabelColoring()
    {
        if (labelColorButton == null)
        {
            return;
        }
        this.labelColorButton.text = Common.StatusManager.LangJpn() ? "髪カラー確定" : "FixColor";
    }

}
