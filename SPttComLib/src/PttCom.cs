using System;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Coclass interface of the engine object. It carries IPttCom's IID; the CoClass attribute is
	/// left off because PttComClass lives in the assembly that provides the engine. The members
	/// below are those of the newer engine the client calls that IPttCom in this type library
	/// lacks, so they have no DispId or vtable slot here.
	/// </summary>
	[ComImport]
	[Guid("780D6C92-364D-4ABD-B5C0-C8415CC599AE")]
	public interface PttCom : IPttCom, _IPttComEvents_Event
	{
		string MyPttAddr { get; }
		PttOffMsgBox MsgBox { get; }
		PttSession CreateSession([In][MarshalAs(UnmanagedType.BStr)] string aSessionId);
		void InitializeServices([In][ComAliasName("SPttComLib.EAnswerFlags")] EAnswerFlags aAnsweringMode, [In][MarshalAs(UnmanagedType.BStr)] string aTokenPath, [In][MarshalAs(UnmanagedType.BStr)] string aVersion, [In][MarshalAs(UnmanagedType.BStr)] string aClientPlatform, [In][MarshalAs(UnmanagedType.BStr)] string aPcIdentityHash, [In][MarshalAs(UnmanagedType.BStr)] string aModelId, [In][MarshalAs(UnmanagedType.BStr)] string aSystemId);
		/// <summary>
		/// Marks the recent list read up to and including the item with this TrId.
		/// </summary>
		void RecentListRead([In] ulong aMaxTrId);
		void DeleteRecentItem([In] Array aTrIds);
		event _IPttComEvents_OnRecentListEventHandler OnRecentList;
		event _IPttComEvents_OnRecentItemDeletedEventHandler OnRecentItemDeleted;
		event _IPttComEvents_OnInviteToConferenceEventHandler OnInviteToConference;
	}
}
