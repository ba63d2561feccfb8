// Stand-in for the server's record of one session, a call or conference (see PttComClass.Sessions.cs):
// sessions/<id>/session.txt in the server folder, read and changed under the server's lock by the
// engines of its members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SPttComLib
{
    /// <summary>
    /// A member's part in the session's call.
    /// </summary>
    internal enum CallPart { Out, Ringing, InCall, Held }

    /// <summary>
    /// One session as the server holds it: originator, name and type, and per member whether they
    /// are in it (member.&lt;address&gt;: In or Left), their part in its call (call.&lt;address&gt;), the
    /// hangup reason that part ended with (reason.&lt;address&gt;) and the ring that invited them
    /// (ring.&lt;address&gt;: number;inviter;invite type). ended= tells what ended the last part
    /// (Rejected, HungUp, NoAnswer, Failed); floor= who holds the talk burst. One call at a time
    /// runs in a session; it is over when nobody is in it or fewer than two are in it or ringing.
    /// </summary>
    internal sealed class SessionRecord
    {
        public const string Header = "# Stands in for the server's record of a call or conference: its members and their part in the call; the engine stand-in writes it.";

        public readonly string Id;
        public readonly Dictionary<string, string> Values;
        /// <summary>Set by every change, so that the record is written back.</summary>
        public bool Changed;

        public SessionRecord(string id, Dictionary<string, string> values)
        {
            Id = id;
            Values = values;
        }

        private void Set(string key, string value)
        {
            if (Values.Get(key) == value)
                return;
            Values[key] = value;
            Changed = true;
        }

        public string Originator
        {
            get { return Values.Get("originator"); }
            set { Set("originator", value); }
        }

        public string Name
        {
            get { return Values.Get("name"); }
            set { Set("name", value); }
        }

        public ESessionType Type
        {
            get { return Values.Get("type") == ESessionType.eConferenceST.ToString() ? ESessionType.eConferenceST : ESessionType.eCallST; }
            set { Set("type", value.ToString()); }
        }

        /// <summary>
        /// When its call last changed (the recent list's last activity).
        /// </summary>
        public DateTime Activity
        {
            get
            {
                DateTime time;
                return DateTime.TryParse(Values.Get("activity"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time) ? time : DateTime.MinValue;
            }
        }

        public string Floor
        {
            get { return Values.Get("floor"); }
            set { Set("floor", value); }
        }

        /// <summary>
        /// The members who have not left, in the order they came.
        /// </summary>
        public List<string> Members
        {
            get { return Values.Where(value => value.Key.StartsWith("member.") && value.Value == "In").Select(value => value.Key.Substring(7)).ToList(); }
        }

        public bool IsMember(string address)
        {
            return Values.Get("member." + address) == "In";
        }

        public void SetMember(string address, bool member)
        {
            Set("member." + address, member ? "In" : "Left");
        }

        public CallPart PartOf(string address)
        {
            CallPart part;
            return Enum.TryParse(Values.Get("call." + address), out part) ? part : CallPart.Out;
        }

        public bool InCall(string address)
        {
            var part = PartOf(address);
            return part == CallPart.InCall || part == CallPart.Held;
        }

        public void SetPart(string address, CallPart part)
        {
            if (PartOf(address) == part)
                return;
            Set("call." + address, part.ToString());
            Set("activity", DateTime.UtcNow.ToString("o"));
        }

        public EHangupReason ReasonOf(string address)
        {
            EHangupReason reason;
            return Enum.TryParse(Values.Get("reason." + address), out reason) ? reason : EHangupReason.eUnknownHR;
        }

        public int ParticipantsInCall
        {
            get { return Members.Count(InCall); }
        }

        public bool CallInProgress
        {
            get { return Members.Any(InCall); }
        }

        /// <summary>
        /// Rings address: it is a member whose client is asked to answer.
        /// </summary>
        public void Ring(string address, string inviter, EInviteType inviteType)
        {
            SetMember(address, true);
            SetPart(address, CallPart.Ringing);
            Set("ring." + address, string.Join(";", DateTime.UtcNow.Ticks, inviter, inviteType));
        }

        /// <summary>
        /// The ring that last invited address: its number (unique, from its time), the inviter and
        /// the invite type; null when never rung.
        /// </summary>
        public string[] RingOf(string address)
        {
            var ring = Values.Get("ring." + address).Split(';');
            return ring.Length == 3 ? ring : null;
        }

        public DateTime RangAt(string address)
        {
            var ring = RingOf(address);
            return ring == null ? DateTime.MinValue : new DateTime(long.Parse(ring[0]), DateTimeKind.Utc);
        }

        /// <summary>
        /// Takes address out of the call with the reason its client shows; ended tells the others
        /// what ended it, should the call be over.
        /// </summary>
        public void TakeOut(string address, EHangupReason reason, string ended)
        {
            SetPart(address, CallPart.Out);
            Set("reason." + address, reason.ToString());
            Set("ended", ended);
            if (Floor == address)
                Floor = string.Empty;
        }

        /// <summary>
        /// Ends the call when it is over: whoever is still in it or ringing is taken out with the
        /// reason for what ended it. Returns those who were ringing (they missed the call).
        /// </summary>
        public List<string> EndIfOver()
        {
            var inCall = Members.Count(InCall);
            var ringing = Members.Where(member => PartOf(member) == CallPart.Ringing).ToList();
            if (inCall + ringing.Count == 0 || (inCall > 0 && inCall + ringing.Count >= 2))
                return new List<string>();
            EHangupReason reason;
            switch (Values.Get("ended"))
            {
                case "Rejected":
                    reason = EHangupReason.eRejectHR;
                    break;
                case "NoAnswer":
                    reason = EHangupReason.eNoAnswerHR;
                    break;
                case "Failed":
                    reason = EHangupReason.eFailedHR;
                    break;
                default:
                    reason = EHangupReason.eCallEndedHR;
                    break;
            }
            foreach (var member in Members.Where(member => PartOf(member) != CallPart.Out))
            {
                SetPart(member, CallPart.Out);
                Set("reason." + member, reason.ToString());
            }
            Floor = string.Empty;
            return ringing;
        }

        /// <summary>
        /// The call state of address's client and, when not in call, the reason.
        /// </summary>
        public ECallState CallStateOf(string address, out EHangupReason reason)
        {
            reason = EHangupReason.eUnknownHR;
            switch (PartOf(address))
            {
                case CallPart.Ringing:
                    return ECallState.eIncommingRingingCallState;
                case CallPart.Held:
                    return ECallState.eOnHoldCallState;
                case CallPart.InCall:
                    // The others still ringing: the call is not answered yet.
                    return Members.Any(member => member != address && InCall(member))
                        ? ECallState.eInCallCallState : ECallState.eOutgoingRingingCallState;
                default:
                    reason = ReasonOf(address);
                    return ECallState.eNotInCallCallState;
            }
        }

        /// <summary>
        /// How address shows in the others' participant lists and contacts.
        /// </summary>
        public EUserSessionStatusTypes StatusOf(string address)
        {
            switch (PartOf(address))
            {
                case CallPart.Ringing:
                    return EUserSessionStatusTypes.eInvitationPending;
                case CallPart.InCall:
                    return EUserSessionStatusTypes.eInSession;
                case CallPart.Held:
                    return EUserSessionStatusTypes.eInSession | EUserSessionStatusTypes.eUserSessionStatusTypeLeftAudioActive;
                default:
                    return EUserSessionStatusTypes.eNotInSession;
            }
        }
    }
}
