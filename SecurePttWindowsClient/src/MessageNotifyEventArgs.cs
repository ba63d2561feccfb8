using System;
using SPttComLib;

namespace SecurePttWindowsClient
{
    public delegate void MessageNotifyEventHandler(MessageNotifyEventArgs e);

    /// <summary>
    /// One change to the message boxes, as OffMsgManager hands it to the message list. Which of
    /// the other members is set depends on NotifyState: MsgIdList for Deleted and DeletedExpired,
    /// MsgId for UnsendRemove, MessageItem for every other state.
    /// </summary>
    public class MessageNotifyEventArgs : EventArgs
    {
        private readonly NotificationState _notifyState;
        private readonly Array _msgIdList;
        private readonly PttOffMsg _messageItem;
        private readonly uint _msgId;

        public MessageNotifyEventArgs(NotificationState notifyState, PttOffMsg messageItem)
        {
            _notifyState = notifyState;
            _messageItem = messageItem;
        }

        public MessageNotifyEventArgs(NotificationState notifyState, Array msgIdList)
        {
            _notifyState = notifyState;
            _msgIdList = msgIdList;
        }

        public MessageNotifyEventArgs(NotificationState notifyState, uint msgId)
        {
            _notifyState = notifyState;
            _msgId = msgId;
        }

        public NotificationState NotifyState
        {
            get { return _notifyState; }
        }

        public Array MsgIdList
        {
            get { return _msgIdList; }
        }

        public PttOffMsg MessageItem
        {
            get { return _messageItem; }
        }

        public uint MsgId
        {
            get { return _msgId; }
        }
    }
}
