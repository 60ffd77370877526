namespace ManagedInterfaces
{
	// Contracts that components and the kernel hand each other.

	public interface ITormeraSettings
	{
	}

	public interface ITormeraInterfaces
	{
	}

	public interface IComponentThreadSafeOperations
	{
	}

	public class InterfacesCollector
	{
	}

	public enum ETormeraNotifications
	{
	}
}
