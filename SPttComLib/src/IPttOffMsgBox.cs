/*
 * Declares a COM interface for fetching messages by id or by unsigned index, with separate getters
 * for the unsent set. It also marks a message read by id and downloads an attachment to a path or
 * deletes it by id. Lookups return PttOffMsg wrappers, so callers work with the native message
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	[ComImport]
	[Guid("8788DC5A-967D-49AD-A63B-75734E4C701A")]
	[TypeLibType((short)4288)]
	public interface IPttOffMsgBox
	{
		/// <summary>
		/// Vtable slots follow declaration order, so these members must keep this order whatever
		/// their DispIds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttOffMsg GetMsg([In] uint aMsgId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttOffMsg GetAt([In] uint aIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void SetMsgRead([In] uint aMsgId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttOffMsg UnsendGetAt([In] uint aIndex);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttOffMsg UnsendGetMsgLA([In] uint aMsgId);
		/// <summary>
		/// aAttachmentPath is marshaled as a BSTR, so a null path arrives as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void DownloadAttachment([In] uint aAttachmentId, [In][MarshalAs(UnmanagedType.BStr)] string aAttachmentPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void DeleteAttachment([In] uint aAttachmentId);
	}
}
