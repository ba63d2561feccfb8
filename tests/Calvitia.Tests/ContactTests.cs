/*
 * Drives the logged-in client's contact list from test code. A second account signing in and
 * changing status moves a contact's icon, and the right-click menu's detail panel follows that
 * contact while it is open. The find box narrows the list to contacts whose name words start with
 * the typed text. Each test gets its client from LoggedIn, which waits until the roster has
 * arrived, and finds rows through Contact by login name plus the @ptt.local suffix. Any other
 * account a test signs in through Client.LogInOther is logged out again before the test ends.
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
    // The contact list with presence and detail, search, local groups.
    public class ContactTests
    {
        /// <summary>
        /// Looks the row up by its full address, passing false to FindItem as every lookup in these
        /// tests does; the result can be null while the roster has not arrived yet.
        /// </summary>
        private static GroupableList.Item Contact(Client client, string user)
        {
            return client.Form.ContactListInstance.FindItem(user + "@ptt.local", false);
        }

        /// <summary>
        /// Waits both for the logged state and for bob's row, since the logged state alone does not
        /// mean the contacts are there; without the second condition the first Contact call in a
        /// test could return null.
        /// </summary>
        private static Client LoggedIn(string user, string password)
        {
            var client = new Client();
            client.LogIn(user, password);
            Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged && Contact(client, "bob") != null);
            return client;
        }

        [Fact]
        public void TheContactListShowsPresenceItsChangesAndAContactsDetail()
        {
            using (var client = LoggedIn("alice", "alice123"))
            {
                // Name holds each row's full address, not its display name, and the three accounts
                // come back in this order.
                Assert.Equal(new[] { "bob@ptt.local", "carol@ptt.local", "dave@ptt.local" },
                    Array.ConvertAll(new[] { "bob", "carol", "dave" }, user => Contact(client, user).Name));
                // bob has not signed in yet, so his first icon index starts as Offline.
                Assert.Equal((int)MainForm.ContactIcon.Offline, Contact(client, "bob").ImageIndex1);

                // Signing bob in on a second engine moves alice's row for him from Offline to
                // OnlinePC; his away status then gives AwayPC.
                var bob = Client.LogInOther("bob", "bob123");
                Client.WaitFor(() => Contact(client, "bob").ImageIndex1 == (int)MainForm.ContactIcon.OnlinePC);
                bob.SendPresenceStatus(EPresenceStatusTypes.eAwayPST);
                Client.WaitFor(() => Contact(client, "bob").ImageIndex1 == (int)MainForm.ContactIcon.AwayPC);

                // Right-click on Bob: the menu's detail shows him.
                var list = client.Form.ContactListInstance;
                var item = Contact(client, "bob");
                // Scrolling bob's row into view gives it real Bounds, which the click point below
                // is computed from.
                item.EnsureVisible();
                // A right mouse-down five pixels into the row makes the hit test land on bob
                // rather than on a neighbouring row.
                Client.Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 40, item.Bounds.Y + 5, 0));
                var menu = Client.Field<ContextMenuStrip>(client.Form, "popupMenuContactItem");
                menu.Show(list, 40, item.Bounds.Bottom);
                // The menu's first item hosts the detail control for the clicked contact; the
                // assertions read its display name, icon key and status line.
                var detail = ((ToolStripUserDetailItem)menu.Items[0]).UserDetailItemControl;
                Assert.Equal("Bob Baker", detail.Name);
                Assert.Equal("AwayPC", detail.StatusIconKey);
                Assert.Equal(Resources.Online, detail.DetailSmall);

                // The detail open follows Bob's changes: he signs out.
                bob.Logout();
                // The open detail is not rebuilt: waiting on its own icon key shows it is updated
                // in place, and once bob is offline its status line begins with the last-seen text
                // instead of the online one.
                Client.WaitFor(() => detail.StatusIconKey == "Offline");
                Assert.StartsWith(Resources.LastSeen, detail.DetailSmall);
                menu.Close();
            }
        }

        [Fact]
        public void SearchShowsTheContactsWhoseWordsStartWithTheText()
        {
            using (var client = LoggedIn("alice", "alice123"))
            {
                var list = client.Form.ContactListInstance;
                var search = Client.Field<TextBox>(client.Form, "uxTextBoxFindContacts");
                // Clicking bob's row checks him before any search starts.
                list.PerformClickOnItem(list.FindItem("bob@ptt.local", false));
                // "ba" begins bob's surname, so only he is found, and the found rows sit at the
                // top level of Nodes rather than under a group.
                search.Text = "ba";
                Assert.Equal(new[] { "Bob Baker" }, Texts(list.Nodes));
                // Bob, checked before the search, is unchecked while found.
                list.PerformClickOnItem((GroupableList.Item)list.Nodes[0]);
                search.Text = "c";
                Assert.Equal(new[] { "Carol Cole" }, Texts(list.Nodes));
                // Carol comes online while found: the whole list keeps it when the search is cleared.
                var carol = Client.LogInOther("carol", "carol123");
                Client.WaitFor(() => Contact(client, "carol").ImageIndex1 == (int)MainForm.ContactIcon.OnlinePC);
                search.Text = "ob";
                // "ob" occurs inside bob's name but begins none of its words, so nothing is found.
                Assert.Empty(list.Nodes);

                // Hiding the find panel clears the text and brings back the grouped list: one
                // top-level group holding all three contacts, with carol's new icon kept, no row
                // selected and bob still unchecked.
                Client.Call(client.Form, "uxImageHideFindPanel_Click", null, EventArgs.Empty);
                Assert.Equal(string.Empty, search.Text);
                Assert.Equal(3, list.Nodes[0].Nodes.Count);
                Assert.Equal((int)MainForm.ContactIcon.OnlinePC, Contact(client, "carol").ImageIndex1);
                Assert.Empty(list.SelectedItems);
                Assert.False(list.FindItem("bob@ptt.local", false).Checked);
                carol.Logout();
            }
        }

        /// <summary>
        /// Collects the text of each node on one level only, in list order; an empty collection
        /// gives an empty array.
        /// </summary>
        private static string[] Texts(TreeNodeCollection nodes)
        {
            var texts = new string[nodes.Count];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = nodes[i].Text;
            return texts;
        }
    }
}
