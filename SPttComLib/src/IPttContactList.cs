/*
 * Declares a COM interface with two parameterless methods, GetFirst and GetNext. Each returns a
 * PttContact wrapper around a native interface pointer, and failures surface as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPttComLib
{
	[ComImport]
	[Guid("F40A32BF-88E5-4742-98EE-F877B84B8160")]
	[TypeLibType((short)4288)]
	public interface IPttContactList
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttContact GetFirst();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PttContact GetNext();
	}
}
