/*
 * Defines enums for message flags, message states with signed variants, notification kinds and the
 * two message view modes, plus a generic two-parameter event delegate.
 */
namespace SecurePttWindowsClient
{
    public enum MessageFlag
    {
        Unknown,
        HasAttachment
    }

    public enum MessageState
    {
        Unknown,
        Error,
        Unsent,
        OuboxUnableToSend,
        InboxDelivered,
        InboxDeliveredSigned,
        InboxRead,
        InboxReadSigned,
        OutboxSent,
        OutboxSentSigned,
        OutboxDelivered,
        OutboxDeliveredSigned,
        OutboxRead,
        OutboxReadSigned
    }

    public enum NotificationState
    {
        Unknown,
        Sent,
        Delivered,
        Read,
        Deleted,
        Verified,
        UnsendAdd,
        UnsendRemove,
        DeletedExpired
    }

    public enum MsgViewMode
    {
        StandardView,
        ConversationView
    }

    /// <summary>
    /// A handler with a typed sender and typed event arguments, instead of EventHandler's object
    /// sender.
    /// </summary>
    public delegate void ChangeEventHandler<T, U>(T sender, U eventArgs);
}
