/*
 * Exercises the contact groups a user makes in the contact list and their saving to Groups.xml
 * under the user's application data folder. The single test deletes that file first and again in
 * finally, so that neither an earlier run nor this one leaves groups behind for a later login.
 * Rename and Drop reach the list's inner edit box and its drag-drop handler directly rather than
 * through real mouse or keyboard input. The steps must run in this order, because each one acts on
 * the groups the previous step left.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SecurePttWindowsClient;
using Xunit;

namespace Calvitia.Tests
{
    // Local contact groups, kept in Groups.xml between logins.
    public class GroupTests
    {
        // Where MainForm.GetAplicationDataDirectory puts it (company and product both Calvitia).
        private static readonly string GroupsFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Calvitia", "Calvitia", "Groups.xml");

        /// <summary>
        /// Types into the list's edit_text_box and ends the label edit with false, which commits it
        /// rather than cancels it, so the list applies its own naming rules to the new text.
        /// </summary>
        private static void Rename(GroupableList list, TreeNode group, string text)
        {
            Client.Field<TextBox>(list, "edit_text_box").Text = text;
            group.EndEdit(false);
        }

        /// <summary>
        /// DragEventArgs carries screen coordinates, so a point five pixels inside the group's row
        /// is converted from client to screen before the drop.
        /// </summary>
        private static void Drop(GroupableList list, GroupableList.Item item, TreeNode group)
        {
            Point target = list.PointToScreen(new Point(group.Bounds.X + 5, group.Bounds.Y + 5));
            var data = new DataObject(new[] { item });
            Client.Call(list, "OnDragDrop", new DragEventArgs(data, 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void GroupsAreAddedRenamedFilledByDragAndRemoved()
        {
            // A groups file left by another run would put bob into an old group at login.
            File.Delete(GroupsFile);
            try
            {
                using (var client = new Client())
                {
                    client.LogIn("alice", "alice123");
                    Client.WaitFor(() => client.Form.ContactListInstance.FindItem("bob@ptt.local") != null);
                    var list = client.Form.ContactListInstance;

                    // The new group becomes the selected node, which is the only handle the test
                    // gets on it.
                    Client.Field<ToolStripMenuItem>(client.Form, "addNewGroupToolStripMenuItem").PerformClick();
                    var team = list.SelectedNode;
                    Rename(list, team, "Team");
                    Assert.Equal("Team", team.Text);
                    Drop(list, list.FindItem("bob@ptt.local", false), team);
                    // After the drop, bob's row is a child of the group node, so its Parent's text
                    // is the group name.
                    Assert.Equal("Team", list.FindItem("bob@ptt.local", false).Parent.Text);

                    // A new group may not take a name in use: it gets one of its own.
                    Client.Field<ToolStripMenuItem>(client.Form, "addNewGroupToolStripMenuItem").PerformClick();
                    var second = list.SelectedNode;
                    Rename(list, second, "Team");
                    Assert.NotEqual("Team", second.Text);

                    // Renaming acts on the selected group, so team is selected again after the
                    // second group took the selection.
                    list.SelectedNode = team;
                    Client.Field<ToolStripMenuItem>(client.Form, "renameGroupToolStripMenuItem").PerformClick();
                    Rename(list, team, "Friends");
                    Assert.Equal("Friends", team.Text);

                    // Signing out saves the groups; the next login puts Bob in his group again.
                    Client.Field<ToolStripMenuItem>(client.Form, "uxSignOutToolStripMenuItem").PerformClick();
                    // The file is written at sign-out, before the next login reads it back; the
                    // same list control serves both sessions.
                    Assert.True(File.Exists(GroupsFile));
                    client.LogIn("alice", "alice123");
                    Client.WaitFor(() => list.FindItem("bob@ptt.local") != null);
                    var bob = list.FindItem("bob@ptt.local", false);
                    Assert.Equal("Friends", bob.Parent.Text);

                    // Removing the group puts its contacts back in the general one.
                    list.SelectedNode = bob.Parent;
                    Client.Field<ToolStripMenuItem>(client.Form, "removeGroupToolStripMenuItem").PerformClick();
                    // carol never left the general group, so sharing her parent shows bob went
                    // back there; the removed group's node can no longer be found by its name.
                    Assert.Equal(list.FindItem("carol@ptt.local", false).Parent, list.FindItem("bob@ptt.local", false).Parent);
                    Assert.Empty(list.Nodes.Find(team.Name, false));

                    // Dragged text moves nothing, nor does a drop below the last row or, while
                    // searching, a found contact dropped on a found one (rows outside any group).
                    var text = new DragEventArgs(new DataObject(DataFormats.Text, "bob"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
                    // Plain text is not a contact item, so dragging it over the list leaves Effect
                    // at None.
                    Client.Call(list, "OnDragEnter", text);
                    Client.Call(list, "OnDragOver", text);
                    Assert.Equal(DragDropEffects.None, text.Effect);
                    bob = list.FindItem("bob@ptt.local", false);
                    // A point five pixels above the bottom of the client area lies below the last
                    // row while the list is short, and a drop there leaves bob where he is.
                    Point below = list.PointToScreen(new Point(5, list.ClientSize.Height - 5));
                    Client.Call(list, "OnDragDrop", new DragEventArgs(new DataObject(new[] { bob }), 0, below.X, below.Y, DragDropEffects.Move, DragDropEffects.Move));
                    Client.Field<TextBox>(client.Form, "uxTextBoxFindContacts").Text = "ca";
                    // While searching, Nodes holds only the one found row, so dropping it onto
                    // itself must neither add a group nor move a row: the top level still holds
                    // one node.
                    Drop(list, (GroupableList.Item)list.Nodes[0], list.Nodes[0]);
                    Assert.Equal(1, list.Nodes.Count);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the next run starts without saved groups.
                File.Delete(GroupsFile);
            }
        }
    }
}
