// Stand-in for the native engine's offline message (PttOffMsg): one message as the engine holds it,
// made by PttComClass.Messages.cs.
using System;
using System.Collections.Generic;

namespace SPttComLib
{
    public sealed class PttOffMsgClass : PttOffMsg
    {
        internal PttOffMsgClass()
        {
            Attachments = new List<PttAttachment>();
        }

        public uint MsgId { get; internal set; }
        public EOffMsgType Type { get; internal set; }
        public uint ContentId { get; internal set; }
        public string FromAddr { get; internal set; }
        public string FromNick { get; internal set; }
        public string ToAddr { get; internal set; }
        public string ToNick { get; internal set; }
        public string Text { get; internal set; }
        public DateTime SendTime { get; internal set; }
        public DateTime DeliveryTime { get; internal set; }
        public DateTime ReadTime { get; internal set; }
        public DateTime ExpirationTime { get; internal set; }
        public bool IsSendTimeSet { get; internal set; }
        public bool IsDeliveryTimeSet { get; internal set; }
        public bool IsReadTimeSet { get; internal set; }
        public bool IsExpirationTimeSet { get; internal set; }
        public EOffMsgSec SecurityState { get; internal set; }
        public EOffMsgSignStatus GetSignStatus { get; internal set; }
        internal List<PttAttachment> Attachments { get; private set; }

        /// <summary>
        /// True for a message the server keeps in the user's box; false for one only this engine
        /// holds (unsent, or one that could not be sent).
        /// </summary>
        internal bool OnServer { get; set; }

        /// <summary>
        /// The id of the other copy of the message: in the recipient's inbox for a sent message, in
        /// the sender's sent box for a received one.
        /// </summary>
        internal uint Peer { get; set; }

        /// <summary>
        /// The sender's signature (base64) and the thumbprint of the certificate it was made with;
        /// empty for an unsigned message.
        /// </summary>
        internal string Signature { get; set; }
        internal string Signer { get; set; }

        public uint AttachmentsCount
        {
            get { return (uint)Attachments.Count; }
        }

        public PttAttachment GetAttachmentAt(uint aIndex)
        {
            return Attachments[(int)aIndex];
        }
    }
}
