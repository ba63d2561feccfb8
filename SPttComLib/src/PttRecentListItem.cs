using System;

namespace SPttComLib
{
	/// <summary>
	/// One entry of the recent list that OnRecentList delivers. This type library's IID and DispIds
	/// for it are not in these files, so it is declared as a plain interface with the properties
	/// the client reads.
	/// </summary>
	public interface PttRecentListItem
	{
		/// <summary>
		/// Grows with each new entry; RecentListRead and DeleteRecentItem take these values.
		/// </summary>
		ulong TrId { get; }
		ERecentEventType EventType { get; }
		DateTime TimeStamp { get; }
		DateTime LastActivityTimeStamp { get; }
		int EventCount { get; }
		uint UnreadCount { get; }
		/// <summary>
		/// Session id, the one CreateSession(string) takes.
		/// </summary>
		string Id { get; }
		string SessionName { get; }
		ESessionType SessionType { get; }
		/// <summary>
		/// Users in the session, the own user included.
		/// </summary>
		int SessionUsersCount { get; }
		string ParticipantAddr { get; }
		string ParticipantNick { get; }
		bool IsNewItem { get; }
		bool IsCallInProgress { get; }
		EUserSessionStatusTypes MySessionStatus { get; }
	}
}
