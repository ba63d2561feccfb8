using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Coclass interface of the contact list; it carries IPttContactList's IID, without the
	/// CoClass attribute (PttContactListClass lives in the assembly that provides the engine).
	/// </summary>
	[ComImport]
	[Guid("F40A32BF-88E5-4742-98EE-F877B84B8160")]
	public interface PttContactList : IPttContactList, _IPttContactListEvents_Event
	{
	}
}
