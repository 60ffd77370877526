/*
 * Runs a plugin's synchronous credential check on the thread pool as an awaitable task.
 */
using System.Threading.Tasks;
using ManagedInterfaces;

namespace ManagedInterfaces
{
	public static class MoPluginManagedExtensions
	{
		public static Task<PluginCheckResults> CheckCredentialsAsync(
			this IMoPluginManaged moPlugin, string username, string password)
		{
			// A null plugin gives a completed LoginFailed task instead of throwing.
			if (moPlugin == null)
				return Task.FromResult(PluginCheckResults.LoginFailed);
			return Task.Run(() => moPlugin.CheckCredentials(username, password));
		}
	}
}
