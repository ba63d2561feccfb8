// Stand-in for the native engine's attachment (PttAttachment) of an offline message or a session.
// An offline message's attachment is made by PttComClass.Messages.cs; sessions come with their own
// issue.
namespace SPttComLib
{
    public sealed class PttAttachmentClass : PttAttachment
    {
        internal PttAttachmentClass()
        {
        }

        public uint Id { get; internal set; }
        public string FileName { get; internal set; }
        public string FilePath { get; internal set; }
        public long FileSize { get; internal set; }
        public uint Progress { get; internal set; }
        public EAttachmentState State { get; internal set; }
        public EAttachmentFailedCausality Causality { get; internal set; }

        /// <summary>
        /// The attachment as it is now, for an event: the engine goes on changing its own.
        /// </summary>
        internal PttAttachmentClass Copy()
        {
            return (PttAttachmentClass)MemberwiseClone();
        }
    }
}
