/*
 * Checks that a client login with a newer version on the server offers the update and still
 * reaches password entry, first with an update page given and then with an empty one.
 */
using System.IO;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    // A newer client version is offered at login; the user goes on with this one.
    public class VersionTests
    {
        [Fact]
        public void ANewVersionIsOfferedAndTheLoginGoesOn()
        {
            using (var client = new Client())
            {
                string versionFile = Path.Combine(client.ServerDir, "version.txt");
                // Written before Connect so that this login reads a newer version together with a
                // page to update from.
                File.WriteAllText(versionFile, "version=9.9\nurl=http://update.ptt.local/client\n");
                // Declining the offer lets the login go on to password entry.
                client.Answer = "No";
                client.Connect("alice");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                Assert.Equal(new[] { Resources.Login_NewVersionIsAvailableI }, client.Messages);
                // Cancelling password entry ends this login so that Connect can run again.
                Client.Field<System.Windows.Forms.Button>(client.Login, "uxButtonPasswordCancel").PerformClick();

                // Without a page to update from, the user is only told.
                File.WriteAllText(versionFile, "version=9.9\nurl=\n");
                client.Answer = "Ok";
                client.Connect("alice");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                // The first login's message is still in Messages, so the list holds both messages
                // in order.
                Assert.Equal(new[] { Resources.Login_NewVersionIsAvailableI, Resources.Login_NewVersionIsAvailableII }, client.Messages);
            }
        }
    }
}
