/*
 * Title menu handlers: each button hides the assigned canvas and then starts networking through
 * the shared NetworkManager singleton, as host, client or server.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace EvroRex
{
    public class EvroRex_title : NetworkBehaviour
    {
        // Canvasをインスペクタから受けとれるように
        public Canvas canvas;

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }
        // ホストが起動された
        public void OnHostButton()
        {
            //canvasすがら消す
            canvas.gameObject.SetActive(false);
            // The canvas is hidden before networking starts, so the menu is gone once play begins;
            // the canvas field must be assigned in the inspector.
            NetworkManager.singleton.StartHost();
        }
        // クライアントが起動された
        public void OnClientButton()
        {
            //canvasすがら消す
            canvas.gameObject.SetActive(false);
            NetworkManager.singleton.StartClient();
        }
        // サーバー起動された
        public void OnServerButton()
        {
            //canvasすがら消す
            canvas.gameObject.SetActive(false);
            NetworkManager.singleton.StartServer();
        }
    }
}
