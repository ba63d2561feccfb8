// Stand-in for the native engine's contact object (PttContact): one user as the server reports them
// (see PttComClass.Contacts.cs).
using System;

namespace SPttComLib
{
    /// <summary>
    /// One contact as it was when the engine read the server; a later change comes as a new one.
    /// </summary>
    public sealed class PttContactClass : PttContact
    {
        internal PttContactClass(string pttAddr, string nick, EClientType clientType, ELoginMethodType loginMethodType,
            EConnectionStatusTypes connectionStatus, EPresenceStatusTypes presenceStatus, DateTime lastSeen)
        {
            PttAddr = pttAddr;
            Nick = nick;
            ClientType = clientType;
            LoginMethodType = loginMethodType;
            ConnectionStatus = connectionStatus;
            PresenceStatus = presenceStatus;
            LastSeen = lastSeen;
            ContactType = EPttContactType.ePttUser;
        }

        public string PttAddr { get; private set; }
        public string Nick { get; private set; }
        public EClientType ClientType { get; private set; }
        public EPttContactType ContactType { get; internal set; }
        public ELoginMethodType LoginMethodType { get; private set; }
        public EConnectionStatusTypes ConnectionStatus { get; private set; }
        /// <summary>
        /// No flag set while the user is in no call (see PttComClass.Sessions.cs).
        /// </summary>
        public EUserSessionStatusTypes SessionStatus { get; internal set; }
        public EPresenceStatusTypes PresenceStatus { get; private set; }
        public DateTime LastSeen { get; private set; }

        /// <summary>
        /// What a change is told by: all the client shows, not LastSeen, which moves with each tick
        /// of an online user.
        /// </summary>
        internal string State
        {
            get { return string.Join("|", Nick, ClientType, ContactType, LoginMethodType, ConnectionStatus, SessionStatus, PresenceStatus); }
        }
    }
}
