/*
 * Tests the login page's profile drop-down and the auto-login that a profile stores. The first
 * test saves two profiles before the client starts, as a earlier run would have left them;
 * choosing one fills the connect fields and makes it the active profile. The second test signs in
 * with auto-login checked, signs out and connects again. It then checks that a changed certificate
 * hash sends the user back to the password page instead of signing in.
 */
using System.Windows.Forms;
using SecurePttWindowsClient;
using Xunit;

namespace Calvitia.Tests
{
    // Login profiles and auto-connect, on the login page (the Options profiles page is in OptionsTests).
    public class ProfileTests
    {
        [Fact]
        public void ChoosingAProfileFillsTheLoginFields()
        {
            using (var client = new Client(() =>
            {
                // Work holds a password and has AutoLogin set; Home has a port inside its server
                // address and no password.
                ProfMng.Instance.Profiles.Add(new ProfMng.UserProfile("Work", "alice", "ptt.local", "5063", "alice123", string.Empty));
                ProfMng.Instance.Profiles[0].AutoLogin = true;
                ProfMng.Instance.Profiles.Add(new ProfMng.UserProfile("Home", "bob", "ptt.local:5063", "5063", string.Empty, string.Empty));
                // Profile 0 is saved as active, so the login page opens on it.
                ProfMng.Instance.SetActiveProfile(0);
            }))
            {
                var profiles = Client.Field<ComboBox>(client.Login, "uxSelectUserProfileDropDown");
                // With saved profiles, the drop-down is shown.
                Assert.True(profiles.Visible);
                Assert.Equal(0, profiles.SelectedIndex);
                Assert.Equal("alice", Client.Field<TextBox>(client.Login, "uxUserName").Text);
                // The password page's check box, bound to the profiles' AutoLogin, as once that page was shown.
                Assert.NotEqual(System.IntPtr.Zero, Client.Field<CheckBox>(client.Login, "uxAutoLoginCheckBox").Handle);

                // Selecting a profile fills the connect fields and also switches ProfMng's active
                // profile.
                profiles.SelectedIndex = 1;
                Assert.Equal(1, profiles.SelectedIndex);
                Assert.Equal("bob", Client.Field<TextBox>(client.Login, "uxUserName").Text);
                // The address is shown as stored, port included.
                Assert.Equal("ptt.local:5063", Client.Field<TextBox>(client.Login, "uxServerAdress").Text);
                Assert.Equal("Home", ProfMng.Instance.ActiveProfile.ProfileName);

                profiles.SelectedIndex = 0;
                Assert.Equal("alice", Client.Field<TextBox>(client.Login, "uxUserName").Text);
                Assert.Equal("Work", ProfMng.Instance.ActiveProfile.ProfileName);
                // Switching back keeps Work's stored password.
                Assert.Equal("alice123", ProfMng.Instance.ActiveProfile.LoginPassword);
            }
        }

        [Fact]
        public void AnAutoLoginProfileSignsInAgainUnlessTheCertificateChanged()
        {
            using (var client = new Client())
            {
                client.Connect("alice");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                // Checking the box on the password page sets AutoLogin on the active profile,
                // which also stores the password and the accepted certificate.
                Client.Field<CheckBox>(client.Login, "uxAutoLoginCheckBox").Checked = true;
                Client.Field<TextBox>(client.Login, "uxUserPassword").Text = "alice123";
                Client.Field<Button>(client.Login, "uxButtonPasswordOk").PerformClick();
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                // Signing out returns to the login page, with the same profile still active.
                Client.Field<ToolStripMenuItem>(client.Form, "uxSignOutToolStripMenuItem").PerformClick();

                // The profile holds the password and the certificate accepted: no password page.
                Client.Field<Button>(client.Login, "uxButtonConnect").PerformClick();
                // The state goes straight to Logged, without passing through EnteringPassword.
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                Client.Field<ToolStripMenuItem>(client.Form, "uxSignOutToolStripMenuItem").PerformClick();

                // Another server certificate is shown for the user to accept, the password filled in.
                ProfMng.Instance.ActiveProfile.CertificateHashString = "another certificate";
                Client.Field<Button>(client.Login, "uxButtonConnect").PerformClick();
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.EnteringPassword);
                // Pumping shows that the client does not go on to sign in by itself.
                Client.Pump(500);
                Assert.Equal(LoginControl.ELoginState.EnteringPassword, client.Login.LoginState);
                // The certificate trust prompt is shown, with the stored password already filled
                // in.
                Assert.True(Client.Field<Label>(client.Login, "uxConfirmCerificateTrustLabel").Visible);
                Assert.Equal("alice123", Client.Field<TextBox>(client.Login, "uxUserPassword").Text);
            }
        }
    }
}
