/*
 * Alice is the client under test, and Bob is a second engine signed in through the interop API.
 * Bob's contact list handlers copy Alice's presence into a static field, so the tests can wait on
 * what the other party actually sees. One test sets the status from the status menu; the other
 * uses a zero idle time to drive the automatic Away state and its end on activity.
 */
using System.Windows.Forms;
using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Xunit;

namespace Calvitia.Tests
{
    // Set my presence; automatic Away on inactivity.
    public class PresenceTests
    {
        /// <summary>
        /// Static so that the handlers installed in the static Bob method can write it; Bob resets
        /// it, since each test logs in a new Bob.
        /// </summary>
        private static EPresenceStatusTypes _aliceSeenByBob;

        private static PttComClass Bob()
        {
            _aliceSeenByBob = EPresenceStatusTypes.eUnknownPST;
            // The handler is hooked through prepare, before login, so the first contact list is
            // not missed.
            return Client.LogInOther("bob", "bob123", other => other.OnContactList += list =>
            {
                // The status in the first list sets the value; OnContactChanged then tracks each
                // later change.
                for (var contact = list.GetFirst(); contact != null; contact = list.GetNext())
                    if (contact.PttAddr == "alice@ptt.local")
                        _aliceSeenByBob = contact.PresenceStatus;
                list.OnContactChanged += contact =>
                {
                    if (contact.PttAddr == "alice@ptt.local")
                        _aliceSeenByBob = contact.PresenceStatus;
                };
            });
        }

        [Fact]
        public void MyPresenceChosenFromTheStatusMenuReachesTheOthers()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                var bob = Bob();
                // Bob must first see Alice online, so that the later change is one that Bob
                // observes.
                Client.WaitFor(() => _aliceSeenByBob == EPresenceStatusTypes.eOnlinePST);

                // The status button opens the menu the tray's My status item opens too.
                Client.Call(client.Form, "uxSetMyStatusButton_Click", null, System.EventArgs.Empty);
                var menu = Client.Field<ContextMenuStrip>(client.Form, "uxMyStatusContextMenu");
                // The tray item's drop-down is this very menu, so both ways lead to the same
                // choice.
                Assert.Same(menu, Client.Field<ToolStripMenuItem>(client.Form, "uxMyStatusMenuItem").DropDown);
                // Calls the menu's click handler as a click on Do not disturb would.
                Client.Call(client.Form, "uxMyStatusContextMenu_ItemClicked", menu,
                    new ToolStripItemClickedEventArgs(Client.Field<ToolStripMenuItem>(client.Form, "presenceDoNotDisturbMenuItem")));
                // The status label takes the chosen item's text at once.
                Assert.Equal(Client.Field<ToolStripMenuItem>(client.Form, "presenceDoNotDisturbMenuItem").Text,
                    Client.Field<Label>(client.Form, "uxLabelMyStatus").Text);
                Client.WaitFor(() => _aliceSeenByBob == EPresenceStatusTypes.eDontDisturbPST);
                // Bob logs out before the client is disposed.
                menu.Close();
                bob.Logout();
            }
        }

        [Fact]
        public void InactivityTurnsAwayAndActivityBackUnlessInvisible()
        {
            // Zero minutes: the activity timer keeps the 5 seconds it is made with.
            using (var client = new Client(() => Settings.Default.TimeToGoToAwayState = "0"))
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                var bob = Bob();
                var status = Client.Field<Label>(client.Form, "uxLabelMyStatus");
                var away = Client.Field<ToolStripMenuItem>(client.Form, "presenceAwayMenuItem");
                // No input arrives while the test waits, so 5 seconds of idle time turn the status
                // to Away.
                Client.WaitFor(() => status.Text == away.Text);
                Client.WaitFor(() => _aliceSeenByBob == EPresenceStatusTypes.eAwayPST);

                // A key pressed in the client's window, as its message loop hands it over.
                var key = Message.Create(client.Form.Handle, 0x0100, (System.IntPtr)Keys.A, System.IntPtr.Zero);
                // 0x0100 is WM_KEYDOWN. Handing it to the timer's message filter counts as
                // activity, which restores Online.
                Client.Field<UserActivityTimer>(client.Form, "userActivityTimer").PreFilterMessage(ref key);
                Client.WaitFor(() => _aliceSeenByBob == EPresenceStatusTypes.eOnlinePST);
                Assert.Equal(Client.Field<ToolStripMenuItem>(client.Form, "presenceOnlineMenuItem").Text, status.Text);

                var invisible = Client.Field<ToolStripMenuItem>(client.Form, "presenceInvisibleMenuItem");
                // Invisible is chosen by hand, through the same handler that the menu click uses.
                Client.Call(client.Form, "uxMyStatusContextMenu_ItemClicked", null, new ToolStripItemClickedEventArgs(invisible));
                // 7 seconds is longer than the 5-second idle time, so Away would have been set by
                // now if inactivity overrode Invisible.
                Client.Pump(7000);
                Assert.Equal(invisible.Text, status.Text);
                Assert.Equal(EPresenceStatusTypes.eInvisiblePST, _aliceSeenByBob);
                // Bob logs out before the client is disposed.
                bob.Logout();
            }
        }
    }
}
