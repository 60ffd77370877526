/*
 * Checks CheckCredentialsAsync, which can be called even on a null plugin reference. It hands the
 * credentials to the plugin's CheckCredentials and returns that result, and with no plugin it
 * reports LoginFailed.
 */
using System.Threading.Tasks;
using Xunit;

namespace ManagedInterfaces.Tests
{
    public class PluginCredentialTests
    {
        class Plugin : IMoPluginManaged
        {
            /// <summary>
            /// Records the arguments received, so the test can confirm they arrived unchanged.
            /// </summary>
            public string Checked;

            public PluginCheckResults CheckCredentials(string username, string password)
            {
                Checked = username + ":" + password;
                // The cast value only has to come back unchanged through the async call.
                return (PluginCheckResults)7;
            }
        }

        [Fact]
        public async Task ThePluginAnswers()
        {
            var plugin = new Plugin();

            var result = await plugin.CheckCredentialsAsync("ann", "secret");

            Assert.Equal((PluginCheckResults)7, result);
            Assert.Equal("ann:secret", plugin.Checked);
        }

        [Fact]
        public async Task WithoutAPluginTheLoginFails()
        {
            Assert.Equal(PluginCheckResults.LoginFailed, await ((IMoPluginManaged)null).CheckCredentialsAsync("ann", "secret"));
        }
    }
}
