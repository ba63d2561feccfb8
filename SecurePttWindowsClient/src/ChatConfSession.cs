/*
 * Wraps a conference chat session around a PttSession interface. It turns attachment events into
 * chat entries on a ChatConfForm and forwards send, download and delete requests for attachments
 * to that interface. The three attachment handlers work out whether the local user or someone else
 * sent the file, then call NotifyUserAboutAttachment, which picks a chat message from the
 * attachment's state. ShowSessionForm creates the form on first use. The handlers use Gui without
 * a null check, so they rely on the form already existing.
 */
using System;
using System.Windows.Forms;
using SPttComLib;
using SecurePttWindowsClient.SessionModule;
using Utils;

namespace SecurePttWindowsClient
{
    public class ChatConfSession : Session
    {
        public ChatConfSession(PttSession sessionIFace, int sessionId, string invitationFrom,
                                IConfForm confForm)
            : base(sessionIFace, sessionId, invitationFrom, confForm)
        { }

        public ChatConfSession(PttSession sessionIFace, int sessionId, string invitationFrom)
            : base(sessionIFace, sessionId, invitationFrom)
        { }

        /// <summary>
        /// Casts the base form through object to ChatConfForm. This throws InvalidCastException if
        /// the stored form is some other IConfForm, and yields null when no form exists.
        /// </summary>
        public new ChatConfForm Gui { get { return (ChatConfForm)(object)base.Gui; } }

        /// <summary>
        /// Always refreshes the attachment's entry in the form first. Only the listed states then
        /// add a chat line, credited to the local nickname as a sent item. For asDownloading and
        /// asDeleted, NotifyUserAboutAttachment has no matching case, so only the form entry
        /// changes.
        /// </summary>
        private void OnAttachmentChanged(UInt32 attachmentId, PttAttachment attachment)
        {
            Gui.AddUpdateAttachment(attachmentId, attachment);

            switch (attachment.State)
            {
                case EAttachmentState.asConfirmed:
                case EAttachmentState.asCompleted:
                case EAttachmentState.asDownloading:
                case EAttachmentState.asFailed:
                case EAttachmentState.asDeleted:
                case EAttachmentState.asCanceled:
                    {
                        NotifyUserAboutAttachment(CnfAttachmentInfoItem.Dir.Send, LoginControl.Instance.NickName, "", attachment);
                        break;
                    }
            } // switch
        }

        private void OnAttachmentReceived(PttContact from, string timeStamp, PttAttachment attachment)
        {
            // The sound plays before the sender is checked, so it also plays when the local user's
            // own attachment comes back.
            MainForm.PlaySound(Properties.Settings.Default.NodePictureReceived);
            // An attachment whose sender address equals the local PTT address is treated as one we
            // sent; any other sender counts as received.
            CnfAttachmentInfoItem.Dir direction = from.PttAddr == MainForm.Instance.PttAddress ?
                CnfAttachmentInfoItem.Dir.Send : CnfAttachmentInfoItem.Dir.Receive;

            NotifyUserAboutAttachment(direction, from.Nick, timeStamp, attachment);

            Gui.FlashtNotify(true);
        }

        private void OnAttachmentNotifyReceived(PttContact from, string timeStamp, PttAttachment attachment)
        {
            CnfAttachmentInfoItem.Dir direction = from.PttAddr == MainForm.Instance.PttAddress ?
                CnfAttachmentInfoItem.Dir.Send : CnfAttachmentInfoItem.Dir.Receive;

            // Only the local user's own attachments are added to the attachment list through this
            // path, using the overload without an id. Remote notifications produce just the chat
            // line.
            if (direction == CnfAttachmentInfoItem.Dir.Send)
            {
                Gui.AddUpdateAttachment(attachment);
            } // if (direction == CnfAttachmentInfoItem.Dir.Send)

            NotifyUserAboutAttachment(direction, from.Nick, timeStamp, attachment);
        } // private void OnAttachmentNotifyReceived(PttContact from, string timeStamp, SPttComLib.PttAttachment attachment)

