using UnityEngine;
using UnityEngine.Networking;
using EvroRex;

namespace EvroRex
{
	/// <summary>
	/// プレイヤーの入力状態を受け取る
	/// </summary>
	public class InputReceiver : NetworkBehaviour
	{
		// Use this for initialization
		void Start ()
		{
		
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		}

		void UNetVersion()
		{

		}

		/// <summary>
		/// Returning false reports that nothing was written, and OnDeserialize reads nothing to
		/// match; both must change together.
		/// </summary>
		public override bool OnSerialize(NetworkWriter writer, bool forceAll)
		{
			return false;
		}
		
		public override void OnDeserialize(NetworkReader reader, bool initialState)
		{
		}
	}
}
