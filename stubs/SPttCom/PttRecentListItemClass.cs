// Stand-in for the native engine's recent list item (PttRecentListItem), an element of the
// OnRecentList array (see PttComClass.Recents.cs).
using System;

namespace SPttComLib
{
    public sealed class PttRecentListItemClass : PttRecentListItem
    {
        internal PttRecentListItemClass()
        {
        }

        public ulong TrId { get; internal set; }
        public ERecentEventType EventType { get; internal set; }
        public DateTime TimeStamp { get; internal set; }
        public DateTime LastActivityTimeStamp { get; internal set; }
        public int EventCount { get; internal set; }
        public uint UnreadCount { get; internal set; }
        public string Id { get; internal set; }
        public string SessionName { get; internal set; }
        public ESessionType SessionType { get; internal set; }
        public int SessionUsersCount { get; internal set; }
        public string ParticipantAddr { get; internal set; }
        public string ParticipantNick { get; internal set; }
        public bool IsNewItem { get; internal set; }
        public bool IsCallInProgress { get; internal set; }
        public EUserSessionStatusTypes MySessionStatus { get; internal set; }
    }
}
