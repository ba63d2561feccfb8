/*
 * Tests the login control's state changes when a login is cancelled and when a lost connection is
 * recovered. The connection is cut by renaming the server directory at client.ServerDir and
 * restored by moving it back. A LoginStateChanged handler records each state after a change, so
 * the tests can assert the exact order of transitions as well as the final one. The reconnect
 * page's countdown label is read to show the retry timer starting at 30 and ticking.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    // Cancel a login; reconnect after a lost connection.
    public class ReconnectTests
    {
        [Fact]
        public void CancellingALoginReturnsToTheLoginPage()
        {
            using (var client = new Client())
            {
                // Connect is not waited on, so the state is still Connecting and the cancel
                // happens mid-connect.
                client.Connect("alice");
                Assert.Equal(LoginControl.ELoginState.Connecting, client.Login.LoginState);
                Client.Field<Button>(client.Login, "uxCancelLogIn").PerformClick();
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);
                // The certificate the server was about to show is not shown any more.
                Client.Pump(1500);
                // The state stays NotConnected after the 1500 ms pump, so a late server answer
                // does not revive the cancelled login.
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);

                client.Connect("alice");
                // The second attempt is allowed to reach the password prompt and is cancelled
                // there. That also returns to NotConnected and shows the connect-to-server page.
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                Client.Field<Button>(client.Login, "uxButtonPasswordCancel").PerformClick();
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);
                Assert.True(Client.Field<Panel>(client.Login, "ConnectToServerPage").Visible);
            }
        }

        [Fact]
        public void ALostConnectionCountsDownAndReconnectsWhenTheServerIsBack()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                var states = new List<LoginControl.ELoginState>();
                // The handler reads the state after each change and builds the sequence that the
                // later assertions compare.
                client.Login.LoginStateChanged += (sender, e) => states.Add(client.Login.LoginState);

                // Moving the directory away loses the connection. The client goes through exactly
                // Reconnecting and then UnableToReconnect, and shows the reconnecting page.
                Directory.Move(client.ServerDir, client.ServerDir + ".away");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.UnableToReconnect);
                Assert.Equal(new[] { LoginControl.ELoginState.Reconnecting, LoginControl.ELoginState.UnableToReconnect }, states.ToArray());
                Assert.True(Client.Field<Panel>(client.Login, "ReconnectingPage").Visible);
                var countdown = Client.Field<Label>(client.Login, "uxReconnectStartTimeout");
                // The countdown starts at "30" plus the Seconds resource; waiting for "29" shows
                // that it ticks.
                Assert.Equal("30" + Resources.Seconds, countdown.Text);
                Client.WaitFor(() => countdown.Text == "29" + Resources.Seconds);

                // Reconnect now while the server is still away: it fails again and counts down anew.
                states.Clear();
                Client.Field<Button>(client.Login, "uxReconnectNow").PerformClick();
                // Reconnect-now with the server still missing yields exactly the same two
                // transitions, and the countdown is back at 30.
                Client.WaitFor(() => states.Count == 2);
                Assert.Equal(new[] { LoginControl.ELoginState.Reconnecting, LoginControl.ELoginState.UnableToReconnect }, states.ToArray());
                Assert.Equal("30" + Resources.Seconds, countdown.Text);

                // With the directory restored, reconnect-now reaches Logged, shows the contact
                // list page, and the contact list is filled again.
                Directory.Move(client.ServerDir + ".away", client.ServerDir);
                Client.Field<Button>(client.Login, "uxReconnectNow").PerformClick();
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                Assert.True(Client.Field<Panel>(client.Form, "ContactListPage").Visible);
                Client.WaitFor(() => client.Form.ContactListInstance.FindItem("bob@ptt.local") != null);
            }
        }

        [Fact]
        public void CancellingTheReconnectSignsOut()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                Directory.Move(client.ServerDir, client.ServerDir + ".away");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.UnableToReconnect);
                // Cancelling from the unable-to-reconnect page signs out at once: NotConnected and
                // the connect-to-server page.
                Client.Field<Button>(client.Login, "uxCancelReconnect").PerformClick();
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);
                Assert.True(Client.Field<Panel>(client.Login, "ConnectToServerPage").Visible);
                // The rename is undone before the client is disposed.
                Directory.Move(client.ServerDir + ".away", client.ServerDir);
            }
        }
    }
}
