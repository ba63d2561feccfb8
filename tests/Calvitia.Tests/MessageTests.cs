/*
 * Tests the signed offline messages between two accounts. alice works through the client's own
 * windows, while bob runs on a separate engine driven straight through its API. Bob's constructor
 * logs him in and brings his token from not found to exported, waiting for each token state in
 * turn; from then on, his event lists record what his engine reports, and the tests poll those
 * lists. Alice's helpers drive the token window, the new message form, the message list and file
 * dialogs by reaching their fields by name. Most tests log alice in with a token before creating
 * Bob; the altered-message test sends first and logs alice in afterwards, so the message is loaded
 * at login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.OffMsgModule;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Xunit;

namespace Calvitia.Tests
{
    /// <summary>
    /// The other party of a message job: bob on a second engine, with a token of his own; the
    /// events he got are recorded.
    /// </summary>
    internal sealed class Bob : IDisposable
    {
        /// <summary>
        /// bob's own engine, apart from the one alice's windows use, so what it reports is the
        /// other party's side of each message.
        /// </summary>
        public readonly PttComClass Engine;
        /// <summary>
        /// These lists are filled by the handlers attached in the constructor and are never
        /// cleared, so tests check counts or contents rather than single events.
        /// </summary>
        public readonly List<PttOffMsg> NewMessages = new List<PttOffMsg>();
        public readonly List<EOffMsgStatus> Changes = new List<EOffMsgStatus>();
        public readonly List<EDeleteOffMsgCnfResult> Deletions = new List<EDeleteOffMsgCnfResult>();
        public readonly List<PttOffMsg> Sent = new List<PttOffMsg>();
        /// <summary>
        /// The last token state reported; the constructor waits on it between its steps.
        /// </summary>
        public EOffMsgsTokenState Token;

        public Bob()
        {
            // The handlers are attached in the callback LogInOther receives, so they are in place
            // before the constructor's first wait on Token.
            Engine = Client.LogInOther("bob", "bob123", engine =>
            {
                engine.OnTokenNotify += (type, state) => Token = state;
                engine.OnNewMsg += msg => NewMessages.Add(msg);
                engine.OnMsgChanged += (msg, status) => Changes.Add(status);
                engine.OnMsgDeleted += (ids, result, cause) => Deletions.Add(result);
                engine.OnMsgSend += (msg, result, cause) => Sent.Add(msg);
            });
            // Each token call waits for the state the previous step leads to: no token found, then
            // generate, then the password request, then export.
            Client.WaitFor(() => Token == EOffMsgsTokenState.eNoOffMsgsTokenFound);
            Engine.GenerateToken();
            Client.WaitFor(() => Token == EOffMsgsTokenState.eOffMsgsTokenEnterPwd);
            Engine.SetTokenPassword("bob-token");
            Client.WaitFor(() => Token == EOffMsgsTokenState.eOffMsgsTokenExportedSucc);
        }

        /// <summary>
        /// Sends alice a message of text and files that expires in a day; waits until it is sent.
        /// </summary>
        public void Send(string text, params string[] files)
        {
            // The count is taken before sending, so a message sent earlier in the test cannot
            // satisfy the wait.
            int sent = Sent.Count;
            // The expiry is given in UTC, one day ahead, and any files are passed as paths.
            Engine.SendMsg(new[] { "alice@ptt.local" }, DateTime.UtcNow.AddDays(1), text, files, new uint[0]);
            Client.WaitFor(() => Sent.Count > sent);
        }

        public void Dispose()
        {
            // Logging out on dispose ends bob's session at the close of each test's using block.
            Engine.Logout();
        }
    }

    /// <summary>
    /// Alice's side of the message jobs, through the client's windows.
    /// </summary>
    internal static class Alice
    {
        public static UserTokenForm TokenForm
        {
            // Read from the manager's _userTokenForm field; this can be null before a token window
            // exists, which Showing checks for.
            get { return Client.Field<UserTokenForm>(OffMsgManager.Instance, "_userTokenForm"); }
        }

        /// <summary>
        /// True while the token window shows the panel.
        /// </summary>
        public static bool Showing(string panel)
        {
            var form = TokenForm;
            // Both the window and the named panel must be visible, because the window shows one of
            // several panels at a time.
            return form != null && form.Visible && Client.Field<Panel>(form, panel).Visible;
        }

        public static string TokenMessage
        {
            get { return Client.Field<Label>(TokenForm, "uxLabelMessage").Text; }
        }

        /// <summary>
        /// Logs alice in with no token kept on this computer: the token window asks what to do.
        /// (Another test process under the same home may have stored a token meanwhile: its
        /// password is not given, which leads to the same choice.)
        /// </summary>
        public static void LogIn(Client client)
        {
            // Deleting the token file forces the no-token path; the stored path uses backslashes
            // and is rewritten with the running platform's separator.
            File.Delete(client.Login.TokenPath.Replace('\\', Path.DirectorySeparatorChar));
            client.LogIn("alice", "alice123");
            // Either panel may come up; cancelling the password panel leads to the same choice the
            // later steps expect.
            Client.WaitFor(() => Showing("uxPanelUserDecide") || Showing("uxPanelPassword"));
            if (Showing("uxPanelPassword"))
                Client.Field<Button>(TokenForm, "uxButtonPasswordCancel").PerformClick();
        }

        public static void EnterTokenPassword(string password)
        {
            Client.WaitFor(() => Showing("uxPanelPassword"));
            Client.Field<TextBox>(TokenForm, "uxTextBoxPassword").Text = password;
            Client.Field<Button>(TokenForm, "uxButtonPasswordOk").PerformClick();
        }

        /// <summary>
        /// Logs alice in and generates her token through the token window, and closes its
        /// message.
        /// </summary>
        public static void LogInWithToken(Client client)
        {
            LogIn(client);
            // Generating a token asks for its password, which EnterTokenPassword supplies once the
            // password panel shows.
            Client.Field<Button>(TokenForm, "uxButonGenerate").PerformClick();
            EnterTokenPassword("alice-token");
            // The token is in use once the manager reports the software token type and the window
            // shows its result message, which is then closed with its OK button.
            Client.WaitFor(() => OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eSwOffMsgTokenType && Showing("uxPanelMessage"));
            Client.Field<Button>(TokenForm, "uxMessageOk").PerformClick();
        }

        /// <summary>
        /// Answers the next file dialog whose title has titlePart with path, as typed into its
        /// file name box and confirmed.
        /// </summary>
        public static void AnswerFileDialog(Client client, string titlePart, string path)
        {
            // Matches a dialog form by type name and title, takes the first editable drop-down
            // ComboBox of exactly that type as the file name box, types the path and presses
            // whichever Save or Open button it has.
            client.Answering<Form>(form => form.GetType().Name == "DialogForm" && form.Text.Contains(titlePart), form =>
            {
                var name = form.Controls.OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                form.Controls.OfType<Button>().First(button => button.Text == "Save" || button.Text == "Open").PerformClick();
            });
        }

        public static string TempFile(string name, int size)
        {
            // Each file gets a fresh folder under the temp path, so the same name can repeat
            // across tests and the name the recipient sees is exactly name.
            var path = Path.Combine(Path.GetTempPath(), "calvitia-msg-" + Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var content = new byte[size];
            // Seeding Random with size makes the content repeat for a given size; for example, two
            // 10-byte files get the same bytes.
            new Random(size).NextBytes(content);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Clicks the messages button in the main window's header.
        /// </summary>
        public static MessageList OpenMessageList()
        {
            // Calls the manager's own click handler; the list window it opens is then read from
            // its _messageList field.
            Client.Call(OffMsgManager.Instance, "OnClick", EventArgs.Empty);
            return Client.Field<MessageList>(OffMsgManager.Instance, "_messageList");
        }

        /// <summary>
        /// Opens the first received message in the list, as a click does, and waits until it has
        /// been open for the list to mark it read.
        /// </summary>
        public static MessageListItem OpenFirstReceived(MessageList list)
        {
            var inbox = Client.Field<ListView>(list, "uxInboxMessages");
            // The first row is waited for because bob's Send returns once his engine reports the
            // message sent, not once alice has it.
            Client.WaitFor(() => inbox.Items.Count > 0);
            var item = (MessageListItem)inbox.Items[0];
            item.Selected = true;
            // Selecting the row opens it; after the wait, the row is read again from index 0
            // rather than through the reference that was selected.
            Client.WaitFor(() => ((MessageListItem)inbox.Items[0]).MsgState == MessageState.InboxRead);
            return (MessageListItem)inbox.Items[0];
        }

        /// <summary>
        /// The texts of the details panel of the message open in the list.
        /// </summary>
        public static List<string> Details(MessageList list)
        {
            // Flattens two levels: each control in the info panel holds labels, whose texts are
            // returned in layout order.
            return Client.Field<FlowLayoutPanel>(list, "uxMessageInfoPanel").Controls.Cast<Control>()
                .SelectMany(info => info.Controls.Cast<Control>()).Select(label => label.Text).ToList();
        }

        /// <summary>
        /// Selects bob in the contact list and chooses Send message in his menu.
        /// </summary>
        public static NewMessage WriteToBob(Client client)
        {
            var list = client.Form.ContactListInstance;
            Client.WaitFor(() => list.FindItem("bob@ptt.local", false) != null);
            // Clears any selection first, so the send action is for bob alone.
            list.DeselectAll(true);
            list.SelectItem(list.FindItem("bob@ptt.local", false), true);
            Client.Call(client.Form, "uxSendMessageMenuItem_Click", null, EventArgs.Empty);
            // The newest NewMessage among the open forms is the one the menu action just opened.
            return Application.OpenForms.OfType<NewMessage>().Last();
        }

        public static void ChooseLifespan(NewMessage form, string lifespan)
        {
            // Lifespan items are found by their key in the drop-down, such as 1d, 1w, or C for a
            // date picked by hand.
            Client.Field<ToolStripSplitButton>(form, "uxLifeSpanValues").DropDownItems[lifespan].PerformClick();
        }

        public static ToolStripButton SendButton(NewMessage form)
        {
            return Client.Field<ToolStripButton>(form, "uxTsButtonSend");
        }
    }

    /// <summary>
    /// Each test uses a fresh Client disposed at its end; where a test has Bob, he is disposed
    /// first, so his logout happens while alice is still signed in.
    /// </summary>
    public class MessageTests
    {
        [Fact]
        public void WritingToAnotherAccountSendsLifespanTextAndAttachments()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    var form = Alice.WriteToBob(client);
                    Client.Field<RichTextBox>(form, "uxMessage").Text = "Quarterly figures";
                    Alice.ChooseLifespan(form, "1w");
                    // Three temp files are made: dropped is kept, spare is taken off twice, and
                    // pasted is added through the clipboard.
                    var dropped = Alice.TempFile("dropped.bin", 700 * 1024);
                    var spare = Alice.TempFile("spare.bin", 10);
                    var attachments = Client.Field<FlowLayoutPanel>(form, "uxAttachmentPanel").Controls;
                    // drop hands a file list to the form's drag-drop handler; remove hovers over
                    // the attachment at index, which picks the one the menu's remove item then
                    // takes off.
                    Action<string[]> drop = files => Client.Call(form, "AddAttachmentDragDrop", form,
                        new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Action<int> remove = index =>
                    {
                        Client.Call(form, "attachment_MouseHover", attachments[index], EventArgs.Empty);
                        Client.Call(form, "removeAttachmentToolStripMenuItem_Click", null, EventArgs.Empty);
                    };
                    // The spare file is taken off, then added and taken off again as the second of two.
                    drop(new[] { spare, dropped });
                    remove(0);
                    drop(new[] { spare });
                    remove(1);
                    var pasted = Alice.TempFile("pasted.txt", 100);
                    // A file list on the clipboard pasted with Ctrl+V in the text box adds
                    // pasted.txt, and ScanDocument adds scan.pdf, giving three attachments in all.
                    Clipboard.SetDataObject(new DataObject(DataFormats.FileDrop, new[] { pasted }));
                    Client.Call(form, "uxMessage_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.V));
                    Client.Call(form, "ScanDocument", null, EventArgs.Empty);
                    Alice.SendButton(form).PerformClick();

                    Client.WaitFor(() => bob.NewMessages.Count == 1);
                    var msg = bob.NewMessages[0];
                    Assert.Equal("Quarterly figures", msg.Text);
                    Assert.Equal("Alice Archer", msg.FromNick);
                    // The names are sorted because the order bob's engine lists attachments in is
                    // not asserted.
                    Assert.Equal(new[] { "dropped.bin", "pasted.txt", "scan.pdf" },
                        Enumerable.Range(0, (int)msg.AttachmentsCount).Select(i => msg.GetAttachmentAt((uint)i).FileName).OrderBy(n => n));
                    // The 1w lifespan puts expiry seven days after the send; the one-minute lower
                    // bound allows for the time between sending and this check.
                    Assert.InRange(msg.ExpirationTime, DateTime.UtcNow.AddDays(7).AddMinutes(-1), DateTime.UtcNow.AddDays(7));
                    Assert.Equal(EOffMsgSec.ESigned, msg.SecurityState);
                    // alice's own box keeps the sent copy as an outbox item; the wait lasts until
                    // its delivery time is set, after which nothing is left unsent.
                    PttOffMsgBox box = OffMsgManager.Instance.PttCore.MsgBox;
                    Client.WaitFor(() => box.Count == 1 && box.GetAt(0).IsDeliveryTimeSet);
                    Assert.Equal(EOffMsgType.eOffMsgOutbox, box.GetAt(0).Type);
                    Assert.Equal(0u, box.UnsendCount);
                }
            }
        }

        [Fact]
        public void SendIsEnabledOnlyWithARecipientALifespanAndContent()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                var form = Alice.WriteToBob(client);
                var send = Alice.SendButton(form);
                // With a recipient but no text, Send stays disabled; choosing C disables it again
                // until a fixed lifespan such as 1d is chosen.
                Assert.False(send.Enabled);
                Client.Field<RichTextBox>(form, "uxMessage").Text = "Hello";
                Assert.True(send.Enabled);
                Alice.ChooseLifespan(form, "C");
                Assert.False(send.Enabled);
                Alice.ChooseLifespan(form, "1d");
                Assert.True(send.Enabled);
                // The recipient label is found in the panel by bob's address as its control key;
                // the raw message below is passed to its WndProc, and the menu's first item then
                // takes him off, leaving no recipient.
                var recipient = Client.Field<FlowLayoutPanel>(form, "uxRecipientsPanel").Controls["bob@ptt.local"];
                // Right-clicked at once, before the label has heard a hover (0x7B: WM_CONTEXTMENU).
                Client.Call(recipient, "WndProc", Message.Create(recipient.Handle, 0x7B, IntPtr.Zero, IntPtr.Zero));
                Client.Field<ContextMenuStrip>(form, "uxRecipientContextMenu").Items[0].PerformClick();
                Assert.False(send.Enabled);
            }
        }

        [Fact]
        public void ACustomExpiryPastBySendTimeIsRefused()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    var form = Alice.WriteToBob(client);
                    Client.Field<RichTextBox>(form, "uxMessage").Text = "Too late";
                    Alice.ChooseLifespan(form, "C");
                    var picker = Client.Field<DateTimePicker>(form, "uxExpirationDateTimePicker");
                    // One second after the picker's MinDate, followed by 1.5 seconds of pumping,
                    // is expected to be in the past by the time Send is pressed.
                    picker.Value = picker.MinDate.AddSeconds(1);
                    Client.Pump(1500);
                    Alice.SendButton(form).PerformClick();
                    // client.Messages holds exactly one text, the invalid-expiry one, and the form
                    // stays open.
                    Assert.Equal(new[] { Resources.OffMsg_ExpirationTimeNotValid }, client.Messages.ToArray());
                    Assert.False(form.IsDisposed);
                    // Pumping again gives any send time to arrive before the check that bob
                    // received nothing.
                    Client.Pump(1500);
                    Assert.Empty(bob.NewMessages);
                }
            }
        }

        [Fact]
        public void TheOtherAccountReadsAMessageAndItsSignatureIsValid()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    bob.Send("Hi Alice");
                    var list = Alice.OpenMessageList();
                    var item = Alice.OpenFirstReceived(list);
                    Assert.Equal("Hi Alice", item.Message);
                    // The signature result appears in the details panel of the opened message, and
                    // bob's engine then reports the read notice.
                    Client.WaitFor(() => Alice.Details(list).Contains(Resources.SignValid));
                    Client.WaitFor(() => bob.Changes.Contains(EOffMsgStatus.eNotifyRead));
                }
            }
        }

        [Fact]
        public void AMessageAlteredAtTheServerShowsAnInvalidSignatureWhenLoadedAtLogin()
        {
            using (var client = new Client())
            using (var bob = new Bob())
            {
                bob.Send("Pay 10 to Bob");
                // The message is the one file in alice's messages folder on the server; its text=
                // line is replaced with other Base64-encoded UTF-8 text, so the signature no
                // longer matches it.
                var stored = Directory.GetFiles(Path.Combine(client.ServerDir, "users", "alice@ptt.local", "messages")).Single();
                File.WriteAllLines(stored, File.ReadAllLines(stored).Select(line => line.StartsWith("text=")
                    ? "text=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("Pay 1000 to Bob")) : line));
                // alice logs in only after the change, so the message is loaded from the server at
                // login.
                Alice.LogInWithToken(client);
                var list = Alice.OpenMessageList();
                // The altered text is shown as it is; only the details mark the signature invalid.
                Assert.Equal("Pay 1000 to Bob", Alice.OpenFirstReceived(list).Message);
                Client.WaitFor(() => Alice.Details(list).Contains(Resources.SignInvalid));
            }
        }

        [Fact]
        public void TheCertificateButtonGetsTheSendersCertificate()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    bob.Send("Signed by Bob");
                    byte[] certificate = null;
                    // Heard before the list's own handler, whose certificate window Mono does not
                    // have (X509Certificate2UI.DisplayCertificate throws NotImplementedException).
                    OffMsgManager.Instance.CertificateByMsgIdReceived += (id, cert, caCert, rootCert) => certificate = (byte[])cert;
                    var list = Alice.OpenMessageList();
                    Alice.OpenFirstReceived(list);
                    Client.Call(list, "uxTsButtonCertificate_Click", null, EventArgs.Empty);
                    Client.WaitFor(() => certificate != null);
                    // The certificate's simple name is bob's address.
                    Assert.Equal("bob@ptt.local", new X509Certificate2(certificate).GetNameInfo(X509NameType.SimpleName, false));
                }
            }
        }

        [Fact]
        public void AnAttachmentDownloadsAndOpeningItWithoutAProgramOffersToSaveIt()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    var file = Alice.TempFile("figures.xyz", 1000);
                    bob.Send("See the file", file);
                    var list = Alice.OpenMessageList();
                    Alice.OpenFirstReceived(list);
                    var row = Client.Field<Panel>(list, "uxAttachmentsPanel").Controls.OfType<AttachmentInfoItem>().Single();
                    // The first click downloads; the saved file must hold exactly the bytes that
                    // were sent.
                    Client.Call(row, "ActionButton_Click", null, EventArgs.Empty);
                    Client.WaitFor(() => row.State == EAttachmentState.eDownloadCompleteAS);
                    Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(row.FilePath));
                    // client.Answer gives the reply to the next question shown; with No, the only
                    // text recorded is the not-associated one.
                    client.Answer = "No";
                    Client.Call(row, "ActionButton_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { Resources.CantOpenFileNotAssociated }, client.Messages.ToArray());
                }
            }
        }

        [Fact]
        public void CancellingADownloadLeavesTheAttachmentToDownloadAgain()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    // A 3 MiB file keeps the download running while the button is clicked again.
                    bob.Send("Big file", Alice.TempFile("big.bin", 3 * 1024 * 1024));
                    var list = Alice.OpenMessageList();
                    Alice.OpenFirstReceived(list);
                    var row = Client.Field<Panel>(list, "uxAttachmentsPanel").Controls.OfType<AttachmentInfoItem>().Single();
                    Client.Call(row, "ActionButton_Click", null, EventArgs.Empty);
                    Client.WaitFor(() => row.State == EAttachmentState.eDownloadingAS);
                    Assert.True(OffMsgManager.Instance.IsInMidleOfProgress());
                    // A second click while downloading cancels the download: the row goes back to
                    // idle, the manager reports no progress, and no big* file is left in the
                    // encrypted messages folder.
                    Client.Call(row, "ActionButton_Click", null, EventArgs.Empty);
                    Client.WaitFor(() => row.State == EAttachmentState.eIdleAS);
                    Assert.False(OffMsgManager.Instance.IsInMidleOfProgress());
                    Assert.Empty(Directory.GetFiles(client.Form.EncryptedStorage.MessagesFolder, "big*"));
                }
            }
        }

        [Fact]
        public void DeletingAMessageTakesItOutOfTheBoxOnly()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    bob.Send("Delete me", Alice.TempFile("old.txt", 10));
                    var list = Alice.OpenMessageList();
                    Alice.OpenFirstReceived(list);
                    // Yes confirms the delete question, whose text is recorded in client.Messages.
                    client.Answer = "Yes";
                    Client.Call(list, "uxTsButtonDelete_Click", Client.Field<ToolStripButton>(list, "uxTsButtonDelete"), EventArgs.Empty);
                    Assert.Equal(new[] { Resources.OffMsg_MsgWillBeDeleted }, client.Messages.ToArray());
                    Assert.Equal(0, Client.Field<ListView>(list, "uxInboxMessages").Items.Count);
                    var alice = Path.Combine(client.ServerDir, "users", "alice@ptt.local");
                    // Deleting removes the message and its attachment files from alice's folders
                    // on the server, while bob's own box still holds his sent copy.
                    Client.WaitFor(() => Directory.GetFiles(Path.Combine(alice, "messages")).Length == 0);
                    Assert.Empty(Directory.GetFiles(Path.Combine(alice, "files")));
                    Assert.Equal(1u, bob.Engine.MsgBox.Count);

                    // A question closed without its buttons deletes nothing, though the last was answered Yes.
                    bob.Send("Keep me");
                    Alice.OpenFirstReceived(list);
                    client.Answering<MsgBox>(box => box.Close());
                    Client.Call(list, "uxTsButtonDelete_Click", Client.Field<ToolStripButton>(list, "uxTsButtonDelete"), EventArgs.Empty);
                    Assert.Equal(1, Client.Field<ListView>(list, "uxInboxMessages").Items.Count);
                }
            }
        }

        [Fact]
        public void AMessagePastItsCustomExpiryLeavesBothBoxes()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    var list = Alice.OpenMessageList();
                    var form = Alice.WriteToBob(client);
                    Client.Field<RichTextBox>(form, "uxMessage").Text = "Short-lived";
                    Alice.ChooseLifespan(form, "C");
                    // The time is taken from DateTime.Now, four seconds ahead, so the message is
                    // sent, shows in the outbox, and then expires on the server.
                    Client.Field<DateTimePicker>(form, "uxExpirationDateTimePicker").Value = DateTime.Now.AddSeconds(4);
                    Alice.SendButton(form).PerformClick();
                    var outbox = Client.Field<ListView>(list, "uxOutboxMessages");
                    Client.WaitFor(() => outbox.Items.Count == 1);
                    // Expiry shows as bob's engine reporting a server-side expiry deletion while
                    // alice's outbox row disappears; bob still received the message once, and
                    // alice's box ends empty.
                    Client.WaitFor(() => bob.Deletions.Contains(EDeleteOffMsgCnfResult.eExpiredOnServerDMCR) && outbox.Items.Count == 0);
                    Assert.Equal(1, bob.NewMessages.Count);
                    Assert.Equal(0u, OffMsgManager.Instance.PttCore.MsgBox.Count);
                }
            }
        }

        [Fact]
        public void WithNewMessageContentHiddenTheNotificationShowsOnlyTheUnreadCount()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                // The menu item turns on the saved setting; the balloon then shows the
                // new-messages heading, the separator and the unread count, 1 here, without the
                // text.
                Client.Field<ToolStripMenuItem>(client.Form, "uxHideMsgContentMenuItem").PerformClick();
                Assert.True(Settings.Default.OffMsgsHideNewMsgContent);
                using (var bob = new Bob())
                {
                    bob.Send("The launch code is 1234");
                    Form balloon = null;
                    // The balloon is found among the open forms by type name and assigned inside
                    // the condition, so it can be read after the wait.
                    Client.WaitFor(() => (balloon = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "BalloonWindow")) != null);
                    Assert.Equal(Resources.OffMsg_BubleNewMessages + Resources.OffMsg_BubleSeparator + "1", balloon.Text);
                }
            }
        }

        [Fact]
        public void AMessageWhoseAttachmentCannotBeUploadedStaysUnsentUntilDeleted()
        {
            using (var client = new Client())
            {
                Alice.LogInWithToken(client);
                using (var bob = new Bob())
                {
                    var list = Alice.OpenMessageList();
                    var form = Alice.WriteToBob(client);
                    var gone = Alice.TempFile("gone.txt", 10);
                    var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { gone }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                    Client.Call(form, "AddAttachmentDragDrop", form, drop);
                    // The file is attached and then deleted before sending, so its upload fails
                    // and the message stays in the unsent tab with its one attachment marked
                    // failed.
                    File.Delete(gone);
                    Alice.SendButton(form).PerformClick();
                    var unsent = Client.Field<ListView>(list, "uxUnsentMessages");
                    Client.WaitFor(() => unsent.Items.Count == 1 && ((MessageListItem)unsent.Items[0]).Attachments[0].State == EAttachmentState.eUploadFailedAS);
                    Assert.Equal(1u, OffMsgManager.Instance.PttCore.MsgBox.UnsendCount);

                    // The unsent tab is opened before its row is selected and deleted.
                    Client.Call(list, "uxTabButton_Click", Client.Field<Control>(list, "uxTabButtonUnsent"), EventArgs.Empty);
                    unsent.Items[0].Selected = true;
                    client.Answer = "Yes";
                    Client.Call(list, "uxTsButtonDelete_Click", Client.Field<ToolStripButton>(list, "uxTsButtonDelete"), EventArgs.Empty);
                    // Deleting the unsent message clears both the list and the box's unsent count,
                    // and nothing reaches bob.
                    Assert.Equal(0, unsent.Items.Count);
                    Assert.Equal(0u, OffMsgManager.Instance.PttCore.MsgBox.UnsendCount);
                    Client.Pump(1500);
                    Assert.Empty(bob.NewMessages);
                }
            }
        }
    }
}
