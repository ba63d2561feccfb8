using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Source interface of the offline message box. Its IID is the one
	/// _IPttOffMsgBoxEvents_EventProvider asks the connection point for. The sink helper handles no
	/// member of it, so none are declared.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("71581AFC-27CF-45CF-8CB3-C7E2A27829A4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IPttOffMsgBoxEvents
	{
	}

	/// <summary>
	/// Managed event view of _IPttOffMsgBoxEvents, served over COM by
	/// _IPttOffMsgBoxEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_IPttOffMsgBoxEvents), typeof(_IPttOffMsgBoxEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType((short)16)]
	public interface _IPttOffMsgBoxEvents_Event
	{
	}
}
