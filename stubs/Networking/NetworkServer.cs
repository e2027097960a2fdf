// Stand-in for the engine's old networking (UnityEngine.Networking): the server's message handlers,
// the clients this process runs, the local players, and the messages between them. A message a client
// sends is written to a byte buffer and handed to the server's handler in the same process.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public delegate void NetworkMessageDelegate(NetworkMessage netMsg);

    public partial class MessageBase
    {
        public virtual void Serialize(NetworkWriter writer) { }
        public virtual void Deserialize(NetworkReader reader) { }
    }

    /// <summary>The engine's built-in messages (a class, so `NetworkSystem.StringMessage` resolves with `using UnityEngine.Networking;`).</summary>
    public static partial class NetworkSystem
    {
        public partial class StringMessage : MessageBase
        {
            public string value;
            public StringMessage() { }
            public StringMessage(string v) { value = v; }
            public override void Serialize(NetworkWriter writer) => writer.Write(value);
            public override void Deserialize(NetworkReader reader) => value = reader.ReadString();
        }
    }

    public partial class NetworkMessage
    {
        internal short msgType;
        internal NetworkConnection conn;
        internal NetworkReader reader;

        public TMsg ReadMessage<TMsg>() where TMsg : MessageBase, new()
        {
            var msg = new TMsg();
            msg.Deserialize(reader);
            return msg;
        }
    }

    public partial class NetworkConnection
    {
        public int connectionId;
    }

    public partial class NetworkServer
    {
        static readonly Dictionary<short, NetworkMessageDelegate> handlers = new Dictionary<short, NetworkMessageDelegate>();
        internal static uint lastNetId;
        public static bool active { get; internal set; }

        static NetworkServer() { Engine.ResetHooks += Shutdown; }

        public static void RegisterHandler(short msgType, NetworkMessageDelegate handler) => handlers[msgType] = handler;

        internal static bool Receive(short msgType, NetworkConnection from, NetworkWriter message)
        {
            if (!handlers.TryGetValue(msgType, out var handler))
            {
                Debug.LogError("Unknown message ID " + msgType + " connId:" + from.connectionId);
                return false;
            }
            handler(new NetworkMessage { msgType = msgType, conn = from, reader = new NetworkReader(message) });
            return true;
        }

        /// <summary>Everything stops: the server, the clients, the local players.</summary>
        internal static void Shutdown()
        {
            active = false;
            handlers.Clear();
            lastNetId = 0;
            NetworkClient.allClients.Clear();
            ClientScene.localPlayers.Clear();
        }
    }

    public partial class NetworkClient
    {
        public static List<NetworkClient> allClients { get; } = new List<NetworkClient>();
        public static bool active => allClients.Count > 0;
        public NetworkConnection connection { get; internal set; }

        /// <summary>
        /// Unlike the real client, which queues the serialized bytes for a network connection, this
        /// one hands them straight to the server's handler in the same process. So Send returns
        /// false when no handler is registered for the type, not only when nothing is connected.
        /// </summary>
        public bool Send(short msgType, MessageBase msg)
        {
            if (!NetworkServer.active) return false;
            var writer = new NetworkWriter();
            msg.Serialize(writer);
            return NetworkServer.Receive(msgType, connection, writer);
        }
    }

    public partial class PlayerController
    {
        public GameObject gameObject;
    }

    public partial class ClientScene
    {
        public static List<PlayerController> localPlayers { get; } = new List<PlayerController>();
    }
}
