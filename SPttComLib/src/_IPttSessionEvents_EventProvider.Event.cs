/*
 * Wires the session event view to the session provider's add_/remove_ methods through explicit
 * implementations, in the same shape as the engine-wide provider but for the _IPttSessionEvents
 * source interface. The accessors hold no state and pass each delegate through unchanged, null
 * included. PttSession's own three events, OnCallStateChanged, OnInviteUsersCnf and
 * OnParticipantListChanged, are declared outside _IPttSessionEvents_Event and have no accessor
 * here.
 */
namespace SPttComLib
{
	/// <summary>
	/// The _IPttSessionEvents_Event events, each served by the add_/remove_ method pair of the
	/// same name that the other part of this class declares.
	/// </summary>
	internal sealed partial class _IPttSessionEvents_EventProvider
	{
		/// <summary>
		/// Each line needs its add_/remove_ pair in the other part of the class. Adding an event to
		/// _IPttSessionEvents_Event without a line here fails to compile.
		/// </summary>
		event _IPttSessionEvents_OnTBAssignedEventHandler _IPttSessionEvents_Event.OnTBAssigned { add { add_OnTBAssigned(value); } remove { remove_OnTBAssigned(value); } }
		event _IPttSessionEvents_OnTBReleasedEventHandler _IPttSessionEvents_Event.OnTBReleased { add { add_OnTBReleased(value); } remove { remove_OnTBReleased(value); } }
		event _IPttSessionEvents_OnClientInviteCnfEventHandler _IPttSessionEvents_Event.OnClientInviteCnf { add { add_OnClientInviteCnf(value); } remove { remove_OnClientInviteCnf(value); } }
		event _IPttSessionEvents_OnClientInviteFailedEventHandler _IPttSessionEvents_Event.OnClientInviteFailed { add { add_OnClientInviteFailed(value); } remove { remove_OnClientInviteFailed(value); } }
		event _IPttSessionEvents_OnUserJoinedEventHandler _IPttSessionEvents_Event.OnUserJoined { add { add_OnUserJoined(value); } remove { remove_OnUserJoined(value); } }
		/// <summary>
		/// OnUserLeaved stands as named. Renaming it means renaming the interface event, its
		/// delegate and both methods together.
		/// </summary>
		event _IPttSessionEvents_OnUserLeavedEventHandler _IPttSessionEvents_Event.OnUserLeaved { add { add_OnUserLeaved(value); } remove { remove_OnUserLeaved(value); } }
		event _IPttSessionEvents_OnChatMsgReceivedEventHandler _IPttSessionEvents_Event.OnChatMsgReceived { add { add_OnChatMsgReceived(value); } remove { remove_OnChatMsgReceived(value); } }
		event _IPttSessionEvents_OnPictureReceivedEventHandler _IPttSessionEvents_Event.OnPictureReceived { add { add_OnPictureReceived(value); } remove { remove_OnPictureReceived(value); } }
		event _IPttSessionEvents_OnTBConfirmEventHandler _IPttSessionEvents_Event.OnTBConfirm { add { add_OnTBConfirm(value); } remove { remove_OnTBConfirm(value); } }
		event _IPttSessionEvents_OnSessionActivatedEventHandler _IPttSessionEvents_Event.OnSessionActivated { add { add_OnSessionActivated(value); } remove { remove_OnSessionActivated(value); } }
		event _IPttSessionEvents_OnRecoveryEventHandler _IPttSessionEvents_Event.OnRecovery { add { add_OnRecovery(value); } remove { remove_OnRecovery(value); } }
		event _IPttSessionEvents_OnMyStatusChangedExEventHandler _IPttSessionEvents_Event.OnMyStatusChangedEx { add { add_OnMyStatusChangedEx(value); } remove { remove_OnMyStatusChangedEx(value); } }
		event _IPttSessionEvents_OnFileReceivedEventHandler _IPttSessionEvents_Event.OnFileReceived { add { add_OnFileReceived(value); } remove { remove_OnFileReceived(value); } }
		event _IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler _IPttSessionEvents_Event.OnAttachmentNotifyReceived { add { add_OnAttachmentNotifyReceived(value); } remove { remove_OnAttachmentNotifyReceived(value); } }
		event _IPttSessionEvents_OnAttachmentReceivedEventHandler _IPttSessionEvents_Event.OnAttachmentReceived { add { add_OnAttachmentReceived(value); } remove { remove_OnAttachmentReceived(value); } }
		/// <summary>
		/// This OnAttachmentChanged has its own delegate type and add_/remove_ pair, separate from
		/// the engine-wide OnAttachmentChanged of _IPttComEvents_Event. A handler added here is not
		/// added to the engine's event.
		/// </summary>
		event _IPttSessionEvents_OnAttachmentChangedEventHandler _IPttSessionEvents_Event.OnAttachmentChanged { add { add_OnAttachmentChanged(value); } remove { remove_OnAttachmentChanged(value); } }
		event _IPttSessionEvents_OnAttachmentRemoveEventHandler _IPttSessionEvents_Event.OnAttachmentRemove { add { add_OnAttachmentRemove(value); } remove { remove_OnAttachmentRemove(value); } }
		/// <summary>
		/// As in the engine provider, the order of these lines is free, because the compiler
		/// matches them to the interface by name.
		/// </summary>
		event _IPttSessionEvents_OnGetConfAttachmentEventHandler _IPttSessionEvents_Event.OnGetConfAttachment { add { add_OnGetConfAttachment(value); } remove { remove_OnGetConfAttachment(value); } }
	}
}
