// Stand-in for the native engine's contacts and presence (see PttComClass.cs): the other accounts
// of the server folder with the connection and presence their clients write there, read again
// every second so that a change made by another client reaches OnContactChanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SPttComLib
{
    public partial class PttComClass
    {
        // A client that stopped without logging out no longer refreshes "seen": offline after this.
        private static readonly TimeSpan OnlineFor = TimeSpan.FromSeconds(10);
        // IPttContact.LastSeen of a user online or never seen (the OLE zero date); the client shows
        // "Online" for it (PTTuser.GetLastSeenString), and when an offline user was last seen.
        private static readonly DateTime NeverSeen = new DateTime(1899, 12, 30, 0, 0, 0, DateTimeKind.Utc);

        private PttContactListClass _contacts;
        private ESubscribeType _mask;
        // The presence the server holds for this user, as this engine last wrote or reported it.
        private EPresenceStatusTypes _myPresence;

        private static T ParseOr<T>(string value, T otherwise) where T : struct
        {
            T parsed;
            return Enum.TryParse(value, out parsed) ? parsed : otherwise;
        }

        /// <summary>
        /// Every account but this user's, as the server folder has it now.
        /// </summary>
        private List<PttContactClass> ReadContacts()
        {
            var now = DateTime.UtcNow;
            return _server.Locked(() => _server.Accounts().Where(address => address != _address).Select(address =>
            {
                var account = _server.Read(_server.UserFile(address, "account.txt"));
                var presence = _server.Read(_server.UserFile(address, "presence.txt"));
                DateTime seen;
                if (!DateTime.TryParse(presence.Get("seen"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out seen))
                    seen = NeverSeen;
                var online = presence.Get("connection") == EConnectionStatusTypes.eOnline.ToString() && now - seen < OnlineFor;
                return new PttContactClass(address, account.Get("nick"),
                    ParseOr(presence.Get("client"), EClientType.eCtUnknown),
                    ParseOr(presence.Get("method"), ELoginMethodType.eUnknownLMT),
                    online ? EConnectionStatusTypes.eOnline : EConnectionStatusTypes.eOffline,
                    ParseOr(presence.Get("presence"), EPresenceStatusTypes.eUnknownPST),
                    online ? NeverSeen : seen) { SessionStatus = SessionStatusOf(address) };
            }).ToList());
        }

        /// <summary>
        /// aMask eContactListChangeST asks for the contact list, eContactListStatusChangeST for
        /// its changes; none stops both (the client's locked workstation).
        /// </summary>
        public void SubscribeToNotifications(ESubscribeType aMask, out EBckgModeNtfCausality aAskBckgMode)
        {
            _mask = aMask;
            // Nothing of this engine works in the background (no message or file transfer).
            aAskBckgMode = EBckgModeNtfCausality.eUnknownBMNC;
            if (_step == LoginStep.LoggedIn && aMask.HasFlag(ESubscribeType.eContactListChangeST))
                SendContactList();
        }

        /// <summary>
        /// The contact list again, read afresh; the same object as at login, because the client
        /// keeps the first one it got.
        /// </summary>
        private void SendContactList()
        {
            try
            {
                _contacts.Reset(ReadContacts());
            }
            catch (IOException)
            {
                return;
            }
            var contacts = _contacts;
            Post(() => OnContactList?.Invoke(contacts));
        }

        /// <summary>
        /// Stores the user's presence for the other clients to read. It is not echoed: the client
        /// takes OnMyPresenceStatusChanged with Away as the server's word and restores the status
        /// it had before inactivity (MainForm.OnMyPresenceStatusChanged), so an echo would undo
        /// every Away it sets.
        /// </summary>
        public void SendPresenceStatus(EPresenceStatusTypes aNewPresenceStatus)
        {
            if (_step != LoginStep.LoggedIn)
                return;
            _myPresence = aNewPresenceStatus;
            try
            {
                WritePresence(EConnectionStatusTypes.eOnline, aNewPresenceStatus);
            }
            catch (IOException)
            {
                // The tick finds the server away.
            }
        }

        /// <summary>
        /// Each tick while logged in: tells the server this user is still there, and reports what
        /// other clients changed: contacts, and this user's own presence when set by another
        /// client logged in as the same user.
        /// </summary>
        private void PollServer()
        {
            if (_step != LoginStep.LoggedIn)
                return;
            List<PttContactClass> changed;
            EPresenceStatusTypes presence;
            try
            {
                if (!_server.IsReachable)
                    throw new DirectoryNotFoundException(_server.Root);
                WritePresence(EConnectionStatusTypes.eOnline, null);
                presence = ParseOr(_server.Read(_server.UserFile(_address, "presence.txt")).Get("presence"), _myPresence);
                changed = _contacts.Refresh(ReadContacts());
            }
            catch (IOException)
            {
                LoseConnection();
                return;
            }
            if (presence != _myPresence)
            {
                _myPresence = presence;
                Post(() => OnMyPresenceStatusChanged?.Invoke(presence));
            }
            if (!_mask.HasFlag(ESubscribeType.eContactListStatusChangeST))
                return;
            var contacts = _contacts;
            foreach (var contact in changed)
                Post(() => contacts.RaiseContactChanged(contact));
        }
    }
}
