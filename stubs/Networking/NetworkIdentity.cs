// Stand-in for the engine's old networking (UnityEngine.Networking): the identity of a networked
// object (its net id, whether it is this screen's local player and whether this screen is its server),
// the animator sync component and the script checksum table. No socket; one process plays every peer.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Networking
{
    public struct NetworkInstanceId
    {
        public NetworkInstanceId(uint value) { Value = value; }
        public uint Value { get; }
        public override string ToString() => Value.ToString();
    }

    public sealed partial class NetworkIdentity : Behaviour
    {
        public NetworkInstanceId netId { get; internal set; }
        public bool isLocalPlayer { get; internal set; }
        internal bool isServer;

        internal static NetworkIdentity Find(NetworkInstanceId id) =>
            Engine.Live.Select(g => g.GetComponent<NetworkIdentity>()).FirstOrDefault(n => n != null && n.netId.Value == id.Value);
    }

    /// <summary>Keeps which animator parameters the owner sends to the other peers.</summary>
    public partial class NetworkAnimator : NetworkBehaviour
    {
        uint parameterSendBits;

        public void SetParameterAutoSend(int index, bool value)
        {
            if (value) parameterSendBits |= 1u << index;
            else parameterSendBits &= ~(1u << index);
        }
    }

    /// <summary>The table of networked scripts and their channel, as every peer registers it.</summary>
    public partial class NetworkCRC
    {
        internal static readonly Dictionary<string, int> scripts = new Dictionary<string, int>();
        public static void RegisterBehaviour(string name, int channel) => scripts[name] = channel;
    }
}
