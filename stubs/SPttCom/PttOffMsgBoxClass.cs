// Stand-in for the native engine's offline message box (PttOffMsgBox). Messages come with their own
// issue; until then nothing hands one out (PttComClass.MsgBox).
using System;

namespace SPttComLib
{
    public sealed class PttOffMsgBoxClass : PttOffMsgBox
    {
        internal PttOffMsgBoxClass()
        {
        }

        private static Exception NotYet()
        {
            return new NotImplementedException("Offline messages are not in the engine stand-in yet.");
        }

        public uint Count { get { throw NotYet(); } }
        public uint UnsendCount { get { throw NotYet(); } }

        public PttOffMsg GetMsg(uint aMsgId) { throw NotYet(); }
        public PttOffMsg GetAt(uint aIndex) { throw NotYet(); }
        public void SetMsgRead(uint aMsgId) { throw NotYet(); }
        public PttOffMsg UnsendGetAt(uint aIndex) { throw NotYet(); }
        public PttOffMsg UnsendGetMsgLA(uint aMsgId) { throw NotYet(); }
        public void DownloadAttachment(uint aAttachmentId, string aAttachmentPath) { throw NotYet(); }
        public void DeleteAttachment(uint aAttachmentId) { throw NotYet(); }
    }
}
