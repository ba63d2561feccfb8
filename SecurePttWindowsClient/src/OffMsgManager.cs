using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SecurePttWindowsClient.OffMsgModule;
using SecurePttWindowsClient.Properties;
using SPttComLib;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// The messages button in the main window's header, and the hub of offline messages. It takes
    /// the engine's message, attachment and token events and hands them to the windows it opens:
    /// MessageList, NewMessage and UserTokenForm (nothing else creates them). The button shows the
    /// messages icon and the number of unread inbox messages; a click opens the message list, and
    /// the pointer over it shows the counts of the boxes.
    /// </summary>
    public class OffMsgManager : UserControl
    {
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static OffMsgManager _instance;

        private PttCom _pttCore;
        private MessageList _messageList;
        private readonly List<NewMessage> _newMessages = new List<NewMessage>();
        private UserTokenForm _userTokenForm;
        // Attachments waiting for or in transfer, by the id the engine reports them with.
        private readonly HashSet<uint> _transfers = new HashSet<uint>();
        private readonly ToolTip _statusToolTip = new ToolTip();
        private readonly Image _iconMessages = Resources.ic_main_toolbar_messages;
        private readonly Image _iconNewMessages = Resources.ic_main_toolbar_new_messages;
        private uint _unreadCount;

        #region Events for the message list

        public event _IPttComEvents_OnMsgLoadedEventHandler MessageLoaded;
        public event MessageNotifyEventHandler MessageNotification;
        public event _IPttComEvents_OnAttachmentChangedEventHandler AttachmentChanged;
        public event _IPttComEvents_OnGetCertificateByMsgIdEventHandler CertificateByMsgIdReceived;

        #endregion

        public OffMsgManager()
        {
            // The designer creates the one instance, in the main window's header.
            _instance = this;
            DoubleBuffered = true;
            _statusToolTip.ToolTipTitle = Resources.OffMsg_BubleStatusTitle;
        }

        #region Properties

        public static OffMsgManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new InvalidOperationException("OffMsgManager instance not created yet.");
                }
                return _instance;
            }
        }

        public static string ApplicationName
        {
            get { return Application.ProductName; }
        }

        /// <summary>
        /// The token that protects offline messages. UserTokenForm sets it when the engine reports
        /// the token ready; signing out sets it back to unknown.
        /// </summary>
        public EOffMsgsTokenType UsedToken { get; set; }

        public PttCom PttCore
        {
            get { return MainForm.Instance.PttCore; }
        }

        /// <summary>
        /// One token window for the application's lifetime: its screens only hide it.
        /// </summary>
        private UserTokenForm TokenForm
        {
            get
            {
                if (_userTokenForm == null || _userTokenForm.IsDisposed)
                {
                    _userTokenForm = new UserTokenForm();
                }
                return _userTokenForm;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// True while an attachment waits for or is in transfer, which signing out or exiting
        /// would cut off.
        /// </summary>
        public bool IsInMidleOfProgress()
        {
            return _transfers.Count > 0;
        }

        public void ManageUserToken()
        {
            TokenForm.ManageUserToken();
        }

        /// <summary>
        /// Passes a contact change to every message being written, whose contact panel lists the
        /// contacts; null means the whole contact list is new.
        /// </summary>
        public void UpdateContactLists(GroupableList.Item item)
        {
            _newMessages.RemoveAll(form => form.IsDisposed);
            foreach (NewMessage form in _newMessages)
            {
                form.UpdateContactList(item);
            }
        }

        /// <summary>
        /// Opens a new message window; several may be open at once. Both arguments may be null.
        /// </summary>
        public void WriteNewMessage(GroupableList.Item[] recipients, MessageListItem fwdMsg)
        {
            var form = new NewMessage(recipients, fwdMsg);
            _newMessages.RemoveAll(f => f.IsDisposed);
            _newMessages.Add(form);
            form.Show();
        }

        #endregion

        #region Engine events

        /// <summary>
        /// MainForm hands the engine over as soon as it creates it (SetOmEventHandlers).
        /// </summary>
        public void SetEventHandlers(PttCom pttCore)
        {
            _pttCore = pttCore;
            _pttCore.OnMsgLoaded += OnMsgLoaded;
            _pttCore.OnNewMsg += OnNewMsg;
            _pttCore.OnMsgChanged += OnMsgChanged;
            _pttCore.OnMsgSend += OnMsgSend;
            _pttCore.OnMsgDeleted += OnMsgDeleted;
            _pttCore.OnMsgSignStatusVerified += OnMsgSignStatusVerified;
            _pttCore.OnUnsendAddMsg += OnUnsendAddMsg;
            _pttCore.OnUnsendRemoveMsg += OnUnsendRemoveMsg;
            _pttCore.OnAttachmentChanged += OnAttachmentChanged;
            _pttCore.OnGetCertificateByMsgId += OnGetCertificateByMsgId;
            _pttCore.OnTokenNotify += OnTokenNotify;
            MainForm.Instance.LoginControlModule.LoginStateChanged += LoginStateChanged;
            // Offline messages stay off until the engine reports a ready token.
            MainForm.Instance.ApplyOfflineMessageFeatures(false);
        }

        public void ClearEventHandlers()
        {
            _pttCore.OnMsgLoaded -= OnMsgLoaded;
            _pttCore.OnNewMsg -= OnNewMsg;
            _pttCore.OnMsgChanged -= OnMsgChanged;
            _pttCore.OnMsgSend -= OnMsgSend;
            _pttCore.OnMsgDeleted -= OnMsgDeleted;
            _pttCore.OnMsgSignStatusVerified -= OnMsgSignStatusVerified;
            _pttCore.OnUnsendAddMsg -= OnUnsendAddMsg;
            _pttCore.OnUnsendRemoveMsg -= OnUnsendRemoveMsg;
            _pttCore.OnAttachmentChanged -= OnAttachmentChanged;
            _pttCore.OnGetCertificateByMsgId -= OnGetCertificateByMsgId;
            _pttCore.OnTokenNotify -= OnTokenNotify;
        }

        private void OnMsgLoaded(PttOffMsg offMsg, int remain, int total, bool firstTimeLoaded)
        {
            log.DebugFormat("OnMsgLoaded event received. remain: {0}, total: {1}", remain, total);

            if (MessageLoaded != null)
            {
                MessageLoaded(offMsg, remain, total, firstTimeLoaded);
            }
            // The unread count is read once, when the last message has loaded.
            if (remain == 0)
            {
                UpdateUnreadCount();
            }
        }

        private void OnNewMsg(PttOffMsg offMsg)
        {
            log.Info("OnNewMsg event received.");

            Notify(new MessageNotifyEventArgs(NotificationState.Delivered, offMsg));

            MainForm.PlaySound(Settings.Default.NodeNewMessage);
            // With the content hidden, the notification names the sender and the unread count
            // only. A message of attachments alone has no text to show either.
            string text = offMsg.Text;
            if (Settings.Default.OffMsgsHideNewMsgContent || string.IsNullOrEmpty(text))
            {
                text = Resources.OffMsg_BubleNewMessages + Resources.OffMsg_BubleSeparator + _unreadCount;
            }
            MainForm.Instance.ShowSystemTrayNotification(Resources.OffMsg_NotifyMessageFrom + " " + offMsg.FromNick, text, ToolTipIcon.Info);
        }

        private void OnMsgChanged(PttOffMsg offMsg, EOffMsgStatus status)
        {
            log.DebugFormat("OnMsgChanged event received. status: {0}", status);

            NotificationState state;
            switch (status)
            {
                case EOffMsgStatus.eNotifyDelivery:
                    state = NotificationState.Delivered;
                    break;
                case EOffMsgStatus.eNotifyRead:
                    state = NotificationState.Read;
                    break;
                default:
                    state = NotificationState.Unknown;
                    break;
            }
            Notify(new MessageNotifyEventArgs(state, offMsg));
        }

        private void OnMsgSend(PttOffMsg offMsg, ESendOffMsgCnfResults result, ESendOffMsgCnfCausality causality)
        {
            log.DebugFormat("OnMsgSend event received. result: {0}, causality: {1}", result, causality);

            // A message that could not be sent keeps its row, typed eOffMsgOutboxUnableToSend.
            if (offMsg != null)
            {
                Notify(new MessageNotifyEventArgs(NotificationState.Sent, offMsg));
            }
        }

        private void OnMsgDeleted(Array msgIds, EDeleteOffMsgCnfResult result, EDeleteOffMsgCnfCause cause)
        {
            log.DebugFormat("OnMsgDeleted event received. result: {0}, cause: {1}", result, cause);

            switch (result)
            {
                case EDeleteOffMsgCnfResult.eOkDMCR:
                    Notify(new MessageNotifyEventArgs(NotificationState.Deleted, msgIds));
                    break;
                case EDeleteOffMsgCnfResult.eExpiredOnServerDMCR:
                    Notify(new MessageNotifyEventArgs(NotificationState.DeletedExpired, msgIds));
                    break;
                default:
                    log.WarnFormat("Deleting messages failed. result: {0}, cause: {1}", result, cause);
                    break;
            }
        }

        private void OnMsgSignStatusVerified(PttOffMsg offMsg, EOffMsgSignStatus signStatus)
        {
            log.DebugFormat("OnMsgSignStatusVerified event received. status: {0}", signStatus);

            Notify(new MessageNotifyEventArgs(NotificationState.Verified, offMsg));
        }

        private void OnUnsendAddMsg(PttOffMsg offMsg)
        {
            Notify(new MessageNotifyEventArgs(NotificationState.UnsendAdd, offMsg));
        }

        private void OnUnsendRemoveMsg(uint msgId)
        {
            Notify(new MessageNotifyEventArgs(NotificationState.UnsendRemove, msgId));
        }

        private void OnAttachmentChanged(Array msgIdList, EOffMsgType msgType, uint attachmentId, PttAttachment attachment)
        {
            switch (attachment.State)
            {
                case EAttachmentState.eUploadQueuedAS:
                case EAttachmentState.eDownloadQueuedAS:
                case EAttachmentState.eUploadingAS:
                case EAttachmentState.eDownloadingAS:
                    _transfers.Add(attachmentId);
                    break;
                default:
                    _transfers.Remove(attachmentId);
                    break;
            }

            // Uploading goes on after the new message window has closed, so a failed upload has
            // no row to show it and is reported in the tray.
            if (attachment.State == EAttachmentState.eUploadFailedAS)
            {
                AttachmentInfoItem.ShowFailedReasonTrayNotification(attachment.State, attachment.Causality);
            }

            if (AttachmentChanged != null)
            {
                AttachmentChanged(msgIdList, msgType, attachmentId, attachment);
            }
        }

        private void OnGetCertificateByMsgId(uint msgId, Array cert, Array caCert, Array rootCert)
        {
            if (CertificateByMsgIdReceived != null)
            {
                CertificateByMsgIdReceived(msgId, cert, caCert, rootCert);
            }
        }

        private void OnTokenNotify(EOffMsgsTokenType tokenType, EOffMsgsTokenState tokenState)
        {
            TokenForm.OnTokenNotify(tokenType, tokenState);
        }

        private void Notify(MessageNotifyEventArgs e)
        {
            if (MessageNotification != null)
            {
                MessageNotification(e);
            }
            UpdateUnreadCount();
        }

        /// <summary>
        /// Signing out ends the boxes and the token of that account: the message list closes, the
        /// token window hides and offline messages are off until the next ready token. Messages
        /// being written stay open.
        /// </summary>
        private void LoginStateChanged(object sender, EventArgs e)
        {
            if (MainForm.Instance.LoginControlModule.LoginState != LoginControl.ELoginState.NotConnected)
            {
                return;
            }

            if (_messageList != null && !_messageList.IsDisposed)
            {
                _messageList.Close();
            }
            if (_userTokenForm != null && !_userTokenForm.IsDisposed)
            {
                _userTokenForm.Hide();
            }
            _transfers.Clear();
            _unreadCount = 0;
            Invalidate();
            UsedToken = EOffMsgsTokenType.eUnknownOffMsgsTokenType;
            MainForm.Instance.ApplyOfflineMessageFeatures(false);
        }

        #endregion

        #region Look

        private void CountMessages(out uint inbox, out uint unread, out uint outbox)
        {
            inbox = 0;
            unread = 0;
            outbox = 0;
            PttOffMsgBox msgBox = PttCore.MsgBox;
            uint cnt = msgBox.Count;
            for (uint idx = 0; idx < cnt; idx++)
            {
                PttOffMsg msg = msgBox.GetAt(idx);
                switch (msg.Type)
                {
                    case EOffMsgType.eOffMsgInbox:
                        inbox++;
                        if (!msg.IsReadTimeSet)
                            unread++;
                        break;
                    case EOffMsgType.eOffMsgOutbox:
                    case EOffMsgType.eOffMsgOutboxUnableToSend:
                        outbox++;
                        break;
                }
            }
        }

        private void UpdateUnreadCount()
        {
            uint inbox, outbox;
            CountMessages(out inbox, out _unreadCount, out outbox);
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (_messageList == null || _messageList.IsDisposed)
            {
                _messageList = new MessageList();
            }
            _messageList.Show();
            if (_messageList.WindowState == FormWindowState.Minimized)
            {
                _messageList.WindowState = FormWindowState.Normal;
            }
            _messageList.Activate();
        }

        /// <summary>
        /// The counts are read when the pointer comes over the button, so the tip is current.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            uint inbox, unread, outbox;
            CountMessages(out inbox, out unread, out outbox);
            string separator = Resources.OffMsg_BubleSeparator;
            _statusToolTip.SetToolTip(this, string.Join(Environment.NewLine, new[]
            {
                Resources.OffMsg_BubleNewMessages + separator + unread,
                Resources.OffMsg_BubleInboxMessages + separator + inbox,
                Resources.OffMsg_BubleOutboxMessages + separator + outbox,
                Resources.OffMsg_BubleUnsentMessages + separator + PttCore.MsgBox.UnsendCount,
                Resources.OffMsg_BubleTotalMessages + separator + (inbox + outbox)
            }));
        }

        /// <summary>
        /// The icon at its own size (at most the control's height) at the left, centred
        /// vertically; the control's text follows it, with the unread count, e.g. "Messages (2)".
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Image icon = _unreadCount > 0 ? _iconNewMessages : _iconMessages;
            int iconWidth = Math.Min(icon.Width, Height);
            int iconHeight = Math.Min(icon.Height, Height);
            e.Graphics.DrawImage(icon, new Rectangle(0, (Height - iconHeight) / 2, iconWidth, iconHeight));
            string text = _unreadCount > 0 ? string.Format("{0} ({1})", Text, _unreadCount) : Text;
            TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(iconWidth + 2, 0, Width - iconWidth - 2, Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        #endregion

        /// <summary>
        /// The main window is disposed when the application ends; the offline message windows end
        /// with it, without the questions their closing would ask.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_pttCore != null)
                {
                    ClearEventHandlers();
                }
                if (_messageList != null)
                {
                    _messageList.Dispose();
                }
                foreach (NewMessage form in _newMessages)
                {
                    form.Dispose();
                }
                if (_userTokenForm != null && !_userTokenForm.IsDisposed)
                {
                    _userTokenForm.CloseForm();
                }
                _statusToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
