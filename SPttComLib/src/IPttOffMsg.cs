/*
 * Declares a one-method COM interface that returns the attachment at an unsigned index as a
 * PttAttachment wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	[ComImport]
	[Guid("0ACBEDA4-0AAF-41B1-9833-00C7D1357D1B")]
	[TypeLibType((short)4288)]
	public interface IPttOffMsg
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttAttachment GetAttachmentAt([In] uint aIndex);
	}
}
