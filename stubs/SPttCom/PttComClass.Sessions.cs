// Stand-in for the native engine's sessions (calls and conferences; see PttComClass.cs) and for the
// server's part in them. A session is a record in the server folder (SessionRecord:
// sessions/<id>/session.txt) that the engines of its members change under the server's lock. Every
// tick each engine reads the records and its session objects (PttSessionClass) tell the client what
// changed; an invite rings the invitee's client when its engine finds it there
// (OnInviteToConference). No audio travels.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SPttComLib
{
    public partial class PttComClass
    {
        // An invite nobody answers ends after this.
        private static readonly TimeSpan RingFor = TimeSpan.FromSeconds(30);

        // The session objects handed to the client; one it no longer listens to is dropped.
        private readonly List<PttSessionClass> _sessions = new List<PttSessionClass>();
        // Per session, the ring of this user already reported as OnInviteToConference.
        private readonly Dictionary<string, string> _ringsReported = new Dictionary<string, string>();
        // Per user in a call or ringing, the session status contacts show (as of the last tick).
        private Dictionary<string, EUserSessionStatusTypes> _sessionStatuses = new Dictionary<string, EUserSessionStatusTypes>();

        /// <summary>
        /// "" makes a new session (it reaches the server with its first invite); an id gives the
        /// session the server has under it (a recent item's).
        /// </summary>
        public PttSession CreateSession(string aSessionId)
        {
            var session = string.IsNullOrEmpty(aSessionId)
                ? new PttSessionClass(this, Guid.NewGuid().ToString("N"), _address)
                : new PttSessionClass(this, aSessionId, null);
            _sessions.Add(session);
            return session;
        }

        #region Members the client never calls

        public PttSession CreateSession(ESessionTypes aSessionType)
        {
            throw new NotImplementedException("The client creates sessions by id.");
        }

        #endregion

        /// <summary>
        /// Raises a session object's answer later on the client's thread, as Post does.
        /// </summary>
        internal void PostAnswer(Action raise)
        {
            Post(raise);
        }

        /// <summary>
        /// The session status contacts show for address.
        /// </summary>
        private EUserSessionStatusTypes SessionStatusOf(string address)
        {
            EUserSessionStatusTypes status;
            return _sessionStatuses.TryGetValue(address, out status) ? status : EUserSessionStatusTypes.eUSSTUnknown;
        }

        private string SessionFile(string id)
        {
            return Path.Combine(_server.PathOf("sessions"), id, "session.txt");
        }

        /// <summary>
        /// Every session record on the server; under the lock.
        /// </summary>
        private Dictionary<string, SessionRecord> ReadSessions()
        {
            var records = new Dictionary<string, SessionRecord>();
            var folder = _server.PathOf("sessions");
            if (!Directory.Exists(folder))
                return records;
            foreach (var dir in Directory.GetDirectories(folder))
            {
                var id = Path.GetFileName(dir);
                var values = ServerStore.ReadValues(SessionFile(id));
                if (values != null)
                    records[id] = new SessionRecord(id, values);
            }
            return records;
        }

        /// <summary>
        /// The users whose clients are online now, this one included.
        /// </summary>
        private HashSet<string> OnlineUsers()
        {
            var online = new HashSet<string>(ReadContacts().Where(contact => contact.ConnectionStatus == EConnectionStatusTypes.eOnline).Select(contact => contact.PttAddr));
            online.Add(_address);
            return online;
        }

        /// <summary>
        /// Records a call in user's recent list: a conference under its session, a call under the
        /// other party.
        /// </summary>
        private void AddCallRecent(string user, ERecentEventType eventType, SessionRecord record, string otherParty)
        {
            var conference = record.Type == ESessionType.eConferenceST;
            AddRecent(user, eventType, conference ? record.Originator : otherParty, record.Id, record.Type);
        }

        /// <summary>
        /// The server's rules every reader applies: a ring nobody answers ends, a member whose
        /// client went offline drops out, a call that is over ends; those who were ringing when it
        /// ended missed it. Writes the records that changed; under the lock.
        /// </summary>
        private void Settle(Dictionary<string, SessionRecord> records)
        {
            var online = OnlineUsers();
            var now = DateTime.UtcNow;
            foreach (var record in records.Values)
            {
                var missed = new List<string>();
                foreach (var member in record.Members.Where(member => record.PartOf(member) != CallPart.Out))
                {
                    var ringing = record.PartOf(member) == CallPart.Ringing;
                    if (ringing && now - record.RangAt(member) > RingFor)
                        record.TakeOut(member, EHangupReason.eCallEndedHR, "NoAnswer");
                    else if (!online.Contains(member))
                        record.TakeOut(member, EHangupReason.eFailedHR, "Failed");
                    else
                        continue;
                    if (ringing)
                        missed.Add(member);
                }
                missed.AddRange(record.EndIfOver());
                foreach (var member in missed)
                    AddCallRecent(member, ERecentEventType.eMissedCallRET, record, record.RingOf(member)[1]);
                if (record.Changed)
                    ServerStore.WriteValues(SessionFile(record.Id), SessionRecord.Header, record.Values);
            }
        }

        /// <summary>
        /// Lets change alter the records under the lock, settles and writes them, and reports to
        /// this engine's sessions at once. False when the server is away.
        /// </summary>
        private bool ChangeSessions(Action<Dictionary<string, SessionRecord>> change)
        {
            try
            {
                _server.Locked(() =>
                {
                    var records = ReadSessions();
                    change(records);
                    Settle(records);
                    return true;
                });
            }
            catch (IOException)
            {
                return false;
            }
            PollSessions();
            return true;
        }

        /// <summary>
        /// The user takes part in record's call: their call in any other session is held.
        /// </summary>
        private void TakePart(Dictionary<string, SessionRecord> records, SessionRecord record)
        {
            record.SetMember(_address, true);
            record.SetPart(_address, CallPart.InCall);
            foreach (var other in records.Values.Where(other => other != record && other.PartOf(_address) == CallPart.InCall))
                other.SetPart(_address, CallPart.Held);
        }

        #region Requests of the session objects

        /// <summary>
        /// eNewCall calls the invited (none: the session's other members) in a new call of the
        /// session, or joins its call in progress; eJoinExistingCall joins the call in progress;
        /// eInviteToExistingCall adds the invited to the user's call. Invitees whose clients are
        /// offline are not reached (they get a missed call); when the only one invited is not,
        /// the confirmation carries the phone number their account has (gsm=), if any. A call
        /// or join that fails ends as not in call before its confirmation.
        /// </summary>
        internal void Invite(PttSessionClass session, EInviteType inviteType, List<string> invited, string name)
        {
            var starts = inviteType != EInviteType.eInviteToExistingCall;
            var cause = EClientInviteCnfCausality.eNoConnectionCICC;
            var gsm = string.Empty;
            if (_step == LoginStep.LoggedIn)
            {
                if (starts)
                    session.RaiseCallState(ECallState.eOutgoingBuildingCallState, EHangupReason.eUnknownHR);
                ChangeSessions(records =>
                {
                    SessionRecord record;
                    if (!records.TryGetValue(session.Id, out record))
                    {
                        if (!session.IsNew)
                        {
                            cause = EClientInviteCnfCausality.eSessionNotExist;
                            return;
                        }
                        record = records[session.Id] = new SessionRecord(session.Id, new Dictionary<string, string>()) { Originator = _address };
                        record.Type = invited.Count > 1 || name.Length > 0 ? ESessionType.eConferenceST : ESessionType.eCallST;
                    }
                    if (name.Length > 0)
                        record.Name = name;
                    cause = Invite(records, record, inviteType, invited);
                    // The one invitee not reached: the server tells the phone number it has of them.
                    if (cause == EClientInviteCnfCausality.eNoOneToInvite && invited.Count == 1)
                        gsm = _server.Read(_server.UserFile(invited[0], "account.txt")).Get("gsm");
                });
            }
            if (cause != EClientInviteCnfCausality.eUnknownCICC && starts)
                session.RaiseCallState(ECallState.eNotInCallCallState, EHangupReason.eFailedHR);
            session.RaiseInviteUsersCnf(cause, gsm);
        }

        private EClientInviteCnfCausality Invite(Dictionary<string, SessionRecord> records, SessionRecord record, EInviteType inviteType, List<string> invited)
        {
            var me = _address;
            var targets = invited.Where(address => address != me && !(record.InCall(address) || record.PartOf(address) == CallPart.Ringing)).Distinct().ToList();
            switch (inviteType)
            {
                case EInviteType.eJoinExistingCall:
                    if (!record.CallInProgress)
                        return EClientInviteCnfCausality.eCLIENT_INVITE_CNF_JOIN_NO_CONF;
                    if (record.InCall(me))
                        return EClientInviteCnfCausality.eCLIENT_INVITE_CNF_YOU_ARE_IN_CONF;
                    TakePart(records, record);
                    AddCallRecent(me, ERecentEventType.eOutgoingRET, record, record.Originator);
                    return EClientInviteCnfCausality.eUnknownCICC;

                case EInviteType.eInviteToExistingCall:
                    if (!record.InCall(me))
                        return EClientInviteCnfCausality.eUserNotInSession;
                    if (targets.Count == 0)
                        return invited.Count == 0 ? EClientInviteCnfCausality.eNoOneToInvite : EClientInviteCnfCausality.eAlreadyInvitedForThisSession;
                    return Ring(record, targets, inviteType) ? EClientInviteCnfCausality.eUnknownCICC : EClientInviteCnfCausality.eNoOneToInvite;

                default:
                    if (record.CallInProgress)
                    {
                        if (record.InCall(me))
                            return EClientInviteCnfCausality.eCLIENT_INVITE_CNF_YOU_ARE_IN_CONF;
                        TakePart(records, record);
                        AddCallRecent(me, ERecentEventType.eOutgoingRET, record, record.Originator);
                        if (targets.Count > 0)
                            Ring(record, targets, inviteType);
                        return EClientInviteCnfCausality.eUnknownCICC;
                    }
                    if (invited.Count == 0)
                        targets = record.Members.Where(member => member != me).ToList();
                    if (targets.Count == 0)
                        return EClientInviteCnfCausality.eNoOneToInvite;
                    record.SetMember(me, true);
                    record.SetPart(me, CallPart.InCall);
                    AddCallRecent(me, ERecentEventType.eOutgoingRET, record, targets[0]);
                    if (!Ring(record, targets, inviteType))
                    {
                        record.TakeOut(me, EHangupReason.eFailedHR, "Failed");
                        return EClientInviteCnfCausality.eNoOneToInvite;
                    }
                    TakePart(records, record);
                    return EClientInviteCnfCausality.eUnknownCICC;
            }
        }

        /// <summary>
        /// Makes the targets (accounts only) members and rings those online; the others miss the
        /// call. A call that grows past two becomes a conference. False when nobody was reached.
        /// </summary>
        private bool Ring(SessionRecord record, List<string> targets, EInviteType inviteType)
        {
            var online = OnlineUsers();
            var accounts = _server.Accounts();
            var reached = false;
            foreach (var target in targets.Where(accounts.Contains))
            {
                record.SetMember(target, true);
                if (record.Members.Count > 2)
                    record.Type = ESessionType.eConferenceST;
                if (online.Contains(target))
                {
                    record.Ring(target, _address, inviteType);
                    reached = true;
                }
                else
                {
                    record.TakeOut(target, EHangupReason.eFailedHR, "Failed");
                    AddCallRecent(target, ERecentEventType.eMissedCallRET, record, _address);
                }
            }
            return reached;
        }

        internal void Answer(PttSessionClass session)
        {
            ChangeSessions(records =>
            {
                SessionRecord record;
                if (!records.TryGetValue(session.Id, out record) || record.PartOf(_address) != CallPart.Ringing)
                    return;
                TakePart(records, record);
                AddCallRecent(_address, ERecentEventType.eIncomingRET, record, record.RingOf(_address)[1]);
            });
        }

        /// <summary>
        /// Rejects a ringing call or ends the user's part in the call; leave also takes the user
        /// out of the session. Works after logout too (the client closes its windows then).
        /// </summary>
        internal void Hangup(PttSessionClass session, bool leave)
        {
            ChangeSessions(records =>
            {
                SessionRecord record;
                if (!records.TryGetValue(session.Id, out record))
                    return;
                var part = record.PartOf(_address);
                if (part == CallPart.Ringing)
                {
                    record.TakeOut(_address, EHangupReason.eHangupHR, "Rejected");
                    AddCallRecent(_address, ERecentEventType.eIncomingRET, record, record.RingOf(_address)[1]);
                }
                else if (part != CallPart.Out)
                {
                    record.TakeOut(_address, EHangupReason.eHangupHR, "HungUp");
                }
                if (leave && record.IsMember(_address))
                    record.SetMember(_address, false);
            });
        }

        internal void SetSessionActive(PttSessionClass session, bool activate)
        {
            var result = ESetActiveSessionCnfResults.eFailedSASCR;
            var ok = ChangeSessions(records =>
            {
                SessionRecord record;
                if (!records.TryGetValue(session.Id, out record) || !record.InCall(_address))
                    return;
                if (activate)
                    TakePart(records, record);
                else
                    record.SetPart(_address, CallPart.Held);
                result = ESetActiveSessionCnfResults.eOkSASCR;
            });
            session.RaiseSessionActivated(result, !ok ? ESetActiveSessionCnfCausality.eSetActiveSessionTimerExpired
                : result == ESetActiveSessionCnfResults.eOkSASCR ? ESetActiveSessionCnfCausality.eUnknownSASCC : ESetActiveSessionCnfCausality.eNotInSessionSASC);
        }

        /// <summary>
        /// take asks for the talk burst (granted while nobody else holds it), else gives it back.
        /// </summary>
        internal void Floor(PttSessionClass session, bool take)
        {
            var result = ETbCnfResults.eFailedTCR;
            var cause = ETbCnfCausality.eNoActiveSession;
            ChangeSessions(records =>
            {
                SessionRecord record;
                if (!records.TryGetValue(session.Id, out record) || !record.InCall(_address))
                    return;
                if (!take)
                {
                    if (record.Floor == _address)
                        record.Floor = string.Empty;
                    return;
                }
                if (record.Floor.Length > 0 && record.Floor != _address)
                {
                    cause = ETbCnfCausality.eAlreadyTalking;
                    return;
                }
                record.Floor = _address;
                result = ETbCnfResults.eOkTCR;
                cause = ETbCnfCausality.eUnknownTCC;
            });
            if (take)
                session.RaiseTBConfirm(result, cause);
        }

        #endregion

        /// <summary>
        /// Each tick while logged in, and after each change: reads and settles the records, rings
        /// the client for each new invite of this user, tells the session objects what changed and
        /// sends the recent list when it changed.
        /// </summary>
        private void PollSessions()
        {
            if (_step != LoginStep.LoggedIn)
                return;
            Dictionary<string, SessionRecord> records;
            List<PttContactClass> contacts;
            try
            {
                records = _server.Locked(() =>
                {
                    var all = ReadSessions();
                    Settle(all);
                    return all;
                });
                contacts = ReadContacts();
            }
            catch (IOException)
            {
                return;
            }

            var statuses = new Dictionary<string, EUserSessionStatusTypes>();
            foreach (var record in records.Values)
            {
                foreach (var member in record.Members.Where(member => record.PartOf(member) != CallPart.Out))
                {
                    if (record.InCall(member) || !statuses.ContainsKey(member))
                        statuses[member] = record.InCall(member) ? EUserSessionStatusTypes.eInSession : EUserSessionStatusTypes.eInvitationPending;
                }
            }
            _sessionStatuses = statuses;

            // Objects of an earlier poll that nobody listens to any more are dropped.
            _sessions.RemoveAll(session => session.Polled && !session.HasListeners);

            foreach (var record in records.Values.Where(record => record.PartOf(_address) == CallPart.Ringing))
            {
                var ring = record.RingOf(_address);
                string reported;
                if (_ringsReported.TryGetValue(record.Id, out reported) && reported == ring[0])
                    continue;
                _ringsReported[record.Id] = ring[0];
                // A session the client still has rings in the window it has for it.
                if (_sessions.Any(item => item.Id == record.Id && item.HasListeners))
                    continue;
                var session = new PttSessionClass(this, record.Id, null);
                _sessions.Add(session);
                PttContact inviter = contacts.FirstOrDefault(contact => contact.PttAddr == ring[1]);
                var inviteType = ParseOr(ring[2], EInviteType.eNewCall);
                var name = record.Name;
                Post(() => OnInviteToConference?.Invoke(session, inviteType, inviter, name));
            }

            foreach (var session in _sessions)
            {
                SessionRecord record;
                if (records.TryGetValue(session.Id, out record))
                    session.Refresh(record, _address, contacts);
                session.Polled = true;
            }

            PollRecents(records);
        }
    }
}