        /// <summary>
        /// The chat time is the current local clock, formatted with ChatMessageTimeFormat. The size
        /// is made human-readable by FormatByteSize.
        /// </summary>
        private void NotifyUserAboutAttachment(CnfAttachmentInfoItem.Dir direction, string from, string timeStamp, PttAttachment attachment)
        {
            
            string itemTime = DateTime.Now.ToString(ChatMessageTimeFormat);
            string itemFrom = from;
            string attSize = FormatByteSize.Format(attachment.FileSize);

            // Direction selects the entry style: local entries for Send, remote entries for
            // Receive.
            ChatItemType type = (direction == CnfAttachmentInfoItem.Dir.Send) ?
                ChatItemType.LocalAttachmentEntry : ChatItemType.RemoteAttachmentEntry;

            switch (attachment.State)
            {
                case EAttachmentState.asStarted:
                    Gui.AppendMessageToChat(type, itemTime, itemFrom,
                            Properties.Resources.UserStartedUploadingFile, attachment);
                    Gui.ShowAttachmentTopPanel();
                    break;

                // Progress updates reuse the "started uploading" text, so each progress event
                // appends another such line.
                case EAttachmentState.asProgress:
                    Gui.AppendMessageToChat(type, itemTime, itemFrom,
                            Properties.Resources.UserStartedUploadingFile, attachment);
                    break;

                case EAttachmentState.asCanceled:
                    Gui.AppendMessageToChat(type, itemTime, itemFrom,
                            Properties.Resources.UserCanceledUploadingFile, attachment);
                    break;

                case EAttachmentState.asFailed:
                    Gui.AppendMessageToChat(type, itemTime, itemFrom,
                            Properties.Resources.UserFailedUploadingFile, attachment);
                    break;

                // Completed and already-present attachments share the "completed" message.
                case EAttachmentState.asCompleted:
                case EAttachmentState.asPresent:
                    Gui.AppendMessageToChat(type, itemTime, itemFrom,
                            Properties.Resources.UserCompletedUploadingFile, attachment);
                    break;

                // Confirmation only reveals the attachment panel and writes no chat line. States
                // not listed here write nothing at all.
                case EAttachmentState.asConfirmed:
                    Gui.ShowAttachmentTopPanel();
                    break;
            } // switch
        } // private void NotifyUserAboutAttachment(CnfAttachmentInfoItem.Dir direction, string from, string timeStamp, PttAttachment attachment)

        /// <summary>
        /// This call and the two below do nothing when no session interface is attached; no error
        /// is raised.
        /// </summary>
        public void SendAttachments(string[] filenames)
        {
            if (_interface != null)
            {
                _interface.SendConfAttachment(filenames);
            } // if (_interface != null)
        } // public void SendAttachments(string[] filenames)

        public void DownloadAttachment(UInt32 attachmentId, string filepath)
        {
            if (_interface != null)
            {
                _interface.DownloadConfAttachment(attachmentId, filepath);
            } // if (_interface != null)
        }

        public void DeleteAttachment(UInt32 attachmentId)
        {
            if (_interface != null)
            {
                _interface.DeleteConfAttachment(attachmentId);
            } // if (_interface != null)
        }

        override public void ShowSessionForm(SessionDirectionType sessionDirection)
        {
            // The direction is stored before the early return, so a pending outgoing session still
            // records it even though no form is created yet.
            _sessionDirection = sessionDirection;

            if (sessionDirection == SessionDirectionType.PendingOutgoingSession)
                return;

            // The form is created on the first call that gets past the pending-outgoing check.
            if (Gui == null) { _gui = new ChatConfForm(this); }

            // An already visible form is just re-enabled and focused, and its window state is left
            // as it is.
            if (Gui.Visible)
            {
                Gui.EnableForm();
                Gui.Focus();
            }
            else
            {
                // Incoming sessions open minimized and flash to draw attention, while outgoing and
                // chat-room sessions open normally. Other directions leave a hidden form hidden.
                switch (sessionDirection)
                {
                    case SessionDirectionType.PendingIncommingSession:
                    case SessionDirectionType.IncommingSession:
                        if (Gui != null) { Gui.WindowState = FormWindowState.Minimized; Gui.Show(); Gui.FlashtNotify(true); }
                        break; // case SessionDirectionType.IncommingSession:
                    case SessionDirectionType.OutgoingSession:
                    case SessionDirectionType.IncommingChatRoomSession:
                        if (Gui != null) { Gui.WindowState = FormWindowState.Normal; Gui.Show(); }
                        break; // case SessionDirectionType.OutgoingSession / SessionDirectionType.IncommingChatRoomSession:
                } // switch (sessionDirection)
            } // else

            // The session list and title are refreshed on every call that reaches this point,
            // whether the form is visible or not.
            if (Gui != null)
            {
                Gui.FillSessionList(SessionList);
                Gui.UpdateTitle(SessionName);
            }
        } // override public void ShowSessionForm(SessionDirectionType sessionDirection)

        /// <summary>
        /// Hands this session to the form so it can renew itself. Without a form this does nothing.
        /// </summary>
        override public void RenewSession()
        {
            if (Gui != null)
            {
                Gui.RenewSession(this);
            } // if (Gui != null)
        } // override public void RenewSession()

    } // public class ChatConfSession : Session
}
