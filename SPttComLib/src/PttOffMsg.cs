using System;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Coclass interface of one offline message; it carries IPttOffMsg's IID, without the CoClass
	/// attribute (PttOffMsgClass lives in the assembly that provides the engine). IPttOffMsg here
	/// declares only GetAttachmentAt, so the read-only properties the client reads are declared
	/// here, without DispIds. A time is meaningful only when its Is...Set flag is true.
	/// </summary>
	[ComImport]
	[Guid("0ACBEDA4-0AAF-41B1-9833-00C7D1357D1B")]
	public interface PttOffMsg : IPttOffMsg
	{
		uint MsgId { get; }
		EOffMsgType Type { get; }
		uint ContentId { get; }
		string FromAddr { get; }
		string FromNick { get; }
		string ToAddr { get; }
		string ToNick { get; }
		string Text { get; }
		DateTime SendTime { get; }
		DateTime DeliveryTime { get; }
		DateTime ReadTime { get; }
		DateTime ExpirationTime { get; }
		bool IsSendTimeSet { get; }
		bool IsDeliveryTimeSet { get; }
		bool IsReadTimeSet { get; }
		bool IsExpirationTimeSet { get; }
		EOffMsgSec SecurityState { get; }
		EOffMsgSignStatus GetSignStatus { get; }
		/// <summary>
		/// GetAttachmentAt takes indexes 0 to AttachmentsCount - 1.
		/// </summary>
		uint AttachmentsCount { get; }
	}
}
