/*
 * Implements the window for composing an offline message: recipients, text, attachments and a
 * lifespan are collected here and handed to OffMsgManager.Instance.PttCore.SendMsg. Recipients are
 * LinkLabels in uxRecipientsPanel keyed by contact Name. The checkable contact list is kept in
 * step with that panel in both directions, by SyncoReceipientsPanel and SyncoReceipientsList.
 * Attachments are AttachmentItem controls whose name prefix, "ATT_" or "FWDATT_", tells Send how
 * to read their Tag. CheckSendPosibility decides whether Send is enabled and is re-run after every
 * change to text, recipients, attachments or lifespan. The constructor builds the lifespan menu
 * before adding recipients and forwarded content.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using SecurePttWindowsClient.Properties;
using SecurePttWindowsClient.OffMsgModule;
using SPttComLib;
using Utils;
using System.Resources;
using System.Drawing;

namespace SecurePttWindowsClient
{
    public partial class NewMessage : Form
    {

        #region Fields
        /// <summary>
        /// Applied to uxMessage.MaxLength in the constructor, so it also bounds forwarded text and
        /// drives the remaining-characters label.
        /// </summary>
        int MaximumMessageLength = 3000;
        /// <summary>
        /// MaxValue means no lifespan has been chosen yet: CheckSendPosibility keeps Send disabled
        /// until a lifespan item replaces it.
        /// </summary>
        private DateTime _expirationDate = DateTime.MaxValue;
        /// <summary>
        /// The contact list is filled lazily, the first time the recipient manager is opened; later
        /// refreshes come through UpdateContactList.
        /// </summary>
        private bool IsContactListFilled = false;
        /// <summary>
        /// MsgRef of the message being forwarded; Send looks it up again to confirm the source
        /// message still exists before it sends the forwarded attachments.
        /// </summary>
        uint fwdMsgId;

        #endregion

        #region Properties

        private DateTime ExpirationDate
        {
            get { return _expirationDate; }
            set { _expirationDate = value; }
        }

        #endregion

        #region Constuctor

        /// <summary>
        /// recipients and fwdMsg may both be null. InitializeComponent must run first, because
        /// every later step uses the controls it creates.
        /// </summary>
        public NewMessage(GroupableList.Item[] recipients, MessageListItem fwdMsg)
        {
            InitializeComponent();

            // Dispose in the designer part detaches these same three controls.
            MouseWheelRedirector.Attach(uxRecipientsPanel);
            MouseWheelRedirector.Attach(uxMessage);
            MouseWheelRedirector.Attach(uxContactList);

            // Hide attachment features
            bool isAttachmentFeatureSupported = MainForm.Instance.Features.HasSupportedFeature(EControlType.eOffMsgFileTransferPermitted);
            uxTsAttachFile.Visible = isAttachmentFeatureSupported;
            uxTsScanDocument.Visible = isAttachmentFeatureSupported;

            // Set before any forwarded text is loaded, so the truncation below cuts at this
            // length.
            uxMessage.MaxLength = MaximumMessageLength;

            // Rebuilds the lifespan drop-down from the supported lifespan strings. Each item's
            // Name holds the raw string, which LifeSpanValues.GetExpirationDateTime later reads.
            // Entries with no readable text, and repeated keys, are skipped. i counts every source
            // string, skipped ones included, so DefaultLifespanIndex refers to the source list. If
            // the default entry is skipped, nothing is checked, ExpirationDate stays MaxValue and
            // Send stays disabled.
            uxLifeSpanValues.DropDownItems.Clear();
            for (int i = 0; i < MainForm.Instance.Features.SupportedLifespanStrings.Count; i++)
            {
                string item = MainForm.Instance.Features.SupportedLifespanStrings[i];
                string text = LifeSpanValues.GetReadableValue(item);
                if (string.IsNullOrEmpty(text) || uxLifeSpanValues.DropDownItems.ContainsKey(item))
                {
                    continue;
                }
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = text;
                menuItem.Name = item;
                uxLifeSpanValues.DropDownItems.Add(menuItem);
                if (i == MainForm.Instance.Features.DefaultLifespanIndex)
                {
                    menuItem.Checked = true;
                    // PerformClick goes through the drop-down's item-click path, so
                    // uxLifeSpanValues_DropDownItemClicked applies the default lifespan as if the
                    // user had picked it: it sets ExpirationDate and the button text.
                    menuItem.PerformClick();
                }
            }

             // Attachment drop targets are wired only here, and only when the feature is
             // permitted, so without the feature, drops onto the message box are not accepted.
             if(isAttachmentFeatureSupported)
            {
                uxMessage.DragEnter += new DragEventHandler(AddAttachmentDragEnter);
                uxMessage.DragDrop += new DragEventHandler(AddAttachmentDragDrop);
                uxMessage.AllowDrop = true;
                uxAttachmentPanel.DragEnter += new DragEventHandler(AddAttachmentDragEnter);
                uxAttachmentPanel.DragDrop += new DragEventHandler(AddAttachmentDragDrop);
                uxAttachmentPanel.AllowDrop = true;
            }
            
            // Replaces the designer images with an ordered set. Positions are the image indexes,
            // so reordering changes which icon every index selects.
            FillImageLists();
            Text = OffMsgManager.ApplicationName + " - " + Text;
           
            // Layout is suspended for the batch. AddRecipient still skips non-user contacts and
            // duplicates, and each added label raises ControlAdded, which re-runs
            // CheckSendPosibility.
            if (recipients != null)
            {
                uxRecipientsPanel.SuspendLayout();
                foreach (GroupableList.Item recipient in recipients)
                {
                    AddRecipient(recipient);
                }
                uxRecipientsPanel.ResumeLayout(true);
            }

            if (fwdMsg != null)
            {
                fwdMsgId = fwdMsg.MsgRef;
                // Forwarded text longer than MaxLength is cut: a 3500-character message keeps its
                // first 3000 characters.
                uxMessage.Text = uxMessage.Text = fwdMsg.Message.Length > uxMessage.MaxLength ? fwdMsg.Message.Substring(0, uxMessage.MaxLength) : fwdMsg.Message;
                // Forwarded attachments become "FWDATT_" items; Send reads their Tag as a uint
                // reference rather than as a file.
                foreach (PttAttachment attachment in fwdMsg.Attachments)
                {
                    AddFwdAttachment(attachment);
                }
            }

            // Called directly so that the remaining-characters label and the Send state are
            // correct even when no text was loaded, for example "3000" remaining for a new
            // message.
            uxMessage_TextChanged(null, null);
            // Applies the reply-header highlighting to the text that is now in the box.
            ReplyHeadersHighliter.Highlight(uxMessage);
        }

        private void FillImageLists()
        {
            imageListContactItem.Images.Clear();
            imageListContactItem.Images.Add(Resources.blank_16x16);
            imageListContactItem.Images.Add(Resources.ic_contact_status_group);
            imageListContactItem.Images.Add(Resources.ic_contact_status_offline);
            imageListContactItem.Images.Add(Resources.ic_contact_status_unknown);
            imageListContactItem.Images.Add(Resources.ic_contact_status_pc_online);
            imageListContactItem.Images.Add(Resources.ic_contact_status_mobile_online);
            imageListContactItem.Images.Add(Resources.ic_contact_status_pc_away);
            imageListContactItem.Images.Add(Resources.ic_contact_status_mobile_away);
            imageListContactItem.Images.Add(Resources.ic_contact_status_busy);
            imageListContactItem.Images.Add(Resources.ic_contact_status_busy);
        }

        #endregion

        #region Form Events

        private void NewMessage_Load(object sender, EventArgs e)
        {
            // Restores the last saved size, which NewMessage_FormClosed stores.
            Size = Settings.Default.OffMsgsNewMsg_FormSize;
            ActiveControl = uxMessage;
        }

        private void NewMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts to discard only when there is text or at least one recipient; a draft
            // holding only attachments closes without asking. A successful send unhooks this
            // handler before closing, so it never prompts then.
            if (!string.IsNullOrEmpty(uxMessage.Text) || uxRecipientsPanel.Controls.Count > 0)
            {
                if (MsgBox.Show(this, Resources.OffMsg_DeleteDraftMessage, Text, MsgBox.Buttons.YesNo, MsgBox.Icon.Question) != System.Windows.Forms.DialogResult.Yes)
                    e.Cancel = true;
            }
        }

        private void NewMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a normal-state size is saved, so a maximized or minimized window does not
            // overwrite the stored size.
            if (WindowState == FormWindowState.Normal)
                Settings.Default.OffMsgsNewMsg_FormSize = Size;
        }

        // TS buttons
        private void uxTsButtonSend_Click(object sender, EventArgs e)
        {
            // Recipient keys are the label Names, which are the contact item Names set in
            // AddRecipient.
            List<string> recipients = new List<string>();
            foreach (Control item in uxRecipientsPanel.Controls)
            {
                recipients.Add(item.Name);
            }

            List<string> attachments = new List<string>();
            List<uint> fwdAttachments = new List<uint>();
            // Items are classified by name prefix. Forwarded items carry a uint reference in Tag,
            // local ones a FileInfo; an item with neither prefix is not sent.
            foreach (Control item in uxAttachmentPanel.Controls)
            {
                if (item.Name.StartsWith("FWDATT_"))
                    fwdAttachments.Add((uint)item.Tag);
                else if (item.Name.StartsWith("ATT_"))
                    attachments.Add(((FileInfo)item.Tag).FullName);
            }

            #region Compatibility with ExpirationDate 

            // A custom date can pass while the message is being written, so it is checked again
            // here; the form stays open so the user can pick another lifespan. MinValue is exempt
            // from this check.
            if (ExpirationDate != DateTime.MinValue && ExpirationDate < DateTime.Now)
            {
                MsgBox.Show(this, Resources.OffMsg_ExpirationTimeNotValid, Text, MsgBox.Buttons.OK, MsgBox.Icon.Info);
                return;
            }

            #endregion

            #region Check for FWD marker exist
            // Any exception while reading the looked-up message's MsgId is taken to mean the
            // source message is gone. The form then drops only the forwarded items, keeps local
            // files and text, and returns so the user can review the draft and send again.
            if (fwdAttachments.Count > 0)
            {
                PttOffMsg fwdMsg = OffMsgManager.Instance.PttCore.MsgBox.GetMsg(this.fwdMsgId);              
                try
                {
              
                    uint msgId = fwdMsg.MsgId;
                }
                catch
                {
                  MsgBox.Show(this, Resources.OffMsg_ForwardedMessageExpired, Text, MsgBox.Buttons.OK, MsgBox.Icon.Info);
                    // Delete forwarded attachments and cancel send
                    for (int i = uxAttachmentPanel.Controls.Count - 1; i >= 0; i--)
                    {
                        if (uxAttachmentPanel.Controls[i].Name.StartsWith("FWDATT_"))
                            uxAttachmentPanel.Controls.RemoveAt(i);
                    }
                    fwdAttachments.Clear();
                    return;
                }
              
            }
            #endregion

            // The expiration is sent in UTC. MaxValue cannot reach here, because Send is disabled
            // until a lifespan is chosen.
            OffMsgManager.Instance.PttCore.SendMsg(recipients.ToArray(), ExpirationDate.ToUniversalTime(), uxMessage.Text, attachments.ToArray(), fwdAttachments.ToArray());
            // Unhooked so that Close does not ask whether to discard a message that has just been
            // sent.
            this.FormClosing -= new FormClosingEventHandler(NewMessage_FormClosing);
            Close();
        }

        private void uxMessage_TextChanged(object sender, EventArgs e)
        {
            // Example: with MaxLength 3000 and 2990 characters typed, the label reports 10.
            int remain = uxMessage.MaxLength - uxMessage.Text.Length;
            uxRemainCharsStatusLabel.Text = string.Format(Resources.OffMsg_CharactersRemains, remain);
            CheckSendPosibility();
        }

        private void LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Hyperlink.TryOpenHyperlink(e.LinkText);
        }
        #endregion

        #region Events


        private void AddRecipient(GroupableList.Item item)
        {
            // Only items with no PTTuser tag, or whose contact type is ePttUser, become
            // recipients; other contact types are skipped without notice.
            PTTuser contact = (PTTuser)item.Tag;
            if (contact == null || contact.ContactType == EPttContactType.ePttUser)
                AddRecipient(item.Name, item.Text);
        }

        private void AddRecipient(string name, string nick)
        {
            // Labels are keyed by contact name, so adding the same contact twice leaves a single
            // label. The trailing ";" is only display text.
            if (!uxRecipientsPanel.Controls.ContainsKey(name))
            {
                LinkLabel recipientLabel = new LinkLabel();
                recipientLabel.Name = name;
                recipientLabel.Text = nick + ";";
                recipientLabel.AutoSize = true;
                recipientLabel.Margin = new Padding(0, 0, 0, 0);
                recipientLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                recipientLabel.ActiveLinkColor = Color.Black;
                recipientLabel.ForeColor = Color.Black;
                recipientLabel.LinkColor = Color.Black;
                // All labels share one context menu, which acts on the label it was opened on.
                recipientLabel.ContextMenuStrip = uxRecipientContextMenu;
                uxRecipientsPanel.Controls.Add(recipientLabel);
            }
        }

        private void RemoveRecipient(string name)
        {
            if (uxRecipientsPanel.Controls.ContainsKey(name))
                uxRecipientsPanel.Controls.RemoveByKey(name);
        }

        /// <summary>
        /// Toggles the contact panel. The list is filled on the first opening only; FillContactList
        /// also checks the items that are already recipients.
        /// </summary>
        private void uxButtonManageRecipients_Click(object sender, EventArgs e)
        {
            if (splitContainer1.Panel1Collapsed == true)
            {
                ShowHideContactlist(true);
                if (IsContactListFilled == false)
                {
                    FillContactList();
                    IsContactListFilled = true;
                    return;
                }
            }
            else
                ShowHideContactlist(false);
        }

        #region Context menu for recipients

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the label the shared menu was opened on. After removal, the contact
            // list is re-synced so that contact's check is cleared.
            Control sourceLabel = uxRecipientContextMenu.SourceControl;
            if (sourceLabel != null)
                RemoveRecipient(sourceLabel.Name);
            SyncoReceipientsList(null);
        }

        #endregion

        private void uxRecipientsPanel_Resize(object sender, EventArgs e)
        {
            uxRecipientsPanel.SuspendLayout();
            // Fits the panel to its parent with a 15-pixel right margin, and caps its height 10
            // pixels above the parent's bottom, showing the vertical scrollbar once that cap is
            // reached.
            uxRecipientsPanel.Width = uxRecipientsPanel.Parent.Right - uxRecipientsPanel.Left - 15;
            int height = uxRecipientsPanel.Parent.Bottom - uxRecipientsPanel.Top - 10;
            if (uxRecipientsPanel.Height >= height)
            {
                uxRecipientsPanel.Height = height;
                uxRecipientsPanel.VerticalScroll.Visible = true;
            }
            uxRecipientsPanel.HorizontalScroll.Visible = false;
            uxRecipientsPanel.ResumeLayout(true);
        }

        private void uxRecipientPanelChanged(object sender, ControlEventArgs e)
        {
            CheckSendPosibility();
        }


        private void AddRecipientsDragEnter(object sender, DragEventArgs e)
        {
            // Only arrays of GroupableList.Item are accepted as recipients; any other payload
            // shows the no-drop cursor.
            if (e.Data.GetDataPresent(typeof(GroupableList.Item[])))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void AddRecipientsDragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(GroupableList.Item[])))
            {
                return;
            }

            GroupableList.Item[] draggedItems = e.Data.GetData(typeof(GroupableList.Item[])) as GroupableList.Item[];
            if (draggedItems == null)
            {
                return;
            }

            // Each dropped item passes the same contact-type and duplicate filter as any other
            // addition; the contact list checks are then refreshed to match.
            foreach (GroupableList.Item item in draggedItems)
            {
                AddRecipient(item);
            }
            SyncoReceipientsList(null);
        }

        private void CheckSendPosibility()
        {
            bool sendEnabled;

            // All three must hold: at least one recipient, a chosen lifespan, and either text or
            // at least one attachment. For example, one recipient, empty text and one attachment
            // enables Send. A custom date that has already passed is caught only at send time.
            sendEnabled = uxRecipientsPanel.Controls.Count > 0
                && ExpirationDate != DateTime.MaxValue
                && (uxMessage.Text.Length > 0 || uxAttachmentPanel.Controls.Count > 0);

            uxTsButtonSend.Enabled = sendEnabled;
        }


        #endregion

        #region Attachments

        private void ScanDocument(object sender, EventArgs e)
        {
            if (ScanToolHelper.IsScannerAvailable() == false)
            {
                MsgBox.Show(this, Resources.NoScannerDeviceFound, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Info);
                return;
            }
            // The scan is written under the encrypted messages folder with a name made unique from
            // "scan.pdf", so earlier scans are not overwritten. A return value of 0 is treated as
            // success; a failure while attaching is swallowed.
            string uniqueFileName = FileUtils.GetUniqueFileName(Path.Combine(MainForm.Instance.EncryptedStorage.MessagesFolder, "scan.pdf"));
            if (ScanToolHelper.ScanDocumentToPdf(uniqueFileName) == 0)
            {
                try
                {
                    AddAttachment(new FileInfo(uniqueFileName));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Several files can be chosen at once. The dialog is disposed in finally, on cancel as
        /// well as on success.
        /// </summary>
        private void AttachFileFromDisk(object sender, EventArgs e)
        {
            OpenFileDialog attachFileDialog = new OpenFileDialog();
            attachFileDialog.Title = String.Empty;
            attachFileDialog.AddExtension = true;
            attachFileDialog.CheckPathExists = true;
            attachFileDialog.CheckFileExists = true;
            attachFileDialog.RestoreDirectory = true;
            attachFileDialog.SupportMultiDottedExtensions = true;
            attachFileDialog.ValidateNames = true;
            attachFileDialog.DereferenceLinks = true;
            attachFileDialog.Multiselect = true;
            try
            {
                if (attachFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                foreach (string fileName in attachFileDialog.FileNames)
                {
                    AddAttachment(new FileInfo(fileName));
                }
            }
            finally
            {
                attachFileDialog.Dispose();
            }
        }
        
        private void AddFwdAttachment(PttAttachment fwdAttachment)
        {
            // The name combines the "FWDATT_" prefix with a unique suffix. Send relies
            // on the prefix to classify the item.
            AttachmentItem attItem = new AttachmentItem(fwdAttachment, "FWDATT_" + Guid.NewGuid().ToString("N"), uxAttachmentContextMenu);
            // Hovering records this item as the target of the shared attachment context menu.
            attItem.MouseHover += new System.EventHandler(attachment_MouseHover);
            uxAttachmentPanel.Controls.Add(attItem);
            CheckSendPosibility();
        }

        private void AddAttachment(FileInfo fileInfo)
        {
            // The GUID suffix ("N" format, 32 hex digits) makes every key unique, so the same file
            // can be attached more than once and each copy is removed separately.
            AttachmentItem attItem = new AttachmentItem(fileInfo, "ATT_" + Guid.NewGuid().ToString("N"), uxAttachmentContextMenu);
            attItem.MouseHover += new System.EventHandler(attachment_MouseHover);
            uxAttachmentPanel.Controls.Add(attItem);
            CheckSendPosibility();
        }

        private void RemoveAtachment(string name)
        {
            // Removing an item raises ControlRemoved, which hides the panel when it becomes empty.
            if (uxAttachmentPanel.Controls.ContainsKey(name))
                uxAttachmentPanel.Controls.RemoveByKey(name);
            CheckSendPosibility();
        }

        private void uxAttachmentListChanged(object sender, ControlEventArgs e)
        {
            // Caps the panel at 65 pixels high, with a width bound of Int16.MaxValue, 32767, and
            // shows it only while it holds at least one attachment.
            uxAttachmentPanel.MaximumSize = new System.Drawing.Size(Int16.MaxValue, 65);
            uxAttachmentPanel.Visible = (uxAttachmentPanel.Controls.Count != 0);
        }

        #region Context menu for attachments

        /// <summary>
        /// The attachment last hovered; both attachment menu actions act on it, because all items
        /// share one menu.
        /// </summary>
        System.Windows.Forms.Control selectedAttachmentLabel;

        private void attachment_MouseHover(object sender, EventArgs e)
        {
            selectedAttachmentLabel = (Control)sender;
        }

        private void removeAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedAttachmentLabel != null)
                RemoveAtachment(selectedAttachmentLabel.Name);
        }

        private void openAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (selectedAttachmentLabel != null)
            {
                // Only local attachments carry a FileInfo; for forwarded items the cast yields
                // null and nothing is opened.
                FileInfo fileInfo = selectedAttachmentLabel.Tag as FileInfo;
                if (fileInfo != null)
                    Hyperlink.TryOpenHyperlink(fileInfo.FullName);
            }
        }
        #endregion

        private void AddAttachmentDragEnter(object sender, DragEventArgs e)
        {
            // Accepts Explorer file drops and virtual data objects, which the drop handler saves
            // as files, and shows a copy cursor for both.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true || VirtualDataObjectGetter.GetDataPresent(e.Data))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void AddAttachmentDragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))// file from windows explorer
            {
                Cursor = Cursors.WaitCursor;
                // Explorer supplies full paths. Each file is attached on its own, and a failure on
                // one is swallowed so the rest are still added.
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                Cursor = Cursors.Default;
                foreach (string file in files)
                {
                    try
                    {
                        AddAttachment(new FileInfo(file));
                    }
                    catch
                    {
                    }
                }
            }
            else if (VirtualDataObjectGetter.GetDataPresent(e.Data))// file from internet as url, image or html
            {
                Cursor = Cursors.WaitCursor;
                // Virtual content has no path of its own, so it is first written into the
                // encrypted messages folder and those saved files are attached.
                VirtualDataObjectGetter getter = new VirtualDataObjectGetter(e.Data);
                string[] files = getter.SaveAsFiles(MainForm.Instance.EncryptedStorage.MessagesFolder);
                Cursor = Cursors.Default;
                foreach (string file in files)
                {
                    try
                    {
                        AddAttachment(new FileInfo(file));
                    }
                    catch
                    {
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Called from outside the form: a single item has its check synced to the panel before it
        /// is updated in place; null rebuilds the whole list.
        /// </summary>
        public void UpdateContactList(GroupableList.Item item)
        {
            if (item != null)
            {
                SyncoReceipientsList(item);
                uxContactList.UpdateItem(item);
            }
            else
                FillContactList();
        }

        private void FillContactList()
        {
            // Detached during the rebuild so that any SelectedIndexChanged raised while copying
            // and re-checking items cannot run SyncoReceipientsPanel, which would remove panel
            // recipients whose items are not checked yet.
            uxContactList.SelectedIndexChanged -= new GroupableList.EventHandler(uxContactList_SelectedIndexChanged);
            uxContactList.ClearAll();
            uxContactList.CopyList(MainForm.Instance.ContactListInstance);
            uxContactList.ExpandGroups();
            // The two top-level nodes keyed by these GUIDs are removed, so their entries are not
            // offered here.
            uxContactList.Nodes.RemoveByKey(MainForm.GroupsGroupGUID);
            uxContactList.Nodes.RemoveByKey(MainForm.ChatsGroupGUID);
            SyncoReceipientsList(null);
            uxContactList.SelectedIndexChanged += new GroupableList.EventHandler(uxContactList_SelectedIndexChanged);
        }

        /// <summary>
        /// Contact list to panel: checked items are added and unchecked ones removed. Only two
        /// levels are visited: the children of top-level groups, and top-level non-group items.
        /// Recipients that appear nowhere in the list are left untouched.
        /// </summary>
        private void SyncoReceipientsPanel()
        {
            foreach (GroupableList.Item groupItem in uxContactList.Nodes)
            {
                if (groupItem.ItemType == GroupableList.ItemType.Group)
                {
                    foreach (GroupableList.Item userItem in groupItem.Nodes)
                    {
                        if (userItem.Checked == true)
                            AddRecipient(userItem);
                        else
                            RemoveRecipient(userItem.Name);
                    }
                }
                else
                {
                    if (groupItem.Checked == true)
                        AddRecipient(groupItem);
                    else
                        RemoveRecipient(groupItem.Name);
                }
            }
        }

        /// <summary>
        /// Panel to contact list: each visited item is checked exactly when the panel holds a label
        /// with its name. null syncs every top-level non-group item and the children of every
        /// top-level node; otherwise only the given item is synced.
        /// </summary>
        private void SyncoReceipientsList(GroupableList.Item item)
        {
            if (item == null)
            {
                foreach (GroupableList.Item groupItem in uxContactList.Nodes)
                {
                    if (groupItem.ItemType != GroupableList.ItemType.Group)
                        uxContactList.SelectItem(groupItem, uxRecipientsPanel.Controls.ContainsKey(groupItem.Name));
                    foreach (GroupableList.Item userItem in groupItem.Nodes)
                    {
                        uxContactList.SelectItem(userItem, uxRecipientsPanel.Controls.ContainsKey(userItem.Name));
                    }
                }
            }
            else uxContactList.SelectItem(item, uxRecipientsPanel.Controls.ContainsKey(item.Name));
        }

        #region Controls events
        private void ShowHideContactlist(bool visible)
        {
            splitContainer1.Panel1Collapsed = !visible;
            // When the list is shown, the status label is pushed right by the splitter distance:
            // with a distance of 200, the remaining-characters text starts 200 pixels in, under
            // the message area.
            int statusStripMargin = visible ? splitContainer1.SplitterDistance : 0;
            uxRemainCharsStatusLabel.Margin = new Padding(statusStripMargin, 0, 0, 0);
        }

        private void HideContactList_Click(object sender, EventArgs e)
        {
            ShowHideContactlist(false);
        }

        private void uxContactList_SelectedIndexChanged(object sender, EventArgs e)
        {
            SyncoReceipientsPanel();
        }

        private void uxContactList_DoubleClick(object sender, EventArgs e)
        {
        }

        private void uxTextBoxFindContacts_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only input is reset to empty, so the filter never searches for blanks.
            // The clear icon shows only while there is search text.
            if (string.IsNullOrEmpty(uxTextBoxFindContacts.Text.Trim()) == true)
                uxTextBoxFindContacts.Text = uxTextBoxFindContacts.Text.Trim();

            uxContactList.FilterItems(uxTextBoxFindContacts.Text);
            uxImageHideFindPanel.Visible = !string.IsNullOrEmpty(uxTextBoxFindContacts.Text);
        }


        #region LifeSpan
        private void uxLifeSpanValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSendPosibility();
        }

        private void uxLifeSpanValues_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Acts like a radio group: every item is unchecked, then only the clicked one is
            // checked. The cast assumes all drop-down items are menu items, which is all the
            // constructor adds.
            foreach (ToolStripMenuItem item in uxLifeSpanValues.DropDownItems)
            {
                item.Checked = false;
            }
            var clickedItem = e.ClickedItem as ToolStripMenuItem;

            clickedItem.Checked = true;

           

            // "C" hosts the date picker in the toolbar, right after the lifespan button, once
            // only. MinDate blocks past dates, and the quoted custom format shows the prompt text
            // until a date is picked.
            if (clickedItem.Name == "C")
            {
                if (!toolStrip1.Items.ContainsKey("ExpDateTimePicker"))
                {
                    uxExpirationDateTimePicker.MinDate = DateTime.Now;
                    uxExpirationDateTimePicker.CustomFormat = string.Format("'{0}'", Resources.OffMsg_ChooseExpirationDate);
                    ToolStripControlHost dateTimePicker = new ToolStripControlHost(uxExpirationDateTimePicker);
                    dateTimePicker.Name = "ExpDateTimePicker";
                    dateTimePicker.Alignment = ToolStripItemAlignment.Right;
                    toolStrip1.Items.Insert(toolStrip1.Items.IndexOfKey("uxLifeSpanValues") + 1, dateTimePicker);

                    ShowCalendar();
                }
            }
            else
            {
                // Any other choice removes the hosted picker; this does nothing if it is not
                // present.
                toolStrip1.Items.RemoveByKey("ExpDateTimePicker");
                
            }

            // For "C", this value stands only until the picker's ValueChanged replaces it with the
            // picked date.
            ExpirationDate = LifeSpanValues.GetExpirationDateTime(clickedItem.Name);
            uxLifeSpanValues.Text = clickedItem.Text;
            CheckSendPosibility();
        }

        private void ShowCalendar()
        {
            uxExpirationDateTimePicker.Focus();
            // Alt+Down, "%{DOWN}" in SendKeys notation, opens the focused DateTimePicker's
            // drop-down calendar.
            SendKeys.Send("%{DOWN}");
        }

        private void uxExpirationDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Once a date is picked, the prompt text is replaced by the date and 24-hour time, and
            // that value becomes the expiration.
            uxExpirationDateTimePicker.CustomFormat = string.Format("d MMMM yyyy  HH:mm", Resources.OffMsg_ChooseExpirationDate);
            ExpirationDate = uxExpirationDateTimePicker.Value;
            CheckSendPosibility();
        }
        #endregion


        #endregion

        private void uxMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Insert, Ctrl+Insert and Ctrl+V are all routed to PasteClipboard. Handled stops
            // the RichTextBox's own paste, so text arrives as plain text and files become
            // attachments.
            if (e.Shift && e.KeyCode == Keys.Insert || 
                e.Control && (e.KeyCode == Keys.Insert || e.KeyCode == Keys.V))
            {
                e.Handled = true;
                PasteClipboard();
            }
            
            if (e.Control && e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Ctrl+Enter sends. PerformClick does nothing while Send is disabled, so the same
                // rules apply as for the button.
                uxTsButtonSend.PerformClick();
            }
        }

        private void PasteClipboard()
        {
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                // Only the plain-text format is pasted, so formatting from the source is dropped.
                uxMessage.Paste(DataFormats.GetFormat(DataFormats.Text));
                // Hacking workaround for a RitchEditBox rendering bug
                Font currentFont = uxMessage.Font;
                uxMessage.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
                uxMessage.Font = currentFont;
            }
            // Clipboard files are attached only when the attachment feature is permitted, judged
            // by the attach button's visibility. A clipboard holding both text and files yields
            // both the pasted text and the attachments.
            if (uxTsAttachFile.Visible && Clipboard.GetDataObject().GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])Clipboard.GetDataObject().GetData(DataFormats.FileDrop);
                foreach (string file in files)
                {
                    try
                    {
                        AddAttachment(new FileInfo(file));
                    }
                    catch
                    {
                    }
                }
            }
            else if (uxTsAttachFile.Visible && VirtualDataObjectGetter.GetDataPresent(Clipboard.GetDataObject()))
            {
                // As with dropped virtual content, the data is saved into the encrypted messages
                // folder before it is attached.
                VirtualDataObjectGetter getter = new VirtualDataObjectGetter(Clipboard.GetDataObject());
                string[] files = getter.SaveAsFiles(MainForm.Instance.EncryptedStorage.MessagesFolder);
                foreach (string file in files)
                {
                    try
                    {
                        AddAttachment(new FileInfo(file));
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void uxImageHideFindPanel_Click(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, which resets the filter to show all contacts and hides
            // this icon.
            uxTextBoxFindContacts.Clear();
        }

        private void uxExpirationDateTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}
