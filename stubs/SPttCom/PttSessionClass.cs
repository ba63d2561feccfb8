// Stand-in for the native engine's session object (PttSession: a call or conference, see
// PttComClass.Sessions.cs). It carries the client's requests to the engine, and each time the
// engine reads the session's record it tells the client what changed since it last told it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SPttComLib
{
    public sealed class PttSessionClass : PttSession
    {
        private readonly PttComClass _engine;
        private readonly List<string> _invited = new List<string>();
        private string _name = string.Empty;
        private string _originator;
        private ESessionType _type = ESessionType.eCallST;
        private int _participantsInCall;
        // What the client was last told: the call state and type, the other members (their state
        // and contact) and who holds the talk burst.
        private ECallState _state;
        private ESessionType _reportedType;
        private readonly Dictionary<string, PttContactClass> _reported = new Dictionary<string, PttContactClass>();
        private string _floor = string.Empty;

        /// <summary>
        /// originator is the user for a new session, which reaches the server with its first
        /// invite; null for a session the server has.
        /// </summary>
        internal PttSessionClass(PttComClass engine, string id, string originator)
        {
            _engine = engine;
            Id = id;
            _originator = originator;
            IsNew = originator != null;
        }

        internal bool IsNew { get; private set; }

        /// <summary>
        /// Set once the engine has polled with it (see HasListeners).
        /// </summary>
        internal bool Polled;

        /// <summary>
        /// Whether the client still handles its events; once it stopped, the engine drops it.
        /// </summary>
        internal bool HasListeners
        {
            get { return OnCallStateChanged != null || OnParticipantListChanged != null || OnInviteUsersCnf != null; }
        }

        public event _IPttSessionEvents_OnTBAssignedEventHandler OnTBAssigned;
        public event _IPttSessionEvents_OnTBReleasedEventHandler OnTBReleased;
        public event _IPttSessionEvents_OnClientInviteCnfEventHandler OnClientInviteCnf;
        public event _IPttSessionEvents_OnClientInviteFailedEventHandler OnClientInviteFailed;
        public event _IPttSessionEvents_OnUserJoinedEventHandler OnUserJoined;
        public event _IPttSessionEvents_OnUserLeavedEventHandler OnUserLeaved;
        public event _IPttSessionEvents_OnChatMsgReceivedEventHandler OnChatMsgReceived;
        public event _IPttSessionEvents_OnPictureReceivedEventHandler OnPictureReceived;
        public event _IPttSessionEvents_OnTBConfirmEventHandler OnTBConfirm;
        public event _IPttSessionEvents_OnSessionActivatedEventHandler OnSessionActivated;
        public event _IPttSessionEvents_OnRecoveryEventHandler OnRecovery;
        public event _IPttSessionEvents_OnMyStatusChangedExEventHandler OnMyStatusChangedEx;
        public event _IPttSessionEvents_OnFileReceivedEventHandler OnFileReceived;
        public event _IPttSessionEvents_OnAttachmentNotifyReceivedEventHandler OnAttachmentNotifyReceived;
        public event _IPttSessionEvents_OnAttachmentReceivedEventHandler OnAttachmentReceived;
        public event _IPttSessionEvents_OnAttachmentChangedEventHandler OnAttachmentChanged;
        public event _IPttSessionEvents_OnAttachmentRemoveEventHandler OnAttachmentRemove;
        public event _IPttSessionEvents_OnGetConfAttachmentEventHandler OnGetConfAttachment;
        public event _IPttSessionEvents_OnCallStateChangedEventHandler OnCallStateChanged;
        public event _IPttSessionEvents_OnInviteUsersCnfEventHandler OnInviteUsersCnf;
        public event _IPttSessionEvents_OnParticipantListChangedEventHandler OnParticipantListChanged;

        public string Id { get; private set; }

        public string Originator
        {
            get { return _originator ?? string.Empty; }
        }

        /// <summary>
        /// A name set before an invite names the session (or renames it) when the invite goes out.
        /// </summary>
        public string SessionName
        {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        public int ParticipantsInCall
        {
            get { return _participantsInCall; }
        }

        public void AddUserToInvitedList(string aPttAddr)
        {
            if (!_invited.Contains(aPttAddr, StringComparer.OrdinalIgnoreCase))
                _invited.Add(aPttAddr.ToLowerInvariant());
        }

        public void ResetInvitedList()
        {
            _invited.Clear();
        }

        public void InviteUsers(EInviteType aInviteType)
        {
            var invited = _invited.ToList();
            _invited.Clear();
            _engine.Invite(this, aInviteType, invited, _name);
        }

        /// <summary>
        /// Calls the members of the session's last call again.
        /// </summary>
        public void Retry()
        {
            _engine.Invite(this, EInviteType.eNewCall, new List<string>(), _name);
        }

        public void CallAnswer()
        {
            _engine.Answer(this);
        }

        /// <summary>
        /// Rejects a ringing call, or ends the user's part in the call.
        /// </summary>
        public void CallHangup()
        {
            _engine.Hangup(this, false);
        }

        /// <summary>
        /// Hangs up and leaves the session: the user is no longer one of its members.
        /// </summary>
        public void Leave()
        {
            _engine.Hangup(this, true);
        }

        public void TBRequest()
        {
            _engine.Floor(this, true);
        }

        public void TBRelease()
        {
            _engine.Floor(this, false);
        }

        /// <summary>
        /// No audio travels, so there is no microphone to mute.
        /// </summary>
        public void MuteSound(bool aMuteOn)
        {
        }

        /// <summary>
        /// True takes the user's held call back (holding their other call), false holds it.
        /// </summary>
        public void SetSessionActive(bool aActivate)
        {
            _engine.SetSessionActive(this, aActivate);
        }

        #region Answers the engine raises

        /// <summary>
        /// Takes the record's name, originator and type, and tells the client what changed for
        /// it: the other members (contacts holds them as the server reports them), its call
        /// state, the talk burst.
        /// </summary>
        internal void Refresh(SessionRecord record, string me, List<PttContactClass> contacts)
        {
            _name = record.Name;
            _originator = record.Originator;
            _type = record.Type;
            _participantsInCall = record.ParticipantsInCall;
            IsNew = false;

            // The other members: a first list is sent as added items.
            var now = new Dictionary<string, PttContactClass>();
            foreach (var member in record.Members.Where(member => member != me))
            {
                var contact = contacts.FirstOrDefault(item => item.PttAddr == member);
                if (contact != null)
                {
                    now[member] = new PttContactClass(contact.PttAddr, contact.Nick, contact.ClientType, contact.LoginMethodType,
                        contact.ConnectionStatus, contact.PresenceStatus, contact.LastSeen) { SessionStatus = record.StatusOf(member) };
                }
            }
            var added = now.Values.Where(contact => !_reported.ContainsKey(contact.PttAddr)).ToArray();
            var updated = now.Values.Where(contact => _reported.ContainsKey(contact.PttAddr) && _reported[contact.PttAddr].State != contact.State).ToArray();
            var removed = _reported.Values.Where(contact => !now.ContainsKey(contact.PttAddr)).ToArray();
            _reported.Clear();
            foreach (var contact in now.Values)
                _reported[contact.PttAddr] = contact;
            RaiseParticipants(EListChangeType.eAddedItemsLCT, added);
            RaiseParticipants(EListChangeType.eUpdatedItemsLCT, updated);
            RaiseParticipants(EListChangeType.eRemovedItemsLCT, removed);

            EHangupReason reason;
            var state = record.CallStateOf(me, out reason);
            if (state != _state || _type != _reportedType)
            {
                // Answered: the call is secured before it is in call.
                if (state == ECallState.eInCallCallState && (_state == ECallState.eOutgoingBuildingCallState || _state == ECallState.eOutgoingRingingCallState))
                    RaiseCallState(ECallState.eOutgoingSecuringCallState, EHangupReason.eUnknownHR);
                else if (state == ECallState.eInCallCallState && _state == ECallState.eIncommingRingingCallState)
                    RaiseCallState(ECallState.eIncommingSecuringCallState, EHangupReason.eUnknownHR);
                RaiseCallState(state, reason);
            }

            if (record.Floor != _floor)
            {
                PttContactClass holder;
                if (_reported.TryGetValue(_floor, out holder))
                    _engine.PostAnswer(() => OnTBReleased?.Invoke(holder));
                _floor = record.Floor;
                if (_reported.TryGetValue(_floor, out holder))
                    _engine.PostAnswer(() => OnTBAssigned?.Invoke(holder));
            }
        }

        private void RaiseParticipants(EListChangeType changeType, PttContact[] contacts)
        {
            if (contacts.Length == 0)
                return;
            _engine.PostAnswer(() =>
            {
                Array list = contacts;
                OnParticipantListChanged?.Invoke(changeType, ref list);
            });
        }

        /// <summary>
        /// Tells the client its call state, unless it was told that already.
        /// </summary>
        internal void RaiseCallState(ECallState state, EHangupReason reason)
        {
            if (state == _state && _type == _reportedType)
                return;
            _state = state;
            _reportedType = _type;
            var type = _type;
            _engine.PostAnswer(() => OnCallStateChanged?.Invoke(state, reason, type));
        }

        /// <summary>
        /// eUnknownCICC is success; a phone number goes with the failure as eEudtGsmNumber.
        /// </summary>
        internal void RaiseInviteUsersCnf(EClientInviteCnfCausality cause, string gsm)
        {
            var result = cause == EClientInviteCnfCausality.eUnknownCICC ? EClientInviteCnfResults.eOkCICR : EClientInviteCnfResults.eFailedCICR;
            var dataType = gsm.Length > 0 ? EExtendedUserDataTypes.eEudtGsmNumber : EExtendedUserDataTypes.eEudtUnknown;
            _engine.PostAnswer(() => OnInviteUsersCnf?.Invoke(result, cause, dataType, gsm));
        }

        internal void RaiseTBConfirm(ETbCnfResults result, ETbCnfCausality cause)
        {
            _engine.PostAnswer(() => OnTBConfirm?.Invoke(result, cause));
        }

        internal void RaiseSessionActivated(ESetActiveSessionCnfResults result, ESetActiveSessionCnfCausality cause)
        {
            _engine.PostAnswer(() => OnSessionActivated?.Invoke(result, cause));
        }

        #endregion

        #region Members the client never calls

        public void LeaveSession()
        {
            throw new NotImplementedException("The client leaves with Leave.");
        }

        public void AcceptInvite(bool aAccept, ESessionLeaveCausality aCausality)
        {
            throw new NotImplementedException("The client answers with CallAnswer and CallHangup.");
        }

        public void InviteUsers()
        {
            throw new NotImplementedException("The client invites with InviteUsers(EInviteType).");
        }

        public void SendChatMsg(string aMessage)
        {
            throw new NotImplementedException("The client has no session chat.");
        }

        public void SendPicture(Array aData)
        {
            throw new NotImplementedException("The client sends no pictures (ConfCallSession.StoreAndSendPicture is empty).");
        }

        public void SendXForm(Array aData, string aName)
        {
            throw new NotImplementedException("The client sends no forms.");
        }

        public void SendConfAttachment(Array aAttachmentList)
        {
            throw new NotImplementedException("Session attachments belong to a session type the client does not build.");
        }

        public void DownloadConfAttachment(uint aAttachmentId, string aAttachmentPath)
        {
            throw new NotImplementedException("Session attachments belong to a session type the client does not build.");
        }

        public void DeleteConfAttachment(uint aAttachmentId)
        {
            throw new NotImplementedException("Session attachments belong to a session type the client does not build.");
        }

        public void GetConfAttachment(uint aAttachmentId)
        {
            throw new NotImplementedException("Session attachments belong to a session type the client does not build.");
        }

        #endregion
    }
}
