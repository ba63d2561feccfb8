using System;

namespace SPttComLib
{
	/// <summary>
	/// One attachment of an offline message or a session. This type library's IID and DispIds for
	/// it are not in these files, so it is declared as a plain interface with the properties the
	/// client reads.
	/// </summary>
	public interface PttAttachment
	{
		uint Id { get; }
		string FileName { get; }
		string FilePath { get; }
		Int64 FileSize { get; }
		/// <summary>
		/// Transfer progress in percent, 0 to 100.
		/// </summary>
		uint Progress { get; }
		EAttachmentState State { get; }
		/// <summary>
		/// Why the transfer failed; read when State tells of a failure.
		/// </summary>
		EAttachmentFailedCausality Causality { get; }
	}
}
