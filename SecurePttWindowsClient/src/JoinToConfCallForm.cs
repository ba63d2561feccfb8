/*
 * Lets the user pick contacts from a copy of the main form's contact list, with contacts already
 * in the session marked, and reports the choice through DialogResult and JoinUsersCollection. Load
 * fills the list, and each selection change updates the count and enabled state of the Done
 * button. The Done button and a double-click store OK in the result field before calling
 * base.Close. FormClosed then copies that field into DialogResult, so any other way of closing
 * leaves the initial Cancel. The search box filters the list as the user types.
 */
namespace SecurePttWindowsClient
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SPttComLib;

	/// <summary> 
    /// JoinToConfCallForm 
	/// </summary> 
    public class JoinToConfCallForm : Form
    {
        // Contacts already in the session
        private List<PttContact> _sessionList;

        #region Inner components  

        private System.ComponentModel.IContainer components;
        private GroupableList uxJoinSessionContactList;
        private ImageList imageListContactGroup;
        private ToolTip toolTip1;
        private ImageList imageListContactStatus;
        private ImageList imageListContactItem;
        private ImageList imageListChecked;
        private MyButton uxJoinSession;
        private Panel panel1;
        private Panel FindContactsPanel;
        private Panel panel2;
        private WatemarkTextBox uxTextBoxFindContacts;
        private PictureBox uxImageHideFindPanel;
        private PictureBox pictureBox1;
        #endregion


        /// <summary>
        /// ImageList indices follow the order of Add, so reordering these lines changes which icon
        /// each index shows. Here indices 8 and 9 both hold the busy image. Clearing first keeps
        /// repeated calls from appending more images.
        /// </summary>
        private void FillImageLists()
        {
            imageListContactItem.Images.Clear();
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.blank_16x16);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_group_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_offline_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_unknown_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_pc_online_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_mobile_online_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_pc_away_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_mobile_away_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_busy_bl);
            imageListContactItem.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_busy_bl);
            imageListContactStatus.Images.Clear();
            imageListContactStatus.Images.Add(SecurePttWindowsClient.Properties.Resources.blank_16x16);
            imageListContactStatus.Images.Add(SecurePttWindowsClient.Properties.Resources.ic_contact_status_in_call_bl);
        }

        /// <summary>
        /// Starts as Cancel so that closing through the title bar or Escape reports Cancel. Only
        /// the Done and double-click paths set it to OK.
        /// </summary>
        private DialogResult result = DialogResult.Cancel;

        // Ctor
        public JoinToConfCallForm(List<PttContact> sessionList = null)
        {
            // Initializing
            _sessionList = sessionList;
            InitializeComponent();
            this.Icon = SecurePttWindowsClient.Properties.Resources.icon_call;
            // Detached again in Dispose after base disposal.
            Utils.MouseWheelRedirector.Attach(uxJoinSessionContactList);
            uxTextBoxFindContacts.WaterMark = SecurePttWindowsClient.Properties.Resources.Search;

            // Filling Lists
            this.FillImageLists();
        }

        // Getting members
        public GroupableList.Item[] JoinUsersCollection
        {
            get { return uxJoinSessionContactList.SelectedItems; }
        }

        /// <summary>
        /// UpdateJoinToContactList
        /// </summary>
        public void UpdateJoinToContactList(GroupableList.Item item)
        {
            // A null item means the whole list is rebuilt from the main list instead of updating
            // one entry.
            if (item != null)
            {
                uxJoinSessionContactList.UpdateItem(item);
            }
            else
            {
                FillContactList();
            }
        }
        private void FillContactList()
        {
            // Rebuilds the list from the main form's contact list and then drops the chats group,
            // so only contact groups can be picked.
            uxJoinSessionContactList.CopyList(MainForm.Instance.ContactListInstance);
            uxJoinSessionContactList.Nodes.RemoveByKey(MainForm.ChatsGroupGUID);
            uxJoinSessionContactList.ExpandGroups();
            // Marking already in session
            if (_sessionList != null)
            {
                // Each contact already in the session that is found in the copied list gets the
                // null state. Contacts that are not found are skipped.
                foreach (var contact in _sessionList)
                {
                    var item = uxJoinSessionContactList.FindItem(contact.PttAddr, false);
                    if (item != null)
                    {
                        // The null state is the third one besides checked and unchecked, matching
                        // the third image in imageListChecked.
                        item.Checked = null;
                    }
                }
            }
        }

        /// <summary>
        /// Close
        /// </summary>
        public new void Close()
        {
            // Because this method hides Form.Close with new, the Cancel reset only applies when it
            // is called through a JoinToConfCallForm reference. The handlers below call base.Close
            // so an OK result set just before is kept.
            result = DialogResult.Cancel;
            base.Close();
        }

        private void JoinToSessionForm_Load(object sender, EventArgs e)
        {
            // Aligns the dialog's top-left corner with the owner's only when an owner was passed
            // to Show or ShowDialog.
            if (this.Owner != null)
            {
                Top = this.Owner.Top;
                Left = this.Owner.Left;
            }
            FillContactList();
        }
        private void JoinToSessionForm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Copies the stored result into DialogResult at close, which is what the caller reads.
            this.DialogResult = result;
        }
        private void uxJoinSession_Click(Object sender, EventArgs e)
        {
            // Closing with nothing selected keeps Cancel, so the caller sees no join.
            if (uxJoinSessionContactList.SelectedItems.Length != 0)
            {
                result = DialogResult.OK;
            }
            base.Close();
        }
        private void uxJoinSessionContactList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var count = uxJoinSessionContactList.SelectedItems.Length;
            // The button shows the Done resource text with the count in parentheses. For example,
            // three selected items give text ending in "(3)".
            uxJoinSession.Text = string.Format("{0}({1})", SecurePttWindowsClient.Properties.Resources.Done, count);
            if (count > 0)
            {
                // The button is enabled only when at least one item is selected.
                uxJoinSession.Enabled = true;
            }
            else
            {
                uxJoinSession.Enabled = false;
            }
        }
        private void uxJoinSessionContactList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaf contact nodes act on a double-click; group headers are ignored. A
            // selection must also exist, so a double-click with nothing selected leaves the dialog
            // open.
            if (((GroupableList.Item)e.Node).ItemType == GroupableList.ItemType.Item && uxJoinSessionContactList.SelectedItems.Length != 0)
            {
                result = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Dispose form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            // Runs after base disposal, pairing with the Attach call in the constructor.
            Utils.MouseWheelRedirector.Detach(uxJoinSessionContactList);
        }

        #region JoinToSession_Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoinToConfCallForm));
            this.imageListContactGroup = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxJoinSession = new SecurePttWindowsClient.MyButton();
            this.uxJoinSessionContactList = new SecurePttWindowsClient.GroupableList();
            this.imageListContactItem = new System.Windows.Forms.ImageList(this.components);
            this.imageListContactStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageListChecked = new System.Windows.Forms.ImageList(this.components);
            this.FindContactsPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uxTextBoxFindContacts = new SecurePttWindowsClient.WatemarkTextBox();
            this.uxImageHideFindPanel = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.FindContactsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxImageHideFindPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListContactGroup
            // 
            this.imageListContactGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContactGroup.ImageStream")));
            this.imageListContactGroup.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListContactGroup.Images.SetKeyName(0, "group_down.png");
            this.imageListContactGroup.Images.SetKeyName(1, "group_up.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panel1.Controls.Add(this.uxJoinSession);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxJoinSession
            // 
            resources.ApplyResources(this.uxJoinSession, "uxJoinSession");
            this.uxJoinSession.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxJoinSession.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxJoinSession.BorderMouseOver = System.Drawing.Color.DarkGray;
            this.uxJoinSession.BorderPushed = System.Drawing.Color.LightGray;
            this.uxJoinSession.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxJoinSession.ForeColor = System.Drawing.Color.White;
            this.uxJoinSession.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxJoinSession.MyForeColor = System.Drawing.Color.White;
            this.uxJoinSession.Name = "uxJoinSession";
            this.uxJoinSession.UseVisualStyleBackColor = false;
            this.uxJoinSession.Click += new System.EventHandler(this.uxJoinSession_Click);
            // 
            // uxJoinSessionContactList
            // 
            this.uxJoinSessionContactList.AllowDrop = true;
            this.uxJoinSessionContactList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.uxJoinSessionContactList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxJoinSessionContactList, "uxJoinSessionContactList");
            this.uxJoinSessionContactList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.uxJoinSessionContactList.EnableGroups = true;
            this.uxJoinSessionContactList.GroupColor = System.Drawing.Color.Transparent;
            this.uxJoinSessionContactList.GroupFont = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.uxJoinSessionContactList.GroupImageList = this.imageListContactGroup;
            this.uxJoinSessionContactList.GroupsContextMenu = null;
            this.uxJoinSessionContactList.GroupTextColor = System.Drawing.Color.White;
            this.uxJoinSessionContactList.ImageList1 = this.imageListContactItem;
            this.uxJoinSessionContactList.ImageList2 = null;
            this.uxJoinSessionContactList.ImageList3 = this.imageListContactStatus;
            this.uxJoinSessionContactList.ImageListChecked = this.imageListChecked;
            this.uxJoinSessionContactList.ItemFont = new System.Drawing.Font("Segoe UI", 9F);
            this.uxJoinSessionContactList.ItemHeight = 26;
            this.uxJoinSessionContactList.ItemsContextMenu = null;
            this.uxJoinSessionContactList.ItemTextColor = System.Drawing.Color.Gainsboro;
            this.uxJoinSessionContactList.Name = "uxJoinSessionContactList";
            this.uxJoinSessionContactList.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.uxJoinSessionContactList.SelectedItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxJoinSessionContactList.ShowIsReadyStatus = true;
            this.uxJoinSessionContactList.ShowLines = false;
            this.uxJoinSessionContactList.ShowNodeToolTips = true;
            this.uxJoinSessionContactList.ShowPlusMinus = false;
            this.uxJoinSessionContactList.ShowRootLines = false;
            this.uxJoinSessionContactList.Sorted = true;
            this.uxJoinSessionContactList.UsedSelectingMode = SecurePttWindowsClient.GroupableList.SelectingMode.SingleClick;
            this.uxJoinSessionContactList.SelectedIndexChanged += new SecurePttWindowsClient.GroupableList.EventHandler(this.uxJoinSessionContactList_SelectedIndexChanged);
            this.uxJoinSessionContactList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.uxJoinSessionContactList_NodeMouseDoubleClick);
            // 
            // imageListContactItem
            // 
            this.imageListContactItem.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListContactItem, "imageListContactItem");
            this.imageListContactItem.TransparentColor = System.Drawing.Color.Empty;
            // 
            // imageListContactStatus
            // 
            this.imageListContactStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListContactStatus, "imageListContactStatus");
            this.imageListContactStatus.TransparentColor = System.Drawing.Color.Empty;
            // 
            // imageListChecked
            // 
            this.imageListChecked.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChecked.ImageStream")));
            this.imageListChecked.TransparentColor = System.Drawing.Color.Empty;
            this.imageListChecked.Images.SetKeyName(0, "ic_contact_checkbox_unselected_bl.png");
            this.imageListChecked.Images.SetKeyName(1, "ic_contact_checkbox_selected_bl.png");
            this.imageListChecked.Images.SetKeyName(2, "ic_contact_checkbox_insession_bl.png");
            // 
            // FindContactsPanel
            // 
            this.FindContactsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this.FindContactsPanel, "FindContactsPanel");
            this.FindContactsPanel.Controls.Add(this.panel2);
            this.FindContactsPanel.Controls.Add(this.uxTextBoxFindContacts);
            this.FindContactsPanel.Controls.Add(this.uxImageHideFindPanel);
            this.FindContactsPanel.Controls.Add(this.pictureBox1);
            this.FindContactsPanel.Name = "FindContactsPanel";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.Name = "panel2";
            // 
            // uxTextBoxFindContacts
            // 
            this.uxTextBoxFindContacts.AutoSizeProperty = false;
            this.uxTextBoxFindContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.uxTextBoxFindContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxTextBoxFindContacts, "uxTextBoxFindContacts");
            this.uxTextBoxFindContacts.ForeColor = System.Drawing.Color.White;
            this.uxTextBoxFindContacts.Name = "uxTextBoxFindContacts";
            this.uxTextBoxFindContacts.WaterMark = "Search...";
            this.uxTextBoxFindContacts.WaterMarkActiveForeColor = System.Drawing.Color.DarkGray;
            this.uxTextBoxFindContacts.WaterMarkFont = new System.Drawing.Font("Segoe UI", 9F);
            this.uxTextBoxFindContacts.WaterMarkForeColor = System.Drawing.Color.DarkGray;
            this.uxTextBoxFindContacts.TextChanged += new System.EventHandler(this.uxTextBoxFindContacts_TextChanged);
            // 
            // uxImageHideFindPanel
            // 
            resources.ApplyResources(this.uxImageHideFindPanel, "uxImageHideFindPanel");
            this.uxImageHideFindPanel.BackColor = System.Drawing.Color.Transparent;
            this.uxImageHideFindPanel.Name = "uxImageHideFindPanel";
            this.uxImageHideFindPanel.TabStop = false;
            this.uxImageHideFindPanel.Click += new System.EventHandler(this.uxImageHideFindPanel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // JoinToConfCallForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.Controls.Add(this.uxJoinSessionContactList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.FindContactsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JoinToConfCallForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JoinToSessionForm_FormClosed);
            this.Load += new System.EventHandler(this.JoinToSessionForm_Load);
            this.panel1.ResumeLayout(false);
            this.FindContactsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxImageHideFindPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void uxTextBoxFindContacts_TextChanged(object sender, EventArgs e)
        {
            // Text made only of whitespace is trimmed to empty, so the filter and the clear icon
            // treat it as no search.
            if (string.IsNullOrEmpty(uxTextBoxFindContacts.Text.Trim()))
            { 
                uxTextBoxFindContacts.Text = uxTextBoxFindContacts.Text.Trim();
            }

            uxJoinSessionContactList.FilterItems(uxTextBoxFindContacts.Text);
            // The clear icon is visible only while there is search text.
            uxImageHideFindPanel.Visible = !string.IsNullOrEmpty(uxTextBoxFindContacts.Text);
        }

        private void uxImageHideFindPanel_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which resets the filter and hides this icon.
            uxTextBoxFindContacts.Clear();
        }
    }
}
