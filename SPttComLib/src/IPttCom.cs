/*
 * Declares the managed view of a COM interface for logging in and out, password, PIN and token
 * handling, certificate lookup, presence, messages, missed events and creating sessions. Each call
 * goes directly into the native object behind the interface. Results come back as returned
 * interface wrappers, such as the PttSession from CreateSession, or through the out parameter of
 * SubscribeToNotifications; most methods return nothing. No method is marked PreserveSig, so a
 * failing HRESULT from any of them is thrown as a .NET exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// ComImport with this Guid binds the interface to the COM interface with that IID, so the Guid
	/// must match the one the native object answers to; casting a COM object to IPttCom queries it
	/// for this IID.
	/// </summary>
	[ComImport]
	[Guid("780D6C92-364D-4ABD-B5C0-C8415CC599AE")]
	[TypeLibType((short)4288)]
	public interface IPttCom
	{
		/// <summary>
		/// For a ComImport interface the runtime maps methods to vtable slots by declaration order,
		/// not by DispId. Inserting, removing or reordering members would send early-bound calls to
		/// the wrong native method. DispIds matter only to late-bound IDispatch callers, which is
		/// why gaps in their numbering are harmless.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Logout();
		/// <summary>
		/// The returned pointer is wrapped in a runtime callable wrapper typed as PttSession, and
		/// the native session stays referenced while that wrapper holds it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttSession CreateSession([In][ComAliasName("SPttComLib.ESessionTypes")] ESessionTypes aSessionType);
		/// <summary>
		/// Each string argument is marshaled as a BSTR that is allocated for the call and freed
		/// afterwards; a null string arrives as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void InitializeServices([In][ComAliasName("SPttComLib.EAnswerFlags")] EAnswerFlags aAnsweringMode, [In][MarshalAs(UnmanagedType.BStr)] string aTokenPath, [In][MarshalAs(UnmanagedType.BStr)] string aVersion, [In][MarshalAs(UnmanagedType.BStr)] string aClientPlatform, [In][MarshalAs(UnmanagedType.BStr)] string aDeviceId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void StartReconnect([In] bool aLongReconnect);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void CancelLogin();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void ChangePassword([In][MarshalAs(UnmanagedType.BStr)] string aOldPassword, [In][MarshalAs(UnmanagedType.BStr)] string aNewPassword);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void SendPresenceStatus([In][ComAliasName("SPttComLib.EPresenceStatusTypes")] EPresenceStatusTypes aNewPresenceStatus);
		/// <summary>
		/// Every bool parameter in this interface is marshaled as a VARIANT_BOOL by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void Login([In][MarshalAs(UnmanagedType.BStr)] string address, [In] bool ignoreHwToken, [In][MarshalAs(UnmanagedType.BStr)] string pushRegistrationId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void LoginWithPassword([In] bool aRsp, [In][MarshalAs(UnmanagedType.BStr)] string aPassword);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void LoginWithPin([In][MarshalAs(UnmanagedType.BStr)] string aPin);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void ChangePin([In][MarshalAs(UnmanagedType.BStr)] string aOldPin, [In][MarshalAs(UnmanagedType.BStr)] string aNewPin, [In] bool aChangeByPuk);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(16)]
		void GetAddressFromCard();
		/// <summary>
		/// DateTime is marshaled as an OLE Automation DATE, which has no DateTimeKind. The native
		/// side therefore cannot tell whether the expiration time is local or UTC.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void SendMsg([In] Array aMtList, [In] DateTime aExpirationTimeStamp, [In][MarshalAs(UnmanagedType.BStr)] string aText, [In] Array aAttachmentList, [In] Array aAttFWList);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void DeleteMsg([In] Array aMsgIds);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void GenerateToken();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void ImportToken([In][MarshalAs(UnmanagedType.BStr)] string aSrcPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void CancelTokenInit();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void ExportToken([In][MarshalAs(UnmanagedType.BStr)] string aDestPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void SetTokenPassword([In][MarshalAs(UnmanagedType.BStr)] string aPswd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void DeleteToken();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		void SetTokenPin([In][MarshalAs(UnmanagedType.BStr)] string aPin);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void FindHwToken();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		void VerifyMsgSignature([In] uint aMsgId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void GetCertificateByMsgId([In] uint aMsgId, [In] bool aFillCertPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		void GetCertificateByRID([In][ComAliasName("SPttComLib.EReservedCertificateID")] EReservedCertificateID aRID, [In] bool aFillCertPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		void NewAppVersionContinueLogin([In] bool aContinue);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		void SendPingToServer();
		/// <summary>
		/// The native call fills aAskBckgMode and returns it through the out parameter; any earlier
		/// value of the managed variable is not passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		void SubscribeToNotifications([In][ComAliasName("SPttComLib.ESubscribeType")] ESubscribeType aMask, [ComAliasName("SPttComLib.EBckgModeNtfCausality")] out EBckgModeNtfCausality aAskBckgMode);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		void GotBckgMode([In] int aDurationSeconds);
		/// <summary>
		/// Unlike ChangePassword, which takes the old and new password as two strings, this variant
		/// takes its input as a single object passed by interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		void ChangePasswordX([In][MarshalAs(UnmanagedType.Interface)] CChangePassword pPtr);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		void ChangePinX([In][MarshalAs(UnmanagedType.Interface)] CAppExChangePin pPtr);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void DeleteUnsendMsg([In] Array aMsgIds);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		void GetMissedEvents();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		void SetReadMissedEvents();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		void ClearMissedEvents();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		void TestMethod([In][MarshalAs(UnmanagedType.Interface)] PttTestClass aPttTestClass);
	}
}
