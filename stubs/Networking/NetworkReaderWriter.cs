// Stand-in for the engine's old networking (UnityEngine.Networking): the serialization hooks a
// NetworkBehaviour offers and the reader/writer types they take. Nothing is sent over a wire here.
namespace UnityEngine.Networking
{
    public partial class NetworkWriter { }
    public partial class NetworkReader { }

    public partial class NetworkBehaviour
    {
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) => false;
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }
    }
}
