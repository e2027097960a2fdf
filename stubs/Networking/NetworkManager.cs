// Stand-in for the engine's old networking (UnityEngine.Networking): the NetworkManager that starts
// a host, a client or a server. No socket is opened: one process plays the host and the clients that
// join it. Starting spawns the scene's networked objects (the scene holds them inactive until then,
// as a built scene does) and a copy of the player prefab for each connection, at the start positions
// in turn. Each copy first gets its owner's own start (PreStartClient, OnStartLocalPlayer, as the
// owner's peer runs it), then is seen as this screen sees it: the host's screen, or the client's when
// a client is started with no host running (the host it joins is then played here too).
using System.Linq;

namespace UnityEngine.Networking
{
    public partial class NetworkManager : MonoBehaviour
    {
        public static NetworkManager singleton;
        public GameObject playerPrefab;

        bool screenIsServer;
        int connections, players;

        void Awake() { singleton = this; }

        void OnDestroy()
        {
            if (singleton != this) return;
            NetworkServer.Shutdown();
            singleton = null;
        }

        public NetworkClient StartHost()
        {
            Engine.Print("[net] host started");
            StartServerHere(true);
            return Join(true, true);
        }

        public bool StartServer()
        {
            Engine.Print("[net] server started");
            StartServerHere(true);
            connections = 1;   // connection 0 is a host's own
            return true;
        }

        public NetworkClient StartClient()
        {
            if (NetworkServer.active) return Join(false, false);
            Engine.Print("[net] client started (the host it joins is played here)");
            StartServerHere(false);
            Join(false, true);
            return Join(true, false);
        }

        void StartServerHere(bool isServerScreen)
        {
            screenIsServer = isServerScreen;
            NetworkServer.active = true;
            foreach (var id in Engine.Live.Where(g => !g.activeSelf).Select(g => g.GetComponent<NetworkIdentity>()).Where(n => n != null).ToList())
            {
                id.netId = new NetworkInstanceId(++NetworkServer.lastNetId);
                id.isServer = screenIsServer;
                id.gameObject.SetActive(true);
                foreach (var b in id.GetComponents<NetworkBehaviour>()) b.PreStartClient();
            }
        }

        /// <summary>A connection joins and gets its player; localHere: it is this screen's own player.</summary>
        NetworkClient Join(bool localHere, bool ownerIsServer)
        {
            var client = new NetworkClient { connection = new NetworkConnection { connectionId = connections++ } };
            NetworkClient.allClients.Add(client);
            if (client.connection.connectionId > 0) Engine.Print("[net] client joined: connection " + client.connection.connectionId);
            if (playerPrefab == null) return client;

            var starts = FindObjectsOfType<NetworkStartPosition>();
            var start = starts.Length > 0 ? starts[players % starts.Length].transform : null;
            players++;
            var player = start != null ? Instantiate(playerPrefab, start.position, start.rotation) : Instantiate(playerPrefab);
            var id = player.GetComponent<NetworkIdentity>();
            id.netId = new NetworkInstanceId(++NetworkServer.lastNetId);
            id.isServer = ownerIsServer;
            id.isLocalPlayer = true;
            foreach (var b in player.GetComponents<NetworkBehaviour>()) b.PreStartClient();
            foreach (var b in player.GetComponents<NetworkBehaviour>()) b.OnStartLocalPlayer();
            id.isServer = screenIsServer;
            id.isLocalPlayer = localHere;
            if (localHere) ClientScene.localPlayers.Add(new PlayerController { gameObject = player });
            return client;
        }
    }

    /// <summary>Where a player copy is placed when it spawns.</summary>
    public partial class NetworkStartPosition : MonoBehaviour { }
}
