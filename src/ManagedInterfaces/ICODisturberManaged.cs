namespace ManagedInterfaces
{
	public enum CriticalOperationType
	{
	}

	/// <summary>
	/// Implemented by callers that may object to a critical operation and want to hear when one
	/// starts and ends.
	/// </summary>
	public interface ICODisturberManaged
	{
		bool isDisturbing(CriticalOperationType coType);
		void onCOInitiated(CriticalOperationType coType);
		void onCOFinalized(CriticalOperationType coType);
	}
}
