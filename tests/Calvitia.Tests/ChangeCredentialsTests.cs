/*
 * Each test logs in and checks that only the matching menu item is available: change password for
 * a password login, change PIN for a card login. It changes the credential with one failed and one
 * successful try, then logs in again with the new value. AnswerWrongThenRight registers two dialog
 * handlers. The first fills a wrong old value, and the second, limited to a dialog whose old-value
 * box is enabled, fills the right one. The message list must then hold exactly the failure text
 * followed by the success text.
 */
using System;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    // Change the password (password login) and the card's PIN (card login).
    public class ChangeCredentialsTests
    {
        /// <summary>
        /// Answers the dialog's first try with a wrong old value and, once it is open again after
        /// that message, its second with the right one.
        /// </summary>
        private static void AnswerWrongThenRight<T>(Client client, string[] fields, string wrong, string right, string next) where T : Form
        {
            // fields names the old, new and confirm boxes in that order. New and confirm always
            // get the same value, so only the old value decides success.
            Action<T, string> fill = (form, old) =>
            {
                Client.Field<TextBox>(form, fields[0]).Text = old;
                Client.Field<TextBox>(form, fields[1]).Text = next;
                Client.Field<TextBox>(form, fields[2]).Text = next;
                Client.Field<Button>(form, "uxOk").PerformClick();
            };
            client.Answering<T>(form => fill(form, wrong));
            // The condition limits this handler to a dialog whose old-value box is enabled, unlike
            // the unconditional first handler.
            client.Answering<T>(form => Client.Field<TextBox>(form, fields[0]).Enabled, form => fill(form, right));
        }

        private static void SignOut(Client client)
        {
            Client.Field<ToolStripMenuItem>(client.Form, "uxSignOutToolStripMenuItem").PerformClick();
            // Waiting for NotConnected makes the next login start from the login page.
            Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.NotConnected);
        }

        [Fact]
        public void AChangedPasswordIsTheOneOfTheNextLogin()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                var menu = Client.Field<ToolStripMenuItem>(client.Form, "changePasswordToolStripMenuItem");
                Assert.True(menu.Available);
                Assert.False(Client.Field<ToolStripMenuItem>(client.Form, "changePINToolStripMenuItem").Available);

                AnswerWrongThenRight<ChangePasswordForm>(client, new[] { "uxOldPassword", "uxNewPassword", "uxConfirmPassword" }, "wrong", "alice123", "alice456");
                // Both dialog answers run before the next line compares the messages.
                menu.PerformClick();
                Assert.Equal(new[] { Resources.ChangePassword_OldPasswordIsIncorrect, Resources.ChangePassword_PasswordChangedSuccessfully }, client.Messages.ToArray());

                SignOut(client);
                client.LogIn("alice", "alice456");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
            }
        }

        [Fact]
        public void AChangedPinIsTheOneOfTheNextLogin()
        {
            using (var client = new Client(CardLoginTests.InsertCard))
            {
                CardLoginTests.EnterPin(client, "1234");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                var menu = Client.Field<ToolStripMenuItem>(client.Form, "changePINToolStripMenuItem");
                Assert.True(menu.Available);
                Assert.False(Client.Field<ToolStripMenuItem>(client.Form, "changePasswordToolStripMenuItem").Available);

                AnswerWrongThenRight<ChangePINForm>(client, new[] { "uxOldPIN", "uxNewPIN", "uxConfirmPIN" }, "1111", "1234", "4321");
                menu.PerformClick();
                Assert.Equal(new[] { Resources.ChangePIN_WrongPIN, Resources.ChangePIN_Sucess }, client.Messages.ToArray());

                SignOut(client);
                // The card is still in after signing out, so EnterPin connects and types the new
                // PIN.
                CardLoginTests.EnterPin(client, "4321");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
            }
        }
    }
}
