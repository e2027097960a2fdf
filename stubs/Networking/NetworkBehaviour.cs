// Stand-in for the engine's old networking (UnityEngine.Networking): one process plays the host and
// any joined client; Commands and ClientRpcs run at once on the object, SyncVars are plain fields.
using System;

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SyncVarAttribute : Attribute { public string hook; }
    [AttributeUsage(AttributeTargets.Method)] public sealed partial class CommandAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed partial class ClientRpcAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public sealed partial class ServerAttribute : Attribute { }

    public partial class NetworkBehaviour : MonoBehaviour
    {
        public bool isLocalPlayer { get; internal set; }
        public bool isServer { get; internal set; } = true;
        public bool isClient { get; internal set; } = true;
        public uint syncVarDirtyBits { get; private set; }

        protected void SetSyncVar<T>(T value, ref T fieldValue, uint dirtyBit)
        {
            fieldValue = value;
            syncVarDirtyBits |= dirtyBit;
        }
    }
}
