/*
 * Watches the Player-tagged character's health every frame and shows the game-over panel once it
 * drops to zero or below, and switches between the menu and main panels; Start caches the player's
 * components and calls GameStart, which clears the flag and opens the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
    //ゲーム終了
    public bool isGameOver;

    public GameObject panelGameOver;
    public GameObject panelMenu;
    public GameObject panelMenuButton;
    public GameObject panelMain;

    GameObject m_player;

    Opsive.ThirdPersonController.Health m_health;
    Opsive.ThirdPersonController.RigidbodyCharacterController m_rigidCharCtrl;

    void Start()
    {
        // Requires an object tagged Player with a Health component; without one, m_player is null
        // and the next line throws.
        m_player = GameObject.FindGameObjectWithTag("Player");
        m_health = m_player.GetComponent<Opsive.ThirdPersonController.Health>();
        m_rigidCharCtrl = m_player.GetComponent<Opsive.ThirdPersonController.RigidbodyCharacterController>();


        GameStart();
    }

    void Update()
    {
        // The flag makes GameOver run once per round; GameStart clears it.
        if (isGameOver)
        {
            return;
        }

        //ゲームオーバー判定
        if (m_health.CurrentHealth <= 0f)
        {
            GameOver();
            isGameOver = true;
        }
    }

    public void GameStart()
    {
        //ゲームオーバーUIを無効に
        isGameOver = false;
        panelGameOver.SetActive(false);
        OpenMenu();
    }

    public void GameOver()
    {
        panelGameOver.SetActive(true);
    }

    public void OpenMain()
    {
        panelMenu.SetActive(false);
        panelMenuButton.SetActive(false);
        panelMain.SetActive(true);
    }

    public void OpenMenu()
    {
        panelMain.SetActive(false);
        panelMenu.SetActive(true);
        panelMenuButton.SetActive(true);
    }


}
