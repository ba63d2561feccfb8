/*
 * Declares a COM interface with methods that edit an invited-user list and invite users. It also
 * calls TBRequest and TBRelease, sends chat text, pictures, forms and attachments, downloads,
 * deletes or fetches attachments by id, mutes sound, accepts invites and leaves. Every method
 * returns nothing, so a failing HRESULT is the only outcome visible here, and it is thrown as an
 * exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	[ComImport]
	[Guid("2D681BA8-0D26-456F-B2E7-F00F117BDBB2")]
	[TypeLibType((short)4288)]
	public interface IPttSession
	{
		/// <summary>
		/// Methods are bound to vtable slots in declaration order. The missing DispIds 9, 10, 12,
		/// 16 and 17 do not affect early-bound calls, but reordering the members would.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void AddUserToInvitedList([In][MarshalAs(UnmanagedType.BStr)] string aPttAddr);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void ResetInvitedList();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void TBRequest();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void TBRelease();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void LeaveSession();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void SendChatMsg([In][MarshalAs(UnmanagedType.BStr)] string aMessage);
		/// <summary>
		/// This parameter is an untyped System.Array, as are those of SendXForm and
		/// SendConfAttachment, so the compiler checks neither element type nor rank.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void SendPicture([In] Array aData);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void MuteSound([In] bool aMuteOn);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		void AcceptInvite([In] bool aAccept, [In][ComAliasName("SPttComLib.ESessionLeaveCausality")] ESessionLeaveCausality aCausality);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void InviteUsers();
		/// <summary>
		/// This parameter lacks the [In] attribute its neighbours carry, but a by-value bool is
		/// passed in-only either way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void SetSessionActive(bool aActivate);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void SendXForm([In] Array aData, [In][MarshalAs(UnmanagedType.BStr)] string aName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void SendConfAttachment([In] Array aAttachmentList);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void DownloadConfAttachment([In] uint aAttachmentId, [In][MarshalAs(UnmanagedType.BStr)] string aAttachmentPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void DeleteConfAttachment([In] uint aAttachmentId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void GetConfAttachment([In] uint aAttachmentId);
	}
}
