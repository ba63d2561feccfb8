// Stand-in for the native engine's recent list (see PttComClass.cs) and the server's record of it:
// users/<address>/recents.txt in the server folder, one item per conversation (a conference, or
// the calls and messages with one other user), written by whichever engine records an event for
// the user. The user's engine sends the list (OnRecentList) at login and whenever it changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SPttComLib
{
    public partial class PttComClass
    {
        private const string RecentsHeader = "# Stands in for the server's recent list of this user: item.<session id> for a conference, item.<address> for another user, as id|event|time|count|unread|session id|session type|other party; next= is the next item id.";

        // The list last sent to the client, and the login it was sent to.
        private string _recentsSent;
        private int _recentsGeneration = -1;

        /// <summary>
        /// Records an event in user's recent list (the user need not be online): a missed message
        /// from otherParty, or a call (sessionId, sessionType). Calls and messages with one user
        /// share an item, a conference has its own; the item moves to the top with a new id, counts
        /// repeats of the same event and, for a missed one, one more unread.
        /// </summary>
        internal void AddRecent(string user, ERecentEventType eventType, string otherParty, string sessionId = "", ESessionType sessionType = ESessionType.eCallST)
        {
            if (!_server.Accounts().Contains(user))
                return;
            _server.Update(_server.UserFile(user, "recents.txt"), RecentsHeader, values =>
            {
                var key = "item." + (sessionType == ESessionType.eConferenceST ? sessionId : otherParty);
                var old = values.Get(key).Split('|');
                ulong next;
                ulong.TryParse(values.Get("next"), out next);
                next = Math.Max(next, 1);
                int count;
                uint unread;
                count = old.Length == 8 && old[1] == eventType.ToString() && int.TryParse(old[3], out count) ? count + 1 : 1;
                unread = (old.Length == 8 && uint.TryParse(old[4], out unread) ? unread : 0)
                    + (eventType == ERecentEventType.eMissedCallRET || eventType == ERecentEventType.eMissedMessageRET ? 1u : 0u);
                values[key] = string.Join("|", next, eventType, DateTime.UtcNow.ToString("o"), count, unread, sessionId, sessionType, otherParty);
                values["next"] = (next + 1).ToString();
            });
        }

        /// <summary>
        /// The client has seen the items up to aMaxTrId: they are no longer unread.
        /// </summary>
        public void RecentListRead(ulong aMaxTrId)
        {
            if (_step != LoginStep.LoggedIn)
                return;
            try
            {
                _server.Update(_server.UserFile(_address, "recents.txt"), RecentsHeader, values =>
                {
                    foreach (var key in values.Keys.Where(key => key.StartsWith("item.")).ToList())
                    {
                        var item = values[key].Split('|');
                        ulong id;
                        if (item.Length == 8 && ulong.TryParse(item[0], out id) && id <= aMaxTrId)
                        {
                            item[4] = "0";
                            values[key] = string.Join("|", item);
                        }
                    }
                });
            }
            catch (IOException)
            {
                return;
            }
            PollSessions();
        }

        /// <summary>
        /// Removes the items with the ids given (ulong); the list follows.
        /// </summary>
        public void DeleteRecentItem(Array aTrIds)
        {
            var ids = aTrIds.Cast<object>().Select(id => Convert.ToUInt64(id).ToString()).ToList();
            var result = EDeleteRecentItemCnfResult.eFailedDRICR;
            var cause = EDeleteRecentItemCnfCausality.eNoConnectionDRICC;
            if (_step == LoginStep.LoggedIn)
            {
                try
                {
                    _server.Update(_server.UserFile(_address, "recents.txt"), RecentsHeader, values =>
                    {
                        foreach (var key in values.Keys.Where(key => key.StartsWith("item.") && ids.Contains(values[key].Split('|')[0])).ToList())
                            values.Remove(key);
                    });
                    result = EDeleteRecentItemCnfResult.eOkDRICR;
                    cause = EDeleteRecentItemCnfCausality.eUnknownDRICC;
                }
                catch (IOException)
                {
                }
            }
            Post(() => OnRecentItemDeleted?.Invoke(result, cause));
            PollSessions();
        }

        /// <summary>
        /// Sends the user's recent list, newest first (the client shows the first on top), when it differs from the one last sent to
        /// this login; records gives the sessions' state now (call in progress, members, the
        /// user's part).
        /// </summary>
        private void PollRecents(Dictionary<string, SessionRecord> records)
        {
            List<PttRecentListItemClass> items;
            try
            {
                items = _server.Locked(() =>
                {
                    var values = _server.Read(_server.UserFile(_address, "recents.txt")) ?? new Dictionary<string, string>();
                    return values.Where(value => value.Key.StartsWith("item.")).Select(value => value.Value.Split('|'))
                        .Where(item => item.Length == 8).Select(item => RecentItem(item, records)).OrderByDescending(item => item.TrId).ToList();
                });
            }
            catch (IOException)
            {
                return;
            }
            var sent = string.Join("\n", items.Select(item => string.Join("|", item.TrId, item.EventType, item.TimeStamp.Ticks, item.LastActivityTimeStamp.Ticks,
                item.EventCount, item.UnreadCount, item.Id, item.SessionName, item.SessionType, item.SessionUsersCount, item.ParticipantAddr,
                item.ParticipantNick, item.IsNewItem, item.IsCallInProgress, item.MySessionStatus)));
            if (sent == _recentsSent && _recentsGeneration == _generation)
                return;
            _recentsSent = sent;
            _recentsGeneration = _generation;
            Post(() =>
            {
                Array list = items.Cast<PttRecentListItem>().ToArray();
                OnRecentList?.Invoke(true, ref list);
            });
        }

        /// <summary>
        /// One item of the list file (see RecentsHeader) with what its session and the other
        /// party's account tell now.
        /// </summary>
        private PttRecentListItemClass RecentItem(string[] item, Dictionary<string, SessionRecord> records)
        {
            SessionRecord record;
            records.TryGetValue(item[5], out record);
            var unread = uint.Parse(item[4]);
            var status = EUserSessionStatusTypes.eUSSTUnknown;
            if (record != null && record.IsMember(_address))
                status = record.PartOf(_address) == CallPart.Held
                    ? EUserSessionStatusTypes.eInSession | EUserSessionStatusTypes.eUserSessionStatusTypeLeftAudioActive
                    : EUserSessionStatusTypes.eInSession;
            return new PttRecentListItemClass
            {
                TrId = ulong.Parse(item[0]),
                EventType = ParseOr(item[1], ERecentEventType.eUnknownRET),
                TimeStamp = DateTime.Parse(item[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                // Only a conference tells its last activity.
                LastActivityTimeStamp = record != null && record.Type == ESessionType.eConferenceST ? record.Activity : NeverSeen,
                EventCount = int.Parse(item[3]),
                UnreadCount = unread,
                Id = item[5],
                SessionName = record != null ? record.Name : string.Empty,
                SessionType = ParseOr(item[6], ESessionType.eCallST),
                SessionUsersCount = record != null ? record.Members.Count : 2,
                ParticipantAddr = item[7],
                ParticipantNick = _server.Read(_server.UserFile(item[7], "account.txt")).Get("nick"),
                IsNewItem = unread > 0,
                IsCallInProgress = record != null && record.CallInProgress,
                MySessionStatus = status,
            };
        }
    }
}
