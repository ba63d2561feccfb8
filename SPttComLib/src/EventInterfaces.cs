/*
 * Declares the managed view of COM event sinks. There are two IDispatch-based outgoing interfaces,
 * identified by their GUIDs, whose methods a COM source calls by dispatch ID. There is also a set
 * of delegates, hidden from COM by ComVisible(false), that copy the parameter lists of those event
 * methods and of further events, so managed handlers have the same shapes. Strings arrive as
 * BSTRs, objects as COM interface pointers and array payloads as System.Array. Binding goes by
 * GUID and DispId, not by name, so those values, the parameter order and the parameter types must
 * stay as the COM type library defines them.
 */
namespace SPttComLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///_IPttComEvents_OnMsgSignStatusVerifiedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMsgSignStatusVerifiedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttOffMsg aOffMsg, [In, ComAliasName("SPttComLib.EOffMsgSignStatus")] EOffMsgSignStatus aSignStatus);

    /// <summary>
    ///_IPttComEvents_OnMyPresenceStatusChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnMyPresenceStatusChangedEventHandler([In, ComAliasName("SPttComLib.EPresenceStatusTypes")] EPresenceStatusTypes aMsgType);

    /// <summary>
    ///_IPttComEvents_OnNewMsgEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnNewMsgEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttOffMsg aOffMsg);

    /// <summary>
    ///_IPttComEvents_OnNoSessionToRecoverEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnNoSessionToRecoverEventHandler();

    /// <summary>
    ///_IPttComEvents_OnPasswordChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnPasswordChangedEventHandler([In, ComAliasName("SPttComLib.EChangePasswordCnfResults")] EChangePasswordCnfResults aRspNum, [In, ComAliasName("SPttComLib.EChangePasswordCnfCausality")] EChangePasswordCnfCausality cause);

    /// <summary>
    ///_IPttComEvents_OnReleaseWakelockEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnReleaseWakelockEventHandler([In, ComAliasName("SPttComLib.EPttManagerObjectId")] EPttManagerObjectId aId);

    /// <summary>
    ///_IPttComEvents_OnTestMethodEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnTestMethodEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttTestClass aPttTestClass);

    /// <summary>
    ///_IPttComEvents_OnTokenNotifyEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnTokenNotifyEventHandler([In, ComAliasName("SPttComLib.EOffMsgsTokenType")] EOffMsgsTokenType aTokenType, [In, ComAliasName("SPttComLib.EOffMsgsTokenState")] EOffMsgsTokenState aTokenState);

    /// <summary>
    ///_IPttComEvents_OnUnsendAddMsgEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnUnsendAddMsgEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttOffMsg aOffMsg);

    /// <summary>
    ///_IPttComEvents_OnUnsendRemoveMsgEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttComEvents_OnUnsendRemoveMsgEventHandler([In] uint aMsgId);

    /// <summary>
    ///_IPttContactListEvents
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("B409DEBE-E6C7-43ED-811C-F69BFE3F6039")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPttContactListEvents
    {

        /// <summary>
        /// DispId 1 is the only member of the contact list sink, so every change the source reports
        /// arrives through this one call, with the contact passed as an interface pointer.
        /// PreserveSig keeps the signature exactly as declared, so no HRESULT is turned into a
        /// managed exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnContactChanged([In, MarshalAs(UnmanagedType.Interface)] PttContact aContact);
    }
    /// <summary>
    ///_IPttContactListEvents_OnContactChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttContactListEvents_OnContactChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aContact);

    /// <summary>
    ///_IPttSessionEvents
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("4B6304BC-93B9-41B0-9309-9A429C89FCBB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPttSessionEvents
    {

        /// <summary>
        /// DispIds 1 to 18 of the session sink run in sequence and are the keys the source passes
        /// to IDispatch.Invoke. Renumbering or reusing one would route calls to the wrong handler
        /// even if the method names stayed the same. This member and DispId 2 each pass only the
        /// contact concerned.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTBAssigned([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom);

        /// <summary>
        /// This has the same signature as OnTBAssigned, so a shared handler can tell the two events
        /// apart only by which member was called.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTBReleased([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom);

        /// <summary>
        /// Carries the session name and numeric id together with a result and cause pair.
        /// ComAliasName only records the type library's enum names; the values travel as the enums'
        /// underlying integer type.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnClientInviteCnf([In, MarshalAs(UnmanagedType.BStr)] string aSessionName, [In] int aSessionId, [In, ComAliasName("SPttComLib.EClientInviteCnfResults")] EClientInviteCnfResults aResult, [In, ComAliasName("SPttComLib.EClientInviteCnfCausality")] EClientInviteCnfCausality eErrorCause);

        /// <summary>
        /// Unlike OnClientInviteCnf, the session id comes last here, after an extended value string
        /// and its type. Code that maps one event onto the other must not reuse the parameter
        /// positions.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnClientInviteFailed([In, MarshalAs(UnmanagedType.BStr)] string aExtendedValue, [In, ComAliasName("SPttComLib.EExtendedUserDataTypes")] EExtendedUserDataTypes aExtendedUserDataTypes, [In, ComAliasName("SPttComLib.EClientInviteCnfResults")] EClientInviteCnfResults eResult, [In, ComAliasName("SPttComLib.EClientInviteCnfCausality")] EClientInviteCnfCausality eErrorCause, [In] int aSessionId);

        /// <summary>
        /// Only the joining contact is passed, with no session id, unlike the leave event under
        /// DispId 6.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnUserJoined([In, MarshalAs(UnmanagedType.Interface)] PttContact aUserContact);

        /// <summary>
        /// The leave event carries the contact, a flag for whether the session was destroyed, the
        /// session id and a cause. The bool has no MarshalAs, so it uses the default COM interface
        /// marshaling for bool, which is VARIANT_BOOL.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnUserLeaved([In, MarshalAs(UnmanagedType.Interface)] PttContact aUserContact, [In] bool aSessionDestroyed, [In] int aSessionId, [In, ComAliasName("SPttComLib.ESessionLeaveCausality")] ESessionLeaveCausality aCausality);

        /// <summary>
        /// The timestamp arrives as a BSTR string, not as a date type, so any parsing of it has to
        /// happen in the handler. The same holds for every timestamp in this interface.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnChatMsgReceived([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.BStr)] string aMessage);

        /// <summary>
        /// The payload is a System.Array, which COM delivers as a SAFEARRAY. aCoding is a plain
        /// int, and this signature does not define its values.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPictureReceived([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.BStr)] string aName, [In] System.Array aArray, [In] int aCoding);

        /// <summary>
        /// Reports a result and cause pair, the same two-enum shape that DispId 10 uses with its
        /// own enum types.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTBConfirm([In, ComAliasName("SPttComLib.ETbCnfResults")] ETbCnfResults aResult, [In, ComAliasName("SPttComLib.ETbCnfCausality")] ETbCnfCausality aErrorCause);

        /// <summary>
        /// Takes the result and cause enums that ComAliasName ties to the type library's
        /// set-active-session names.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnSessionActivated([In, ComAliasName("SPttComLib.ESetActiveSessionCnfResults")] ESetActiveSessionCnfResults aResult, [In, ComAliasName("SPttComLib.ESetActiveSessionCnfCausality")] ESetActiveSessionCnfCausality aCause);

        /// <summary>
        /// Takes no arguments, so the call itself is the whole notification.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnRecovery();

        /// <summary>
        /// This is the only parameter in the interface without an [In] attribute. A by-value bool
        /// is input-only either way, so the marshaling direction stays the same.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnMyStatusChangedEx(bool aIsPowerUser);

        /// <summary>
        /// Extends the OnPictureReceived parameter list with a trailing MIME type string. The first
        /// five parameters keep the same order and types, so handlers for the two events can share
        /// code.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnFileReceived([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.BStr)] string aName, [In] System.Array aArray, [In] int aCoding, [In, MarshalAs(UnmanagedType.BStr)] string aMimeType);

        /// <summary>
        /// This member and DispId 15 have the same signature: a contact, a BSTR timestamp and an
        /// attachment interface. Only the DispId tells the two calls apart.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAttachmentNotifyReceived([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAttachmentReceived([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

        /// <summary>
        /// DispIds 16 and 17 pass the attachment id as an unsigned 32-bit integer alongside the
        /// attachment object itself.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAttachmentChanged([In] uint aAttachmentId, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnAttachmentRemove([In] uint aAttachmentId, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

        /// <summary>
        /// DispId 18 is the highest in this interface and takes only an attachment. Any new event
        /// added here needs a DispId that the COM type library also defines.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnGetConfAttachment([In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);
    }
    
    /// <summary>
    ///_IPttSessionEvents_OnAttachmentChangedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnAttachmentChangedEventHandler([In] uint aAttachmentId, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

    /// <summary>
    ///_IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

    /// <summary>
    ///_IPttSessionEvents_OnAttachmentReceivedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnAttachmentReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

    /// <summary>
    ///_IPttSessionEvents_OnAttachmentRemoveEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnAttachmentRemoveEventHandler([In] uint aAttachmentId, [In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

    /// <summary>
    ///_IPttSessionEvents_OnChatMsgReceivedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnChatMsgReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.BStr)] string aMessage);

    /// <summary>
    ///_IPttSessionEvents_OnClientInviteCnfEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnClientInviteCnfEventHandler([In, MarshalAs(UnmanagedType.BStr)] string aSessionName, [In] int aSessionId, [In, ComAliasName("SPttComLib.EClientInviteCnfResults")] EClientInviteCnfResults aResult, [In, ComAliasName("SPttComLib.EClientInviteCnfCausality")] EClientInviteCnfCausality eErrorCause);

    /// <summary>
    ///_IPttSessionEvents_OnClientInviteFailedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnClientInviteFailedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string aExtendedValue, [In, ComAliasName("SPttComLib.EExtendedUserDataTypes")] EExtendedUserDataTypes aExtendedUserDataTypes, [In, ComAliasName("SPttComLib.EClientInviteCnfResults")] EClientInviteCnfResults eResult, [In, ComAliasName("SPttComLib.EClientInviteCnfCausality")] EClientInviteCnfCausality eErrorCause, [In] int aSessionId);

    /// <summary>
    ///_IPttSessionEvents_OnFileReceivedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnFileReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.BStr)] string aName, [In] System.Array aArray, [In] int aCoding, [In, MarshalAs(UnmanagedType.BStr)] string aMimeType);

    /// <summary>
    ///_IPttSessionEvents_OnGetConfAttachmentEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnGetConfAttachmentEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttAttachment aAttachment);

    /// <summary>
    ///_IPttSessionEvents_OnMyStatusChangedExEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnMyStatusChangedExEventHandler(bool aIsPowerUser);

    /// <summary>
    ///_IPttSessionEvents_OnPictureReceivedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnPictureReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom, [In, MarshalAs(UnmanagedType.BStr)] string aTimeStamp, [In, MarshalAs(UnmanagedType.BStr)] string aName, [In] System.Array aArray, [In] int aCoding);

    /// <summary>
    ///_IPttSessionEvents_OnRecoveryEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnRecoveryEventHandler();

    /// <summary>
    ///_IPttSessionEvents_OnSessionActivatedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnSessionActivatedEventHandler([In, ComAliasName("SPttComLib.ESetActiveSessionCnfResults")] ESetActiveSessionCnfResults aResult, [In, ComAliasName("SPttComLib.ESetActiveSessionCnfCausality")] ESetActiveSessionCnfCausality aCause);

    /// <summary>
    ///_IPttSessionEvents_OnTBAssignedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnTBAssignedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom);

    /// <summary>
    ///_IPttSessionEvents_OnTBConfirmEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnTBConfirmEventHandler([In, ComAliasName("SPttComLib.ETbCnfResults")] ETbCnfResults aResult, [In, ComAliasName("SPttComLib.ETbCnfCausality")] ETbCnfCausality aErrorCause);

    /// <summary>
    ///_IPttSessionEvents_OnTBReleasedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnTBReleasedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aFrom);

    /// <summary>
    ///_IPttSessionEvents_OnUserJoinedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnUserJoinedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aUserContact);

    /// <summary>
    ///_IPttSessionEvents_OnUserLeavedEventHandler
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPttSessionEvents_OnUserLeavedEventHandler([In, MarshalAs(UnmanagedType.Interface)] PttContact aUserContact, [In] bool aSessionDestroyed, [In] int aSessionId, [In, ComAliasName("SPttComLib.ESessionLeaveCausality")] ESessionLeaveCausality aCausality);
}
