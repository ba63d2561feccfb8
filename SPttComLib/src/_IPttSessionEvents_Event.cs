using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Managed event view of the _IPttSessionEvents source interface: one event per dispinterface
	/// member, each with the delegate of the same name. Over COM, _IPttSessionEvents_EventProvider
	/// serves it through the connection point; a managed engine raises the events itself.
	/// </summary>
	[ComEventInterface(typeof(_IPttSessionEvents), typeof(_IPttSessionEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType((short)16)]
	public interface _IPttSessionEvents_Event
	{
		event _IPttSessionEvents_OnTBAssignedEventHandler OnTBAssigned;
		event _IPttSessionEvents_OnTBReleasedEventHandler OnTBReleased;
		event _IPttSessionEvents_OnClientInviteCnfEventHandler OnClientInviteCnf;
		event _IPttSessionEvents_OnClientInviteFailedEventHandler OnClientInviteFailed;
		event _IPttSessionEvents_OnUserJoinedEventHandler OnUserJoined;
		event _IPttSessionEvents_OnUserLeavedEventHandler OnUserLeaved;
		event _IPttSessionEvents_OnChatMsgReceivedEventHandler OnChatMsgReceived;
		event _IPttSessionEvents_OnPictureReceivedEventHandler OnPictureReceived;
		event _IPttSessionEvents_OnTBConfirmEventHandler OnTBConfirm;
		event _IPttSessionEvents_OnSessionActivatedEventHandler OnSessionActivated;
		event _IPttSessionEvents_OnRecoveryEventHandler OnRecovery;
		event _IPttSessionEvents_OnMyStatusChangedExEventHandler OnMyStatusChangedEx;
		event _IPttSessionEvents_OnFileReceivedEventHandler OnFileReceived;
		event _IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler OnAttachmentNotifyReceived;
		event _IPttSessionEvents_OnAttachmentReceivedEventHandler OnAttachmentReceived;
		event _IPttSessionEvents_OnAttachmentChangedEventHandler OnAttachmentChanged;
		event _IPttSessionEvents_OnAttachmentRemoveEventHandler OnAttachmentRemove;
		event _IPttSessionEvents_OnGetConfAttachmentEventHandler OnGetConfAttachment;
	}
}
