using System;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Coclass interface of a session; it carries IPttSession's IID, without the CoClass attribute
	/// (PttSessionClass lives in the assembly that provides the engine). The members below are
	/// those of the newer engine the client calls that IPttSession in this type library lacks, so
	/// they have no DispId or vtable slot here.
	/// </summary>
	[ComImport]
	[Guid("2D681BA8-0D26-456F-B2E7-F00F117BDBB2")]
	public interface PttSession : IPttSession, _IPttSessionEvents_Event
	{
		string Id { get; }
		string Originator { get; }
		string SessionName { get; set; }
		int ParticipantsInCall { get; }
		void InviteUsers([In][ComAliasName("SPttComLib.EInviteType")] EInviteType aInviteType);
		void CallAnswer();
		void CallHangup();
		void Retry();
		void Leave();
		event _IPttSessionEvents_OnCallStateChangedEventHandler OnCallStateChanged;
		event _IPttSessionEvents_OnInviteUsersCnfEventHandler OnInviteUsersCnf;
		event _IPttSessionEvents_OnParticipantListChangedEventHandler OnParticipantListChanged;
	}
}
