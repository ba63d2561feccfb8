/*
 * Drives the login page of a freshly started client through its private controls, from the connect
 * page to the password page and then the contact page. Each test waits on LoginState or on the
 * texts that Client's message box watcher recorded. The watcher answers every box with Ok, so a
 * refused attempt leaves the client running on the login page for the next assertion.
 */
using System.IO;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LogInWithPasswordShowsTheContactPage()
        {
            using (var client = new Client())
            {
                // Connect keeps the default server "ptt.local", so only the user name is given
                // here.
                client.Connect("alice");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                // Sign in waits for a password.
                var signIn = Client.Field<Button>(client.Login, "uxButtonPasswordOk");
                // The password box is still empty, so the button stays disabled.
                Assert.False(signIn.Enabled);
                Client.Field<TextBox>(client.Login, "uxUserPassword").Text = "alice123";
                signIn.PerformClick();
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                // NickName is the name the server holds for the account, not the login name typed
                // in.
                Assert.Equal("Alice Archer", client.Login.NickName);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithItsMessage()
        {
            using (var client = new Client())
            {
                // LogIn waits for the password page before it types the password and clicks Sign
                // in.
                client.LogIn("alice", "wrong");
                // The refusal comes back from the server later, so the test waits for the message
                // box to be recorded.
                Client.WaitFor(() => client.Messages.Count > 0);
                Assert.Equal(Resources.LoginFailed_WrongLoginNameOrPassword, client.Messages[0]);
                Assert.NotEqual(LoginControl.ELoginState.Logged, client.Login.LoginState);
            }
        }

        [Fact]
        public void ConnectIsEnabledOnlyWithUserNameAndServer()
        {
            using (var client = new Client())
            {
                var connect = Client.Field<Button>(client.Login, "uxButtonConnect");
                // With no profile, the server box starts empty, so Connect is disabled even after
                // a user name is typed.
                Assert.False(connect.Enabled);
                Client.Field<TextBox>(client.Login, "uxUserName").Text = "alice";
                Assert.False(connect.Enabled);
                Client.Field<TextBox>(client.Login, "uxServerAdress").Text = "ptt.local";
                Assert.True(connect.Enabled);
                // Clearing either box disables it again.
                Client.Field<TextBox>(client.Login, "uxUserName").Text = string.Empty;
                Assert.False(connect.Enabled);
            }
        }

        [Fact]
        public void AnUnparsableServerOrPortIsRefusedBeforeConnecting()
        {
            using (var client = new Client())
            {
                // The space makes the address unparsable. Its message is already recorded when
                // Connect returns, so the box was shown and answered inside the click, before any
                // connection.
                client.Connect("alice", "ptt local");
                Assert.Equal(new[] { Resources.LoginInvalidUserName }, client.Messages);

                // The port comes from the active profile, not from a box on the page.
                ProfMng.Instance.ActiveProfile.ServerPort = "port";
                client.Connect("alice");
                // Messages keeps the first refusal, so the list grows to two.
                Assert.Equal(new[] { Resources.LoginInvalidUserName, Resources.InvalidServerPort }, client.Messages);
                // Neither refusal leaves the connect page.
                Assert.True(Client.Field<Panel>(client.Login, "ConnectToServerPage").Visible);
            }
        }

        [Fact]
        public void AServerAwayOrWithAnUnreadableCertificateIsRefused()
        {
            using (var client = new Client())
            {
                // With the server folder gone, the connection fails as if the server were away.
                Directory.Move(client.ServerDir, client.ServerDir + ".away");
                client.Connect("alice");
                Client.WaitFor(() => client.Messages.Count == 1);
                Assert.Equal(Resources.ServerIsNotReachable, client.Messages[0]);
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);

                // The folder is put back so that the server is found again; only its certificate
                // file is replaced.
                Directory.Move(client.ServerDir + ".away", client.ServerDir);
                // The file keeps the PEM armour lines, but its body is not a certificate the
                // client can read.
                File.WriteAllText(Path.Combine(client.ServerDir, "server-cert.pem"),
                    "-----BEGIN CERTIFICATE-----\nbm90IGEgY2VydGlmaWNhdGU=\n-----END CERTIFICATE-----\n");
                client.Connect("alice");
                Client.WaitFor(() => client.Messages.Count == 2);
                Assert.Equal(Resources.BadServerCertificateDataFormat, client.Messages[1]);
                // Each refusal returns the page to NotConnected.
                Assert.Equal(LoginControl.ELoginState.NotConnected, client.Login.LoginState);
            }
        }
    }
}
