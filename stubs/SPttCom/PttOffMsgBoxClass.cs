// Stand-in for the native engine's offline message box (PttOffMsgBox): the messages of the user
// logged in, as the engine holds them (PttComClass.Messages.cs keeps them in step with the server).
using System.Collections.Generic;

namespace SPttComLib
{
    public sealed class PttOffMsgBoxClass : PttOffMsgBox
    {
        private readonly PttComClass _engine;

        internal PttOffMsgBoxClass(PttComClass engine)
        {
            _engine = engine;
            Messages = new List<PttOffMsgClass>();
            Unsent = new List<PttOffMsgClass>();
        }

        /// <summary>
        /// The inbox, the sent box and the messages that could not be sent, by id.
        /// </summary>
        internal List<PttOffMsgClass> Messages { get; private set; }

        /// <summary>
        /// The messages waiting to be sent, one per recipient, in the order they were written.
        /// </summary>
        internal List<PttOffMsgClass> Unsent { get; private set; }

        public uint Count
        {
            get
            {
                _engine.SyncBox();
                return (uint)Messages.Count;
            }
        }

        public uint UnsendCount
        {
            get
            {
                _engine.SyncBox();
                return (uint)Unsent.Count;
            }
        }

        public PttOffMsg GetAt(uint aIndex)
        {
            _engine.SyncBox();
            return Messages[(int)aIndex];
        }

        /// <summary>
        /// Null when the box has no message of that id (deleted or expired).
        /// </summary>
        public PttOffMsg GetMsg(uint aMsgId)
        {
            _engine.SyncBox();
            return Messages.Find(msg => msg.MsgId == aMsgId);
        }

        public PttOffMsg UnsendGetAt(uint aIndex)
        {
            _engine.SyncBox();
            return Unsent[(int)aIndex];
        }

        public PttOffMsg UnsendGetMsgLA(uint aMsgId)
        {
            _engine.SyncBox();
            return Unsent.Find(msg => msg.MsgId == aMsgId);
        }

        public void SetMsgRead(uint aMsgId)
        {
            _engine.SetMsgRead(aMsgId);
        }

        public void DownloadAttachment(uint aAttachmentId, string aAttachmentPath)
        {
            _engine.DownloadAttachment(aAttachmentId, aAttachmentPath);
        }

        public void DeleteAttachment(uint aAttachmentId)
        {
            _engine.DeleteAttachment(aAttachmentId);
        }
    }
}
