/*
 * Opens the Options dialog from the main window's menu and works its pages through their private
 * controls. Answering is always registered before OpenOptions, because the menu click shows the
 * dialog and the answer runs only while that dialog is open and visible. Reading back goes through
 * Settings.Default.Reload and ProfMng.LoadProfiles, so the checks cover what was stored, not only
 * what is held in memory. Message boxes that the dialog raises are recorded in client.Messages.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    // The Options pages (general, profiles, notifications, advanced, certificates).
    public class OptionsTests
    {
        private static void OpenOptions(Client client)
        {
            // The click returns only after the registered answer has closed the dialog.
            Client.Field<ToolStripMenuItem>(client.Form, "preferencesToolStripMenuItem").PerformClick();
        }

        /// <summary>
        /// Picks a page in the list on the left, as a click on it does.
        /// </summary>
        private static void SelectPage(OptionsForm form, OptionsForm.OptionsFormPage page)
        {
            // Indexing with the enum value relies on the list's items being in the same order as
            // OptionsFormPage.
            Client.Field<ListView>(form, "uxOptions").Items[(int)page].Selected = true;
        }

        /// <summary>
        /// Selects the notification page's "Sign in" event and returns the sound file box.
        /// </summary>
        private static TextBox SelectSignInSound(OptionsForm form)
        {
            SelectPage(form, OptionsForm.OptionsFormPage.Notification);
            var tree = Client.Field<TreeView>(form, "uxSoundNotification");
            // The first child of the first root node is skipped; the second one is the Sign in
            // event.
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            return Client.Field<TextBox>(form, "uxFileName");
        }

        [Fact]
        public void EveryPageSavesAndReloads()
        {
            using (var client = new Client())
            {
                // An empty file is enough for the path to be taken, since only a missing file is
                // refused.
                string sound = Path.Combine(client.ServerDir, "sign-in.wav");
                File.WriteAllBytes(sound, new byte[0]);
                client.Answering<OptionsForm>(form =>
                {
                    Client.Field<CheckBox>(form, "uxAutoConnectCheckBox").Checked = true;
                    SelectPage(form, OptionsForm.OptionsFormPage.Profiles);
                    Client.Field<Button>(form, "uxButtonAddProfile").PerformClick();
                    Client.Field<TextBox>(form, "uxLpLoginName").Text = "bob";
                    var file = SelectSignInSound(form);
                    file.Text = sound;
                    // Setting Text moves no focus, so the box's Leave handler is called as leaving
                    // it would call it; this is what stores the path as NodeSignIn.
                    Client.Call(form, "uxFileName_Leave", file, EventArgs.Empty);
                    SelectPage(form, OptionsForm.OptionsFormPage.Advanced);
                    // Index 1 is the idle time read back below as "10": TimeToGoToAwayState "10"
                    // and 10 minutes.
                    Client.Field<ComboBox>(form, "comboBox1").SelectedIndex = 1;
                    Client.Field<CheckBox>(form, "uxAlwaysOnTop").Checked = true;
                    // Leaving the boxes for OK validates them, which stores what they hold.
                    form.ValidateChildren();
                    Client.Field<Button>(form, "uxOk").PerformClick();
                });
                OpenOptions(client);
                // After OK, the activity timer already uses the new time: 10 × 60 × 1000 = 600000
                // ms.
                Assert.Equal(10 * 60 * 1000L, Client.Field<UserActivityTimer>(client.Form, "userActivityTimer").IdleThreshold);

                // Reading back from the store proves that OK saved the values and did not only set
                // them in memory.
                Settings.Default.Reload();
                ProfMng.Instance.LoadProfiles();
                Assert.True(Settings.Default.AutomaticConnect && Settings.Default.AlwaysOnTop);
                Assert.Equal("10", Settings.Default.TimeToGoToAwayState);
                Assert.Equal(sound, Settings.Default.NodeSignIn);
                // The added profile goes to the end of the list.
                Assert.Equal("bob", ProfMng.Instance.Profiles.Last().LoginName);

                // The values are copied out inside the answer and asserted only after the dialog
                // has closed.
                object[] shown = null;
                client.Answering<OptionsForm>(form =>
                {
                    bool autoConnect = Client.Field<CheckBox>(form, "uxAutoConnectCheckBox").Checked;
                    int profiles = Client.Field<ListBox>(form, "uxLoginProfilesList").Items.Count;
                    var tree = Client.Field<TreeView>(form, "uxSoundNotification");
                    SelectPage(form, OptionsForm.OptionsFormPage.Notification);
                    shown = new object[] { autoConnect, profiles, tree.Nodes[0].Nodes[1].Checked, Client.Field<ComboBox>(form, "comboBox1").Text };
                    Client.Field<Button>(form, "uxCancel").PerformClick();
                });
                OpenOptions(client);
                // Two profiles: the one the client had at start and bob's added one.
                Assert.Equal(new object[] { true, 2, true, "10" }, shown);
            }
        }

        [Fact]
        public void AnIdleTimeSavedEmptyComesBackAsItsDefault()
        {
            // What Mono's settings store wrote for the idle time left at its default.
            using (var client = new Client(() => Settings.Default.TimeToGoToAwayState = string.Empty))
            {
                Settings.Default.Reload();
                // The default is 5 minutes, and the timer holds 5 × 60 × 1000 = 300000 ms.
                Assert.Equal("5", Settings.Default.TimeToGoToAwayState);
                Assert.Equal(5 * 60 * 1000L, Client.Field<UserActivityTimer>(client.Form, "userActivityTimer").IdleThreshold);
            }
        }

        [Fact]
        public void TheProfilesPageRefusesAnEmptyNameABadServerAndAPortOutOfRange()
        {
            using (var client = new Client())
            {
                client.Answering<OptionsForm>(form =>
                {
                    SelectPage(form, OptionsForm.OptionsFormPage.Profiles);
                    // Three bad values: an empty profile name, a host name containing a space, and
                    // a port above 65535, the largest TCP port.
                    Client.Field<TextBox>(form, "uxLpProfileName").Text = string.Empty;
                    Client.Field<TextBox>(form, "uxLpServerAdress").Text = "bad host";
                    Client.Field<TextBox>(form, "uxLpServerPort").Text = "70000";
                    // Leaving the boxes validates them; their message boxes are answered outside this answer.
                    form.BeginInvoke(new Action(() =>
                    {
                        form.ValidateChildren();
                        Client.Field<Button>(form, "uxCancel").PerformClick();
                    }));
                });
                OpenOptions(client);
                // Both sides are sorted, so the test fixes which messages appear but not their
                // order.
                Assert.Equal(new[] { Resources.EnterProfileName, Resources.IncorrectServerDomainAddress, Resources.IncorrectTCPIPPort }.OrderBy(text => text),
                    client.Messages.OrderBy(text => text));
            }
        }

        [Fact]
        public void AMissingSoundFileGivesItsMessage()
        {
            using (var client = new Client())
            {
                bool refused = false;
                string left = null;
                client.Answering<OptionsForm>(form =>
                {
                    var file = SelectSignInSound(form);
                    // The folder exists, but this file is never created.
                    file.Text = Path.Combine(client.ServerDir, "missing.wav");
                    // Leaving the box validates it; its message box is answered outside this answer.
                    form.BeginInvoke(new Action(() =>
                    {
                        var leaving = new CancelEventArgs();
                        // The Validating handler is called with the test's own CancelEventArgs, so
                        // Cancel can be read back afterwards.
                        Client.Call(form, "uxFileName_Validating", file, leaving);
                        refused = leaving.Cancel;
                        left = file.Text;
                        Client.Field<Button>(form, "uxCancel").PerformClick();
                    }));
                });
                OpenOptions(client);
                Assert.Equal(new[] { Resources.SoundFileDoesNotExist }, client.Messages.ToArray());
                Assert.True(refused);
                // The refused path is cleared from the box.
                Assert.Equal(string.Empty, left);
            }
        }

        [Fact]
        public void TheCertificatesPageShowsTheServersCertificate()
        {
            using (var client = new Client())
            {
                // The server certificate is only there after a signed-in session.
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                byte[] server = null;
                // Two answers: the first selects the Certificates page and is removed. The second
                // waits until the picture's Tag holds the certificate bytes, which can arrive
                // later, while the dialog stays open.
                client.Answering<OptionsForm>(form => SelectPage(form, OptionsForm.OptionsFormPage.Certificates));
                client.Answering<OptionsForm>(form => Client.Field<PictureBox>(form, "uxPicture_ServerCert").Tag != null, form =>
                {
                    server = (byte[])Client.Field<PictureBox>(form, "uxPicture_ServerCert").Tag;
                    Client.Field<Button>(form, "uxCancel").PerformClick();
                });
                OpenOptions(client);
                // The certificate's simple name is the server's domain.
                Assert.Equal("ptt.local", new X509Certificate2(server).GetNameInfo(X509NameType.SimpleName, false));
            }
        }
    }
}
