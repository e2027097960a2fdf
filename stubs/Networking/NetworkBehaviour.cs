// Stand-in for the engine's old networking (UnityEngine.Networking): one process plays the host and
// any joined client; Commands and ClientRpcs run at once on the object, SyncVars are plain fields.
// NetworkBehaviour asks its object's NetworkIdentity whether it is the local player and on the server.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SyncVarAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed partial class CommandAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed partial class ClientRpcAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed partial class ServerAttribute : Attribute { }

    public partial class NetworkBehaviour : MonoBehaviour
    {
        public delegate void CmdDelegate(NetworkBehaviour obj, NetworkReader reader);
        static readonly Dictionary<int, (Type type, CmdDelegate call)> rpcs = new Dictionary<int, (Type, CmdDelegate)>();

        NetworkIdentity identity => GetComponentInParent<NetworkIdentity>();
        public bool isLocalPlayer => identity != null && identity.isLocalPlayer;
        public bool isServer => identity != null && identity.isServer;
        public uint syncVarDirtyBits { get; private set; }

        protected void SetSyncVar<T>(T value, ref T fieldValue, uint dirtyBit)
        {
            fieldValue = value;
            syncVarDirtyBits |= dirtyBit;
        }

        public virtual void PreStartClient() { }
        public virtual void OnStartLocalPlayer() { }
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) => false;
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }

        protected static void RegisterRpcDelegate(Type invokeClass, int cmdHash, CmdDelegate func) => rpcs[cmdHash] = (invokeClass, func);

        /// <summary>Delivers a written RPC message (size, type, hash, netId, arguments) to the object it names.</summary>
        protected void SendRPCInternal(NetworkWriter writer, int channelId, string rpcName)
        {
            if (!NetworkClient.active) return;
            var reader = new NetworkReader(writer);
            reader.ReadInt16();
            reader.ReadInt16();
            int hash = (int)reader.ReadPackedUInt32();
            var target = NetworkIdentity.Find(reader.ReadNetworkId());
            if (target == null || !rpcs.TryGetValue(hash, out var rpc)) { Debug.LogError("Found no receiver for RPC " + rpcName); return; }
            rpc.call((NetworkBehaviour)target.GetComponent(rpc.type), reader);
        }
    }
}
