/*
 * Copies a contact's identity and status fields into a plain object and formats its last-seen time
 * for display.
 */
using System;
using SPttComLib;
using SecurePttWindowsClient.Properties;
using Utils;

namespace SecurePttWindowsClient
{
    public class PTTuser
    {
        public EClientType ClientType;
        public EPttContactType ContactType;
        public ELoginMethodType LoginMethod;
        /// <summary>
        /// The constructor does not fill these fields, so they stay 0 unless assigned elsewhere.
        /// </summary>
        public int IsAudioActive;
        public int IsPowerUser;
        public string Nick;
        public string PttAddr;
        public EConnectionStatusTypes ConnectionStatus;
        public EUserSessionStatusTypes SessionStatus;
        public EPresenceStatusTypes PresenceStatus;
        public DateTime LastSeen;

        /// <summary>
        /// Create basic contact
        /// </summary>
        /// <param name="contactItem">storage contact item</param>
        public PTTuser(IPttContact contactItem)
        {
            this.ClientType = contactItem.ClientType;
            this.ContactType = contactItem.ContactType;
            this.LoginMethod = contactItem.LoginMethodType;
            this.Nick = contactItem.Nick;
            this.PttAddr = contactItem.PttAddr;
            this.ConnectionStatus = contactItem.ConnectionStatus;
            this.SessionStatus = contactItem.SessionStatus;
            this.PresenceStatus = contactItem.PresenceStatus;
            this.LastSeen = contactItem.LastSeen;
        }

        /// <summary>
        /// Get the last seen DateTime as string formated
        /// </summary>
        public string GetLastSeenString()
        {
            // DateTime equality compares ticks only, so this matches the fixed date whatever Kind
            // LastSeen carries. In that case no last-seen time is shown.
            if (LastSeen == new DateTime(1899, 12, 30, 0, 0, 0, DateTimeKind.Utc))
            {
                // An offline contact gets an empty string, and any other connection status gets
                // the Online text.
                if (this.ConnectionStatus == EConnectionStatusTypes.eOffline)
                    return "";
                else
                    return Resources.Online;
            }
            else
                return Resources.LastSeen + " " + DateTimeHumanizer.GetReadableTYWYFormat(LastSeen.ToLocalTime());
        }
    }
}
