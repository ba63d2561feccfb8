/*
 * Declares the dispatch-only COM event interface that the SPttComLib component calls back on,
 * along with managed delegate types that mirror some of those callbacks. Each callback is routed
 * by its DispId through IDispatch::Invoke, so the numbers, not the order of the methods, must
 * agree with the component's type library. Arguments arrive in four forms: BSTRs converted to
 * strings, interface pointers wrapped by the runtime, enums tagged with their type-library alias,
 * and SAFEARRAYs exposed as untyped System.Array. The delegates repeat the callbacks' parameter
 * lists and marshaling attributes, so one handler method signature fits both the interface member
 * and its delegate.
 */
namespace SPttComLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport marks this as a definition taken from the component's type library, not an
    /// interface defined in managed code. InterfaceIsIDispatch with FDispatchable means calls come
    /// late-bound through IDispatch::Invoke. The GUID is the interface ID a sink must answer to
    /// when it is connected to the source, so changing it or the dispatch flags breaks the match
    /// with the component.
    /// </summary>
    [ComImportAttribute(), TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch), GuidAttribute("63409CD4-6978-4F14-9668-93934C989922")]
    public interface _IPttComEvents
    {
        
        /// <summary>
        /// DispIds route calls, not position. An Invoke carrying DispId 1 reaches OnContactList
        /// even if members are reordered, but renumbering a member sends that event to the wrong
        /// handler. The contact list arrives as a runtime-wrapped interface pointer, so every
        /// member read from it is another COM call into the component.
        /// </summary>
        [DispIdAttribute(1), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnContactList([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttContactList aContactList);
        
        /// <summary>
        /// ComAliasName on aAnsweringMode is metadata only. The enum crosses as its underlying
        /// integer, so a value the managed enum does not name still arrives unchanged and a
        /// handler's switch needs a default case.
        /// </summary>
        [DispIdAttribute(2), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnServerInvite([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttSession aSession, [InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttContact aFrom, [InAttribute()] [ComAliasName("SPttComLib.EAnswerFlags")] EAnswerFlags aAnsweringMode, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aSessionName);
        
        [DispIdAttribute(3), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnBootCompleted();
        
        /// <summary>
        /// aResultId and aPttCmd are plain 32-bit ints, not enums, so no value is checked or mapped
        /// here. Only aResultText is converted, from a BSTR.
        /// </summary>
        [DispIdAttribute(4), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPTTNotifyInd([InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aResultText, [InAttribute()] int aResultId, [InAttribute()] int aPttCmd);
        
        /// <summary>
        /// aPort is an unsigned 16-bit value, ranging from 0 to 65535. Storing it in an int keeps
        /// every value, so 65535 stays 65535, but casting it to short would turn 65535 into -1.
        /// </summary>
        [DispIdAttribute(5), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnConnectionStateChanged([InAttribute()] [ComAliasName("SPttComLib.EConnectionState")] EConnectionState aConnectionState, [InAttribute()] [ComAliasName("SPttComLib.ELoginMethodType")] ELoginMethodType aLoginMethod, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aPttAddr, [InAttribute()] ushort aPort, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aNick);
        
        /// <summary>
        /// aLogLevel is a raw int with no enum, so the set of levels is whatever the component
        /// sends; nothing here limits its range.
        /// </summary>
        [DispIdAttribute(6), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnSendLogInfo([InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aLogText, [InAttribute()] int aLogLevel);
        
        [DispIdAttribute(7), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnNoSessionToRecover();
        
        /// <summary>
        /// Under COM interop's default marshaling, aFlagValue crosses as a VARIANT_BOOL, where 0 is
        /// false and -1 is true. aParam is a separate string whose use depends on aFlagType.
        /// </summary>
        [DispIdAttribute(8), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnControlFlag([InAttribute()] [ComAliasName("SPttComLib.EControlType")] EControlType aFlagType, [InAttribute()] bool aFlagValue, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aParam);
        
        [DispIdAttribute(9), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPasswordChanged([InAttribute()] [ComAliasName("SPttComLib.EChangePasswordCnfResults")] EChangePasswordCnfResults aRspNum, [InAttribute()] [ComAliasName("SPttComLib.EChangePasswordCnfCausality")] EChangePasswordCnfCausality cause);
        
        /// <summary>
        /// The outcome comes as two separate enums, aResult and cause, so a handler must read both
        /// to know what happened. A null BSTR converts to a null string, so aNick and aLink can be
        /// null.
        /// </summary>
        [DispIdAttribute(10), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLoginCompleted([InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aNick, [InAttribute()] [ComAliasName("SPttComLib.ELoginProtocolResult")] ELoginProtocolResult aResult, [InAttribute()] [ComAliasName("SPttComLib.ELoginProtocolCausality")] ELoginProtocolCausality cause, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aLink);
        
        /// <summary>
        /// The four certificate arguments are SAFEARRAYs exposed as untyped System.Array. The
        /// signature fixes neither element type nor rank, so a handler has to check them, for
        /// example with Rank and GetType().GetElementType(), before casting. The two grid strings
        /// arrive as ordinary BSTR conversions.
        /// </summary>
        [DispIdAttribute(11), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLoginWithPassword([InAttribute()] Array aCertificate, [InAttribute()] Array aCACert, [InAttribute()] Array aRootCert, [InAttribute()] Array aCertHash, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aGridPos, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aGridData);
        
        [DispIdAttribute(12), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnLoginWithPin([InAttribute()] [ComAliasName("SPttComLib.EUserAcceptCertWithPinIndCause")] EUserAcceptCertWithPinIndCause cause);
        
        [DispIdAttribute(13), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnChangePin([InAttribute()] [ComAliasName("SPttComLib.EChangePinCnfResult")] EChangePinCnfResult result, [InAttribute()] [ComAliasName("SPttComLib.EChangePinCnfCausality")] EChangePinCnfCausality cause);
        
        /// <summary>
        /// result and cause are separate enums, as in the other confirmation callbacks. aAddress is
        /// a BSTR that can arrive as a null string.
        /// </summary>
        [DispIdAttribute(14), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetAddressFromCard([InAttribute()] [ComAliasName("SPttComLib.EGetAddressCnfResult")] EGetAddressCnfResult result, [InAttribute()] [ComAliasName("SPttComLib.EGetAddressCnfCausality")] EGetAddressCnfCausality cause, [InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aAddress);
        
        [DispIdAttribute(15), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnCardStatusChange([InAttribute()] [ComAliasName("SPttComLib.ECardStatus")] ECardStatus aCardStatus);
        
        /// <summary>
        /// aResult and aCausality have no [In] attribute, but by-value enums are passed in only
        /// either way. They therefore marshal the same as the [In] enums of the other callbacks.
        /// </summary>
        [DispIdAttribute(16), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMsgSend([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttOffMsg aOffMsg, [ComAliasName("SPttComLib.ESendOffMsgCnfResults")] ESendOffMsgCnfResults aResult, [ComAliasName("SPttComLib.ESendOffMsgCnfCausality")] ESendOffMsgCnfCausality aCausality);
        
        /// <summary>
        /// One callback reports a single result and cause for the whole aOffMsgIdList. The list is
        /// an untyped System.Array, so its element type has to be checked before its ids are read.
        /// </summary>
        [DispIdAttribute(17), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMsgDeleted([InAttribute()] Array aOffMsgIdList, [InAttribute()] [ComAliasName("SPttComLib.EDeleteOffMsgCnfResult")] EDeleteOffMsgCnfResult aResult, [InAttribute()] [ComAliasName("SPttComLib.EDeleteOffMsgCnfCause")] EDeleteOffMsgCnfCause aCausality);
        
        [DispIdAttribute(18), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnNewMsg([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttOffMsg aOffMsg);
        
        [DispIdAttribute(19), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMsgChanged([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttOffMsg aOffMsg, [ComAliasName("SPttComLib.EOffMsgStatus")] EOffMsgStatus aStatus);
        
        /// <summary>
        /// aRemain and aTotal are by-value ints without [In], which changes nothing about how they
        /// marshal. Nothing here relates the two counts, so a handler that divides by aTotal has to
        /// guard against zero.
        /// </summary>
        [DispIdAttribute(20), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMsgLoaded([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttOffMsg aOffMsg, int aRemain, int aTotal, [InAttribute()] bool aFirstTimeLoaded);
        
        [DispIdAttribute(21), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTokenNotify([InAttribute()] [ComAliasName("SPttComLib.EOffMsgsTokenType")] EOffMsgsTokenType aTokenType, [InAttribute()] [ComAliasName("SPttComLib.EOffMsgsTokenState")] EOffMsgsTokenState aTokenState);
        
        [DispIdAttribute(22), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMsgSignStatusVerified([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttOffMsg aOffMsg, [InAttribute()] [ComAliasName("SPttComLib.EOffMsgSignStatus")] EOffMsgSignStatus aSignStatus);
        
        /// <summary>
        /// aOffMsgId is an unsigned 32-bit id, so values above 2147483647 are valid. Casting one to
        /// int makes it negative; for example, 4294967295 becomes -1.
        /// </summary>
        [DispIdAttribute(23), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetCertificateByMsgId([InAttribute()] uint aOffMsgId, [InAttribute()] Array aCert, [InAttribute()] Array aCACert, [InAttribute()] Array aRootCert);
        
        /// <summary>
        /// These are the same three certificate arrays as OnGetCertificateByMsgId. Here they are
        /// keyed by the enum aRID, and the key comes last instead of first, so handlers must follow
        /// this argument order.
        /// </summary>
        [DispIdAttribute(24), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetCertificateByRIDCnf([InAttribute()] Array aCert, [InAttribute()] Array aCACert, [InAttribute()] Array aRootCert, [InAttribute()] [ComAliasName("SPttComLib.EReservedCertificateID")] EReservedCertificateID aRID);
        
        [DispIdAttribute(25), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnNewAppVersionAvailable([InAttribute(), MarshalAsAttribute(UnmanagedType.BStr)] string aLink);
        
        [DispIdAttribute(26), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnUnsendAddMsg([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttOffMsg aOffMsg);
        
        [DispIdAttribute(27), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnUnsendRemoveMsg([InAttribute()] uint aMsgId);
        
        /// <summary>
        /// Three argument kinds mix here: idxList is an untyped System.Array, aTempId an unsigned
        /// 32-bit value, and aAttachment a runtime-wrapped interface pointer. Each needs its own
        /// handling in a handler.
        /// </summary>
        [DispIdAttribute(28), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAttachmentChanged([InAttribute()] Array idxList, [InAttribute()] [ComAliasName("SPttComLib.EOffMsgType")] EOffMsgType aMsgType, [InAttribute()] uint aTempId, [InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttAttachment aAttachment);
        
        [DispIdAttribute(29), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMyPresenceStatusChanged([InAttribute()] [ComAliasName("SPttComLib.EPresenceStatusTypes")] EPresenceStatusTypes aMsgType);
        
        /// <summary>
        /// aTotalUnreadCount is a signed int, so the signature alone does not exclude negative
        /// values.
        /// </summary>
        [DispIdAttribute(30), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMissedEventsChanged([InAttribute()] int aTotalUnreadCount);
        
        /// <summary>
        /// aMissedEvents is a SAFEARRAY exposed as System.Array with no element type in the
        /// signature, so a handler has to inspect it before use.
        /// </summary>
        [DispIdAttribute(31), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnGetMissedEvents([InAttribute()] Array aMissedEvents);
        
        [DispIdAttribute(32), MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnBckgModeNtf([InAttribute()] [ComAliasName("SPttComLib.EBckgModeNtfResult")] EBckgModeNtfResult aResult, [InAttribute()] [ComAliasName("SPttComLib.EBckgModeNtfCausality")] EBckgModeNtfCausality aCausality);
        
        [DispIdAttribute(33), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnCallTrying();
        
        [DispIdAttribute(34), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTestMethod([InAttribute(), MarshalAsAttribute(UnmanagedType.Interface)] PttTestClass aPttTestClass);
        
        [DispIdAttribute(35), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAcquireWakelock([InAttribute()] [ComAliasName("SPttComLib.EPttManagerObjectId")] EPttManagerObjectId aId);
        
        [DispIdAttribute(36), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnReleaseWakelock([InAttribute()] [ComAliasName("SPttComLib.EPttManagerObjectId")] EPttManagerObjectId aId);
        
        /// <summary>
        /// aMessage has no [In] attribute, but a by-value string is passed in only by default. It
        /// is converted from a BSTR like the other string parameters and can be null.
        /// </summary>
        [DispIdAttribute(37), MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDeregisterByServer([InAttribute()] [ComAliasName("SPttComLib.EDeregisterByServerReqReason")] EDeregisterByServerReqReason aDeregisterByServerReqReason, [MarshalAsAttribute(UnmanagedType.BStr)] string aMessage);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of anything exported to COM. It only gives managed
    /// code a type whose parameters and marshaling attributes match OnContactList.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnContactListEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContactList aContactList);

    /// <summary>
    /// The session and the inviting contact arrive as interface pointers, in the order of
    /// OnServerInvite.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnServerInviteEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttSession aSession, [In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, ComAliasName("SPttComLib.EAnswerFlags")] EAnswerFlags aAnsweringMode, [In, MarshalAs(UnmanagedType.BStr)] string aSessionName);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnBootCompletedEventHandler();

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnPTTNotifyIndEventHandler([In, MarshalAs(UnmanagedType.BStr)] string aResultText, [In] int aResultId, [In] int aPttCmd);

    /// <summary>
    /// Parameter order and types match OnConnectionStateChanged exactly, including the ushort
    /// aPort, so one handler method signature binds to this delegate and implements the interface
    /// member.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnConnectionStateChangedEventHandler([In, ComAliasName("SPttComLib.EConnectionState")] EConnectionState aConnectionState, [In, ComAliasName("SPttComLib.ELoginMethodType")] ELoginMethodType aLoginMethod, [In, MarshalAs(UnmanagedType.BStr)] string aPttAddr, [In] ushort aPort, [In, MarshalAs(UnmanagedType.BStr)] string aNick);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnSendLogInfoEventHandler([In, MarshalAs(UnmanagedType.BStr)] string aLogText, [In] int aLogLevel);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnControlFlagEventHandler([In, ComAliasName("SPttComLib.EControlType")] EControlType aFlagType, [In] bool aFlagValue, [In, MarshalAs(UnmanagedType.BStr)] string aParam);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnLoginCompletedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string aNick, [In, ComAliasName("SPttComLib.ELoginProtocolResult")] ELoginProtocolResult aResult, [In, ComAliasName("SPttComLib.ELoginProtocolCausality")] ELoginProtocolCausality cause, [In, MarshalAs(UnmanagedType.BStr)] string aLink);

    /// <summary>
    /// The four arrays stay untyped System.Array here as well, so a handler bound to this delegate
    /// must check element type and rank itself.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnLoginWithPasswordEventHandler([In] Array aCertificate, [In] Array aCACert, [In] Array aRootCert, [In] Array aCertHash, [In, MarshalAs(UnmanagedType.BStr)] string aGridPos, [In, MarshalAs(UnmanagedType.BStr)] string aGridData);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnLoginWithPinEventHandler([In, ComAliasName("SPttComLib.EUserAcceptCertWithPinIndCause")] EUserAcceptCertWithPinIndCause cause);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnChangePinEventHandler([In, ComAliasName("SPttComLib.EChangePinCnfResult")] EChangePinCnfResult result, [In, ComAliasName("SPttComLib.EChangePinCnfCausality")] EChangePinCnfCausality cause);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnGetAddressFromCardEventHandler([In, ComAliasName("SPttComLib.EGetAddressCnfResult")] EGetAddressCnfResult result, [In, ComAliasName("SPttComLib.EGetAddressCnfCausality")] EGetAddressCnfCausality cause, [In, MarshalAs(UnmanagedType.BStr)] string aAddress);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnCardStatusChangeEventHandler([In, ComAliasName("SPttComLib.ECardStatus")] ECardStatus aCardStatus);

    /// <summary>
    /// The last two parameters carry no [In], matching OnMsgSend, so the delegate and the interface
    /// member keep identical signatures.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMsgSendEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttOffMsg aOffMsg, [ComAliasName("SPttComLib.ESendOffMsgCnfResults")] ESendOffMsgCnfResults aResult, [ComAliasName("SPttComLib.ESendOffMsgCnfCausality")] ESendOffMsgCnfCausality aCausality);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMsgDeletedEventHandler([In] Array aOffMsgIdList, [In, ComAliasName("SPttComLib.EDeleteOffMsgCnfResult")] EDeleteOffMsgCnfResult aResult, [In, ComAliasName("SPttComLib.EDeleteOffMsgCnfCause")] EDeleteOffMsgCnfCause aCausality);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMsgChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttOffMsg aOffMsg, [ComAliasName("SPttComLib.EOffMsgStatus")] EOffMsgStatus aStatus);

    /// <summary>
    /// The parameter order is message, remaining count, total count, then the first-load flag.
    /// Swapping aRemain and aTotal would still compile, since both are int.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMsgLoadedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttOffMsg aOffMsg, int aRemain, int aTotal, [In] bool aFirstTimeLoaded);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnAcquireWakelockEventHandler([In, ComAliasName("SPttComLib.EPttManagerObjectId")] EPttManagerObjectId aId);

    /// <summary>
    /// The attachment index list, message type, temporary id and attachment come in the same order
    /// as the interface member. The id stays unsigned, so it must not be narrowed to int.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnAttachmentChangedEventHandler([In] Array idxList, [In, ComAliasName("SPttComLib.EOffMsgType")] EOffMsgType aMsgType, [In] uint aTempId, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnGetCertificateByMsgIdEventHandler([In] uint aOffMsgId, [In] Array aCert, [In] Array aCACert, [In] Array aRootCert);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnGetCertificateByRIDCnfEventHandler([In] Array aCert, [In] Array aCACert, [In] Array aRootCert, [In, ComAliasName("SPttComLib.EReservedCertificateID")] EReservedCertificateID aRID);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnNewAppVersionAvailableEventHandler([In, MarshalAs(UnmanagedType.BStr)] string aLink);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMissedEventsChangedEventHandler([In] int aTotalUnreadCount);

    /// <summary>
    /// The delegate keeps System.Array for aMissedEvents, so its element type still has to be
    /// checked by the handler.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnGetMissedEventsEventHandler([In] Array aMissedEvents);

    /// <summary>
    /// aMessage lacks [In] here as well, matching OnDeregisterByServer; a by-value string is still
    /// passed in only.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnDeregisterByServerEventHandler([In, ComAliasName("SPttComLib.EDeregisterByServerReqReason")] EDeregisterByServerReqReason aDeregisterByServerReqReason, [MarshalAs(UnmanagedType.BStr)] string aMessage);

    [ComVisible(false)]
    public delegate void _IPttComEvents_OnBckgModeNtfEventHandler([In, ComAliasName("SPttComLib.EBckgModeNtfResult")] EBckgModeNtfResult aResult, [In, ComAliasName("SPttComLib.EBckgModeNtfCausality")] EBckgModeNtfCausality aCausality);

    /// <summary>
    /// It takes no arguments, like OnCallTrying at DispId 33, so the invocation itself is the whole
    /// signal.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnCallTryingEventHandler();
}
