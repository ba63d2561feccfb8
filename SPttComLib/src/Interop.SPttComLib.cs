/*
 * Two COM event sink classes receive callbacks defined by the _IPttOffMsgBoxEvents and
 * _IPttComEvents interfaces. The second one turns every callback into a call on a matching public
 * delegate field. A caller assigns handlers to those fields, and each interface method then checks
 * its own field and, when it is non-null, invokes it with the same arguments in the same order. A
 * field left null makes its event a no-op, and nothing is queued or replayed if a handler is
 * assigned later. Both classes also carry an integer cookie field that starts at zero and is only
 * stored, never read, by the code here.
 */
namespace SPttComLib
{
	/// <summary>
	/// FHidden marks the type as hidden in the exported type library. ClassInterfaceType.None stops
	/// a class interface from being generated, so COM clients reach an instance only through the
	/// event interface it implements.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _IPttOffMsgBoxEvents_SinkHelper: _IPttOffMsgBoxEvents
	{
		/// <summary>
		/// Starts at zero, and nothing in this class reads it afterwards, so any value stored here
		/// is kept only for code outside these members.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Internal, so only code in this assembly can create the sink; the cookie begins at zero.
		/// </summary>
		internal _IPttOffMsgBoxEvents_SinkHelper() { m_dwCookie=0; }
	}

