/*
 * Wires the engine event view to the provider's subscription methods. Each event is an explicit
 * implementation of _IPttComEvents_Event, so it is reachable only through that interface. That is
 * how the runtime reaches it after creating the provider for a PttCom subscription; on the
 * provider's own type only the add_/remove_ methods show. The accessors keep no state: any list of
 * sinks or connection-point advice lives behind those methods in the other part of the class.
 * PttCom's three own events are declared outside _IPttComEvents_Event and get no accessor here.
 */
namespace SPttComLib
{
	/// <summary>
	/// The _IPttComEvents_Event events, each served by the add_/remove_ method pair of the
	/// same name that the other part of this class declares.
	/// </summary>
	internal sealed partial class _IPttComEvents_EventProvider
	{
		/// <summary>
		/// value goes through unchanged, so += null calls add_OnContactList with null, and any
		/// check for null rests on that method.
		/// </summary>
		event _IPttComEvents_OnContactListEventHandler _IPttComEvents_Event.OnContactList { add { add_OnContactList(value); } remove { remove_OnContactList(value); } }
		event _IPttComEvents_OnServerInviteEventHandler _IPttComEvents_Event.OnServerInvite { add { add_OnServerInvite(value); } remove { remove_OnServerInvite(value); } }
		event _IPttComEvents_OnBootCompletedEventHandler _IPttComEvents_Event.OnBootCompleted { add { add_OnBootCompleted(value); } remove { remove_OnBootCompleted(value); } }
		event _IPttComEvents_OnPTTNotifyIndEventHandler _IPttComEvents_Event.OnPTTNotifyInd { add { add_OnPTTNotifyInd(value); } remove { remove_OnPTTNotifyInd(value); } }
		/// <summary>
		/// Add and remove are separate calls. Removing a handler that was never added still reaches
		/// remove_OnConnectionStateChanged.
		/// </summary>
		event _IPttComEvents_OnConnectionStateChangedEventHandler _IPttComEvents_Event.OnConnectionStateChanged { add { add_OnConnectionStateChanged(value); } remove { remove_OnConnectionStateChanged(value); } }
		event _IPttComEvents_OnSendLogInfoEventHandler _IPttComEvents_Event.OnSendLogInfo { add { add_OnSendLogInfo(value); } remove { remove_OnSendLogInfo(value); } }
		event _IPttComEvents_OnNoSessionToRecoverEventHandler _IPttComEvents_Event.OnNoSessionToRecover { add { add_OnNoSessionToRecover(value); } remove { remove_OnNoSessionToRecover(value); } }
		event _IPttComEvents_OnControlFlagEventHandler _IPttComEvents_Event.OnControlFlag { add { add_OnControlFlag(value); } remove { remove_OnControlFlag(value); } }
		event _IPttComEvents_OnPasswordChangedEventHandler _IPttComEvents_Event.OnPasswordChanged { add { add_OnPasswordChanged(value); } remove { remove_OnPasswordChanged(value); } }
		/// <summary>
		/// The three login events forward to three separate pairs, so a handler added to one is
		/// never passed to the others.
		/// </summary>
		event _IPttComEvents_OnLoginCompletedEventHandler _IPttComEvents_Event.OnLoginCompleted { add { add_OnLoginCompleted(value); } remove { remove_OnLoginCompleted(value); } }
		event _IPttComEvents_OnLoginWithPasswordEventHandler _IPttComEvents_Event.OnLoginWithPassword { add { add_OnLoginWithPassword(value); } remove { remove_OnLoginWithPassword(value); } }
		event _IPttComEvents_OnLoginWithPinEventHandler _IPttComEvents_Event.OnLoginWithPin { add { add_OnLoginWithPin(value); } remove { remove_OnLoginWithPin(value); } }
		event _IPttComEvents_OnChangePinEventHandler _IPttComEvents_Event.OnChangePin { add { add_OnChangePin(value); } remove { remove_OnChangePin(value); } }
		event _IPttComEvents_OnGetAddressFromCardEventHandler _IPttComEvents_Event.OnGetAddressFromCard { add { add_OnGetAddressFromCard(value); } remove { remove_OnGetAddressFromCard(value); } }
		event _IPttComEvents_OnCardStatusChangeEventHandler _IPttComEvents_Event.OnCardStatusChange { add { add_OnCardStatusChange(value); } remove { remove_OnCardStatusChange(value); } }
		event _IPttComEvents_OnMsgSendEventHandler _IPttComEvents_Event.OnMsgSend { add { add_OnMsgSend(value); } remove { remove_OnMsgSend(value); } }
		event _IPttComEvents_OnMsgDeletedEventHandler _IPttComEvents_Event.OnMsgDeleted { add { add_OnMsgDeleted(value); } remove { remove_OnMsgDeleted(value); } }
		/// <summary>
		/// Adding the same delegate twice calls add_OnNewMsg twice; how often the handler is then
		/// raised depends on that method.
		/// </summary>
		event _IPttComEvents_OnNewMsgEventHandler _IPttComEvents_Event.OnNewMsg { add { add_OnNewMsg(value); } remove { remove_OnNewMsg(value); } }
		event _IPttComEvents_OnMsgChangedEventHandler _IPttComEvents_Event.OnMsgChanged { add { add_OnMsgChanged(value); } remove { remove_OnMsgChanged(value); } }
		event _IPttComEvents_OnMsgLoadedEventHandler _IPttComEvents_Event.OnMsgLoaded { add { add_OnMsgLoaded(value); } remove { remove_OnMsgLoaded(value); } }
		event _IPttComEvents_OnTokenNotifyEventHandler _IPttComEvents_Event.OnTokenNotify { add { add_OnTokenNotify(value); } remove { remove_OnTokenNotify(value); } }
		event _IPttComEvents_OnMsgSignStatusVerifiedEventHandler _IPttComEvents_Event.OnMsgSignStatusVerified { add { add_OnMsgSignStatusVerified(value); } remove { remove_OnMsgSignStatusVerified(value); } }
		/// <summary>
		/// Like every line here, the certificate events differ only in their names. A new event in
		/// _IPttComEvents_Event needs a line in this form plus an add_/remove_ pair, or the class
		/// no longer implements the interface and fails to compile.
		/// </summary>
		event _IPttComEvents_OnGetCertificateByMsgIdEventHandler _IPttComEvents_Event.OnGetCertificateByMsgId { add { add_OnGetCertificateByMsgId(value); } remove { remove_OnGetCertificateByMsgId(value); } }
		event _IPttComEvents_OnGetCertificateByRIDCnfEventHandler _IPttComEvents_Event.OnGetCertificateByRIDCnf { add { add_OnGetCertificateByRIDCnf(value); } remove { remove_OnGetCertificateByRIDCnf(value); } }
		event _IPttComEvents_OnNewAppVersionAvailableEventHandler _IPttComEvents_Event.OnNewAppVersionAvailable { add { add_OnNewAppVersionAvailable(value); } remove { remove_OnNewAppVersionAvailable(value); } }
		/// <summary>
		/// OnUnsendAddMsg and OnUnsendRemoveMsg are two independent subscriptions, so a handler
		/// that needs both must be added to each.
		/// </summary>
		event _IPttComEvents_OnUnsendAddMsgEventHandler _IPttComEvents_Event.OnUnsendAddMsg { add { add_OnUnsendAddMsg(value); } remove { remove_OnUnsendAddMsg(value); } }
		event _IPttComEvents_OnUnsendRemoveMsgEventHandler _IPttComEvents_Event.OnUnsendRemoveMsg { add { add_OnUnsendRemoveMsg(value); } remove { remove_OnUnsendRemoveMsg(value); } }
		event _IPttComEvents_OnAttachmentChangedEventHandler _IPttComEvents_Event.OnAttachmentChanged { add { add_OnAttachmentChanged(value); } remove { remove_OnAttachmentChanged(value); } }
		/// <summary>
		/// This OnMyPresenceStatusChanged is the engine-wide event and shares no add_/remove_ pair
		/// with any session event.
		/// </summary>
		event _IPttComEvents_OnMyPresenceStatusChangedEventHandler _IPttComEvents_Event.OnMyPresenceStatusChanged { add { add_OnMyPresenceStatusChanged(value); } remove { remove_OnMyPresenceStatusChanged(value); } }
		event _IPttComEvents_OnMissedEventsChangedEventHandler _IPttComEvents_Event.OnMissedEventsChanged { add { add_OnMissedEventsChanged(value); } remove { remove_OnMissedEventsChanged(value); } }
		event _IPttComEvents_OnGetMissedEventsEventHandler _IPttComEvents_Event.OnGetMissedEvents { add { add_OnGetMissedEvents(value); } remove { remove_OnGetMissedEvents(value); } }
		event _IPttComEvents_OnBckgModeNtfEventHandler _IPttComEvents_Event.OnBckgModeNtf { add { add_OnBckgModeNtf(value); } remove { remove_OnBckgModeNtf(value); } }
		event _IPttComEvents_OnCallTryingEventHandler _IPttComEvents_Event.OnCallTrying { add { add_OnCallTrying(value); } remove { remove_OnCallTrying(value); } }
		/// <summary>
		/// OnTestMethod is served like the rest, even though the client calls no member of
		/// PttTestClass.
		/// </summary>
		event _IPttComEvents_OnTestMethodEventHandler _IPttComEvents_Event.OnTestMethod { add { add_OnTestMethod(value); } remove { remove_OnTestMethod(value); } }
		event _IPttComEvents_OnAcquireWakelockEventHandler _IPttComEvents_Event.OnAcquireWakelock { add { add_OnAcquireWakelock(value); } remove { remove_OnAcquireWakelock(value); } }
		event _IPttComEvents_OnReleaseWakelockEventHandler _IPttComEvents_Event.OnReleaseWakelock { add { add_OnReleaseWakelock(value); } remove { remove_OnReleaseWakelock(value); } }
		/// <summary>
		/// These lines map to interface events by name, so their order here carries no meaning.
		/// </summary>
		event _IPttComEvents_OnDeregisterByServerEventHandler _IPttComEvents_Event.OnDeregisterByServer { add { add_OnDeregisterByServer(value); } remove { remove_OnDeregisterByServer(value); } }
	}
}
