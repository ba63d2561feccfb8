/*
 * Tests startup after the integrity check. A Client is built with a delegate that turns on
 * automatic connect and sets the profile's login name and server, and the test checks that the
 * client connects with no explicit Connect call. The second test covers the single-instance check
 * and shows that a later start brings the hidden first window back.
 */
using System.Windows.Forms;
using Selnoria.SecurePtt;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    // The start behind the integrity check (the check itself ends the README's start; see the README).
    public class StartTests
    {
        [Fact]
        public void BootShowsTheLoginPageAndConnectsByItselfWhenSet()
        {
            using (var client = new Client(() =>
            {
                Settings.Default.AutomaticConnect = true;
                ProfMng.Instance.ActiveProfile.LoginName = "alice";
                ProfMng.Instance.ActiveProfile.ServerAdress = "ptt.local";
            }))
            {
                Assert.True(Client.Field<Panel>(client.Form, "LoginPage").Visible);
                // Automatic connect alone reaches the password prompt, and the prompt shows the
                // server set in the profile.
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                Assert.Equal("ptt.local", Client.Field<Label>(client.Login, "uxCertificateServerName").Text);
            }
        }

        [Fact]
        public void ASecondStartBringsTheFirstForward()
        {
            using (var client = new Client())
            {
                // In the test process this is the first instance; the login close button hides the
                // form.
                Assert.True(CheckInstance.IsFirstInstance());
                Client.Field<Button>(client.Login, "uxLoginCloseButton").PerformClick();
                Assert.False(client.Form.Visible);

                // What Program.Main does in a second process.
                Assert.False(CheckInstance.IsFirstInstance());
                // Showing the first instance makes the hidden form visible again.
                CheckInstance.ShowFirstInstance();
                Client.WaitFor(() => client.Form.Visible);
            }
        }
    }
}
