/*
 * Declares managed wrappers for COM classes of the SPttComLib type library, plus enumerations that
 * name numeric codes for states, results and causes. Each class is marked ComImport with a fixed
 * GUID, so creating it with new asks COM to create the object with that class id. TypeLibType
 * value 2 marks each class as creatable. Every extern InternalCall method has no managed body; the
 * runtime forwards the call to the COM object. Results reach the caller either as returned
 * interface objects (a session from CreateSession, contacts from GetFirst and GetNext, messages
 * from GetMsg and GetAt) or through the event interfaces that some classes list in
 * ComSourceInterfaces.
 */
namespace SPttComLib
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Class PttComClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4C51066D-4680-4A6C-A312-985F4A366C5B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SPttComLib._IPttComEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class PttComClass : IPttCom, PttCom, _IPttComEvents_Event
    {
        
        /// <summary>
        /// The runtime forwards this call to the underlying COM object. DispId 2 is the id
        /// late-bound IDispatch callers use, so it must equal the id the COM type library assigns,
        /// or those callers reach a different method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Logout();

        /// <summary>
        /// Returns a new session as a COM interface pointer, which is why the return is marshaled
        /// as Interface. The caller then drives the call through that PttSession object, not
        /// through this class. aSessionType selects the kind of session.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttSession CreateSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.ESessionTypes")] ESessionTypes aSessionType);

        /// <summary>
        /// Takes the answering mode and four strings. Each string is marshaled as a BSTR, so a
        /// managed string is copied into a COM string for the duration of the call. The parameter
        /// order and types must match the COM definition exactly, because the runtime maps them by
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void InitializeServices([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EAnswerFlags")] EAnswerFlags aAnsweringMode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aTokenPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aVersion, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aClientPlatform, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aDeviceId);

        /// <summary>
        /// Takes no input and returns nothing, so any reset it performs happens wholly inside the
        /// COM object. DispIds here need not be consecutive; each only has to match the type
        /// library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Reset();

        /// <summary>
        /// A single flag chooses between a long and a short reconnect; false selects the short
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void StartReconnect([System.Runtime.InteropServices.InAttribute()] bool aLongReconnect);

        /// <summary>
        /// Takes no argument, so it can only act on a login the COM object is already tracking.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void CancelLogin();

        /// <summary>
        /// Both passwords are passed as BSTR strings. The call returns void, so success or failure
        /// is not visible in its return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void ChangePassword([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aOldPassword, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aNewPassword);

        /// <summary>
        /// Sends the new status as a value of the aliased EPresenceStatusTypes enumeration. The
        /// ComAliasName attribute records that COM type name for tools, without changing how the
        /// value is marshaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void SendPresenceStatus([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EPresenceStatusTypes")] EPresenceStatusTypes aNewPresenceStatus);

        /// <summary>
        /// Takes the address as a BSTR, a flag to ignore a hardware token, and a push registration
        /// id. It returns nothing directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void Login([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string address, [System.Runtime.InteropServices.InAttribute()] bool ignoreHwToken, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string pushRegistrationId);

        /// <summary>
        /// aRsp is passed through as a plain flag alongside the password. Like the other login
        /// methods, it returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void LoginWithPassword([System.Runtime.InteropServices.InAttribute()] bool aRsp, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aPassword);

        /// <summary>
        /// The PIN travels as a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void LoginWithPin([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aPin);

        /// <summary>
        /// Takes the old and new PIN, plus a flag aChangeByPuk that the COM side reads to decide
        /// how the change is authorized. ChangePinX is a second entry point that takes a single
        /// CAppExChangePin object instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void ChangePin([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aOldPin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aNewPin, [System.Runtime.InteropServices.InAttribute()] bool aChangeByPuk);

        /// <summary>
        /// Takes no argument and returns void, so the address it reads must reach the caller some
        /// other way. The causality and result codes in _EGetAddressCnfCausality and
        /// _EGetAddressCnfResult name possible outcomes of getting an address.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern void GetAddressFromCard();

        /// <summary>
        /// aMtList, aAttachmentList and aAttFWList are untyped System.Array values; their element
        /// types are fixed only by the COM side. aExpirationTimeStamp is a DateTime, which COM
        /// interop converts to the OLE DATE type by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void SendMsg([System.Runtime.InteropServices.InAttribute()] System.Array aMtList, [System.Runtime.InteropServices.InAttribute()] System.DateTime aExpirationTimeStamp, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aText, [System.Runtime.InteropServices.InAttribute()] System.Array aAttachmentList, [System.Runtime.InteropServices.InAttribute()] System.Array aAttFWList);

        /// <summary>
        /// Takes message ids as a System.Array, so several messages can be named in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void DeleteMsg([System.Runtime.InteropServices.InAttribute()] System.Array aMsgIds);

        /// <summary>
        /// Has no parameters and returns void, so any token it generates stays inside the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void GenerateToken();

        /// <summary>
        /// aSrcPath is a file path passed as a BSTR; the import reads from it. ExportToken takes
        /// the opposite direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void ImportToken([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aSrcPath);

        /// <summary>
        /// Takes no argument, so it acts on whatever token setup the COM object currently has in
        /// progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void CancelTokenInit();

        /// <summary>
        /// Writes the token to aDestPath, the counterpart of ImportToken's source path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void ExportToken([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aDestPath);

        /// <summary>
        /// The password is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void SetTokenPassword([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aPswd);

        /// <summary>
        /// Takes no argument, so it can only apply to the token the COM object currently holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void DeleteToken();

        /// <summary>
        /// The PIN is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void SetTokenPin([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aPin);

        /// <summary>
        /// Returns void; any hardware token it finds is not returned here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void FindHwToken();

        /// <summary>
        /// aMsgId is an unsigned 32-bit id, the same id type that PttOffMsgBoxClass.GetMsg and
        /// SetMsgRead take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern void VerifyMsgSignature([System.Runtime.InteropServices.InAttribute()] uint aMsgId);

        /// <summary>
        /// aFillCertPath is a flag passed with the message id. The method returns void, so the
        /// certificate does not come back as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern void GetCertificateByMsgId([System.Runtime.InteropServices.InAttribute()] uint aMsgId, [System.Runtime.InteropServices.InAttribute()] bool aFillCertPath);

        /// <summary>
        /// Same shape as GetCertificateByMsgId, but it selects the certificate with an
        /// EReservedCertificateID value instead of a message id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void GetCertificateByRID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EReservedCertificateID")] EReservedCertificateID aRID, [System.Runtime.InteropServices.InAttribute()] bool aFillCertPath);

        /// <summary>
        /// aContinue carries the caller's yes-or-no answer on whether the login should proceed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern void NewAppVersionContinueLogin([System.Runtime.InteropServices.InAttribute()] bool aContinue);

        /// <summary>
        /// Takes no argument and returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern void SendPingToServer();

        /// <summary>
        /// The mask chooses the subscriptions. aAskBckgMode is an out parameter that the COM object
        /// fills before returning, so the caller reads it right after the call. GotBckgMode takes a
        /// duration, which suggests the two are used together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern void SubscribeToNotifications([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.ESubscribeType")] ESubscribeType aMask, [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.EBckgModeNtfCausality")] out EBckgModeNtfCausality aAskBckgMode);

        /// <summary>
        /// The duration is given in whole seconds as a signed 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern void GotBckgMode([System.Runtime.InteropServices.InAttribute()] int aDurationSeconds);

        /// <summary>
        /// Passes a CChangePassword object as a COM interface pointer instead of separate strings.
        /// Because the COM side receives a reference, the caller keeps owning that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern void ChangePasswordX([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CChangePassword pPtr);

        /// <summary>
        /// The interface-based counterpart of ChangePin, taking a single CAppExChangePin object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void ChangePinX([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] CAppExChangePin pPtr);

        /// <summary>
        /// Takes an array of ids in the same way as DeleteMsg, but it has a separate DispId, 37, so
        /// the two are distinct COM methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern void DeleteUnsendMsg([System.Runtime.InteropServices.InAttribute()] System.Array aMsgIds);

        /// <summary>
        /// GetMissedEvents, SetReadMissedEvents and ClearMissedEvents form a group with no
        /// parameters; any missed-event data is held inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern void GetMissedEvents();

        /// <summary>
        /// Takes no argument and returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern void SetReadMissedEvents();

        /// <summary>
        /// Takes no argument and returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        public virtual extern void ClearMissedEvents();

        /// <summary>
        /// Passes a PttTestClass object as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern void TestMethod([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] PttTestClass aPttTestClass);
    }
    
    /// <summary>
    /// A creatable COM class for a contact list whose events come from _IPttContactListEvents.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers use it only
    /// through the interfaces it lists.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2A144CE1-017F-4DEE-BD7C-FFE77502AFBA")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SPttComLib._IPttContactListEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class PttContactListClass : IPttContactList, PttContactList, _IPttContactListEvents_Event
    {
        
        /// <summary>
        /// GetFirst and GetNext take no arguments, so the COM object itself keeps the position that
        /// GetNext continues from. GetFirst is the only shown way to start from the beginning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttContact GetFirst();

        /// <summary>
        /// Each contact comes back as a PttContact interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttContact GetNext();
    }

    /// <summary>
    /// A creatable COM class for a message box, raising events declared by _IPttOffMsgBoxEvents. It
    /// gives two ways to look up a message: by its uint id (GetMsg, UnsendGetMsgLA) or by its uint
    /// position (GetAt, UnsendGetAt).
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("45FB8071-9401-4A11-911B-026093BA4725")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SPttComLib._IPttOffMsgBoxEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class PttOffMsgBoxClass : IPttOffMsgBox, PttOffMsgBox, _IPttOffMsgBoxEvents_Event
    {
        
        /// <summary>
        /// Looks up a message by its id, not by its position; GetAt does the position lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttOffMsg GetMsg([System.Runtime.InteropServices.InAttribute()] uint aMsgId);

        /// <summary>
        /// aIndex is a position within the box, distinct from the message ids that GetMsg and
        /// SetMsgRead take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttOffMsg GetAt([System.Runtime.InteropServices.InAttribute()] uint aIndex);

        /// <summary>
        /// Takes a message id, the same id type that GetMsg uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void SetMsgRead([System.Runtime.InteropServices.InAttribute()] uint aMsgId);

        /// <summary>
        /// The index-based lookup for the separate group of unsent messages. Its DispId, 10, is
        /// different from GetAt's 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttOffMsg UnsendGetAt([System.Runtime.InteropServices.InAttribute()] uint aIndex);

        /// <summary>
        /// The id-based lookup within the unsent group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttOffMsg UnsendGetMsgLA([System.Runtime.InteropServices.InAttribute()] uint aMsgId);

        /// <summary>
        /// Uses an attachment id, not a message id, and a target file path passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void DownloadAttachment([System.Runtime.InteropServices.InAttribute()] uint aAttachmentId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aAttachmentPath);

        /// <summary>
        /// Takes an attachment id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void DeleteAttachment([System.Runtime.InteropServices.InAttribute()] uint aAttachmentId);
    }

    /// <summary>
    /// A creatable COM class for one message. Unlike the other classes here, it lists no
    /// ComSourceInterfaces, so this declaration exposes no events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("25772849-979D-4632-82AC-236827C21945")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class PttOffMsgClass : IPttOffMsg, PttOffMsg
    {
        
        /// <summary>
        /// Returns the attachment at a zero-or-greater uint position as a PttAttachment interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PttAttachment GetAttachmentAt([System.Runtime.InteropServices.InAttribute()] uint aIndex);
    }

    /// <summary>
    /// A creatable COM class for one session, with events from _IPttSessionEvents. Callers usually
    /// get it as the PttSession returned by PttComClass.CreateSession.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7C3A53B9-07FB-4B8F-85D9-15F5606CE065")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SPttComLib._IPttSessionEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    public class PttSessionClass : IPttSession, PttSession, _IPttSessionEvents_Event
    {
        
        /// <summary>
        /// Adds one address, passed as a BSTR, to the invited list. InviteUsers takes no argument,
        /// so it can act only on the list built by these calls, and ResetInvitedList empties that
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void AddUserToInvitedList([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aPttAddr);

        /// <summary>
        /// Takes no argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void ResetInvitedList();

        /// <summary>
        /// TBRequest and TBRelease are a pair with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void TBRequest();

        /// <summary>
        /// Takes no argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void TBRelease();

        /// <summary>
        /// Takes no argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void LeaveSession();

        /// <summary>
        /// The message text is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void SendChatMsg([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aMessage);

        /// <summary>
        /// The picture data is passed as an untyped System.Array; its element type is fixed only by
        /// the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void SendPicture([System.Runtime.InteropServices.InAttribute()] System.Array aData);

        /// <summary>
        /// true and false switch muting on and off.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void MuteSound([System.Runtime.InteropServices.InAttribute()] bool aMuteOn);

        /// <summary>
        /// aAccept gives the answer to an invite. aCausality passes a value of the aliased
        /// ESessionLeaveCausality type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void AcceptInvite([System.Runtime.InteropServices.InAttribute()] bool aAccept, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("SPttComLib.ESessionLeaveCausality")] ESessionLeaveCausality aCausality);

        /// <summary>
        /// Takes no parameters, so it relies on the invited list built with AddUserToInvitedList.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void InviteUsers();

        /// <summary>
        /// This is the only session method without the In attribute on its parameter, but a plain
        /// by-value bool is passed in either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void SetSessionActive(bool aActivate);

        /// <summary>
        /// Sends data together with a name string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void SendXForm([System.Runtime.InteropServices.InAttribute()] System.Array aData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aName);

        /// <summary>
        /// Takes an untyped array of attachments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void SendConfAttachment([System.Runtime.InteropServices.InAttribute()] System.Array aAttachmentList);

        /// <summary>
        /// Mirrors PttOffMsgBoxClass.DownloadAttachment, but for session attachments, with its own
        /// DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void DownloadConfAttachment([System.Runtime.InteropServices.InAttribute()] uint aAttachmentId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string aAttachmentPath);

        /// <summary>
        /// Takes an attachment id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern void DeleteConfAttachment([System.Runtime.InteropServices.InAttribute()] uint aAttachmentId);

        /// <summary>
        /// Takes an attachment id and returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern void GetConfAttachment([System.Runtime.InteropServices.InAttribute()] uint aAttachmentId);
    }

    /// <summary>
    /// The values run 0 to 3 in sequence rather than as separate bits. Combining two with | gives
    /// another member rather than a set of both: 1 | 2 is 3, eAFAutoHang.
    /// </summary>
    public enum _EAnswerFlags
    {
        eAFUnknown = 0,
        eAFAutoAnswer = 1,
        eAFManualAnswer = 2,
        eAFAutoHang = 3,
    }
    
    /// <summary>
    /// The codes form two blocks: 0 to 6, then a separate block starting at 1000.
    /// </summary>
    public enum _EAttachmentFailedCausality
    {
        eUnknownEAFC = 0,
        eInvalidFileIdEAFC = 1,
        eInvalidBlockIndexEAFC = 2,
        eStorageErrorEAFC = 3,
        eQuotaReachedUnknownEAFC = 4,
        eQuotaReachedOnServerEAFC = 5,
        eQuotaReachedOnUserEAFC = 6,
        /// <summary>
        /// The second block starts here and runs up to 1002.
        /// </summary>
        eCannotOpenInputFileEAFC = 1000,
        eSecurityFailedEAFC = 1001,
        eCannotOpenOutputFileEAFC = 1002,
    }
    
    /// <summary>
    /// Ten states, numbered 0 to 9. Upload and download each have a queued, active, complete and
    /// failed state; only upload also has a canceled state.
    /// </summary>
    public enum _EAttachmentState
    {
        eIdleAS = 0,
        eUploadQueuedAS = 1,
        eDownloadQueuedAS = 2,
        eUploadingAS = 3,
        eDownloadingAS = 4,
        eUploadCompleteAS = 5,
        eDownloadCompleteAS = 6,
        eUploadFailedAS = 7,
        eDownloadFailedAS = 8,
        eUploadCanceledAS = 9,
    }
    
    /// <summary>
    /// Apart from 0, each value is a distinct power of two, so the values can be combined as bits.
    /// For example, 1 | 4 gives 5, which means a download and a message send at once. Test a bit
    /// with &amp;, not with ==.
    /// </summary>
    public enum _EBckgModeNtfCausality
    {
        /// <summary>
        /// Zero means no bit is set.
        /// </summary>
        eUnknownBMNC = 0,
        eDownldFileInProgressBMNC = 1,
        eUploadFileInProgressBMNC = 2,
        eSendingMsgInProgressBMNC = 4,
        ePttServiceInProgressBMNC = 8,
    }
    
    /// <summary>
    /// Three outcomes, with 0 meaning unknown.
    /// </summary>
    public enum _EBckgModeNtfResult
    {
        eUnknownBMNR = 0,
        eCompletedBMNR = 1,
        eNotCompletedBMNR = 2,
    }
    
    /// <summary>
    /// Zero is the unknown state; 1 and 2 are inserted and removed.
    /// </summary>
    public enum _ECardStatus
    {
        eCardStatusUnknown = 0,
        eCardStatusInserted = 1,
        eCardStatusRemoved = 2,
    }
    
    /// <summary>
    /// Low codes 0 to 3, then one code in a separate block at 1000.
    /// </summary>
    public enum _EChangePasswordCnfCausality
    {
        eUnknownCHPCC = 0,
        ePasswordNotCorrect = 1,
        eUnableSetPassword = 2,
        ePasswordPolicyNotMet = 3,
        eChangePasswordOperationNotAllowed = 1000,
    }
    
    /// <summary>
    /// The unknown, ok, failed pattern at 0, 1, 2 repeats in the other result enums shown here.
    /// </summary>
    public enum _EChangePasswordCnfResults
    {
        eUnknownCHPCR = 0,
        eOkCHPCR = 1,
        eFailedCHPCR = 2,
    }
    
    /// <summary>
    /// Six codes numbered 0 to 5, with no separate high block.
    /// </summary>
    public enum _EChangePinCnfCausality
    {
        eChangePinUnknownCausality = 0,
        eChangePinGeneralError = 1,
        eChangePinErrCardLock = 2,
        eChangePinErrBadPin = 3,
        eChangePinErrCardError = 4,
        eChangePinNotAllowed = 5,
    }
    
    /// <summary>
    /// Follows the 0 unknown, 1 ok, 2 failed pattern.
    /// </summary>
    public enum _EChangePinCnfResult
    {
        eChangePinUnknownResult = 0,
        eChangePinOk = 1,
        eChangePinFailed = 2,
    }
    
    /// <summary>
    /// Codes 0 to 16 run without gaps, then a second block runs from 1000 to 1003.
    /// </summary>
    public enum _EClientInviteCnfCausality
    {
        eUnknownCICC = 0,
        eSessionNotExist = 1,
        eUserNotInSession = 2,
        eNoOneToInvite = 3,
        eIncorrectChatroomName = 4,
        eServerError = 5,
        eOnly2UsersForFd = 6,
        eInvitedUserAlreadyInFd = 7,
        eInviteToFdNotSupported = 8,
        eUnableToInviteChatroom = 9,
        eUnknownSessionType = 10,
        eInviteToChatroomNotSupported = 11,
        eAlreadyInvitedForThisSession = 12,
        eUserCertificateNotAvailable = 13,
        eUsersInSessionLimitReached = 14,
        eHostOnlyInvite = 15,
        eNotFullDuplexSession = 16,
        /// <summary>
        /// The high block starts here.
        /// </summary>
        eOperationNotAllowedCICC = 1000,
        eTeamTalkErrUnknownUserOrGroupName = 1001,
        eTimerExpiredCICC = 1002,
        eNoConnectionCICC = 1003,
    }
    
    /// <summary>
    /// Follows the 0 unknown, 1 ok, 2 failed pattern.
    /// </summary>
    public enum _EClientInviteCnfResults
    {
        eUnknownCICR = 0,
        eOkCICR = 1,
        eFailedCICR = 2,
    }
    
    /// <summary>
    /// Two pairs of names share a value: eCtMin and eCtWin32 are both 1, and eCtMax and eCtiPhone
    /// are both 5. Enum.ToString on such a value may return either name. A bounds check from eCtMin
    /// to eCtMax admits 1 to 5, so cCtBlackBerry, which is 6, falls outside it.
    /// </summary>
    public enum _EClientType
    {
        eCtUnknown = 0,
        /// <summary>
        /// Shares value 1 with eCtWin32.
        /// </summary>
        eCtMin = 1,
        eCtWin32 = 1,
        eCtWindowsMobile = 2,
        eCtSymbian = 3,
        eCtAndroid = 4,
        eCtiPhone = 5,
        cCtBlackBerry = 6,
        /// <summary>
        /// Shares value 5 with eCtiPhone.
        /// </summary>
        eCtMax = 5,
    }
    
    /// <summary>
    /// Nine states numbered 0 to 8; the short and long reconnect starts are separate values, 3 and
    /// 4.
    /// </summary>
    public enum _EConnectionState
    {
        eUnknownCS = 0,
        eDisconnectedCS = 1,
        eGettingContactsCS = 2,
        eStartingShortReconnectCS = 3,
        eStartingLongReconnectCS = 4,
        eReconnectUnableToConnectCS = 5,
        eReconnectConnectedCS = 6,
        eServerNotReachableCS = 7,
        eRegisterReconnectFailedCS = 8,
    }
    
    /// <summary>
    /// Five statuses numbered 0 to 4, with 0 meaning unknown.
    /// </summary>
    public enum _EConnectionStatusTypes
    {
        eUnknownCST = 0,
        eOnline = 1,
        eOffline = 2,
        eReconnecting = 3,
        eConnectionLost = 4,
    }
    
    /// <summary>
    /// The real entries run from 0 to 10 with no gaps.
    /// </summary>
    public enum _EControlType
    {
        eMSCCardPermitted = 0,
        eConfVoicePermitted = 1,
        eConfChatPermitted = 2,
        eConfChatFileTransferPermitted = 3,
        eCallPermitted = 4,
        eOffMsgPermitted = 5,
        eOffMsgFileTransferPermitted = 6,
        eSetPresenceStatusPermitted = 7,
        eGpsPermitted = 8,
        eXformTransferPermitted = 9,
        eLifespanValuesPermitted = 10,
        /// <summary>
        /// Equals 11, the number of members before it, so it works as an array length or an
        /// exclusive loop bound over those entries.
        /// </summary>
        eControlTypeLast = 11,
    }
    
    /// <summary>
    /// Codes 0 to 2, plus a separate code at 1000.
    /// </summary>
    public enum _EDeleteOffMsgCnfCause
    {
        eUnknownDMCC = 0,
        eWrongIdDMCC = 1,
        eUnableToDeleteDMCC = 2,
        eOperationNotAllowedDMCC = 1000,
    }
    
    /// <summary>
    /// Adds a fourth result, 3, beyond the usual unknown, ok, failed pattern.
    /// </summary>
    public enum _EDeleteOffMsgCnfResult
    {
        eUnknownDMCR = 0,
        eOkDMCR = 1,
        eFailedDMCR = 2,
        eExpiredOnServerDMCR = 3,
    }
    
    /// <summary>
    /// Nine reasons numbered 0 to 8.
    /// </summary>
    public enum _EDeregisterByServerReqReason
    {
        eUnknownDBSRR = 0,
        eLoginTimeoutExpiredDBSRR = 1,
        eTrialExpiredDBSRR = 2,
        eNewRegistrationFromDifferentLocationDBSRR = 3,
        eSupportedFeaturesLimitReachedDBSRR = 4,
        eDeregisterByOperatorDBSRR = 5,
        eServerAlreadyWaitingForCryptoReadyCnfDBSRR = 6,
        eRegisteredUserLimitReachedDBSRR = 7,
        eNoDataForReconnectDBSRR = 8,
    }
    
    /// <summary>
    /// Three kinds numbered 0 to 2.
    /// </summary>
    public enum _EExtendedUserDataTypes
    {
        eEudtUnknown = 0,
        eEudtGsmNumber = 1,
        eEudtSmsNotified = 2,
    }
    
    /// <summary>
    /// Five codes numbered 0 to 4, with no high block.
    /// </summary>
    public enum _EGetAddressCnfCausality
    {
        eGetAddressCnfUnknownCausality = 0,
        eGetAddressCnfGeneralError = 1,
        eGetAddressCnfNotAllowed = 2,
        eGetAddressCnfBadCertificate = 3,
        eGetAddressCnfCardNotPresent = 4,
    }
    
    /// <summary>
    /// Follows the 0 unknown, 1 ok, 2 failed pattern.
    /// </summary>
    public enum _EGetAddressCnfResult
    {
        eGetAddressCnfUnknownResult = 0,
        eGetAddressOk = 1,
        eGetAddressFailed = 2,
    }
}
