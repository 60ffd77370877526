namespace ManagedInterfaces
{
	public enum PluginCheckResults
	{
		LoginFailed
	}

	/// <summary>
	/// Implemented by plug-ins.
	/// </summary>
	public interface IMoPluginManaged
	{
		PluginCheckResults CheckCredentials(string username, string password);
	}
}
