using System.Runtime.InteropServices;

namespace SPttComLib
{
	/// <summary>
	/// Coclass interface of the offline message box; it carries IPttOffMsgBox's IID, without the
	/// CoClass attribute (PttOffMsgBoxClass lives in the assembly that provides the engine). The
	/// two counts are read by the client but are not in IPttOffMsgBox here, so they have no DispId.
	/// </summary>
	[ComImport]
	[Guid("8788DC5A-967D-49AD-A63B-75734E4C701A")]
	public interface PttOffMsgBox : IPttOffMsgBox, _IPttOffMsgBoxEvents_Event
	{
		/// <summary>
		/// Number of messages GetAt reaches (indexes 0 to Count - 1).
		/// </summary>
		uint Count { get; }
		/// <summary>
		/// Number of unsent messages UnsendGetAt reaches.
		/// </summary>
		uint UnsendCount { get; }
	}
}
