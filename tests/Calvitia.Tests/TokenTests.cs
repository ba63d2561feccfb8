/*
 * Tests the user-token window (Alice.TokenForm) for generating, exporting, deleting, importing and
 * unlocking a token. The outcomes are checked through OffMsgManager.Instance (UsedToken and
 * Visible) and the certificate file kept under the server directory. Record builds that file's
 * path; its presence and content show what certificate the server holds for the user. Exported
 * token files go to the temp directory under a GUID name. The card test unlocks the token with a
 * PIN instead of a password and expects a hardware token type.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Xunit;

namespace Calvitia.Tests
{
    /// <summary>
    /// The user token that signs alice's messages, through the token window.
    /// </summary>
    public class TokenTests
    {
        private static string Record(Client client)
        {
            return Path.Combine(client.ServerDir, "users", "alice@ptt.local", "certificate.pem");
        }

        [Fact]
        public void GeneratingATokenWithItsPasswordEnablesMessages()
        {
            using (var client = new Client())
            {
                Alice.LogIn(client);
                // With no token, the title says none was found and messages stay hidden.
                Assert.Equal(Resources.Token_TokenNotFound, Client.Field<Label>(Alice.TokenForm, "uxLabelTitle").Text);
                Assert.False(OffMsgManager.Instance.Visible);
                Client.Field<Button>(Alice.TokenForm, "uxButonGenerate").PerformClick();
                // OK waits for a password.
                Client.WaitFor(() => Alice.Showing("uxPanelPassword"));
                // OK stays disabled until a password is entered.
                Assert.False(Client.Field<Button>(Alice.TokenForm, "uxButtonPasswordOk").Enabled);
                Alice.EnterTokenPassword("alice-token");
                Client.WaitFor(() => Alice.Showing("uxPanelMessage"));
                Assert.Equal(Resources.Token_TokenSuccessfullyCreated, Alice.TokenMessage);
                // A generated token is of the software type; messages become visible and the
                // certificate file appears.
                Assert.Equal(EOffMsgsTokenType.eSwOffMsgTokenType, OffMsgManager.Instance.UsedToken);
                Assert.True(OffMsgManager.Instance.Visible);
                Assert.True(File.Exists(Record(client)));
            }
        }

        [Fact]
        public void ATokenExportedDeletedAndImportedAgainIsInUseWithItsCertificate()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                var certificate = File.ReadAllText(Record(client));
                // A GUID in "N" format (32 hex digits, no dashes) gives each run its own file
                // name.
                var file = Path.Combine(Path.GetTempPath(), "calvitia-token-" + Guid.NewGuid().ToString("N") + ".tkn");
                OffMsgManager.Instance.ManageUserToken();
                // The file dialog's answer is set up before the click that opens it.
                Alice.AnswerFileDialog(client, Resources.Token_ExportingUserToken, file);
                Client.Field<Button>(Alice.TokenForm, "uxManageExport").PerformClick();
                Client.WaitFor(() => Alice.Showing("uxPanelMessage"));
                Assert.Equal(Resources.Token_TokenSuccessfullyExported, Alice.TokenMessage);
                Assert.True(File.Exists(file));

                Client.Field<Button>(Alice.TokenForm, "uxMessageOk").PerformClick();
                OffMsgManager.Instance.ManageUserToken();
                // After the export message is dismissed, the manage view is reopened and the token
                // is deleted. Confirming the message falls back to the panel where the user
                // decides, and the certificate file is gone.
                Client.Field<Button>(Alice.TokenForm, "uxManageDelete").PerformClick();
                Client.Field<Button>(Alice.TokenForm, "uxMessageOk").PerformClick();
                Client.WaitFor(() => Alice.Showing("uxPanelUserDecide"));
                Assert.False(File.Exists(Record(client)));

                // Importing the exported file with the same password restores the certificate text
                // unchanged and closes the window.
                Alice.AnswerFileDialog(client, Resources.Token_ImportingUserToken, file);
                Client.Field<Button>(Alice.TokenForm, "uxButtonImport").PerformClick();
                Alice.EnterTokenPassword("alice-token");
                Client.WaitFor(() => File.Exists(Record(client)));
                Assert.Equal(certificate, File.ReadAllText(Record(client)));
                Assert.False(Alice.TokenForm.Visible);
            }
        }

        [Fact]
        public void AWrongPasswordOfTheStoredTokenIsAskedForAgainAtLogin()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                // Signing out through the handler resets the used token to unknown.
                Client.Call(client.Form, "uxSignOutToolStripMenuItem_Click", null, EventArgs.Empty);
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.NotConnected);
                Assert.Equal(EOffMsgsTokenType.eUnknownOffMsgsTokenType, OffMsgManager.Instance.UsedToken);
                client.LogIn("alice", "alice123");
                // A wrong password brings the password panel back and leaves the token unknown;
                // the right one then selects the software token.
                Alice.EnterTokenPassword("wrong");
                Client.WaitFor(() => Alice.Showing("uxPanelPassword"));
                Assert.Equal(EOffMsgsTokenType.eUnknownOffMsgsTokenType, OffMsgManager.Instance.UsedToken);
                Alice.EnterTokenPassword("alice-token");
                Client.WaitFor(() => OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eSwOffMsgTokenType);
            }
        }

        [Fact]
        public void AnotherUsersTokenFileIsRefusedOnImport()
        {
            using (var client = new Client())
            {
                Alice.LogIn(client);
                using (var bob = new Bob())
                {
                    var file = Path.Combine(Path.GetTempPath(), "calvitia-token-" + Guid.NewGuid().ToString("N") + ".tkn");
                    // The export's file is waited for rather than assumed present.
                    bob.Engine.ExportToken(file);
                    Client.WaitFor(() => File.Exists(file));
                    Alice.AnswerFileDialog(client, Resources.Token_ImportingUserToken, file);
                    Client.Field<Button>(Alice.TokenForm, "uxButtonImport").PerformClick();
                    Alice.EnterTokenPassword("bob-token");
                    Client.WaitFor(() => Alice.Showing("uxPanelMessage"));
                    // Importing another user's token shows the import error and writes no
                    // certificate.
                    Assert.Equal(Resources.Token_TokenImportErrorMessage, Alice.TokenMessage);
                    Assert.False(File.Exists(Record(client)));
                }
            }
        }

        [Fact]
        public void ACardUsersTokenIsTheCardOpenedWithItsPin()
        {
            using (var client = new Client(CardLoginTests.InsertCard))
            {
                // A 1234 PIN logs in with the card, and the token window then asks for the PIN
                // again.
                CardLoginTests.EnterPin(client, "1234");
                Client.WaitFor(() => Alice.Showing("uxPanelPIN"));
                Client.Field<TextBox>(Alice.TokenForm, "uxTextBoxPIN").Text = "9999";
                Client.Field<Button>(Alice.TokenForm, "uxButtonPINOk").PerformClick();
                Client.WaitFor(() => Alice.Showing("uxPanelMessage"));
                // A wrong PIN shows the wrong-PIN message, and OK returns to the PIN panel.
                Assert.Equal(Resources.ChangePIN_WrongPIN, Alice.TokenMessage);
                Client.Field<Button>(Alice.TokenForm, "uxMessageOk").PerformClick();
                Assert.True(Alice.Showing("uxPanelPIN"));
                Client.Field<TextBox>(Alice.TokenForm, "uxTextBoxPIN").Text = "1234";
                Client.Field<Button>(Alice.TokenForm, "uxButtonPINOk").PerformClick();
                Client.WaitFor(() => OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eHwOffMsgTokenType);
                Assert.True(File.Exists(Path.Combine(client.ServerDir, "users", "carol@ptt.local", "certificate.pem")));
            }
        }
    }
}
