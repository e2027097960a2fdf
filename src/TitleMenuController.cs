/*
 * Opens and closes the title screen's play-mode and option panels. Showing a panel activates it,
 * fires its Animator's Show trigger and deactivates the objects listed for that panel. Hiding
 * fires the Hide trigger and reactivates those objects 0.5 seconds later. Trigger hashes are
 * computed in Awake, so the public methods expect Awake to have run.
 */
using UnityEngine;

public partial class TitleMenuController : MonoBehaviour {

    [SerializeField]
    private Animator m_animPlayModePanel;
    [SerializeField]
    private Animator m_animOptionPanel;
    [SerializeField]
    private GameObject m_panelPlayMode;
    [SerializeField]
    private GameObject m_panelOption;
    [SerializeField]
    private GameObject[] m_hidePanelsWhenPlayModeShown;
    [SerializeField]
    private GameObject[] m_hidePanelsWhenOptionShown;

    private int _triggerShow;
    private int _triggerHide;

    private void Awake() {
        _triggerShow = Animator.StringToHash("Show");
        _triggerHide = Animator.StringToHash("Hide");
    }

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {

    }

    public void ShowPanelPlayMode()
    {
        m_panelPlayMode.SetActive(true);
        m_animPlayModePanel.SetTrigger(_triggerShow);
        HidePanelsWhenShowPlayMode();

    }

    public void HidePanelPlayMode()
    {
        m_animPlayModePanel.SetTrigger(_triggerHide);
        // Invoke finds the method by its name, so renaming ShowPanelsWhenShowPlayMode without
        // changing this string stops the hidden panels from returning.
        Invoke("ShowPanelsWhenShowPlayMode", 0.5f);
    }

    void HidePanelsWhenShowPlayMode()
    {
        TogglePanels(m_hidePanelsWhenPlayModeShown, false);
    }

    void ShowPanelsWhenShowPlayMode()
    {
        TogglePanels(m_hidePanelsWhenPlayModeShown, true);
    }

    public void ShowPanelOption()
    {
        m_panelOption.SetActive(true);
        HidePanelsWhenShowOption();
        m_animOptionPanel.SetTrigger(_triggerShow);

    }

    public void HidePanelOption()
    {
        m_animOptionPanel.SetTrigger(_triggerHide);
        Invoke("ShowPanelsWhenShowOption", 0.5f);
    }

    void HidePanelsWhenShowOption()
    {
        TogglePanels(m_hidePanelsWhenOptionShown, false);
    }

    void ShowPanelsWhenShowOption()
    {
        TogglePanels(m_hidePanelsWhenOptionShown, true);
    }

    void TogglePanels(GameObject[] gos, bool isShow)
    {
        // Applies isShow to each listed object in order.
        for (int i = 0; i < gos.Length; i++)
        {
            gos[i].SetActive(isShow);
        }
    }
}
