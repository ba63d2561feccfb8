/*
 * Shows one entry of the recent list and holds its data as public fields. Update copies a
 * PttRecentListItem into those fields, then picks the icon, label texts, colours and fonts from
 * the event type, session type and call state, and derives the canCall, canJoin, canResume and
 * canLeave flags. The parameterless constructor leaves every field at its default until Update is
 * called. Mouse clicks on the control or any child except the divider panel go to two handlers,
 * which pass this item to the MainForm singleton for the context menu or a new message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SPttComLib;
using Utils;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// User control to display entry in the Dashboard recent list
    /// </summary>
    public partial class RecentItem : UserControl
    {
        /// <summary>
        /// These event and session fields are written only by Update and are replaced in full on
        /// every call.
        /// </summary>
        public ulong                        recentId; 
        public ERecentEventType             eventType;
        public uint                         eventCount;
        public DateTime                     eventTime;
        public uint                         eventUnreadCount;

        public string                       sessionId; 
        public ESessionType                 sessionType;
        public string                       sessionName;
        public uint                         participantCount;   // participant count without curent user
        public DateTime                     sessionLastActivityTime;
        /// <summary>
        /// address of session creator
        /// </summary>
        public string                       participantAddr;
        /// <summary>
        ///  session creator name
        /// </summary>
        public string                       participantNick;    

        public bool                         isNewItem;
        public bool                         isCallInProgress;
        public EUserSessionStatusTypes      mySessionStatus;

        /// <summary>
        /// Derived in Update from isCallInProgress and mySessionStatus; they are not read from the
        /// source item.
        /// </summary>
        public bool canCall;
        public bool canJoin;
        public bool canResume;
        public bool canLeave;

        private UserDetailItem      _recentDetail;

        public RecentItem()
        {
            InitializeComponent();
            // Top docking stacks each added item against the top edge of its parent container.
            Dock = DockStyle.Top;
        }

        public RecentItem(PttRecentListItem recentEvent)
        {
            InitializeComponent();
            Dock = DockStyle.Top;
            Update(recentEvent);
        }

        public void Update(PttRecentListItem recentEvent)
        {
            recentId                    = recentEvent.TrId;
            eventType                   = recentEvent.EventType;
            // Only the event time is converted to local here; sessionLastActivityTime stays as
            // received and is converted in GetLastActivityString.
            eventTime                   = recentEvent.TimeStamp.ToLocalTime();
            // Clamped to at least 1, so an EventCount of 0 is shown as 1 and 3 stays 3.
            eventCount                  = (uint)(recentEvent.EventCount > 1 ? recentEvent.EventCount : 1);
            eventUnreadCount            = recentEvent.UnreadCount;

            sessionId                   = recentEvent.Id;
            sessionName                 = recentEvent.SessionName;
            sessionType                 = recentEvent.SessionType;
            // Excludes the current user, so 4 users give 3; the guard turns a count of 0 into 0
            // instead of a negative value that would wrap in the unsigned cast.
            participantCount            = (uint)(recentEvent.SessionUsersCount < 1 ? 0 : recentEvent.SessionUsersCount - 1);
            sessionLastActivityTime     = recentEvent.LastActivityTimeStamp;
            participantAddr             = recentEvent.ParticipantAddr;
            participantNick             = recentEvent.ParticipantNick;
            isNewItem                   = recentEvent.IsNewItem;
            isCallInProgress            = recentEvent.IsCallInProgress;
            mySessionStatus             = recentEvent.MySessionStatus;

            // There is no default case, so any other event type keeps the icon, type text and
            // colours already on the controls.
            switch (eventType)
            {
                case ERecentEventType.eIncomingRET:
                    uxIconType.BackgroundImage  = sessionType == ESessionType.eConferenceST ? Properties.Resources.ic_recent_conference : Properties.Resources.ic_recent_call;
                    uxLabelType.Text            = Properties.Resources.Recents_IncommingCall;
                    uxLabelName.ForeColor       = Color.Black;
                    uxLabelType.ForeColor       = Color.Black;
                    break;

                case ERecentEventType.eOutgoingRET:
                    uxIconType.BackgroundImage  = sessionType == ESessionType.eConferenceST ? Properties.Resources.ic_recent_conference : Properties.Resources.ic_recent_call;
                    uxLabelType.Text            = Properties.Resources.Recents_OutgoingCall;
                    uxLabelName.ForeColor       = Color.Black;
                    uxLabelType.ForeColor       = Color.Black;
                    break;

                case ERecentEventType.eMissedCallRET:
                    uxIconType.BackgroundImage  = sessionType == ESessionType.eConferenceST ? Properties.Resources.ic_recent_conference : Properties.Resources.ic_recent_call;
                    // The missed label is the resource text, a space, the count and 'x', so a
                    // count of 3 ends in "3x".
                    uxLabelType.Text            = Properties.Resources.Recents_Missed + ' ' + eventCount + 'x';
                    uxLabelName.ForeColor       = Color.DarkRed;
                    uxLabelType.ForeColor       = Color.DarkRed;
                    break;

                case ERecentEventType.eMissedMessageRET:
                    uxIconType.BackgroundImage  = Properties.Resources.ic_recent_message;
                    uxLabelType.Text            = Properties.Resources.Recents_Missed + ' ' + eventCount + 'x';
                    uxLabelName.ForeColor       = Color.DarkRed;
                    uxLabelType.ForeColor       = Color.DarkRed;
                    break;
            }

            // A conference without a name falls back to the creator's nick joined with a phrase
            // counting the other participants, built by MainForm.
            if (sessionType == ESessionType.eConferenceST)
            {
                // group session name variant
                uxLabelName.Text                = !string.IsNullOrEmpty(sessionName) ? sessionName : string.Format(Properties.Resources.XAndY, 
                                                    participantNick,
                                                    MainForm.Instance.GetParticipantsCountString(participantCount, MainForm.ParticipantsFormatType.Others));
            }
            else
            {
                // direct session name variant
                uxLabelName.Text                = participantNick;
            }

            // canCall and canJoin are always opposites; canResume also needs the left-audio-active
            // flag, and canLeave depends only on the in-session flag, whether or not a call is
            // running.
            canCall     = !isCallInProgress;
            canJoin     = isCallInProgress;
            canResume   = isCallInProgress && mySessionStatus.HasFlag(EUserSessionStatusTypes.eUserSessionStatusTypeLeftAudioActive);
            canLeave    = mySessionStatus.HasFlag(EUserSessionStatusTypes.eInSession);

            // UI
            uxLabelName.Font    = isCallInProgress ? new Font(uxLabelName.Font, FontStyle.Bold) : new Font(uxLabelName.Font, FontStyle.Regular);
            // Each call builds new Font objects from the current ones, changing only the style.
            uxLabelType.Font    = isCallInProgress ? new Font(uxLabelType.Font, FontStyle.Bold) : new Font(uxLabelType.Font, FontStyle.Regular);
            // While a call is running, this replaces the type text chosen in the switch, including
            // the missed count.
            uxLabelType.Text    = isCallInProgress ? Properties.Resources.Recents_CallInProgress : uxLabelType.Text;

            // The hold icon overrides the icon chosen in the switch whenever the item can be
            // resumed.
            if (canResume)
            {
                uxIconType.BackgroundImage = sessionType == ESessionType.eConferenceST ? Properties.Resources.ic_recent_conference_hold : Properties.Resources.ic_recent_call_hold;
            }            
            
            uxLabelTime.Text    = DateTimeHumanizer.GetReadableTYWYFormat(eventTime);
        }

        public string GetLastActivityString()
        {
            // A last-activity time equal to 30 December 1899 UTC, the OLE Automation date zero, is
            // treated as no recorded activity, so an empty string is returned.
            if (sessionLastActivityTime == new DateTime(1899, 12, 30, 0, 0, 0, DateTimeKind.Utc))
            {
                return string.Empty;
            }
            else
            {
                return string.Format("{0} {1}", Properties.Resources.LastActivity, DateTimeHumanizer.GetReadableTYWYFormat(sessionLastActivityTime.ToLocalTime()));
            }
        }

        /// <summary>
        /// Only the right button opens the menu; left clicks do nothing here.
        /// </summary>
        private void RecentItem_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The Tag, the text and the recent detail are set before the menu is shown, so its
                // items act on this entry.
                MainForm.Instance.popupMenuRecentItem.Tag = this;
                MainForm.Instance.popupMenuRecentItem.Text = sessionId;

                MainForm.Instance.UpdateRecentDetail(this);

                /* 
                 * Show/Hide needed to fix pop-up menu resize problem
                 */
                MainForm.Instance.popupMenuRecentItem.Show();
                MainForm.Instance.popupMenuRecentItem.Hide();
                MainForm.Instance.popupMenuRecentItem.Show(Cursor.Position);
            }
        }

        private void RecentItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Responds to a double-click with any button and messages participantAddr, which for a
            // conference is the session creator.
            MainForm.Instance.NewMessageToUser(participantAddr);
        }
    }
}
