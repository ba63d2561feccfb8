/*
 * Backs a message list view: each MessageListItem row copies a PttOffMsg, works out its display
 * state, icons, fonts and column texts, and can fill a details panel and an attachments panel.
 * Sorter orders rows by a named column with message id as the tie-breaker, and ListViewGroupSorter
 * puts the group with the highest message id first. GroupTag hangs off a ListViewGroup and
 * collapses a group to its newest message by moving the other rows out of the ListView into its
 * own list, then puts them back on expand. InfoItem is the caption and value pair used in the
 * details panel. UpdateItem(msg, viewmode) must run before any display method, since they all read
 * the fields it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SPttComLib;
using SecurePttWindowsClient.Properties;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Row comparer for a ListView: both arguments are cast to MessageListItem, so anything else in
    /// the list throws InvalidCastException.
    /// </summary>
    public class Sorter : System.Collections.IComparer
    {
        /// <summary>
        /// Matched literally against the case labels below; an unknown key compares all rows as
        /// equal, so only the message id tie-break orders them.
        /// </summary>
        public string sortBy = String.Empty;
        public bool bAscending = true;

        public Sorter(string SortBy, bool Ascending)
        {
            this.sortBy = SortBy;
            this.bAscending = Ascending;
        }

        public int Compare(object x, object y)
        {
            int c = 0;
            MessageListItem a = (MessageListItem)x;
            MessageListItem b = (MessageListItem)y;

            switch (sortBy)
            {
                case "State":
                    // Sort by state
                    if (bAscending)
                    {
                        // Enum values are subtracted as ints, so only the sign matters, e.g.
                        // states 4 and 8 give -4.
                        c = (int)a.MsgState - (int)b.MsgState;
                    }
                    else
                    {
                        c = (int)b.MsgState - (int)a.MsgState;
                    }
                    
                    break;

                case "Flag":
                    // Sort by attachment flag
                    if (bAscending)
                    {
                        c = (int)a.MsgFlag - (int)b.MsgFlag;
                    }
                    else
                    {
                        c = (int)b.MsgFlag - (int)a.MsgFlag;
                    }

                    break;

                case "From":
                    if (bAscending)
                    {
                        c = string.Compare(a.FromNick, b.FromNick);
                    }
                    else
                    {
                        c = string.Compare(b.FromNick, a.FromNick);
                    }

                    break;

                case "To":
                    if (bAscending)
                    {
                        c = String.Compare(a.ToNick, b.ToNick);
                    }
                    else
                    {
                        c = String.Compare(b.ToNick, a.ToNick);
                    }

                    break;

                case "Expiration":
                    // Sort by expiration time
                    if (bAscending)
                    {
                        c = DateTime.Compare(a.ExpirationTime, b.ExpirationTime);
                    }
                    else
                    {
                        c = DateTime.Compare(b.ExpirationTime, a.ExpirationTime);
                    }

                    break;

                case "Updated":
                    // Sort by last update
                    if (bAscending)
                    {
                        c = DateTime.Compare(a.UpdateDate, b.UpdateDate);
                    }
                    else
                    {
                        c = DateTime.Compare(b.UpdateDate, a.UpdateDate);
                    }

                    break;

                case "Sent":
                    // Sort by sending time
                    if (bAscending)
                    {
                        c = DateTime.Compare(a.SendTime, b.SendTime);
                    }
                    else
                    {
                        c = DateTime.Compare(b.SendTime, a.SendTime);
                    }

                    break;

                case "Received":
                    // Sort by received time
                    if (bAscending)
                    {
                        // Orders by SendTime: for inbox rows the info panel labels SendTime as the
                        // received time.
                        c = DateTime.Compare(a.SendTime, b.SendTime);
                    }
                    else
                    {
                        c = DateTime.Compare(b.SendTime, a.SendTime);
                    }

                    break;

                case "Read":
                    // Sort by read time
                    if (bAscending)
                    {
                        c = DateTime.Compare(a.ReadTime, b.ReadTime);
                    }
                    else
                    {
                        c = DateTime.Compare(b.ReadTime, a.ReadTime);
                    }

                    break;

                case "Conversation":
                    // Ignores bAscending and always puts the higher message id first.
                    c = ((long)b.MsgRef).CompareTo(((long)a.MsgRef));
                    break;

                default:
                    c = 0;
                    break;

            }

            // Equal keys fall back to message id in the same direction, so rows with equal dates
            // or nicks still get a fixed order.
            if (c == 0)
            {
                if (bAscending)
                {
                    c = ((long)a.MsgRef).CompareTo((long)b.MsgRef);
                }
                else
                {
                    c = ((long)b.MsgRef).CompareTo((long)a.MsgRef);
                }
            }

            return c;
        }
    }

    /// <summary>
    /// Sorts groups by the GroupTag in each group's Tag, highest MaxMsgId first, so the group
    /// holding the newest message leads; a group without a GroupTag tag throws on the cast.
    /// </summary>
    public class ListViewGroupSorter : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            uint a = ((GroupTag)((ListViewGroup)x).Tag).MaxMsgId;
            uint b = ((GroupTag)((ListViewGroup)y).Tag).MaxMsgId;
           return b.CompareTo(a);
        }
    }

    /// <summary>
    /// State kept per conversation group: the owning group, its header nick, the id of its newest
    /// message, and the rows hidden while the group is collapsed.
    /// </summary>
    public class GroupTag
    {
        public ListViewGroup Group;
        public string Nick;
        public uint MaxMsgId;
        public Rectangle Bounds;
        /// <summary>
        /// Whole rows taken out of the ListView while collapsed, kept in their original order; not
        /// the ListViewItem sub-item collection.
        /// </summary>
        public List<MessageListItem> SubItems;

        private bool _expanded = false;

        public GroupTag(ListViewGroup group, string nick, uint maxMsgId)
        {
            Group = group;
            // The nick is stored with a single leading space, e.g. "bob" becomes " bob".
            Nick = String.Format(" {0}", nick);
            MaxMsgId = maxMsgId;
            SubItems = new List<MessageListItem>();
        }

        /// <summary>
        /// Re-applies the current expanded or collapsed state, e.g. after rows were added to the
        /// group.
        /// </summary>
        public void RefreshExpanding()
        {
            Expand(_expanded);
        }

        public bool Expanded
        {
            get
            {
                return _expanded;
            }
            set
            {
                _expanded = value;
                Expand(value);
            }
        }

        /// <summary>
        /// Expanding moves every stashed row back into both the ListView and the group; collapsing
        /// stashes every row except the one whose MsgRef equals MaxMsgId. BeginUpdate and EndUpdate
        /// bracket the changes so the list redraws once.
        /// </summary>
        private void Expand(bool expanded)
        {
            Group.ListView.BeginUpdate();
           
            if (expanded)
            {
                // Expand
                

                for (int i = 0; i < SubItems.Count; i++)
                {
                    // A row must be in ListView.Items to be shown and in Group.Items to appear
                    // under this group, so both adds are needed.
                    Group.ListView.Items.Add(SubItems[i]);
                    Group.Items.Add(SubItems[i]);
                }

                SubItems.Clear();

            }
            else
            {
                // Shrink

                for (int i = Group.Items.Count - 1; i >= 0; i--)
                {
                    var current = ((MessageListItem)Group.Items[i]);
                    if (current.MsgRef != MaxMsgId)
                    {
                        // Inserting at the front while walking backwards keeps the stash in the
                        // group's original order.
                        SubItems.Insert(0, current);
                        Group.ListView.Items.RemoveAt(current.Index);
                    }
                }

                // If a stashed row's MsgRef now equals MaxMsgId, only the first such row is put
                // back, so the collapsed group still shows its newest message.
                for (int i = 0; i < SubItems.Count; i++)
                {
                    if (SubItems[i].MsgRef == MaxMsgId)
                    {
                        Group.ListView.Items.Add(SubItems[i]);
                        Group.Items.Add(SubItems[i]);
                        SubItems.RemoveAt(i);
                        break;
                    }
                }
            }

            Group.ListView.EndUpdate();
        }
    }

    public class MessageListItem : ListViewItem
    {
        /// <summary>
        /// Indexed by (int)MsgState in FillInfoPanel, so the order must follow the MessageState
        /// values; a value of 14 or more would be out of range. Empty entries show an empty state
        /// text.
        /// </summary>
        private string[] MessageStateText = new string[] 
        { 
            "", 
            Resources.OffMsg_StateError, 
            Resources.OffMsg_StateSending, 
            Resources.OffMsg_StateUnableToSend, 
            Resources.OffMsg_StateReceived, 
            "",
            Resources.OffMsg_StateRead,
            "",
            Resources.OffMsg_StateSent,
            "",
            Resources.OffMsg_StateDelivered,
            "",
            Resources.OffMsg_StateRead,
            ""
        };

        public EOffMsgType MsgType;
        public MessageState MsgState;
        public MessageFlag MsgFlag;
        public EOffMsgSec SecurityState;
        public EOffMsgSignStatus SignStatus;
        public MsgViewMode ViewMode;
        /// <summary>
        /// Message id; also stored as the item's Name, which the info panel uses as its tag.
        /// </summary>
        public uint MsgRef;
        public string From;
        public string FromNick;
        public string To;
        public string ToNick;
        public string Message;
        public List<uint> SameContentMsgIdsList;
        public uint ContentId;
        /// <summary>
        /// Times the library did not set are held as DateTime.MinValue, and every display method
        /// treats MinValue as "no value".
        /// </summary>
        public DateTime SendTime;
        public DateTime DeliveryTime;
        public DateTime ReadTime;
        /// <summary>
        /// Derived in UpdateMessageState from read or delivery time; not copied from the message.
        /// </summary>
        public DateTime UpdateDate;
        public DateTime ExpirationTime;
        public List<PttAttachment> Attachments;

        /// <summary>
        /// Seven empty column strings create the item text plus sub-items 1 to 6, which UpdateItem
        /// writes by index.
        /// </summary>
        public MessageListItem(PttOffMsg msg, MsgViewMode viewmode) : base(new string[7])
        {
            Attachments = new List<PttAttachment>();
            SameContentMsgIdsList = new List<uint>();
            UpdateItem(msg, viewmode);
        }

        /// <summary>
        /// Copies all fields from the library message, then rebuilds the display. Call it again
        /// with a fresh message to refresh an existing row in place.
        /// </summary>
        public void UpdateItem(PttOffMsg msg, MsgViewMode viewmode)
        {
            MsgType = msg.Type;
            MsgRef = msg.MsgId;
            From = msg.FromAddr;
            FromNick = msg.FromNick;
            To = msg.ToAddr;
            ToNick = msg.ToNick;

            // A null text becomes empty so later whitespace collapsing and display never see null.
            Message = msg.Text != null ? msg.Text : String.Empty;
            ContentId = msg.ContentId;
            // Set times are converted to local time so the list and panels show local clock
            // values.
            SendTime = msg.IsSendTimeSet ? msg.SendTime.ToLocalTime() : DateTime.MinValue;
            DeliveryTime = msg.IsDeliveryTimeSet ? msg.DeliveryTime.ToLocalTime() : DateTime.MinValue;
            ReadTime = msg.IsReadTimeSet ? msg.ReadTime.ToLocalTime() : DateTime.MinValue;
            ExpirationTime = msg.IsExpirationTimeSet ? msg.ExpirationTime.ToLocalTime() : DateTime.MinValue;
            Name = MsgRef.ToString();

            SecurityState = msg.SecurityState;
            SignStatus = msg.GetSignStatus;
            ViewMode = viewmode;

            // The attachment list is rebuilt from the message each time, replacing whatever
            // UpdateAttachment stored earlier.
            Attachments.Clear();
            for (uint z = 0; z < msg.AttachmentsCount; ++z)
            {
                Attachments.Add(msg.GetAttachmentAt(z));
            }

            UpdateItem();
        }

        /// <summary>
        /// Replaces the text column with the status of the first attachment that is uploading,
        /// downloading or queued, and stops there; if none is active the message text stays.
        /// </summary>
        private void ApplyAttachmentStatus()
        {
            foreach (var attachment in Attachments)
            {
                switch (attachment.State)
                {
                    case EAttachmentState.eUploadingAS:
                        SubItems[3].Text = String.Format(Resources.OffMsgAtt_IUploading, attachment.Progress, attachment.FileName);
                        return;

                    case EAttachmentState.eDownloadingAS:
                        SubItems[3].Text = String.Format(Resources.OffMsgAtt_IDownloading, attachment.Progress, attachment.FileName);
                        return;

                    case EAttachmentState.eUploadQueuedAS:
                        SubItems[3].Text = String.Format(Resources.OffMsgAtt_IWaitingForUploading, attachment.FileName);
                        return;

                    case EAttachmentState.eDownloadQueuedAS:
                        SubItems[3].Text = String.Format(Resources.OffMsgAtt_IWaitingForDownloading, attachment.FileName);
                        return;
                }
            }
        }

        /// <summary>
        /// Refreshes state, icons, column texts and styles from the stored fields without reading
        /// the library message again. It calls UpdateMessageState first because that fills
        /// UpdateDate, used in column 6.
        /// </summary>
        public void UpdateItem()
        {
            UpdateMessageState();
            // TimeSpan.Days truncates toward zero, so anything under two days before or after
            // expiry counts: 30 hours ahead gives Days = -1 and is highlighted, 50 hours ahead
            // gives -2 and is not. An unset MinValue expiry is far in the past and is never
            // highlighted.
            bool highlightExpiration = Math.Abs(DateTime.Now.Subtract(ExpirationTime).Days) <= 1;

            switch (MsgType)
            {
                case EOffMsgType.eOffMsgInbox:

                    SubItems[2].Text = FromNick;
                    // Runs of whitespace, including line breaks, become single spaces, so a
                    // multi-line message fits on one row.
                    SubItems[3].Text = String.IsNullOrEmpty(Message) ? String.Empty : Regex.Replace(Message, @"\s+", " ").Trim();                    
                    SubItems[4].Text = (ExpirationTime != DateTime.MinValue) ? ExpirationTime.ToString("d.M.yyyy HH:mm") : String.Empty;
                    SubItems[5].Text = (SendTime != DateTime.MinValue) ? SendTime.ToString("d.M.yyyy HH:mm") : String.Empty;
                    SubItems[6].Text = (UpdateDate != DateTime.MinValue) ? UpdateDate.ToString("d.M.yyyy HH:mm") : String.Empty;

                    // Runs after the message text so that an active attachment transfer overrides
                    // column 3.
                    ApplyAttachmentStatus();

                    // Unread messages are bold; a new Font is built each time from the current one
                    // with only the style changed.
                    if (ReadTime != DateTime.MinValue)
                    {
                        this.Font = new Font(this.Font, FontStyle.Regular);
                    }
                    else
                    {
                        this.Font = new Font(this.Font, FontStyle.Bold);
                    }

                    break;

                case EOffMsgType.eOffMsgOutbox:
                case EOffMsgType.eOffMsgOutboxUnableToSend:

                    // In conversation view the sender column shows the local "me" text and the row
                    // is greyed, marking the user's own messages.
                    SubItems[2].Text = ViewMode == MsgViewMode.ConversationView ? Resources.OffMsg_Me : ToNick;
                    SubItems[3].Text = String.IsNullOrEmpty(Message) ? String.Empty : Regex.Replace(Message, @"\s+", " ").Trim();
                    SubItems[4].Text = (ExpirationTime != DateTime.MinValue) ? ExpirationTime.ToString("d.M.yyyy HH:mm") : String.Empty;
                    SubItems[5].Text = (SendTime != DateTime.MinValue) ? SendTime.ToString("d.M.yyyy HH:mm") : String.Empty;
                    SubItems[6].Text = (UpdateDate != DateTime.MinValue) ? UpdateDate.ToString("d.M.yyyy HH:mm") : String.Empty;
                    
                    ApplyAttachmentStatus();

                    if (ReadTime != DateTime.MinValue)
                    {
                        this.Font = new Font(this.Font, FontStyle.Regular);
                    }
                    else
                    {
                        this.Font = new Font(this.Font, FontStyle.Bold);
                    }
                    if (ViewMode == MsgViewMode.ConversationView)
                    {
                        ForeColor = Color.Gray;
                    }
                    else
                    {
                        ForeColor = Color.Black;
                    }
                                        
                    break;

                // Unsent drafts are always bold and leave the date columns as they were.
                case EOffMsgType.eOffMsgUnsend:

                    SubItems[2].Text = ToNick;
                    SubItems[3].Text = String.IsNullOrEmpty(Message) ? String.Empty : Regex.Replace(Message, @"\s+", " ").Trim();
                    ApplyAttachmentStatus();

                    this.Font = new Font(this.Font, FontStyle.Bold);

                    break;
            }

            // Copies the row's colour and font to every sub-item so the expiration column set
            // below can differ from the rest.
            foreach (ListViewSubItem item in SubItems)
            {
                item.ForeColor = this.ForeColor;
                item.Font = this.Font;
            }

            SubItems[4].ForeColor = highlightExpiration ? Color.DarkRed : ForeColor;
        }

        /// <summary>
        /// Rebuilds the details panel for this message: state, then type-specific rows. Inbox adds
        /// signature status, sender and times, outbox adds recipient and times, and unable-to-send
        /// adds recipient and time; other types show the state only.
        /// </summary>
        public void FillInfoPanel(FlowLayoutPanel panel, bool showFullSignStatus)
        {
            panel.Controls.Clear();

            panel.Controls.Add(new InfoItem(Resources.OffMsg_State, MessageStateText[(int)MsgState]));

            switch (MsgType)
            {
                case EOffMsgType.eOffMsgInbox:

                    // Valid signatures checked against a current CRL and invalid signatures always
                    // show; the confirmed-CRL, incomplete and cannot-validate results show only
                    // when showFullSignStatus is true. Unsigned messages add no signature row.
                    switch (SignStatus)
                    {
                        case EOffMsgSignStatus.eOffMsgSignedValidActualCrl:

                            panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsSignature, Resources.SignValid, Color.Green));
                            break;

                        case EOffMsgSignStatus.eOffMsgSignedValidConfirmedCrl:

                            if (showFullSignStatus)
                            {
                                panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsSignature, Resources.SignValid, Color.Green));
                            }
                            break;

                        case EOffMsgSignStatus.eOffMsgSignedInvalid:
                            
                            panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsSignature, Resources.SignInvalid, Color.Red));
                            break;

                        case EOffMsgSignStatus.eOffMsgSignedIncompleteValidation:
                            
                            if (showFullSignStatus)
                            {
                                panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsSignature, Resources.SignIncompleteVerification, Color.Blue));
                            }
                            break;

                        case EOffMsgSignStatus.eOffMsgSignedCannotValidate:
                            
                            if (showFullSignStatus)
                            {
                                panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsSignature, Resources.SignCantValidate, Color.Black));
                            }
                            break;
                    }

                    panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsFrom, FromNick));

                    if (ExpirationTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsExpiration, ExpirationTime.ToString("d.M.yyyy HH:mm")));
                    }
                    if (SendTime != DateTime.MinValue)
                    {
                        // For inbox messages SendTime is shown under the received caption.
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsReceived, SendTime.ToString("d.M.yyyy HH:mm")));
                    }
                    if (ReadTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsRead, ReadTime.ToString("d.M.yyyy HH:mm")));
                    }

                    break;

                case EOffMsgType.eOffMsgOutbox:

                    panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsTo, ToNick));
                    if (ExpirationTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsExpiration, ExpirationTime.ToString("d.M.yyyy HH:mm")));
                    }
                    if (SendTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsSent, SendTime.ToString("d.M.yyyy HH:mm")));
                    }
                    if (DeliveryTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsDelivered, DeliveryTime.ToString("d.M.yyyy HH:mm")));
                    }
                    if (ReadTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsRead, ReadTime.ToString("d.M.yyyy HH:mm")));
                    }
                    
                    break;

                case EOffMsgType.eOffMsgOutboxUnableToSend:

                    panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsTo, ToNick));
                    if (SendTime != DateTime.MinValue)
                    {
                        panel.Controls.Add(new InfoItem(Resources.OffMsg_DetailsTime, SendTime.ToString("d.M.yyyy HH:mm")));
                    }

                    break;
            }

            // Records which message the panel shows, as the MsgRef string set in UpdateItem.
            panel.Tag = Name;
        }

        /// <summary>
        /// Collapses whitespace, then cuts to length characters and adds "..." if it was longer.
        /// For example, "a  b\nc" with length 3 becomes "a b c", five characters, so it returns "a
        /// b...". Null or empty gives empty; a negative length makes Substring throw.
        /// </summary>
        public static string GetShortMessageText(string messageText, int length)
        {
            if (String.IsNullOrEmpty(messageText))
            {
                return String.Empty;
            }

            messageText = Regex.Replace(messageText, @"\s+", " ").Trim();    
            if (messageText.Length > length)
            {
                return String.Format("{0}...", messageText.Substring(0, length));
            }

            return messageText;
        }

        /// <summary>
        /// Derives MsgState, UpdateDate and the icon indexes from the message type, times, security
        /// state and signature status.
        /// </summary>
        private void UpdateMessageState()
        {
            // UpdateDate is cleared first, so it stays MinValue unless a read or delivery time
            // sets it below.
            UpdateDate = DateTime.MinValue;

            switch (MsgType)
            {
                case EOffMsgType.eOffMsgInbox:

                    // Do not care about message deliveries. This is done by client and is hidden from user.
                    if (ReadTime != DateTime.MinValue)
                    {
                        UpdateDate = ReadTime;
                        MsgState = MessageState.InboxRead;
                    }
                    else if (DeliveryTime != DateTime.MinValue)
                    {
                        MsgState = MessageState.InboxDelivered;
                    }
                    break;

                case EOffMsgType.eOffMsgOutbox:
                    
                    if (ReadTime != DateTime.MinValue)
                    {
                        UpdateDate = ReadTime;
                        MsgState = MessageState.OutboxRead;
                    }
                    else if (DeliveryTime != DateTime.MinValue)
                    {
                        // In conversation view the delivery time is not used as the update date.
                        if (ViewMode != MsgViewMode.ConversationView)
                        {
                            UpdateDate = DeliveryTime;
                        }

                        MsgState = MessageState.OutboxDelivered;
                    }
                    else if (SendTime != DateTime.MinValue)
                    {
                        MsgState = MessageState.OutboxSent;
                    }
                    break;

                case EOffMsgType.eOffMsgOutboxUnableToSend:

                    MsgState = MessageState.OuboxUnableToSend;
                    break;

                case EOffMsgType.eOffMsgUnsend:

                    MsgState = MessageState.Unsent;
                    break;

                case EOffMsgType.InMessageError:

                    MsgState = MessageState.Error;
                    break;
            }

            // Runs after the type switch, so a decryption failure or unknown security overrides
            // any type-based state with Error. On a failed decryption the stored text is replaced
            // by the error message; UpdateItem(msg, viewmode) restores it from the message.
            switch (SecurityState)
            {
                case EOffMsgSec.eOffMsgSecDecryptFailed:

                    Message = Resources.OffMsg_CantDecryptMessage;
                    MsgState = MessageState.Error;
                    break;

                case EOffMsgSec.smsUnknownSecurityWithConfidentialContent:
                case EOffMsgSec.smsUnknownSecurityWithNotConfidentialContent:

                    MsgState = MessageState.Error;
                    break;
            }

            // Set when at least one attachment exists; otherwise the flag is left as it is.
            if (Attachments.Count > 0)
            {
                MsgFlag = MessageFlag.HasAttachment;
            }

            // The state and flag enum values are used directly as image-list indexes, so the image
            // order must match the enums.
            StateImageIndex = (int)MsgState;
            ImageIndex = (int)MsgFlag;

            // Use extended state icons for signed messages
            if (SignStatus != EOffMsgSignStatus.eOffMsgNotSigned)
            {
                // Only these states get the signed icon, which sits at the next image index.
                switch (MsgState)
                {
                    case MessageState.InboxDelivered:
                    case MessageState.InboxRead:
                    case MessageState.OutboxSent:
                    case MessageState.OutboxDelivered:
                    case MessageState.OutboxRead:
                        StateImageIndex++;
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the panel when there are no attachments. Otherwise it disposes the old controls
        /// and adds one info control per attachment, last to first. Layout is suspended while the
        /// controls change, then forced once.
        /// </summary>
        public void FillAttachmentsPanel(Panel panel)
        {
            if (Attachments.Count == 0)
            {
                panel.Visible = false;
                return;
            }

            panel.SuspendLayout();

            // Removing index 0 until empty, and disposing each control, frees the old controls
            // rather than only detaching them.
            while (panel.Controls.Count > 0)
            {
                var oldControl = panel.Controls[0];
                panel.Controls.RemoveAt(0);
                oldControl.Dispose();
            }


            for (int i = Attachments.Count - 1; i >= 0; i--)
            {
                panel.Controls.Add(new OffMsgModule.AttachmentInfoItem(Attachments[i]));
            }

            panel.ResumeLayout(false);
            panel.PerformLayout();
            panel.Visible = true;
        }

        /// <summary>
        /// Swaps in the new attachment object with a matching Id, refreshes the row so the progress
        /// text updates, then updates the panel control whose name is the id in decimal. panel may
        /// be null; the control is still updated if the id is missing from the list.
        /// </summary>
        public void UpdateAttachment(Panel panel, uint attachmentId, PttAttachment attachment)
        {
            string key = attachmentId.ToString();

            for (int i = 0; i < Attachments.Count; i++)
            {
                var item = Attachments[i];

                if (item.Id == attachmentId)
                {
                    Attachments[i] = attachment;
                    break;
                }
            }

            UpdateItem();

            if (null != panel && panel.Controls.ContainsKey(key))
            {
                ((OffMsgModule.AttachmentInfoItem)panel.Controls[key]).UpdateState(attachment);
            }
        }
    }

    /// <summary>
    /// One caption and value pair for the details panel: a dark red caption label followed by a
    /// smaller value label.
    /// </summary>
    class InfoItem : FlowLayoutPanel
    {        

        public InfoItem(string caption, string text)
            : this(caption, text, Color.Transparent)
        {
        }


        public InfoItem(string caption, string text, Color color)
        {
            AutoSize = true;

            Label nameLabel = new Label();
            nameLabel.Margin = new Padding(0);
            nameLabel.AutoSize = true;
            nameLabel.Text = caption;
            nameLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular); 
            nameLabel.ForeColor = Color.DarkRed;
            this.Controls.Add(nameLabel);

            Label valueLabel = new Label();
            valueLabel.Margin = new Padding(0);
            valueLabel.AutoSize = true;
            valueLabel.Text = text;
            valueLabel.Font = new Font("Microsoft Sans Serif", 7.25f, FontStyle.Regular);
            // Color.Transparent means no colour was given, and the value then uses the default
            // grey.
            if (color != Color.Transparent)
            {
                valueLabel.ForeColor = color;
            }
            else
            {
                valueLabel.ForeColor = Color.FromArgb(113, 111, 100);
            }
            this.Controls.Add(valueLabel);            
        }

    }
}
