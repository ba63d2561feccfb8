/*
 * Declares the events a client can subscribe to on the engine object, so it never works with
 * connection points directly. The ComEventInterface attribute pairs this view with the
 * _IPttComEvents source interface and with the provider class. When a handler is added on a
 * COM-backed PttCom, the runtime goes to that provider, whose explicit accessors forward to its
 * add_/remove_ methods. ComVisible(false) keeps this view out of what COM sees, and TypeLibType 16
 * is the FHidden flag. PttCom inherits these events and declares three more of its own beside
 * them.
 */
using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Managed event view of the _IPttComEvents source interface: one event per dispinterface
	/// member, each with the delegate of the same name. Over COM, _IPttComEvents_EventProvider
	/// serves it through the connection point; a managed engine raises the events itself.
	/// </summary>
	[ComEventInterface(typeof(_IPttComEvents), typeof(_IPttComEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType((short)16)]
	public interface _IPttComEvents_Event
	{
		/// <summary>
		/// Every event here must have a matching explicit accessor in _IPttComEvents_EventProvider,
		/// because that class implements this interface. Renaming or adding an event means changing
		/// both places.
		/// </summary>
		event _IPttComEvents_OnContactListEventHandler OnContactList;
		event _IPttComEvents_OnServerInviteEventHandler OnServerInvite;
		event _IPttComEvents_OnBootCompletedEventHandler OnBootCompleted;
		event _IPttComEvents_OnPTTNotifyIndEventHandler OnPTTNotifyInd;
		event _IPttComEvents_OnConnectionStateChangedEventHandler OnConnectionStateChanged;
		event _IPttComEvents_OnSendLogInfoEventHandler OnSendLogInfo;
		event _IPttComEvents_OnNoSessionToRecoverEventHandler OnNoSessionToRecover;
		event _IPttComEvents_OnControlFlagEventHandler OnControlFlag;
		/// <summary>
		/// Each event has its own delegate type, named _IPttComEvents_ plus the event name plus
		/// EventHandler. Handlers of similar events, such as OnLoginWithPassword and
		/// OnLoginWithPin, are therefore not interchangeable.
		/// </summary>
		event _IPttComEvents_OnPasswordChangedEventHandler OnPasswordChanged;
		event _IPttComEvents_OnLoginCompletedEventHandler OnLoginCompleted;
		event _IPttComEvents_OnLoginWithPasswordEventHandler OnLoginWithPassword;
		event _IPttComEvents_OnLoginWithPinEventHandler OnLoginWithPin;
		event _IPttComEvents_OnChangePinEventHandler OnChangePin;
		event _IPttComEvents_OnGetAddressFromCardEventHandler OnGetAddressFromCard;
		event _IPttComEvents_OnCardStatusChangeEventHandler OnCardStatusChange;
		event _IPttComEvents_OnMsgSendEventHandler OnMsgSend;
		event _IPttComEvents_OnMsgDeletedEventHandler OnMsgDeleted;
		event _IPttComEvents_OnNewMsgEventHandler OnNewMsg;
		event _IPttComEvents_OnMsgChangedEventHandler OnMsgChanged;
		event _IPttComEvents_OnMsgLoadedEventHandler OnMsgLoaded;
		event _IPttComEvents_OnTokenNotifyEventHandler OnTokenNotify;
		event _IPttComEvents_OnMsgSignStatusVerifiedEventHandler OnMsgSignStatusVerified;
		event _IPttComEvents_OnGetCertificateByMsgIdEventHandler OnGetCertificateByMsgId;
		event _IPttComEvents_OnGetCertificateByRIDCnfEventHandler OnGetCertificateByRIDCnf;
		event _IPttComEvents_OnNewAppVersionAvailableEventHandler OnNewAppVersionAvailable;
		event _IPttComEvents_OnUnsendAddMsgEventHandler OnUnsendAddMsg;
		event _IPttComEvents_OnUnsendRemoveMsgEventHandler OnUnsendRemoveMsg;
		event _IPttComEvents_OnAttachmentChangedEventHandler OnAttachmentChanged;
		event _IPttComEvents_OnMyPresenceStatusChangedEventHandler OnMyPresenceStatusChanged;
		event _IPttComEvents_OnMissedEventsChangedEventHandler OnMissedEventsChanged;
		event _IPttComEvents_OnGetMissedEventsEventHandler OnGetMissedEvents;
		event _IPttComEvents_OnBckgModeNtfEventHandler OnBckgModeNtf;
		event _IPttComEvents_OnCallTryingEventHandler OnCallTrying;
		event _IPttComEvents_OnTestMethodEventHandler OnTestMethod;
		event _IPttComEvents_OnAcquireWakelockEventHandler OnAcquireWakelock;
		event _IPttComEvents_OnReleaseWakelockEventHandler OnReleaseWakelock;
		/// <summary>
		/// The order of these declarations carries no meaning for the provider, which is matched to
		/// them by event name, not by position.
		/// </summary>
		event _IPttComEvents_OnDeregisterByServerEventHandler OnDeregisterByServer;
	}
}
