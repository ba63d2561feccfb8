/*
 * Shows the stored offline messages in three list views (received, sent and unsent) with a details
 * pane, and keeps them in step with the message core. Handlers such as OnMessageNotification,
 * OnMessageLoaded and OnAttachmentChanged feed changes into AddUpdateMessage,
 * AddUpdateUnsentMessage and the delete methods. Each of those edits the matching list rows and
 * then refreshes the details pane and the status bar. The key in uxMessageInfoPanel.Tag marks
 * which message the details pane shows, and _msgViewMode decides which lists take a sent message
 * and whether rows are grouped by contact. Selecting a single row starts a one-second timer that
 * marks the message read and may start signature verification, which later enables Delete again
 * through the Verified notification.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Utils;

namespace SecurePttWindowsClient
{
    public partial class MessageList : Form
    {
        /// <summary>
        /// Names the three tabs. SetBox switches between them, and GetActiveMessageListView works
        /// out the current one from which panel is visible.
        /// </summary>
        enum BoxType
        {
            Inbox,
            Outbox,
            Unsent
        }

        /// <summary>
        /// Total number of stored messages while a load is still reporting; zero once loading is
        /// done. UpdateBoxStatus shows the "loaded of total" text only while this is non-zero.
        /// </summary>
        private int TotalStoredMsgs = 0;
        /// <summary>
        /// Set while code changes selection in bulk, so that ListView_SelectedIndexChanged returns
        /// at once instead of rebuilding the details pane for every row.
        /// </summary>
        private bool InSelectingProcess;
        private WaitCursor _waitCursor;
        /// <summary>
        /// Current view mode. It decides whether sent messages also go into the inbox list and
        /// whether rows are placed into per-contact groups.
        /// </summary>
        MsgViewMode _msgViewMode;
        /// <summary>
        /// Size of the first batch that FillMessageLists loads on the UI thread. The background
        /// worker starts at this index for the rest.
        /// </summary>
        const int ReadAtOnceMessagesCount = 100;

        public MessageList()
        {
            // The designer controls must exist before anything below can attach to them or
            // position them.
            InitializeComponent();

            // Redirect mouse wheel to scroll list controls even if they haven't the focus!
            // MessageDetails richtextbox will take this job to itself!
            MouseWheelRedirector.Attach(uxInboxMessages);
            // Each list and the details box is registered here, and Dispose detaches the same four
            // controls.
            MouseWheelRedirector.Attach(uxOutboxMessages);
            MouseWheelRedirector.Attach(uxUnsentMessages);
            MouseWheelRedirector.Attach(uxMessageDetails);

            // The form caption becomes the application name, a dash, then the caption taken from
            // the resources.
            Text = OffMsgManager.ApplicationName + " - " + Text;

            // The unread-count labels are moved into their tab buttons, so that Top is relative to
            // the button. They are centred vertically and raised one pixel: for a 40 px button and
            // a 13 px label, Top = (40 - 13) / 2 - 1 = 12.
            uxLabelInboxUnread.Parent = uxTabButtonInbox;
            uxLabelInboxUnread.Top = (uxTabButtonInbox.Height - uxLabelInboxUnread.Height) / 2 - 1;

            uxLabelUnsentUnread.Parent = uxTabButtonUnsent;
            uxLabelUnsentUnread.Top = (uxTabButtonUnsent.Height - uxLabelUnsentUnread.Height) / 2 - 1;

            // The smart card icon is shown only when the core uses the hardware token type.
            uxIconSmartCard.Visible = OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eHwOffMsgTokenType;

            // Replaces the designer's image lists with images from the project resources.
            FillImageLists();
        }

        /// <summary>
        /// Fills the state and flag image lists. Rows refer to these images by position, so the
        /// order of the Add calls matters.
        /// </summary>
        private void FillImageLists()
        {
            // The state list is cleared first so that the positions start at zero. Several images
            // are added at more than one position, so different states can share an icon.
            uxMessageStateImageList.Images.Clear();
            uxMessageStateImageList.Images.Add(Resources.blank_16x16);
            uxMessageStateImageList.Images.Add(Resources.ic_message_error);
            uxMessageStateImageList.Images.Add(Resources.ic_message_sent);
            uxMessageStateImageList.Images.Add(Resources.ic_message_error);
            uxMessageStateImageList.Images.Add(Resources.ic_message_new);
            uxMessageStateImageList.Images.Add(Resources.ic_message_new_signed);
            uxMessageStateImageList.Images.Add(Resources.ic_message_read);
            uxMessageStateImageList.Images.Add(Resources.ic_message_read_signed);
            uxMessageStateImageList.Images.Add(Resources.ic_message_sent);
            uxMessageStateImageList.Images.Add(Resources.ic_message_sent_signed);
            uxMessageStateImageList.Images.Add(Resources.ic_message_new);
            uxMessageStateImageList.Images.Add(Resources.ic_message_new_signed);
            uxMessageStateImageList.Images.Add(Resources.ic_message_read);
            uxMessageStateImageList.Images.Add(Resources.ic_message_read_signed);

            // Position 0 of the flag list is blank and position 1 is the attachment icon.
            // DrawSubItemWithImage paints the one chosen by the row's ImageIndex in the Flag
            // column.
            uxMessageFlagImageList.Images.Clear();
            uxMessageFlagImageList.Images.Add(Resources.blank_16x16);
            uxMessageFlagImageList.Images.Add(Resources.file_attachment);
        }

        /// <summary>
        /// Sends one core notification to the matching list update. Expired deletions remove rows
        /// from both main lists, unsent additions and removals go to the unsent list, and a plain
        /// Deleted notification changes nothing here.
        /// </summary>
        private void OnMessageNotification(MessageNotifyEventArgs e)
        {
            switch (e.NotifyState)
            {
                case NotificationState.DeletedExpired:
                    {
                        // Expiry can remove several messages at once, so the whole id list goes to
                        // DeleteMessages.
                        DeleteMessages(e.MsgIdList);
                        break;
                    }
                case NotificationState.Verified:
                    {
                        // header
                        AddUpdateMessage(e.MessageItem);
                        // After the row is updated, the info panel is rebuilt if it currently
                        // shows this message.
                        UpdateInboxSignStatus(e.MessageItem);

                        // This reverses what OnMessageOpenned did when it started verification: it
                        // hides the verifying label and enables Delete again.
                        uxLabelVerifyingStatus.Visible = false;
                        uxTsButtonDelete.Enabled = true;
                        uxCmMenuDelete.Enabled = true;
                        break;
                    }
                // Unsent messages live only in the unsent list and are merged by content there.
                case NotificationState.UnsendAdd:
                    {
                        AddUpdateUnsentMessage(e.MessageItem);
                        break;
                    }
                case NotificationState.UnsendRemove:
                    {
                        DeleteUnsentMessage(e.MsgId);
                        break;
                    }
                case NotificationState.Deleted:
                    {
                        break;
                    }
                // Any other state is treated as a new or changed message and added or updated in
                // place.
                default:
                    {
                        AddUpdateMessage(e.MessageItem);
                        break;
                    }
            }
        }

        /// <summary>
        /// Callback for each message the core reports while loading. Once remainMsgs reaches zero,
        /// TotalStoredMsgs is cleared and that last call adds no row.
        /// </summary>
        private void OnMessageLoaded(PttOffMsg msg, int remainMsgs, int totalMsgs, bool IsFirstTimeLoadedMsg)
        {
            // For example, remainMsgs 40 with totalMsgs 500 stores 500, while remainMsgs 0 stores
            // 0, and UpdateBoxStatus then stops showing the loaded count.
            TotalStoredMsgs = (remainMsgs == 0 ? 0 : totalMsgs);

            if (remainMsgs != 0)
            {
                AddUpdateMessage(msg);
            }
        }

        /// <summary>
        /// Shows a DER certificate that the core passes as an untyped array, cast to a byte array.
        /// </summary>
        private void ShowCertificate(Array data)
        {
            try
            {
                // First tries the Windows certificate dialog, owned by this form's handle.
                X509Certificate2UI.DisplayCertificate(new X509Certificate2((Byte[])data), Handle);
            }
            catch (NotImplementedException)
            {
                // Mono has no certificate dialog.
                MsgBox.ShowCertificate(this, new X509Certificate2((Byte[])data), Text);
            }
            catch (ArgumentNullException ex)
            {
                // A null certificate array or one that cannot be parsed as a certificate is
                // reported in a message box instead of being thrown.
                var strError = string.Format(Resources.UnableToDisplayCertificate, ex.Message);
                MsgBox.Show(this, strError, Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                var strError = string.Format(Resources.UnableToDisplayCertificate, ex.Message);
                MsgBox.Show(this, strError, Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
        }


        /// <summary>
        /// Callback for attachment progress and state. It updates the attachment on every message
        /// that shares it, then puts the progress into the status bar.
        /// </summary>
        private void OnAttachmentChanged(Array msgIdList, EOffMsgType msgType, uint attachmentId, PttAttachment attachment)
        {
            // Each id in the array is a message that holds this attachment.
            foreach(uint msgId in msgIdList)
            {
                UpdateAttachment(msgId, msgType, attachmentId, attachment);
            }

            // While an upload or download is running, the info text shows its progress and file
            // name; any other state clears the text. This overwrites whatever UpdateBoxStatus put
            // there.
            switch (attachment.State)
            {
                case EAttachmentState.eUploadingAS:
                    uxLabelStatusInfoText.Text = string.Format(Resources.OffMsgAtt_IUploading, attachment.Progress, attachment.FileName);
                    break;
                case EAttachmentState.eDownloadingAS:
                    uxLabelStatusInfoText.Text = string.Format(Resources.OffMsgAtt_IDownloading, attachment.Progress, attachment.FileName);
                    break;
                default:
                    uxLabelStatusInfoText.Text = String.Empty;
                    break;
            }
        }


        /// <summary>
        /// Rebuilds the inbox and outbox lists from the core. The first batch is loaded
        /// synchronously and the rest is loaded by the background worker. The unsent list is filled
        /// separately by FillUnsendMessageList.
        /// </summary>
        public void FillMessageLists()
        {
            // A running worker is cancelled and the UI message loop is pumped until it finishes.
            // The worker's progress and completion events run on this thread, so without DoEvents
            // IsBusy would never turn false and this loop would hang.
            if (FillMessageListbackgroundWorker.IsBusy)
            {
                FillMessageListbackgroundWorker.CancelAsync();
                while (FillMessageListbackgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            // Groups are cleared as well, so that conversation groups from a previous view mode do
            // not survive a mode switch.
            uxInboxMessages.Items.Clear();
            uxInboxMessages.Groups.Clear();
            uxOutboxMessages.Items.Clear();
            uxOutboxMessages.Groups.Clear();
            // cnt counts the messages still to be read; idx is the core's message index.
            uint cnt = OffMsgManager.Instance.PttCore.MsgBox.Count;
            uint idx = 0;

            // BeginUpdate and EndUpdate around the bulk add keep the lists from rendering nothing
            // and from throwing when resized.
            uxInboxMessages.BeginUpdate();
            uxOutboxMessages.BeginUpdate();

            // Loads indexes 0 to ReadAtOnceMessagesCount inclusive, which is 101 messages. With
            // 150 stored, cnt ends at 49 and the worker reads indexes 100 to 149. Index 100
            // therefore arrives twice, and the second time AddUpdateMessage finds its key and
            // updates the row in place.
            for (;cnt > 0;idx++)
            {
                PttOffMsg msg = OffMsgManager.Instance.PttCore.MsgBox.GetAt(idx);
                AddUpdateMessage(msg);
                cnt--;
                if (idx == ReadAtOnceMessagesCount)
                {
                    // Load only first N messages
                    break;
                }
            }
            uxOutboxMessages.EndUpdate();
            uxInboxMessages.EndUpdate();

            // Counts are refreshed once after the bulk add, since AddUpdateMessage's own refresh
            // runs before the lists are fully filled.
            UpdateBoxStatus();

            // The worker starts only if messages are left after the first batch.
            if (cnt > 0)
            {
                FillMessageListbackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a worker thread. It only reads messages from the core and passes each one
        /// through ReportProgress, so every list change happens in ProgressChanged on the UI
        /// thread.
        /// </summary>
        private void FillMessageListbackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            uint cnt = OffMsgManager.Instance.PttCore.MsgBox.Count;

            for (uint idx = ReadAtOnceMessagesCount; idx < cnt; idx++)
            {
                // FillMessageLists asks for cancellation when it restarts the load. The check runs
                // before each read.
                if (FillMessageListbackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                PttOffMsg msg = OffMsgManager.Instance.PttCore.MsgBox.GetAt(idx);
                // The index is passed as the progress value, and the message itself travels in
                // UserState.
                FillMessageListbackgroundWorker.ReportProgress((int)idx, msg);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each message the worker reports and adds or updates its row.
        /// </summary>
        private void FillMessageListbackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            var msg = (PttOffMsg)e.UserState;
            try
            {
                // Reading MsgId is a probe. If the core object was removed after the worker read
                // it, the access throws and the message is skipped.
                _ = msg.MsgId;
            }
            catch // Object was deleted in the meantime
            {
                return;
            }
            
            AddUpdateMessage(msg);
        }


        /// <summary>
        /// Clears the unsent list and rebuilds it from the core's unsent messages.
        /// AddUpdateUnsentMessage merges messages with the same content into one row.
        /// </summary>
        public void FillUnsendMessageList()
        {
            uxUnsentMessages.Items.Clear();
            uint cnt = OffMsgManager.Instance.PttCore.MsgBox.UnsendCount;

            uxUnsentMessages.BeginUpdate();
            for (uint idx = 0; idx < cnt; idx++)
            {
                PttOffMsg msg = OffMsgManager.Instance.PttCore.MsgBox.UnsendGetAt(idx);
                AddUpdateUnsentMessage(msg);
            }
            uxUnsentMessages.EndUpdate();
        }

        /// <summary>
        /// Refreshes conversation groups after a change. It does nothing in standard view.
        /// </summary>
        private void UpdateConversationGroups(ListView listview, ListViewGroup group)
        {
            if (_msgViewMode != MsgViewMode.ConversationView) return;

            // Group headers, the newest-message marker and the group order are all recomputed by
            // SortGroups.
            SortGroups(listview);

            if (group != null)
            {
                ((GroupTag) group.Tag).RefreshExpanding();
            }

        }

        /// <summary>
        /// In conversation view, places a newly added row into the group for its contact, and
        /// creates that group on first use.
        /// </summary>
        private void UpdateConversationGroups(ListView listview, ref MessageListItem newItem)
        {
            if (_msgViewMode != MsgViewMode.ConversationView) return;

            if (newItem != null)
            {
                var groupKey = string.Empty;
                var groupHeader = string.Empty;
                switch (newItem.MsgType)
                {
                    case EOffMsgType.eOffMsgInbox:
                        groupKey = newItem.From;
                        groupHeader = newItem.FromNick;
                        break;
                    case EOffMsgType.eOffMsgOutbox:
                    case EOffMsgType.eOffMsgOutboxUnableToSend:
                        groupKey = newItem.To;
                        groupHeader = newItem.ToNick;
                        break;
                }

                // Groups are keyed by the contact's address: the sender for received messages and the
                // recipient for sent ones. The header is the nick. For any other message type both
                // stay empty, and the item goes into a group whose key is an empty string.
                if (listview.Groups[groupKey] == null)
                {
                    // The GroupTag starts with count 0 and the nick as its label. SortGroups later
                    // fills in the real header text and MaxMsgId.
                    var newItemGroup = new ListViewGroup(groupKey, groupHeader);
                    newItemGroup.Tag = new GroupTag(newItemGroup, groupHeader, 0);
                    listview.Groups.Add(newItemGroup);
                } 
                // The row is assigned to the group looked up by key, so it always ends up in the
                // group stored in the collection.
                newItem.Group = listview.Groups[groupKey];
                UpdateConversationGroups(listview, newItem.Group);
            }
        }

        /// <summary>
        /// Adds a message to each list that should show it, or updates the existing row. It then
        /// refreshes the details pane if that message is on display, and refreshes the counts.
        /// </summary>
        public void AddUpdateMessage(PttOffMsg msg)
        {
            // In conversation view a sent message maps to both the outbox and inbox lists, so the
            // inbox list shows both sides of each conversation.
            var lvs = GetMatchingMessageListView(msg.Type);

            var keystr = msg.MsgId.ToString();

            // A separate MessageListItem is built for each list, because one ListViewItem can
            // belong to only one ListView at a time.
            foreach (ListView lv in lvs)
            {
                lv.BeginUpdate();
                var newItem = new MessageListItem(msg, _msgViewMode);
                // AllItems also contains rows held in collapsed groups' SubItems, so a hidden
                // message is updated instead of being added a second time.
                if (!AllItems(lv).ContainsKey(keystr))
                {
                    lv.Items.Add(newItem);
                    UpdateConversationGroups(lv, ref newItem);
                }
                else
                {
                    AllItems(lv)[keystr].UpdateItem(msg, _msgViewMode);
                    UpdateConversationGroups(lv, null);
                }
                
                lv.EndUpdate();
            }

            // Only the first list is used for the details refresh; for sent messages that is the
            // outbox list.
            UpdateMessageDetails(lvs[0], keystr);
            UpdateBoxStatus();
        }

        /// <summary>
        /// Returns the first row in the list with the given content id, or null. This is a linear
        /// scan over the visible items.
        /// </summary>
        private MessageListItem GetMessageByContentId(ListView listview, uint ContentId)
        {
            
            foreach (MessageListItem item in listview.Items)
            {
                if (item.ContentId == ContentId)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Returns the first row whose list of merged message ids contains MsgId, or null.
        /// </summary>
        private MessageListItem GetMessageUsingSameContentMsgList(ListView listview, uint MsgId)
        {

            foreach (MessageListItem item in listview.Items)
            {
                if (item.SameContentMsgIdsList.Contains(MsgId))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Adds an unsent message, or merges it into an existing row with the same content id. In
        /// that case the message id is recorded on the row and its nick is appended to the
        /// recipient text.
        /// </summary>
        public void AddUpdateUnsentMessage(PttOffMsg msg)
        {
            // Show unsend messages only with correct content
            try
            {
                _ = msg.MsgId;
            }
            catch // Object was deleted in the meantime
            {
                return;
            }
            MessageListItem listViewItem = GetMessageByContentId(uxUnsentMessages, msg.ContentId);
            if (listViewItem != null)
            {
                //item already exists
                //Add new MgsId to the SameContentMsgIdsList
                if (!listViewItem.SameContentMsgIdsList.Contains(msg.MsgId))
                {
                    // A message id already on the row is skipped, so repeated notifications for
                    // the same message do not add the nick again.
                    listViewItem.SameContentMsgIdsList.Add(msg.MsgId);
                    // The recipients accumulate as "nick1; nick2" as more messages with the same
                    // content arrive.
                    listViewItem.ToNick += string.Format("; {0}", msg.ToNick);
                    listViewItem.UpdateItem();
                }
            }
            else
            {
                listViewItem = new MessageListItem(msg, _msgViewMode);
                // A new row starts its id list with its own message, which DeleteUnsentMessage
                // later counts down.
                listViewItem.SameContentMsgIdsList.Add(msg.MsgId);
                uxUnsentMessages.Items.Add(listViewItem);
                do { } while (!uxUnsentMessages.Items.Contains(listViewItem)); // wait until added ( PttCore newing some object from callback)
            }

            UpdateMessageDetails(uxUnsentMessages, msg.MsgId.ToString());
            UpdateBoxStatus();
        }

        /// <summary>
        /// Removes one message id from its merged unsent row. The row itself goes only when its
        /// last id is gone.
        /// </summary>
        public void DeleteUnsentMessage(uint MsgId)
        {
            //Items are deleted only if SameContentMsgIdsList has zero objects
            MessageListItem listViewItem = GetMessageUsingSameContentMsgList(uxUnsentMessages, MsgId);
            if (listViewItem != null)
            {
                listViewItem.SameContentMsgIdsList.Remove(MsgId);
                if (listViewItem.SameContentMsgIdsList.Count == 0)
                    uxUnsentMessages.Items.Remove(listViewItem);
            }
            // The details pane and counts are refreshed even when no row held the id.
            UpdateMessageDetails(uxUnsentMessages, MsgId.ToString());
            UpdateBoxStatus();
        }



        /// <summary>
        /// Passes an attachment change to the row of the given message in every list that shows
        /// that message type.
        /// </summary>
        public void UpdateAttachment(uint msgId, EOffMsgType msgType, uint attachmentId, PttAttachment attachment)
        {
            try
            {
                // Reading Id is a probe. If the attachment object is gone, the access throws and
                // the update is skipped.
                _ = attachment.Id;
            }
            catch
            {
                return;
            }
            var strKey = msgId.ToString();

            foreach (var lv in GetMatchingMessageListView(msgType))
            {
                if (AllItems(lv).ContainsKey(strKey))
                {
                    // The attachments panel is passed only when this message is the one on display
                    // and it is the single selected row, so that the visible attachment rows
                    // update. Otherwise null is passed.
                    if (uxMessageInfoPanel.Tag.ToString() != string.Empty && uxMessageInfoPanel.Tag.ToString() == strKey && lv.SelectedItems.Count == 1)
                    {
                        AllItems(lv)[strKey].UpdateAttachment(uxAttachmentsPanel, attachmentId, attachment);
                    }
                    else
                    {
                        AllItems(lv)[strKey].UpdateAttachment(null, attachmentId, attachment);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Removes messages from both the inbox and outbox lists, including rows hidden in
        /// collapsed groups. The unsent list is not touched.
        /// </summary>
        public void DeleteMessages(Array msgIdArray)
        {
            foreach (ListView lv in new[] { uxInboxMessages, uxOutboxMessages })
            {
                lv.BeginUpdate();
                // Removing rows can change the selection; the flag keeps
                // ListView_SelectedIndexChanged from rebuilding the details pane for each removal.
                InSelectingProcess = true;
                foreach (uint msgId in msgIdArray)
                {
                    string nextKey = msgId.ToString();
                    MessageListItem item;
                    // The row is looked up before removal so that its group is still known for the
                    // group refresh.
                    if (AllItems(lv).TryGetValue(nextKey, out item))
                    {
                        // RemoveByKey also finds rows held in a group's SubItems, which
                        // Items.RemoveByKey would miss.
                        RemoveByKey(lv, nextKey);                        
                        UpdateConversationGroups(lv, item.Group);
                    }
                }
                lv.EndUpdate();
                InSelectingProcess = false;
            }
            UpdateBoxStatus();          
        }

        /// <summary>
        /// Removes one message row from each list its type maps to, then refreshes the related
        /// group, the details pane and the counts. Only visible rows are looked up here.
        /// </summary>
        public void DeleteMessage(uint MsgRef, EOffMsgType MsgType)
        {
            var lvs = GetMatchingMessageListView(MsgType); //Returns one or two listview
            var key = MsgRef.ToString();

            foreach (var lv in lvs)
            {
                if (lv.Items.ContainsKey(key))
                {
                    // The group is read before removal, since the removed row no longer refers to
                    // it afterwards.
                    var itemGroup = lv.Items[key].Group;
                    lv.Items.RemoveByKey(key);
                    UpdateConversationGroups(lv, itemGroup);
                }

            }

            UpdateMessageDetails(lvs[0], key);
            UpdateBoxStatus();
        }

        /// <summary>
        /// Convenience overload that takes the id and type from the message.
        /// </summary>
        public void DeleteMessage(PttOffMsg msg)
        {
            DeleteMessage(msg.MsgId, msg.Type);
        }

        /// <summary>
        /// Brings a message into view: it switches to the inbox or outbox tab that holds the key,
        /// clears that list's selection and selects the row. Selecting the row fires
        /// SelectedIndexChanged, which fills the details.
        /// </summary>
        public void ShowMessageDetails(uint MsgRef)
        {
            // found message only in Inbox or Outbox box
            // not in Unsend

            ListViewItem item;
            // The inbox is checked first. In conversation view it may also hold sent messages, and
            // then the inbox tab is chosen.
            var key = MsgRef.ToString();
            item = uxInboxMessages.Items[key];
            if (item != null)
            {
                // remove selection from opposite list object
                foreach (ListViewItem itemToUnselect in uxInboxMessages.SelectedItems)
                {
                    itemToUnselect.Selected = false;
                }
                SetBox(BoxType.Inbox);
                item.Selected = true;
                return;
            }

            item = uxOutboxMessages.Items[key];
            if (item != null)
            {
                foreach (ListViewItem itemToUnselect in uxOutboxMessages.SelectedItems)
                {
                    itemToUnselect.Selected = false;
                }
                SetBox(BoxType.Outbox);
                item.Selected = true;
                return;
            }
        }

		/// <summary>
		/// Recounts the messages per box and refreshes the status bar texts and the unread badges
		/// on the tabs.
		/// </summary>
		private void UpdateBoxStatus()
		{
			int inbox = 0;
			int outbox = 0;
			int total = 0;
			int unread = 0;
		    int outboxUnread = 0;
            

            // The unsent count comes from the core, not from the rows in the unsent list.
            var unsentCount = MainForm.Instance.PttCore.MsgBox.UnsendCount;

            // Only inbox-type rows are counted. In conversation view the inbox list also holds
            // sent messages, and this keeps the inbox count to received messages only.
            foreach (var item in AllItems(uxInboxMessages).Values)
			{
                if (item.MsgType == EOffMsgType.eOffMsgInbox)
                {
                    inbox++;
                    // A read time equal to DateTime.MinValue counts as unread.
                    if (item.ReadTime == DateTime.MinValue)
                        unread++;
                }
            }

            foreach (var item in AllItems(uxOutboxMessages).Values)
            {
                if (item.MsgType == EOffMsgType.eOffMsgOutbox || item.MsgType == EOffMsgType.eOffMsgOutboxUnableToSend)
                {
                    outbox++;
                    if (item.ReadTime == DateTime.MinValue)
                        outboxUnread++;
                }
            }

			// Unsent messages are not part of the total.
			total = inbox + outbox;

			uxLabelStatusInbox.Text = string.Format(Resources.OffMsg_InboxStatus, inbox);
			uxLabelStatusOutbox.Text = string.Format(Resources.OffMsg_OutboxStatus, outbox);
			uxLabelStatusTotal.Text = string.Format(Resources.OffMsg_TotalStatus, total);
			// The info text has one slot, chosen by priority: unsent count first, then loading
			// progress while TotalStoredMsgs is set, otherwise empty. For example, 120 loaded of
			// 500 stored gives OffMsg_LoadedMessages formatted with 120 and 500.
			if (unsentCount > 0)
			{
				uxLabelStatusInfoText.Text = string.Format(Resources.OffMsg_UnsentMessages, unsentCount);
			}
			else 
			{
				if (TotalStoredMsgs != 0)
				{
					uxLabelStatusInfoText.Text = string.Format(Resources.OffMsg_LoadedMessages, total, TotalStoredMsgs);
				}
				else 
				{
					uxLabelStatusInfoText.Text = string.Empty;
				}
			}
			// A badge reads like "(3)" and is empty when the count is zero.
			uxLabelInboxUnread.Text = (unread == 0 ? string.Empty : "(" + unread + ")");
		    uxLabelUnsentUnread.Text = (unsentCount == 0 ? string.Empty : "(" + unsentCount + ")");
		}

        #region MessageList_events
        /// <summary>
        /// Caps the attachments panel at a third of the details area height; for a 600 px pane the
        /// cap is 200 px. Int16.MaxValue leaves the width practically unbounded.
        /// </summary>
        private void HorizontalSplit_Panel2_Resize(object sender, EventArgs e)
        {
            uxAttachmentsPanel.MaximumSize = new Size(Int16.MaxValue, HorizontalSplit.Panel2.Height / 3);
        }

        /// <summary>
        /// The attachments panel is shown only while it holds at least one control.
        /// </summary>
        private void uxAttachmentsPanelListChanged(object sender, ControlEventArgs e)
        {
            uxAttachmentsPanel.Visible = (uxAttachmentsPanel.Controls.Count != 0);
        }

        /// <summary>
        /// Opens a new message with neither argument given.
        /// </summary>
        private void uxTsButtonNew_Click(object sender, EventArgs e)
        {
            OffMsgManager.Instance.WriteNewMessage(null, null);
        }

        /// <summary>
        /// Deletes the selected rows of the active list, tells the core to delete them, then
        /// selects a neighbouring row.
        /// </summary>
        private void uxTsButtonDelete_Click(object sender, EventArgs e)
        {
            // Delete is disabled while a signature check runs, and keyboard calls reach this
            // method without going through the button, so the state is checked here as well.
            if (!uxTsButtonDelete.Enabled)
                return;

            // Show Confirmation for delete message
            if (sender == uxTsButtonDelete || sender == uxCmMenuDelete)
            {
                // Show confirmation for delete message
                if (MsgBox.Show(this, Resources.OffMsg_MsgWillBeDeleted, Text, MsgBox.Buttons.YesNo, MsgBox.Icon.Question) != DialogResult.Yes)
                    return;
            }

            ListView activeListView = GetActiveMessageListView();
            if (activeListView.SelectedItems.Count > 0)
            {
                int index = 0;
                var itemsToDelete = new List<uint>();

                activeListView.BeginUpdate();
                foreach (MessageListItem msgItem in activeListView.SelectedItems)
                {
                    // Unsent rows are deleted by content id, which covers all merged messages;
                    // other rows are deleted by message reference.
                    if (activeListView == uxUnsentMessages)
                        itemsToDelete.Add(msgItem.ContentId);
                    else
                        itemsToDelete.Add(msgItem.MsgRef);

                    // index ends at the position of the last selected row handled.
                    index = msgItem.Index;
                    DeleteMessage(msgItem.MsgRef, msgItem.MsgType);
                }
                activeListView.EndUpdate();

                if (activeListView == uxUnsentMessages)
                    OffMsgManager.Instance.PttCore.DeleteUnsendMsg(itemsToDelete.ToArray());
                else
                    OffMsgManager.Instance.PttCore.DeleteMsg(itemsToDelete.ToArray());

                // The selection moves to the same position, clamped to the last row. For example,
                // deleting the row at index 9 of 10 leaves 9 rows, and index becomes min(9, 8) =
                // 8.
                var itemCount = activeListView.Items.Count;
                if (itemCount > 0)
                {
                    index = (index < itemCount ? index : itemCount - 1);
                    activeListView.Items[index].Selected = true;
                }
            }
        }

        /// <summary>
        /// Opens a new message addressed to the other party of the single selected row: the sender
        /// for received messages and the recipient for sent ones.
        /// </summary>
        private void uxTsButtonReply_Click(object sender, EventArgs e)
        {
            ListView activeListView = GetActiveMessageListView();
            if (activeListView.SelectedItems.Count == 1)
            {
                var selItem = (MessageListItem)activeListView.SelectedItems[0];

                GroupableList.Item[] receiver = new GroupableList.Item[1];

                if (selItem.MsgType == EOffMsgType.eOffMsgInbox)
                    receiver[0] = new GroupableList.Item(selItem.From, selItem.FromNick, 0, 0, 0, 0, 0, false);
                else
                    receiver[0] = new GroupableList.Item(selItem.To, selItem.ToNick, 0, 0, 0, 0, 0, false);

                OffMsgManager.Instance.WriteNewMessage(receiver, null);
            }
        }

        /// <summary>
        /// Opens a new message and passes the single selected row as the second argument.
        /// </summary>
        private void uxTsButtonForward_Click(object sender, EventArgs e)
        {
            ListView activeListView = GetActiveMessageListView();
            if (activeListView.SelectedItems.Count == 1)
            {
                var selItem = (MessageListItem)activeListView.SelectedItems[0];
                OffMsgManager.Instance.WriteNewMessage(null, selItem);
            }
        }

        /// <returns>Matching listview instance pointer</returns>
        private ListView[] GetMatchingMessageListView(EOffMsgType msgType)
        {
            // Maps a message type to the lists that show it. Sent types also map to the inbox list
            // in conversation view, and any other type returns null.
            switch (msgType)
            {
                case EOffMsgType.eOffMsgInbox:
                    return new[] { uxInboxMessages };
                case EOffMsgType.eOffMsgOutbox:
                case EOffMsgType.eOffMsgOutboxUnableToSend:
                    return _msgViewMode == MsgViewMode.ConversationView
                        ? new[] {uxOutboxMessages, uxInboxMessages}
                        : new[] { uxOutboxMessages };
                case EOffMsgType.eOffMsgUnsend:
                case EOffMsgType.EUnsendInProgress:
                    return new[] { uxUnsentMessages };
            }
            return null;
        }

        /// <summary>
        /// Returns the list on the visible panel. SetBox keeps exactly one panel visible; if none
        /// is, it returns null.
        /// </summary>
        private ListView GetActiveMessageListView()
        {
            if (uxPanelInbox.Visible)
                return uxInboxMessages;

            if (uxPanelOutbox.Visible)
                return uxOutboxMessages;

            if (uxPanelUnsent.Visible)
                return uxUnsentMessages;

            return null;
        }

        /// <summary>
        /// Shared click handler for the tab buttons and the unread labels placed inside them. It
        /// switches by control name, so clicking a badge acts like clicking its tab.
        /// </summary>
        private void uxTabButton_Click(object sender, EventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "uxTabButtonInbox":
                case "uxLabelInboxUnread":
                    {
                        SetBox(BoxType.Inbox);
                        break;
                    }
                case "uxTabButtonOutbox":
                case "uxLabelOutboxUnread":
                    {
                        SetBox(BoxType.Outbox);
                        break;
                    }
                case "uxTabButtonUnsent":
                case "uxLabelUnsentUnread":
                    {
                        SetBox(BoxType.Unsent);
                        break;
                    }
                default:
                    return;
            }
        }

        /// <summary>
        /// Turns the chosen tab on, the other two off, and shows only its panel. Nothing happens if
        /// the tab is already on.
        /// </summary>
        private void SetBox(BoxType boxType)
        {
            switch (boxType)
            {
                case BoxType.Inbox:
                    if (uxTabButtonInbox.ButtonState == ImageButton.ButtonStates.Off)
                    {
                        uxTabButtonOutbox.ButtonState = ImageButton.ButtonStates.Off;
                        uxTabButtonUnsent.ButtonState = ImageButton.ButtonStates.Off;

                        uxTabButtonInbox.ButtonState = ImageButton.ButtonStates.On;

                        uxPanelInbox.Visible = true;
                        uxPanelOutbox.Visible = false;
                        uxPanelUnsent.Visible = false;
                        // The selection handler is called for the newly shown list, so toolbar
                        // states and the details pane match that list's selection.
                        ListView_SelectedIndexChanged(uxInboxMessages, null);
                    }
                    break;
                case BoxType.Outbox:
                    if (uxTabButtonOutbox.ButtonState == ImageButton.ButtonStates.Off)
                    {
                        uxTabButtonInbox.ButtonState = ImageButton.ButtonStates.Off;
                        uxTabButtonUnsent.ButtonState = ImageButton.ButtonStates.Off;

                        uxTabButtonOutbox.ButtonState = ImageButton.ButtonStates.On;

                        uxPanelOutbox.Visible = true;
                        uxPanelInbox.Visible = false;
                        uxPanelUnsent.Visible = false;
                        ListView_SelectedIndexChanged(uxOutboxMessages, null);
                    }
                    break;
                case BoxType.Unsent:
                    if (uxTabButtonUnsent.ButtonState == ImageButton.ButtonStates.Off)
                    {
                        uxTabButtonInbox.ButtonState = ImageButton.ButtonStates.Off;
                        uxTabButtonOutbox.ButtonState = ImageButton.ButtonStates.Off;

                        uxTabButtonUnsent.ButtonState = ImageButton.ButtonStates.On;

                        uxPanelUnsent.Visible = true;
                        uxPanelInbox.Visible = false;
                        uxPanelOutbox.Visible = false;
                        ListView_SelectedIndexChanged(uxUnsentMessages, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes the details pane only when ItemKey is the key stored in the info panel's Tag,
        /// which marks the message currently on display.
        /// </summary>
        private void UpdateMessageDetails(ListView listview, string ItemKey)
        {
            if (uxMessageInfoPanel.Tag.ToString() != string.Empty && uxMessageInfoPanel.Tag.ToString() == ItemKey)
                ReadMessageDetails(listview);
        }

        /// <summary>
        /// Clears the details pane and fills it again from the list's selection. Content is shown
        /// only when exactly one row is selected.
        /// </summary>
        private void ReadMessageDetails(ListView listview)
        {
            uxMessageDetails.Clear();
            // The rows taken off are disposed, so their window handles are freed.
            while (uxMessageInfoPanel.Controls.Count > 0)
                uxMessageInfoPanel.Controls[0].Dispose();
            uxAttachmentsPanel.Visible = false;
            // The Tag is reset to empty before filling, so a later refresh by key matches only the
            // message now on display.
            uxMessageInfoPanel.Tag = string.Empty;
            if (listview.SelectedItems.Count == 1)
            {
                MessageListItem selItem = ((MessageListItem)listview.SelectedItems[0]);
                selItem.FillInfoPanel(uxMessageInfoPanel, false);
                selItem.FillAttachmentsPanel(uxAttachmentsPanel);
                uxMessageDetails.Text = selItem.Message;
                // Styling is applied after the text is set, since setting Text replaces the whole
                // content.
                ReplyHeadersHighliter.Highlight(uxMessageDetails);
            }
        }

        /// <summary>
        /// After a signature check, rebuilds only the info panel of the message on display, passing
        /// true, and leaves the body text and attachments as they are.
        /// </summary>
        private void UpdateInboxSignStatus(PttOffMsg msg)
        {
            var strKey = msg.MsgId.ToString();

            if (uxMessageInfoPanel.Tag.ToString() != string.Empty && uxMessageInfoPanel.Tag.ToString() == strKey)
            {
                while (uxMessageInfoPanel.Controls.Count > 0)
                    uxMessageInfoPanel.Controls[0].Dispose();
                uxMessageInfoPanel.Tag = string.Empty;
                if (AllItems(uxInboxMessages).ContainsKey(strKey))
                    AllItems(uxInboxMessages)[strKey].FillInfoPanel(uxMessageInfoPanel, true);
            }
        }

        /// <summary>
        /// Updates the toolbar and context menu for the current selection, refreshes the details
        /// and restarts the open timer.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns at once while bulk select, deselect or delete runs; those callers invoke
            // this handler themselves once they finish.
            if (InSelectingProcess)
                return;

            ListView listview = (ListView)sender;
            bool selectedCountGreaterOrEqualOne = listview.SelectedItems.Count > 0;
            bool selectedCountIsOne = listview.SelectedItems.Count == 1;

            bool isInboxMsg = selectedCountIsOne && ((MessageListItem)listview.SelectedItems[0]).MsgType == EOffMsgType.eOffMsgInbox;
            bool isUnsentMsg = listview == uxUnsentMessages;

            // Delete works on any non-empty selection. Reply and Forward need exactly one row and
            // are off in the unsent list.
            uxTsButtonDelete.Enabled = selectedCountGreaterOrEqualOne;
            uxCmMenuDelete.Enabled = selectedCountGreaterOrEqualOne;

            uxTsButtonReply.Enabled = selectedCountIsOne && !isUnsentMsg;
            uxCmMenuReply.Enabled = selectedCountIsOne && !isUnsentMsg;

            uxTsButtonForward.Enabled = selectedCountIsOne && !isUnsentMsg;
            uxCmMenuForward.Enabled = selectedCountIsOne && !isUnsentMsg;

            ReadMessageDetails(listview);

            // Any change of selection cancels the pending open of the previous row.
            StopOpennedTimer();

            if (listview.SelectedItems.Count == 1)
            {
                MessageListItem selItem = ((MessageListItem)listview.SelectedItems[0]);
                // The row counts as opened only if it stays the single selection until the timer
                // fires.
                StartOpennedTimer(selItem);

                // The certificate commands are on only for a single received message whose sign
                // status is not expired. With zero or several rows selected they are not changed
                // here.
                var notExpired = selItem.SignStatus != EOffMsgSignStatus.EExpired;
                uxTsButtonCertificate.Enabled = isInboxMsg && notExpired;
                uxCmMenuCerificate.Enabled = isInboxMsg && notExpired;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the lists: Delete asks for confirmation, Shift+Delete does not,
        /// Ctrl+A selects all rows and Escape clears the selection.
        /// </summary>
        private void ListView_KeyDown(object sender, KeyEventArgs e)
        {
            ListView lv = (ListView)sender;
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    if (e.Shift)
                        uxTsButtonDelete_Click(null, null);
                    else
                        uxTsButtonDelete_Click(uxTsButtonDelete, null);
                    break;
                case Keys.A:
                    if (e.Control)
                    {
                        // select all items
                        InSelectingProcess = true;
                        foreach (MessageListItem item in lv.Items)
                        {
                            item.Selected = true;
                        }
                        InSelectingProcess = false;
                        ListView_SelectedIndexChanged(lv, new EventArgs());
                    }
                    break;
                case Keys.Escape:
                    // deselect all items
                    InSelectingProcess = true;
                    foreach (MessageListItem item in lv.Items)
                    {
                        item.Selected = false;
                    }
                    InSelectingProcess = false;
                    ListView_SelectedIndexChanged(lv, new EventArgs());
                    break;
                default:
                    break;
            }
        }

        // OwnerDraw=true
        //column `From` no image, `Message` without resize
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Fills the header with a vertical gradient, draws a 1 px black border inset by one
            // pixel and writes the caption inside a rectangle shrunk by 5 px horizontally and 3 px
            // vertically.
            var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.DarkGray, Color.Gainsboro, 270);
            e.Graphics.FillRectangle(gradientBrush, e.Bounds);
            Pen recPen = new Pen(new SolidBrush(Color.Black), 1);
            e.Graphics.DrawRectangle(recPen, e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 1, e.Bounds.Height - 1);
            Rectangle rec = e.Bounds;
            rec.Inflate(-5, -3);
            e.Graphics.DrawString(e.Header.Text, new Font("Microsoft Sans Serif", 8.25F), new SolidBrush(Color.Black), rec);
        }

        /// <summary>
        /// Owner-draws only column 1, the Flag column in all three lists, by painting the flag
        /// image chosen by the row's ImageIndex at the cell's top left. Every other cell uses
        /// default drawing.
        /// </summary>
        private void DrawSubItemWithImage(object sender, DrawListViewSubItemEventArgs e)
        {
            var lv = (ListView) sender;
            if (e.ColumnIndex == 1)
            {
                if (lv.LargeImageList != null)
                    e.Graphics.DrawImage(lv.LargeImageList.Images[e.Item.ImageIndex], e.Bounds.Location);
            }
            else
            {
                e.DrawDefault = true;
            }

        }

        /// <summary>
        /// The lists are owner-drawn, so headers must opt in to default drawing to appear at all.
        /// </summary>
        private void DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Draws the expand or collapse button for a conversation group on the row of its highest
        /// message id, and stores where that button is for ListView_MouseDown.
        /// </summary>
        private void DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.Item.Group != null)
                if (((MessageListItem)e.Item).MsgRef == ((GroupTag)e.Item.Group.Tag).MaxMsgId)
                {
                    // A group with a single visible row and no hidden SubItems has nothing to
                    // expand, so it gets no button.
                    if (e.Item.Group.Items.Count == 1 && ((GroupTag)e.Item.Group.Tag).SubItems.Count == 0)
                        return;

                    // The button is placed above the row by half of the row height plus the icon
                    // height. For a 20 px row and a 16 px icon, that is 18 px above the row's top.
                    int buttonOffsetY = (e.Bounds.Height + Resources.icon_expand.Height) / 2;
                    var buttonLocation = new Point(e.Bounds.X + 2, e.Bounds.Y - buttonOffsetY);
                    if (((GroupTag)e.Item.Group.Tag).Expanded)
                        e.Graphics.DrawImage(Resources.icon_collapse, buttonLocation);
                    else
                        e.Graphics.DrawImage(Resources.icon_expand, buttonLocation);

                    //set tag bound
                    Rectangle tagBound = new Rectangle(buttonLocation, Resources.icon_expand.Size);
                    // The stored hit area is 5 px larger on each side than the icon, so clicks
                    // close to it still count.
                    tagBound.Inflate(5, 5);
                    ((GroupTag)e.Item.Group.Tag).Bounds = tagBound;
                }
        }


        /// <summary>
        /// A click in an empty list clears the details pane. A click inside a group's stored button
        /// area toggles that group's expanded state.
        /// </summary>
        private void ListView_MouseDown(object sender, MouseEventArgs e)
        {
            ListView lv = (ListView)sender;
            if (lv.Items.Count == 0)
                ReadMessageDetails(lv);

            foreach (ListViewGroup  lvg in lv.Groups)
            {
                var tag = lvg.Tag as GroupTag;
                if (tag!=null && tag.Bounds.IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    tag.Expanded = !tag.Expanded;
                    break;

                }
            }
        }

        /// <summary>
        /// Cancels width changes for columns tagged State or Flag and keeps their current width.
        /// </summary>
        private void ListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ListView lv = (ListView)sender;
            string columnTag = lv.Columns[e.ColumnIndex].Tag.ToString();

            // forbid resize for `State` and `Flag` column
            if (columnTag == "State" || columnTag == "Flag")
            {
                e.Cancel = true;
                e.NewWidth = lv.Columns[e.ColumnIndex].Width;
            }

        }

        /// <summary>
        /// Scales every column by the same ratio so that together they fill the list width less 3
        /// px. For example, columns totalling 500 px in a 603 px list give a ratio of 1.2, and a
        /// 100 px column becomes 120 px.
        /// </summary>
        private void ListView_SizeChanged(object sender, EventArgs e)
        {
            ListView listview = (ListView)sender;

            int currentcolumnWidth = 0;
            foreach (ColumnHeader header in listview.Columns)
            {
                currentcolumnWidth += header.Width;
            }

            // With no columns, or all at zero width, the ratio is not computed.
            if (currentcolumnWidth != 0)
            {
                float ratio = ((float)listview.Size.Width - 3) / currentcolumnWidth;
                foreach (ColumnHeader header in listview.Columns)
                {
                    header.Width = (int)(header.Width * ratio);
                }
            }
        }

        /// <summary>
        /// Toggles sorting on a clicked sortable column. The column's current arrow image encodes
        /// its order.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sort messages by clicking on the column header
            ListView lv = (ListView)sender;

            ColumnHeader columnHeader = lv.Columns[e.Column];
            var sortBy = columnHeader.Tag.ToString();

            // The Message column is not in this list, so clicking it does not sort.
            switch (sortBy)
            {
                case "State":
                case "Flag":
                case "From":
                case "To":
                case "Expiration":
                case "Received":
                case "Sent":
                case "Updated":
                    // The header's ImageIndex is read as a SortOrder: none or ascending becomes
                    // descending, and descending becomes ascending. An index outside 0 to 2
                    // matches no case, and the list's current order is applied again.
                    switch ((SortOrder) columnHeader.ImageIndex)
                    {
                        case SortOrder.None:
                            lv.Sorting = SortOrder.Descending;
                            break;
                        case SortOrder.Ascending:
                            lv.Sorting = SortOrder.Descending;
                            break;
                        case SortOrder.Descending:
                            lv.Sorting = SortOrder.Ascending;
                            break;
                    }

                    ListView_Set_Sorting(lv, sortBy, lv.Sorting);
                    break;
            }
        }

        /// <summary>
        /// Applies an order to a list and makes the column whose Tag equals sortBy show the
        /// matching arrow.
        /// </summary>
        private void ListView_Set_Sorting(ListView lv, string sortBy, SortOrder sortOrder)
        {
            lv.Sorting = sortOrder;
            foreach (ColumnHeader ch in lv.Columns)
            {
                if (ch.Tag.ToString() == sortBy)
                {
                    // SortOrder None, Ascending and Descending are 0, 1 and 2, matching the blank,
                    // up and down arrow images of the sort image list.
                    ch.ImageIndex = (int)lv.Sorting;
                }
                else
                {
                    ch.ImageIndex = 0;
                }
            }
            // Assigning a new sorter makes the list sort again by the chosen key.
            lv.ListViewItemSorter = new Sorter(sortBy, lv.Sorting == SortOrder.Ascending);
        }

        #endregion
        #region MessageList_Public_Methods

        /// <summary>
        /// Maps the Name of every row in a list, both visible rows and those held in the groups'
        /// SubItems, to the row. Lookups in this class use the message id as a string for the key.
        /// A new dictionary is built on each call, and a Name found twice makes Add throw.
        /// </summary>
        private Dictionary<string, MessageListItem> AllItems(ListView lv)
        {
            var result = new Dictionary<string, MessageListItem>();
            
                        
            // Add ususal items
            foreach (MessageListItem  item in lv.Items)
                result.Add(item.Name, item);

            // Add group items
            foreach (ListViewGroup g in lv.Groups)
            {
                foreach(MessageListItem item in ((GroupTag)g.Tag).SubItems)                
                    result.Add(item.Name, item);
            }
            return result;
        }

        /// <summary>
        /// Same mapping for one group only: its visible rows plus its hidden SubItems.
        /// </summary>
        private Dictionary<string, MessageListItem> AllGroupItems(ListViewGroup lvg)
        {
            var result = new Dictionary<string, MessageListItem>();
            foreach (MessageListItem item in lvg.Items)
            {
                result.Add(item.Name, item);
            }

            foreach (MessageListItem item in ((GroupTag)lvg.Tag).SubItems)
            {
                result.Add(item.Name, item);
            }
            return result;
        }

        /// <summary>
        /// Removes a row by key, first from the visible rows and otherwise from the first group
        /// whose SubItems contain it.
        /// </summary>
        private void RemoveByKey(ListView lv, string itemKey)
        {
            if (lv.Items.ContainsKey(itemKey))
            {
                lv.Items.RemoveByKey(itemKey);
                return;
            }
            
            foreach (ListViewGroup lvg in lv.Groups)
            {
                int i = ((GroupTag) lvg.Tag).SubItems.FindIndex(itm => itm.Name == itemKey);
                if (i >= 0)
                {
                    ((GroupTag) lvg.Tag).SubItems.RemoveAt(i); 
                    break;
                }
            }

        }


        /// <summary>
        /// Restarts the countdown for the given row. Disabling and enabling the timer resets its
        /// interval, so each new single selection waits a full second.
        /// </summary>
        private void StartOpennedTimer(MessageListItem message)
        {
            uxOpennedTimer.Enabled = false;
            uxOpennedTimer.Tag = message;
            uxOpennedTimer.Enabled = true;
        }

        /// <summary>
        /// Cancels a pending open. The Tag is cleared only while the timer runs; after a tick,
        /// OnMessageOpenned has already cleared it.
        /// </summary>
        private void StopOpennedTimer()
        {
            if (uxOpennedTimer.Enabled)
            {
                uxOpennedTimer.Enabled = false;
                uxOpennedTimer.Tag = null;
            }
        }

        /// <summary>
        /// Fires one second after a row became the single selection. It marks a delivered received
        /// message as read and, for signed messages, starts signature verification if it has not
        /// been done yet.
        /// </summary>
        private void OnMessageOpenned(object sender, EventArgs e)
        {
            // The timer is a one-shot: it is stopped and its row taken out of the Tag before any
            // work.
            uxOpennedTimer.Enabled = false;

            MessageListItem message = (MessageListItem)uxOpennedTimer.Tag;
            uxOpennedTimer.Tag = null;

            if (message == null)
                return;

            switch (message.MsgType)
            {
                case EOffMsgType.eOffMsgInbox:
                    {
                        if (message.MsgState == MessageState.InboxDelivered)
                            OffMsgManager.Instance.PttCore.MsgBox.SetMsgRead(message.MsgRef);

                        if (message.SecurityState == EOffMsgSec.ESigned)
                        {
                            switch (message.SignStatus)
                            {
                                case EOffMsgSignStatus.ENotExists:
                                case EOffMsgSignStatus.ENotVerified:
                                case EOffMsgSignStatus.EVerifyError:
                                case EOffMsgSignStatus.eOffMsgSignedStatusUnknown:
                                    // While verification runs, the verifying label is shown and
                                    // Delete is disabled. The Verified branch of
                                    // OnMessageNotification reverses both.
                                    uxLabelVerifyingStatus.Visible = true;
                                    uxLabelVerifyingStatus.BringToFront();
                                    uxTsButtonDelete.Enabled = false;
                                    uxCmMenuDelete.Enabled = false;
                                    OffMsgManager.Instance.PttCore.VerifyMsgSignature(message.MsgRef);
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    }
            }
        }
        private void LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Links in the message body are handed to the hyperlink helper.
            Hyperlink.TryOpenHyperlink(e.LinkText);
        }


        /// <summary>
        /// Stores the view mode in the settings, sets each list's sorting, header behaviour and
        /// grouping for it, then reloads both lists, because which lists receive sent messages
        /// depends on the mode.
        /// </summary>
        public void SwitchViewMode(MsgViewMode viewmode)
        {
            _msgViewMode = viewmode;
            Settings.Default.OffMsgsViewMode = (int) viewmode;

            switch (viewmode)
            {
                case MsgViewMode.StandardView:
                    uxViewModeSwitch.Text = uxViewModeStandard.Text;
                    // Standard view sorts newest first by the Received and Sent columns, and the
                    // headers stay clickable for other sort keys.
                    ListView_Set_Sorting(uxInboxMessages, "Received", SortOrder.Descending);
                    ListView_Set_Sorting(uxOutboxMessages, "Sent", SortOrder.Descending);
                    uxInboxMessages.HeaderStyle = ColumnHeaderStyle.Clickable;
                    uxOutboxMessages.HeaderStyle = ColumnHeaderStyle.Clickable;
                    uxInboxMessages.ShowGroups = false;
                    uxOutboxMessages.ShowGroups = false;
                    break;
                case MsgViewMode.ConversationView:
                    uxViewModeSwitch.Text = uxViewModeConversation.Text;
                    // No column is tagged "Conversation", so every header shows the blank image.
                    // Header clicks are turned off and grouping on.
                    ListView_Set_Sorting(uxInboxMessages, "Conversation", SortOrder.Descending);
                    ListView_Set_Sorting(uxOutboxMessages, "Conversation", SortOrder.Descending);
                    uxInboxMessages.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    uxOutboxMessages.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                    uxInboxMessages.ShowGroups = true;
                    uxOutboxMessages.ShowGroups = true;
                    break;
            }

            FillMessageLists();
        }

        /// <summary>
        /// Switches the mode according to the name of the chosen drop-down entry.
        /// </summary>
        private void uxViewModeSwitch_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "uxViewModeStandard":
                    SwitchViewMode(MsgViewMode.StandardView);
                    break;
                case "uxViewModeConversation":
                    SwitchViewMode(MsgViewMode.ConversationView);
                    break;
            }
        }

        /// <summary>
        /// Clicking the button part also opens the drop-down, so both parts of the split button
        /// behave the same.
        /// </summary>
        private void uxViewModeSwitch_Click(object sender, EventArgs e)
        {
            uxViewModeSwitch.ShowDropDown();
        }

        /// <summary>
        /// Recomputes each conversation group's header and highest message id, then orders the
        /// groups and their rows again. Groups are copied out, cleared and added back so the new
        /// order takes effect.
        /// </summary>
        public void SortGroups(ListView listview)
        {
            listview.BeginUpdate();
            var groups = new ListViewGroup[listview.Groups.Count];
            listview.Groups.CopyTo(groups, 0);
            listview.Groups.Clear();
            foreach (ListViewGroup group in groups)
            {
                var groupTag = (GroupTag)group.Tag;
                var unread = 0;
                var total = 0;
                uint maxMsgId = 0;
                foreach (MessageListItem messageListItem in AllGroupItems(group).Values)
                {
                    // Both delivered states, signed or not, count as unread here; this is a
                    // different test from UpdateBoxStatus, which uses the read time.
                    if(messageListItem.MsgState==MessageState.InboxDelivered || messageListItem.MsgState == MessageState.InboxDeliveredSigned)
                        unread++;
                    total++;
                    // MaxMsgId selects the row that DrawItem puts the expand button on.
                    maxMsgId = messageListItem.MsgRef > maxMsgId ? messageListItem.MsgRef : maxMsgId;
                }
                groupTag.MaxMsgId = maxMsgId;
                // For example, a group of 3 messages with 1 unread gets OffMsgs_ItemsUnread
                // formatted with the nick, 3 and 1. A group of one read message keeps its current
                // header.
                if (total > 1)
                {
                    if (unread != 0)
                        group.Header = string.Format(Resources.OffMsgs_ItemsUnread, groupTag.Nick, total, unread);
                    else
                        group.Header = string.Format(Resources.OffMsgs_Items, groupTag.Nick, total);
                }
                else
                {
                    if (unread != 0)
                        group.Header = string.Format(Resources.OffMsgs_Unread, groupTag.Nick, unread);
                }
            }
            // ListViewGroupSorter decides the group order, and Sort then reorders the rows with
            // the current sorter.
            Array.Sort(groups, new ListViewGroupSorter());
            listview.Groups.AddRange(groups);
            listview.Sort();
            listview.EndUpdate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the timers, image lists and context menu that the designer registered in
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            
            // Removes the mouse wheel redirection attached in the constructor.
            MouseWheelRedirector.Detach(uxInboxMessages);
            MouseWheelRedirector.Detach(uxOutboxMessages);
            MouseWheelRedirector.Detach(uxUnsentMessages);
            MouseWheelRedirector.Detach(uxMessageDetails);
        }
        #endregion
    }
}
