/*
 * Tests the client's recent-activity list through its main form. Calls are placed or received with
 * simulated parties, then the RecentItem controls in the recents panel are read and the same
 * handlers the context menu would run are fired. The helpers read the panel and the Recents tab
 * label, switch tabs through the tab click handler, and prepare the popup menu before a handler
 * runs. Call state and list updates are reached by waiting on polled conditions, so every action
 * waits for the state its predecessor produced.
 */
using System;
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Xunit;

namespace Calvitia.Tests
{
    // The recent list.
    public class RecentsTests
    {
        /// <summary>
        /// Child controls of this panel are the RecentItem entries; the tests read Controls[0] for
        /// the one entry they expect.
        /// </summary>
        private static Panel Recents(Client client)
        {
            return Client.Field<Panel>(client.Form, "RecentsPanel");
        }

        /// <summary>
        /// The label text carries the unread count. With one unread entry it is the Recents tab
        /// resource followed by " (1)"; with none it is the bare resource.
        /// </summary>
        private static string RecentsTab(Client client)
        {
            return Client.Field<Label>(client.Form, "uxButtonTabRecents").Text;
        }

        /// <summary>
        /// The tab argument is the label's member name; the label is passed as sender, as a click
        /// on it would pass it.
        /// </summary>
        private static void OpenTab(Client client, string tab)
        {
            Client.Call(client.Form, "OnTabButtonClick", Client.Field<Label>(client.Form, tab), EventArgs.Empty);
        }

        /// <summary>Right-clicks item and chooses menuItem (its handler) when the menu offers it.</summary>
        private static void Choose(Client client, RecentItem item, string menuItem, string handler)
        {
            // Tag and Text are set as a right-click would set them, and UpdateRecentDetail runs
            // before the check so that menu availability reflects this item's state.
            client.Form.popupMenuRecentItem.Tag = item;
            client.Form.popupMenuRecentItem.Text = item.sessionId;
            client.Form.UpdateRecentDetail(item);
            // The menu item name is the assertion message, so a failure shows which entry the
            // item's state hid.
            Assert.True(Client.Field<ToolStripMenuItem>(client.Form, menuItem).Available, menuItem);
            Client.Call(client.Form, handler, null, EventArgs.Empty);
        }

        [Fact]
        public void AMissedCallIsListedMarkedReadCalledBackAndRemoved()
        {
            using (var client = CallTests.LoggedIn())
            using (var bob = new Party("bob"))
            {
                // The other party rings and then hangs up before answer; once the incoming window
                // shows the incoming status, the hang-up turns the call into a missed one.
                bob.Call("alice");
                Client.WaitFor(() => CallTests.Window() != null && CallTests.Status(CallTests.Window()) == Resources.CallIncomming);
                bob.Session.CallHangup();
                // A single unread missed call makes the tab read the resource plus " (1)".
                Client.WaitFor(() => RecentsTab(client) == Resources.Recents_RecentsTab + " (1)");
                var item = (RecentItem)Recents(client).Controls[0];
                Assert.Equal(ERecentEventType.eMissedCallRET, item.eventType);
                Assert.Equal("Bob Baker", item.participantNick);
                CallTests.Window().CloseForm();

                // Leaving the list marks it read.
                OpenTab(client, "uxButtonTabRecents");
                OpenTab(client, "uxButtonTabCall");
                // The count drops from the label once the list has been opened and left.
                Client.WaitFor(() => RecentsTab(client) == Resources.Recents_RecentsTab);

                // Calling back rings the other party, who rejects by hanging up while ringing; the
                // call window then shows the rejection text formatted with the display name.
                Choose(client, item, "uxCallRecentMenuItem", "CallRecentClick");
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                bob.Session.CallHangup();
                Client.WaitFor(() => CallTests.Status(CallTests.Window()) == string.Format(Resources.CallRejectedUserReject, "Bob Baker"));
                // After the callback the first entry records the outgoing call instead of the
                // missed one.
                Client.WaitFor(() => ((RecentItem)Recents(client).Controls[0]).eventType == ERecentEventType.eOutgoingRET);

                // The removal handler is called without a fresh Choose, so it runs on the popup
                // state that the callback step left.
                Client.Call(client.Form, "RemoveRecentClick", null, EventArgs.Empty);
                Client.WaitFor(() => Recents(client).Controls.Count == 0);
            }
        }

        [Fact]
        public void AConferenceItemJoinsItsCallCallsItAgainAndIsLeft()
        {
            using (var client = CallTests.LoggedIn())
            using (var bob = new Party("bob"))
            using (var carol = new Party("carol"))
            {
                // The confirmation dialog's handling is given before the call that opens it. It
                // fills the subject and presses Create, so the entry can be checked for that name
                // afterwards.
                client.Answering<InviteConfConfirmationForm>(dialog =>
                {
                    Client.Field<TextBox>(dialog, "uxSubjectTextBox").Text = "Weekly sync";
                    Client.Field<Button>(dialog, "uxCreate").PerformClick();
                });
                CallTests.CallFromContactMenu(client, "bob", "carol");
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                carol.WaitFor(ECallState.eIncommingRingingCallState);
                bob.Session.CallAnswer();
                carol.Session.CallAnswer();
                // Both parties answer; waiting on the second one's in-call state ensures the
                // conference is up before the window closes.
                carol.WaitFor(ECallState.eInCallCallState);
                CallTests.Window().CloseForm();
                // The entry must exist and report the call as in progress before Join is offered.
                Client.WaitFor(() => Recents(client).Controls.Count == 1 && ((RecentItem)Recents(client).Controls[0]).isCallInProgress);
                var item = (RecentItem)Recents(client).Controls[0];
                Assert.Equal("Weekly sync", item.sessionName);
                // The count of 2 matches the two invited parties; 2u matches the unsigned field.
                Assert.Equal(2u, item.participantCount);

                // Joining the running call opens a call window whose status is the calling-with
                // text.
                Choose(client, item, "uxJoinCallRecentMenuItem", "JoinCallRecentClick");
                Client.WaitFor(() => CallTests.Window() != null && CallTests.Status(CallTests.Window()) == Resources.YouAreCallingWith);
                CallTests.Window().CloseForm();
                // One party hangs up and the other drops out of the call, ending the conference.
                bob.Session.CallHangup();
                carol.WaitFor(ECallState.eNotInCallCallState);

                // Over: Join fails with its balloon, Conference call rings the others again.
                Client.WaitFor(() => !item.isCallInProgress);
                // The handler is called directly rather than through Choose, so no check is made
                // that the menu still offers Join; the call reports no call to join in a balloon.
                Client.Call(client.Form, "JoinCallRecentClick", null, EventArgs.Empty);
                Client.WaitFor(() => CallTests.Balloon(Resources.ClientInviteFailed_NoCallToJoin));
                // Conference call on the ended item rings both parties again.
                Choose(client, item, "uxConferenceCallRecentMenuItem", "ConferenceCallRecentClick");
                bob.WaitFor(ECallState.eIncommingRingingCallState);
                carol.WaitFor(ECallState.eIncommingRingingCallState);
                CallTests.Window().CloseForm();

                Choose(client, item, "uxLeaveRecentMenuItem", "LeaveRecentClick");
                // Leaving is confirmed by the item no longer allowing a leave.
                Client.WaitFor(() => !item.canLeave);
            }
        }
    }
}
