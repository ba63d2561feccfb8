/*
 * Drives the client's call windows against other logged-in engines. The client logs in as one
 * user, and each Party logs a second engine in as another user. A Party tracks the last session it
 * was invited to or created through that session's call-state events. Helpers select contacts,
 * invoke the contact-menu click handlers directly, and read a ConfCallForm's status label, buttons
 * and participant list by field name. Each test moves a call through ringing, answering, holding
 * or hanging up, and waits on both sides, since neither side's change is expected at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Xunit;

namespace Calvitia.Tests
{
    /// <summary>
    /// The other party of a call: an engine logged in as user, following the last session it was
    /// invited to or made (its call state, reason and type, and the name it was invited under).
    /// </summary>
    internal sealed class Party : IDisposable
    {
        /// <summary>
        /// Logged in by the constructor and logged out by Dispose, so each using block holds one
        /// login of that user. Session and the fields below are overwritten each time Follow runs.
        /// </summary>
        public readonly PttComClass Engine;
        public PttSession Session;
        public string InvitedAs;
        public EInviteType InviteType;
        /// <summary>
        /// Last state reported by the followed session; WaitFor compares against it.
        /// </summary>
        public ECallState State;
        public EHangupReason Reason;
        public ESessionType Type;

        public Party(string user)
        {
            // The credential passed is built from the user name. Each invite, whether a new call
            // or an invitation into an existing call, records its name and type and replaces the
            // followed session.
            Engine = Client.LogInOther(user, user + "123", engine => engine.OnInviteToConference += (session, type, from, name) =>
            {
                InvitedAs = name;
                InviteType = type;
                Follow(session);
            });
        }

        private void Follow(PttSession session)
        {
            Session = session;
            // Reset before subscribing, so waiting for a state cannot pass on the value left by
            // the previously followed session.
            State = ECallState.eUnknownCallState;
            session.OnCallStateChanged += (state, reason, type) =>
            {
                State = state;
                Reason = reason;
                Type = type;
            };
        }

        /// <summary>Calls users (names without the domain) in a new session.</summary>
        public void Call(params string[] users)
        {
            // Follow runs before any invite is sent, so the new session's ringing and in-call
            // states are caught. Users are invited by full address, the name plus the server's
            // domain.
            Follow(Engine.CreateSession(string.Empty));
            foreach (var user in users)
                Session.AddUserToInvitedList(user + "@ptt.local");
            Session.InviteUsers(EInviteType.eNewCall);
        }

        public void WaitFor(ECallState state)
        {
            // Waits until the session's event handler has set State to the wanted value.
            Client.WaitFor(() => State == state);
        }

        public void Dispose()
        {
            Engine.Logout();
        }
    }

    // Calls from the contact menu, conferences, incoming calls.
    public class CallTests
    {
        internal static Client LoggedIn()
        {
            var client = new Client();
            client.LogIn("alice", "alice123");
            // Waiting only for Logged is not enough: the contact-menu helpers need the contact
            // list filled. Waiting until the contact is found lets tests select it at once.
            Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged && Contact(client, "bob") != null);
            return client;
        }

        internal static GroupableList.Item Contact(Client client, string user)
        {
            // Looked up by full address. LoggedIn's wait treats a null result as the list not
            // being filled yet.
            return client.Form.ContactListInstance.FindItem(user + "@ptt.local", false);
        }

        /// <summary>Selects the users' contacts as clicks do and chooses Call (Conference call) in their menu.</summary>
        internal static void CallFromContactMenu(Client client, params string[] users)
        {
            var list = client.Form.ContactListInstance;
            // The earlier selection is cleared first, so the call targets exactly the given users.
            // With several selected, the conference test shows the same handler asking for a
            // subject.
            list.DeselectAll(true);
            foreach (var user in users)
                list.SelectItem(Contact(client, user), true);
            // The handler is invoked by name with a null sender, without opening the menu.
            Client.Call(client.Form, "uxCallMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>The call window the client opened last.</summary>
        internal static ConfCallForm Window()
        {
            // Null when no call window is open, which the offline test waits for. The second-call
            // test relies on the newest window coming last.
            return Application.OpenForms.OfType<ConfCallForm>().LastOrDefault();
        }

        internal static string Status(ConfCallForm window)
        {
            return Client.Field<Label>(window, "uxStatusText").Text;
        }

        internal static void Click(ConfCallForm window, string button)
        {
            Client.Field<Button>(window, button).PerformClick();
        }

        /// <summary>Whether the tray shows a balloon with text (Mono shows each as a window).</summary>
        internal static bool Balloon(string text)
        {
            // Matched on the form's type name and its whole text, so a message must equal the
            // balloon text exactly.
            return Application.OpenForms.Cast<Form>().Any(form => form.GetType().Name == "BalloonWindow" && form.Text == text);
        }

        internal static string[] Participants(ConfCallForm window)
        {
            // The items' Name values in list order; the tests only count them.
            return Client.Field<ListView>(window, "uxParticipants").Items.Cast<ListViewItem>().Select(item => item.Name).ToArray();
        }

        [Fact]
        public void OneToOneCallFromTheContactMenuRingsIsAnsweredMutedAndHungUp()
        {
            using (var client = LoggedIn())
            using (var bob = new Party("bob"))
            {
                CallFromContactMenu(client, "bob");
                // Waiting for the other side to ring first makes Window() return the call window
                // this call opened.
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                var window = Window();
                Client.WaitFor(() => Status(window) == Resources.CallRinging);
                // The window title is the called contact's display name.
                Assert.Equal("Bob Baker", window.Text);

                bob.Session.CallAnswer();
                Client.WaitFor(() => Status(window) == Resources.YouAreCallingWith);
                bob.WaitFor(ECallState.eInCallCallState);
                // The contact's ImageIndex3 is 1 during the call and, per the final wait, back to
                // 0 after it ends.
                Client.WaitFor(() => Contact(client, "bob").ImageIndex3 == 1);

                Click(window, "uxMuteMicrophone");
                // Muting is checked through the form's private flag rather than the button's look.
                Assert.True(Client.Field<bool>(window, "_microphoneMuted"));

                Click(window, "uxHangup");
                bob.WaitFor(ECallState.eNotInCallCallState);
                // Hanging up from the window reaches the other side as a normal call end. A
                // declined incoming call gives eRejectHR instead.
                Assert.Equal(EHangupReason.eCallEndedHR, bob.Reason);
                Client.WaitFor(() => Status(window) == Resources.CallEnded && Contact(client, "bob").ImageIndex3 == 0);
            }
        }

        [Fact]
        public void CallingAnOfflineContactShowsItsBalloonAndNoWindow()
        {
            using (var client = LoggedIn())
            {
                // Dave's account has a phone number, Carol's none.
                CallFromContactMenu(client, "dave");
                // With a phone number on the account, the balloon shows that number formatted into
                // the message.
                Client.WaitFor(() => Balloon(string.Format(Resources.UserIsntOnlineYouCanContactHimOnThisNumber, "+1 555 0104")));
                CallFromContactMenu(client, "carol");
                Client.WaitFor(() => Balloon(Resources.ClientInviteFailed_NoOneToInvite));
                // Neither attempt leaves a call window open.
                Client.WaitFor(() => Window() == null);
            }
        }

        [Fact]
        public void ConferenceWithASubjectAndAGroupInviteRingEveryone()
        {
            using (var client = LoggedIn())
            using (var bob = new Party("bob"))
            using (var carol = new Party("carol"))
            {
                // Registered before the click: only the call with several contacts asks for a
                // subject. The subject becomes the invite name and the window title.
                client.Answering<InviteConfConfirmationForm>(dialog =>
                {
                    Client.Field<TextBox>(dialog, "uxSubjectTextBox").Text = "Weekly sync";
                    Client.Field<Button>(dialog, "uxCreate").PerformClick();
                });
                CallFromContactMenu(client, "bob", "carol");
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                carol.WaitFor(ECallState.eIncommingRingingCallState);
                Assert.Equal("Weekly sync", bob.InvitedAs);
                // Two invitees make the session a conference.
                Assert.Equal(ESessionType.eConferenceST, carol.Type);
                Assert.Equal("Weekly sync", Window().Text);
                // Closing the window hangs up: nobody is left to ring the others.
                Window().CloseForm();
                // Both parties leave the call after the window closes.
                bob.WaitFor(ECallState.eNotInCallCallState);
                carol.WaitFor(ECallState.eNotInCallCallState);

                // The group's menu: everyone in it, Dave (offline) too, without a dialog.
                client.Form.ContactListInstance.SelectedNode = Contact(client, "bob").Parent;
                // The group handler invites every member of the selected node's group. With no
                // subject given, the parties see an empty invite name.
                Client.Call(client.Form, "inviteGroupToolStripMenuItem_Click", null, EventArgs.Empty);
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                carol.WaitFor(ECallState.eIncommingRingingCallState);
                Assert.Equal(string.Empty, carol.InvitedAs);
                // The list counts all three members invited, not only those ringing.
                Client.WaitFor(() => Participants(Window()).Length == 3);
            }
        }

        [Fact]
        public void AddingAParticipantRingsThemIntoTheCall()
        {
            using (var client = LoggedIn())
            using (var bob = new Party("bob"))
            using (var carol = new Party("carol"))
            {
                CallFromContactMenu(client, "bob");
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                bob.Session.CallAnswer();
                var window = Window();
                Client.WaitFor(() => Status(window) == Resources.YouAreCallingWith);

                client.Answering<JoinToConfCallForm>(picker =>
                {
                    var list = Client.Field<GroupableList>(picker, "uxJoinSessionContactList");
                    var carolItem = list.FindItem("carol@ptt.local", false);
                    // The picker selection is made by raising its node-click handler as a single
                    // left click. The click is 40 pixels in and 5 below the item's top edge, so it
                    // lands on that item's row.
                    Client.Call(list, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(carolItem, MouseButtons.Left, 1, 40, carolItem.Bounds.Y + 5));
                    Client.Field<Button>(picker, "uxJoinSession").PerformClick();
                });
                Click(window, "uxAddParticipants");
                carol.WaitFor(ECallState.eIncommingRingingCallState);
                // An added participant is invited into the existing call. Once the participant
                // answers, the first party's session becomes a conference.
                Assert.Equal(EInviteType.eInviteToExistingCall, carol.InviteType);
                carol.Session.CallAnswer();
                carol.WaitFor(ECallState.eInCallCallState);
                // Both other parties are listed.
                Client.WaitFor(() => Participants(window).Length == 2);
                Assert.Equal(ESessionType.eConferenceST, bob.Type);
            }
        }

        [Fact]
        public void AnIncomingCallIsDeclinedAndWhenCalledAgainAccepted()
        {
            using (var client = LoggedIn())
            using (var bob = new Party("bob"))
            {
                bob.Call("alice");
                // Window() can still be null when the invite arrives, so the wait checks it before
                // reading the status.
                Client.WaitFor(() => Window() != null && Status(Window()) == Resources.CallIncomming);
                var window = Window();
                Click(window, "uxHangup");
                bob.WaitFor(ECallState.eNotInCallCallState);
                // Hanging up an unanswered incoming call is a rejection.
                Assert.Equal(EHangupReason.eRejectHR, bob.Reason);
                Client.WaitFor(() => Status(window) == Resources.CallEnded);

                // Called again in the same session: the same window rings.
                bob.Session.Retry();
                Client.WaitFor(() => Status(window) == Resources.CallIncomming);
                // Retry reuses the session, so no second window opens.
                Assert.Single(Application.OpenForms.OfType<ConfCallForm>());
                Click(window, "uxAnswer");
                bob.WaitFor(ECallState.eInCallCallState);
                Client.WaitFor(() => Status(window) == Resources.YouAreCallingWith);
            }
        }

        [Fact]
        public void ASecondCallRingsAsSecondAnsweringItHoldsTheFirstAndHoldSwitchesBetweenThem()
        {
            using (var client = LoggedIn())
            using (var bob = new Party("bob"))
            using (var carol = new Party("carol"))
            {
                bob.Call("alice");
                Client.WaitFor(() => Window() != null && Status(Window()) == Resources.CallIncomming);
                var first = Window();
                Click(first, "uxAnswer");
                bob.WaitFor(ECallState.eInCallCallState);

                carol.Call("alice");
                // The second window is the one that is not the first and has uxEndAndAnswer
                // enabled. That button marks an incoming call while another call is active.
                Client.WaitFor(() => Window() != first && Window() != null && Client.Field<Button>(Window(), "uxEndAndAnswer").Enabled);
                var second = Window();
                Click(second, "uxAnswer");
                carol.WaitFor(ECallState.eInCallCallState);
                // The hold happens on this side only: the first party's engine still reports
                // in-call.
                Client.WaitFor(() => Status(first) == Resources.Recents_HoldedCall);
                Assert.Equal(ECallState.eInCallCallState, bob.State);

                // The held call is taken back, which holds the other.
                Click(first, "uxHold");
                // Switching calls is a swap: the resumed call's counterpart goes on hold.
                Client.WaitFor(() => Status(first) == Resources.YouAreCallingWith && Status(second) == Resources.Recents_HoldedCall);

                // Bob hangs up: that call is over; the held one is taken back, and put on hold again.
                bob.Session.CallHangup();
                // Ending one call leaves the other on hold, as the next assert shows.
                Client.WaitFor(() => Status(first) == Resources.CallEnded);
                Assert.Equal(Resources.Recents_HoldedCall, Status(second));
                // uxHold toggles: the first click resumes the held call and the second holds it
                // again.
                Click(second, "uxHold");
                Client.WaitFor(() => Status(second) == Resources.YouAreCallingWith);
                Click(second, "uxHold");
                Client.WaitFor(() => Status(second) == Resources.Recents_HoldedCall);
            }
        }
    }
}
