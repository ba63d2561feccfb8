using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Managed event view of the _IPttContactListEvents source interface, served over COM by
	/// _IPttContactListEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_IPttContactListEvents), typeof(_IPttContactListEvents_EventProvider))]
	[ComVisible(false)]
	[TypeLibType((short)16)]
	public interface _IPttContactListEvents_Event
	{
		event _IPttContactListEvents_OnContactChangedEventHandler OnContactChanged;
	}
}
