using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Source interface of the engine's test object. Its IID is the one
	/// _IPttTestClassEvents_EventProvider asks the connection point for. The sink helper handles no
	/// member of it, so none are declared.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("22359B7E-D869-4B7F-A4D5-EA9F7782CBF4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IPttTestClassEvents
	{
	}

	/// <summary>
	/// Managed event view of _IPttTestClassEvents, served over COM by
	/// _IPttTestClassEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_IPttTestClassEvents), typeof(_IPttTestClassEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType((short)16)]
	public interface _IPttTestClassEvents_Event
	{
	}
}