	// proxy class for the _IPttComEvents interface
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _IPttComEvents_SinkHelper: _IPttComEvents
	{
		/// <summary>
		/// Each delegate field maps one-to-one to an interface method below. Assigning with =
		/// replaces any handler already held, while += combines handlers into a multicast delegate
		/// that runs them in the order added.
		/// </summary>
		public _IPttComEvents_OnContactListEventHandler m_OnContactListDelegate;
		public _IPttComEvents_OnServerInviteEventHandler m_OnServerInviteDelegate;
		public _IPttComEvents_OnBootCompletedEventHandler m_OnBootCompletedDelegate;
		public _IPttComEvents_OnPTTNotifyIndEventHandler m_OnPTTNotifyIndDelegate;
		public _IPttComEvents_OnConnectionStateChangedEventHandler m_OnConnectionStateChangedDelegate;
		public _IPttComEvents_OnSendLogInfoEventHandler m_OnSendLogInfoDelegate;
		public _IPttComEvents_OnNoSessionToRecoverEventHandler m_OnNoSessionToRecoverDelegate;
		public _IPttComEvents_OnControlFlagEventHandler m_OnControlFlagDelegate;
		public _IPttComEvents_OnPasswordChangedEventHandler m_OnPasswordChangedDelegate;
		public _IPttComEvents_OnLoginCompletedEventHandler m_OnLoginCompletedDelegate;
		public _IPttComEvents_OnLoginWithPasswordEventHandler m_OnLoginWithPasswordDelegate;
		public _IPttComEvents_OnLoginWithPinEventHandler m_OnLoginWithPinDelegate;
		public _IPttComEvents_OnChangePinEventHandler m_OnChangePinDelegate;
		public _IPttComEvents_OnGetAddressFromCardEventHandler m_OnGetAddressFromCardDelegate;
		public _IPttComEvents_OnCardStatusChangeEventHandler m_OnCardStatusChangeDelegate;
		public _IPttComEvents_OnMsgSendEventHandler m_OnMsgSendDelegate;
		public _IPttComEvents_OnMsgDeletedEventHandler m_OnMsgDeletedDelegate;
		public _IPttComEvents_OnNewMsgEventHandler m_OnNewMsgDelegate;
		public _IPttComEvents_OnMsgChangedEventHandler m_OnMsgChangedDelegate;
		public _IPttComEvents_OnMsgLoadedEventHandler m_OnMsgLoadedDelegate;
		public _IPttComEvents_OnTokenNotifyEventHandler m_OnTokenNotifyDelegate;
		public _IPttComEvents_OnMsgSignStatusVerifiedEventHandler m_OnMsgSignStatusVerifiedDelegate;
		public _IPttComEvents_OnGetCertificateByMsgIdEventHandler m_OnGetCertificateByMsgIdDelegate;
		public _IPttComEvents_OnGetCertificateByRIDCnfEventHandler m_OnGetCertificateByRIDCnfDelegate;
		public _IPttComEvents_OnNewAppVersionAvailableEventHandler m_OnNewAppVersionAvailableDelegate;
		public _IPttComEvents_OnUnsendAddMsgEventHandler m_OnUnsendAddMsgDelegate;
		public _IPttComEvents_OnUnsendRemoveMsgEventHandler m_OnUnsendRemoveMsgDelegate;
		public _IPttComEvents_OnAttachmentChangedEventHandler m_OnAttachmentChangedDelegate;
		public _IPttComEvents_OnMyPresenceStatusChangedEventHandler m_OnMyPresenceStatusChangedDelegate;
		public _IPttComEvents_OnMissedEventsChangedEventHandler m_OnMissedEventsChangedDelegate;
		public _IPttComEvents_OnGetMissedEventsEventHandler m_OnGetMissedEventsDelegate;
		public _IPttComEvents_OnBckgModeNtfEventHandler m_OnBckgModeNtfDelegate;
		public _IPttComEvents_OnCallTryingEventHandler m_OnCallTryingDelegate;
		public _IPttComEvents_OnTestMethodEventHandler m_OnTestMethodDelegate;
		public _IPttComEvents_OnAcquireWakelockEventHandler m_OnAcquireWakelockDelegate;
		public _IPttComEvents_OnReleaseWakelockEventHandler m_OnReleaseWakelockDelegate;
		public _IPttComEvents_OnDeregisterByServerEventHandler m_OnDeregisterByServerDelegate;
		/// <summary>
		/// Same zero-initialised cookie as in the other sink; no method of this class touches it.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Every callback below follows this pattern: test the field for null, then invoke it
		/// directly. With no handler the call returns without doing anything, and any exception a
		/// handler throws leaves this method unhandled.
		/// </summary>
		public void OnContactList(PttContactList  contactList) { if(m_OnContactListDelegate != null ) m_OnContactListDelegate(contactList); }
		/// <summary>
		/// The four arguments reach the handler unchanged, including answerFlags and the info
		/// string exactly as received.
		/// </summary>
		public void OnServerInvite(PttSession  session,PttContact  contact,EAnswerFlags answerFlags,string info) { if(m_OnServerInviteDelegate != null ) m_OnServerInviteDelegate(session,contact,answerFlags,info); }
		/// <summary>
		/// Parameterless notifications such as this one carry no data, so the handler learns only
		/// that the event occurred.
		/// </summary>
		public void OnBootCompleted() { if(m_OnBootCompletedDelegate != null ) m_OnBootCompletedDelegate(); }
		public void OnPTTNotifyInd(string message,int code,int value) { if(m_OnPTTNotifyIndDelegate != null ) m_OnPTTNotifyIndDelegate(message,code,value); }
		/// <summary>
		/// port arrives as a ushort, so the handler always sees a value from 0 to 65535.
		/// </summary>
		public void OnConnectionStateChanged(EConnectionState state,ELoginMethodType loginMethod,string server,ushort port,string details) { if(m_OnConnectionStateChangedDelegate != null ) m_OnConnectionStateChangedDelegate(state,loginMethod,server,port,details); }
		public void OnSendLogInfo(string logInfo,int level) { if(m_OnSendLogInfoDelegate != null ) m_OnSendLogInfoDelegate(logInfo,level); }
		public void OnNoSessionToRecover() { if(m_OnNoSessionToRecoverDelegate != null ) m_OnNoSessionToRecoverDelegate(); }
		public void OnControlFlag(EControlType controlType,bool enabled,string value) { if(m_OnControlFlagDelegate != null ) m_OnControlFlagDelegate(controlType,enabled,value); }
		public void OnPasswordChanged(EChangePasswordCnfResults result,EChangePasswordCnfCausality causality) { if(m_OnPasswordChangedDelegate != null ) m_OnPasswordChangedDelegate(result,causality); }
		public void OnLoginCompleted(string  user,ELoginProtocolResult result,ELoginProtocolCausality causality,string  info) { if(m_OnLoginCompletedDelegate != null ) m_OnLoginCompletedDelegate(user,result,causality,info); }
		/// <summary>
		/// The four arrays and two strings are handed over as the same references received, in the
		/// same order; the method does not check their element types, lengths or nullness.
		/// </summary>
		public void OnLoginWithPassword(System.Array firstBuffer,System.Array secondBuffer,System.Array thirdBuffer,System.Array fourthBuffer,string firstText,string secondText) { if(m_OnLoginWithPasswordDelegate != null ) m_OnLoginWithPasswordDelegate(firstBuffer,secondBuffer,thirdBuffer,fourthBuffer,firstText,secondText); }
		public void OnLoginWithPin(EUserAcceptCertWithPinIndCause cause) { if(m_OnLoginWithPinDelegate != null ) m_OnLoginWithPinDelegate(cause); }
		public void OnChangePin(EChangePinCnfResult result,EChangePinCnfCausality causality) { if(m_OnChangePinDelegate != null ) m_OnChangePinDelegate(result,causality); }
		public void OnGetAddressFromCard(EGetAddressCnfResult result,EGetAddressCnfCausality causality,string  address) { if(m_OnGetAddressFromCardDelegate != null ) m_OnGetAddressFromCardDelegate(result,causality,address); }
		public void OnCardStatusChange(ECardStatus status) { if(m_OnCardStatusChangeDelegate != null ) m_OnCardStatusChangeDelegate(status); }
		public void OnMsgSend(PttOffMsg  msg,ESendOffMsgCnfResults result,ESendOffMsgCnfCausality causality) { if(m_OnMsgSendDelegate != null ) m_OnMsgSendDelegate(msg,result,causality); }
		/// <summary>
		/// msgIds is passed as an untyped System.Array, so the handler must cast its elements
		/// itself.
		/// </summary>
		public void OnMsgDeleted(System.Array msgIds,EDeleteOffMsgCnfResult result,EDeleteOffMsgCnfCause cause) { if(m_OnMsgDeletedDelegate != null ) m_OnMsgDeletedDelegate(msgIds,result,cause); }
		public void OnNewMsg(PttOffMsg  msg) { if(m_OnNewMsgDelegate != null ) m_OnNewMsgDelegate(msg); }
		public void OnMsgChanged(PttOffMsg  msg,EOffMsgStatus status) { if(m_OnMsgChangedDelegate != null ) m_OnMsgChangedDelegate(msg,status); }
		/// <summary>
		/// index, count and isLast pass through as given; nothing here checks that index is below
		/// count or that isLast agrees with the final index.
		/// </summary>
		public void OnMsgLoaded(PttOffMsg  msg,int index,int count,bool isLast) { if(m_OnMsgLoadedDelegate != null ) m_OnMsgLoadedDelegate(msg,index,count,isLast); }
		public void OnTokenNotify(EOffMsgsTokenType tokenType,EOffMsgsTokenState tokenState) { if(m_OnTokenNotifyDelegate != null ) m_OnTokenNotifyDelegate(tokenType,tokenState); }
		public void OnMsgSignStatusVerified(PttOffMsg  msg,EOffMsgSignStatus signStatus) { if(m_OnMsgSignStatusVerifiedDelegate != null ) m_OnMsgSignStatusVerifiedDelegate(msg,signStatus); }
		/// <summary>
		/// msgId is unsigned and is forwarded together with the three arrays without any range
		/// check.
		/// </summary>
		public void OnGetCertificateByMsgId(uint msgId,System.Array firstBuffer,System.Array secondBuffer,System.Array thirdBuffer) { if(m_OnGetCertificateByMsgIdDelegate != null ) m_OnGetCertificateByMsgIdDelegate(msgId,firstBuffer,secondBuffer,thirdBuffer); }
		public void OnGetCertificateByRIDCnf(System.Array firstBuffer,System.Array secondBuffer,System.Array thirdBuffer,EReservedCertificateID certificateId) { if(m_OnGetCertificateByRIDCnfDelegate != null ) m_OnGetCertificateByRIDCnfDelegate(firstBuffer,secondBuffer,thirdBuffer,certificateId); }
		public void OnNewAppVersionAvailable(string  version) { if(m_OnNewAppVersionAvailableDelegate != null ) m_OnNewAppVersionAvailableDelegate(version); }
		public void OnUnsendAddMsg(PttOffMsg  msg) { if(m_OnUnsendAddMsgDelegate != null ) m_OnUnsendAddMsgDelegate(msg); }
		public void OnUnsendRemoveMsg(uint msgId) { if(m_OnUnsendRemoveMsgDelegate != null ) m_OnUnsendRemoveMsgDelegate(msgId); }
		/// <summary>
		/// buffer, msgType, attachmentId and attachment go to the handler in that order, with
		/// attachmentId kept as the received uint.
		/// </summary>
		public void OnAttachmentChanged(System.Array buffer,EOffMsgType msgType,uint attachmentId,PttAttachment  attachment) { if(m_OnAttachmentChangedDelegate != null ) m_OnAttachmentChangedDelegate(buffer,msgType,attachmentId,attachment); }
		public void OnMyPresenceStatusChanged(EPresenceStatusTypes status) { if(m_OnMyPresenceStatusChangedDelegate != null ) m_OnMyPresenceStatusChangedDelegate(status); }
		/// <summary>
		/// count is forwarded as received, without clamping negative values to zero.
		/// </summary>
		public void OnMissedEventsChanged(int count) { if(m_OnMissedEventsChangedDelegate != null ) m_OnMissedEventsChangedDelegate(count); }
		public void OnGetMissedEvents(System.Array events) { if(m_OnGetMissedEventsDelegate != null ) m_OnGetMissedEventsDelegate(events); }
		public void OnBckgModeNtf(EBckgModeNtfResult result,EBckgModeNtfCausality causality) { if(m_OnBckgModeNtfDelegate != null ) m_OnBckgModeNtfDelegate(result,causality); }
		public void OnCallTrying() { if(m_OnCallTryingDelegate != null ) m_OnCallTryingDelegate(); }
		public void OnTestMethod(PttTestClass  testObject) { if(m_OnTestMethodDelegate != null ) m_OnTestMethodDelegate(testObject); }
		/// <summary>
		/// Acquire and release notifications go to separate delegates, so pairing each acquire with
		/// a later release is up to whoever handles both.
		/// </summary>
		public void OnAcquireWakelock(EPttManagerObjectId objectId) { if(m_OnAcquireWakelockDelegate != null ) m_OnAcquireWakelockDelegate(objectId); }
		public void OnReleaseWakelock(EPttManagerObjectId objectId) { if(m_OnReleaseWakelockDelegate != null ) m_OnReleaseWakelockDelegate(objectId); }
		/// <summary>
		/// Last callback; like the rest it forwards reason and details unchanged and returns
		/// nothing to the caller.
		/// </summary>
		public void OnDeregisterByServer(EDeregisterByServerReqReason reason,string details) { if(m_OnDeregisterByServerDelegate != null ) m_OnDeregisterByServerDelegate(reason,details); }
		/// <summary>
		/// Internal constructor that resets the cookie and every delegate, so a new sink forwards
		/// nothing until handlers are assigned.
		/// </summary>
		internal _IPttComEvents_SinkHelper()
		{
			m_dwCookie			=0;
			// C# already defaults these reference fields to null, and these assignments restate
			// that starting state field by field.
			m_OnContactListDelegate= null;
			m_OnServerInviteDelegate= null;
			m_OnBootCompletedDelegate= null;
			m_OnPTTNotifyIndDelegate= null;
			m_OnConnectionStateChangedDelegate= null;
			m_OnSendLogInfoDelegate= null;
			m_OnNoSessionToRecoverDelegate= null;
			m_OnControlFlagDelegate= null;
			m_OnPasswordChangedDelegate= null;
			m_OnLoginCompletedDelegate= null;
			m_OnLoginWithPasswordDelegate= null;
			m_OnLoginWithPinDelegate= null;
			m_OnChangePinDelegate= null;
			m_OnGetAddressFromCardDelegate= null;
			m_OnCardStatusChangeDelegate= null;
			m_OnMsgSendDelegate= null;
			m_OnMsgDeletedDelegate= null;
			m_OnNewMsgDelegate= null;
			m_OnMsgChangedDelegate= null;
			m_OnMsgLoadedDelegate= null;
			m_OnTokenNotifyDelegate= null;
			m_OnMsgSignStatusVerifiedDelegate= null;
			m_OnGetCertificateByMsgIdDelegate= null;
			m_OnGetCertificateByRIDCnfDelegate= null;
			m_OnNewAppVersionAvailableDelegate= null;
			m_OnUnsendAddMsgDelegate= null;
			m_OnUnsendRemoveMsgDelegate= null;
			m_OnAttachmentChangedDelegate= null;
			m_OnMyPresenceStatusChangedDelegate= null;
			m_OnMissedEventsChangedDelegate= null;
			m_OnGetMissedEventsDelegate= null;
			m_OnBckgModeNtfDelegate= null;
			m_OnCallTryingDelegate= null;
			m_OnTestMethodDelegate= null;
			m_OnAcquireWakelockDelegate= null;
			m_OnReleaseWakelockDelegate= null;
			// After this line every On method above is a no-op until its matching field is set.
			m_OnDeregisterByServerDelegate= null;
		}
	}
}
