namespace EvroRex
{
	/// <summary>
	/// Implemented by what can be told that something reached it.
	/// </summary>
	public interface RecieveInterface
	{
		void OnRecieve();
	}
}
