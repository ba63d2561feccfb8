/*
 * Tests the ways to leave a session from the main form. The sign-out menu item returns to the
 * login page with an empty contact tree, while a second logged-in user sees the first go offline.
 * The close button only hides the form to the tray and keeps the session Logged; the tray items
 * then restore or exit.
 */
using System.Windows.Forms;
using SecurePttWindowsClient;
using SPttComLib;
using Xunit;

namespace Calvitia.Tests
{
    // Sign out, exit, hide to the tray and restore.
    public class SignOutTests
    {
        [Fact]
        public void SigningOutShowsTheLoginPageAndOthersSeeTheUserOffline()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                // Starting from online means the later wait passes only when the other session
                // reports offline.
                var aliceSeenByBob = EConnectionStatusTypes.eOnline;
                // Once the other session's contact list arrives, every change to the signed-out
                // user's contact copies its connection status into the captured variable.
                var bob = Client.LogInOther("bob", "bob123", other => other.OnContactList += list => list.OnContactChanged += contact =>
                {
                    if (contact.PttAddr == "alice@ptt.local")
                        aliceSeenByBob = contact.ConnectionStatus;
                });

                Client.Field<ToolStripMenuItem>(client.Form, "uxSignOutToolStripMenuItem").PerformClick();
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);
                Assert.True(Client.Field<Panel>(client.Form, "LoginPage").Visible);
                // Sign-out empties the contact tree.
                Assert.Equal(0, client.Form.ContactListInstance.Nodes.Count);
                Client.WaitFor(() => aliceSeenByBob == EConnectionStatusTypes.eOffline);
                bob.Logout();
            }
        }

        [Fact]
        public void ClosingHidesToTheTrayWhichRestoresAndExits()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                Client.Field<Button>(client.Form, "uxFormCloseButton").PerformClick();
                // Closing hides the form without logging out.
                Assert.False(client.Form.Visible);
                Assert.Equal(LoginControl.ELoginState.Logged, client.Login.LoginState);

                Client.Field<ToolStripMenuItem>(client.Form, "uxRestoreTrayMenuItem").PerformClick();
                Assert.True(client.Form.Visible);

                Client.Field<ToolStripMenuItem>(client.Form, "uxExitTrayMenuItem").PerformClick();
                // Exit from the tray disposes the form.
                Assert.True(client.Form.IsDisposed);
            }
        }
    }
}
