namespace EvroRex
{
	/// <summary>
	/// Marks a computer opponent's brain.
	/// </summary>
	public interface IEvroRexAI
	{
	}
}
