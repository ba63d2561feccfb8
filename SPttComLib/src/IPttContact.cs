using System;

namespace SPttComLib
{
	/// <summary>
	/// One contact as the engine reports it (contact list, session participants, invites). This
	/// type library's IID and DispIds for it are not in these files, so it is declared as a plain
	/// interface with the properties the client reads.
	/// </summary>
	public interface IPttContact
	{
		string PttAddr { get; }
		string Nick { get; }
		EClientType ClientType { get; }
		EPttContactType ContactType { get; }
		ELoginMethodType LoginMethodType { get; }
		EConnectionStatusTypes ConnectionStatus { get; }
		/// <summary>
		/// A set of EUserSessionStatusTypes flags; the client tests single flags with HasFlag.
		/// </summary>
		EUserSessionStatusTypes SessionStatus { get; }
		EPresenceStatusTypes PresenceStatus { get; }
		/// <summary>
		/// 1899-12-30 (the OLE zero date) means the contact was never seen.
		/// </summary>
		DateTime LastSeen { get; }
	}

	/// <summary>
	/// Coclass interface of a contact, the type every engine signature uses.
	/// </summary>
	public interface PttContact : IPttContact
	{
	}
}
