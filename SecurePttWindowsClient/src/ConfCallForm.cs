/*
 * A call or conference window that keeps one nullable view and one hangup reason, and rebuilds its
 * status line and button states from them through ShowStatus and UpdateButtonsEnabledState
 * whenever the view, the session or the enabled state changes. Participant rows are keyed by PTT
 * address, so the session can send the same contact again to update its row. Closing by the user
 * (after an optional confirmation), by CloseForm, or by CloseForm after a timer, always ends in
 * DestroySession. DestroySession clears the session reference before it calls into the session, so
 * re-entry finds nothing left to destroy. The volume sliders skip the session and talk straight to
 * MainForm's sound device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Utils;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Call window of a ConfCallSession. The session switches its view on every call state
    /// (ChangeFormView) and feeds its participant list; the buttons call back into the session.
    /// </summary>
    public class ConfCallForm : Form, IConfForm
    {
        /// <summary>
        /// IncommingSecondRinging differs from IncommingRinging only in that it also enables the
        /// end-and-answer button. NotInCall is the only view that enables Retry and shows the
        /// hangup reason.
        /// </summary>
        public enum FormViews
        {
            OutgoingBuilding,
            OutgoingRinging,
            OutgoingSecuring,
            IncommingRinging,
            IncommingSecondRinging,
            IncommingSecuring,
            InCall,
            OnHold,
            NotInCall
        }

        /// <summary>
        /// RenewSession replaces it, and DestroySession and Dispose set it to null. ShowStatus,
        /// GetHangupReasonText and UpdateButtonsEnabledState treat null as having no session.
        /// </summary>
        private ConfCallSession _session;

        // Null until the session reports its first call state.
        private FormViews? _formView;
        /// <summary>
        /// Every ChangeFormView call overwrites it, with eUnknownHR when the caller passes none.
        /// Only the NotInCall status reads it.
        /// </summary>
        private EHangupReason _hangupReason = EHangupReason.eUnknownHR;

        /// <summary>
        /// Set by DisableForm and cleared by EnableForm. While it is set, every button and the
        /// volume panel are off.
        /// </summary>
        private bool _disabled;
        /// <summary>
        /// CloseForm clears it, so only a close started by the user asks for confirmation.
        /// </summary>
        private bool _confirmClose = true;
        /// <summary>
        /// The mute states are kept here only and never read back from the session. The first click
        /// mutes.
        /// </summary>
        private bool _microphoneMuted;
        private bool _speakerMuted;

        private FlashWindow _flashNotify;
        /// <summary>
        /// Not null only while the participant picker is showing modally. It blocks a second picker
        /// and lets DisableForm and FormClosed close the open one.
        /// </summary>
        private JoinToConfCallForm _joinToConfCallForm;
        /// <summary>
        /// Created by a delayed CloseForm. It is added to components, so it is disposed with the
        /// form.
        /// </summary>
        private Timer _closeTimer;

        #region Inner components

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private ImageList imageListSessionStatus;
        private Panel uxStatusPanel;
        private PictureBox uxStatusIcon;
        private Label uxStatusText;
        private ListView uxParticipants;
        private PictureBox uxPicture;
        private FlowLayoutPanel uxButtonsPanel;
        private Button uxAnswer;
        private Button uxEndAndAnswer;
        private Button uxHangup;
        private Button uxRetry;
        private Button uxMuteMicrophone;
        private Button uxMuteSpeaker;
        private Button uxHold;
        private Button uxAddParticipants;
        private Panel uxVolumePanel;
        private TrackBar uxVolumeMicrophone;
        private TrackBar uxVolumeSpeaker;

        #endregion

        /// <summary>
        /// _formView is still null here, so ShowStatus clears the status line.
        /// UpdateButtonsEnabledState can enable only hang-up, because null differs from NotInCall.
        /// </summary>
        public ConfCallForm(ConfCallSession session)
        {
            _session = session;
            InitializeComponent();
            Icon = Resources.icon_call;
            // The always-on-top setting is read once. A later change to the setting does not
            // affect an open window.
            TopMost = Settings.Default.AlwaysOnTop;
            FillImageLists();
            UpdateTitle(string.Empty);
            ShowStatus();
            UpdateButtonsEnabledState();
        }

        /// <summary>
        /// The participant row icons, looked up by key (see GetParticipantImageKey).
        /// </summary>
        private void FillImageLists()
        {
            // Clearing first means a second call does not fail on keys that already exist.
            imageListSessionStatus.Images.Clear();
            imageListSessionStatus.Images.Add("ringing", Resources.ic_session_status_ringing);
            imageListSessionStatus.Images.Add("pc_incall", Resources.ic_session_status_pc_incall);
            imageListSessionStatus.Images.Add("mobile_incall", Resources.ic_session_status_mobile_incall);
            imageListSessionStatus.Images.Add("unknown_incall", Resources.ic_session_status_unknown_incall);
            imageListSessionStatus.Images.Add("unknown_outcall", Resources.ic_session_status_unknown_outcall);
            imageListSessionStatus.Images.Add("pc_away", Resources.ic_contact_status_pc_away);
            imageListSessionStatus.Images.Add("mobile_away", Resources.ic_contact_status_mobile_away);
            imageListSessionStatus.Images.Add("busy", Resources.ic_contact_status_busy);
        }

        #region IConfForm

        /// <summary>
        /// Shows the window when it is still hidden (an incoming invite), restores it when
        /// minimized and brings it to the front.
        /// </summary>
        public void ActivateWindow()
        {
            if (!Visible)
            {
                Show();
            }
            // Activate alone would leave a minimized window minimized, so it is restored first.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            BringToFront();
        }

        public void EnableForm()
        {
            _disabled = false;
            uxParticipants.Enabled = true;
            // Rewrites the status text that DisableForm replaced with the disconnected text.
            ShowStatus();
            UpdateButtonsEnabledState();
        }

        /// <summary>
        /// Going offline: nothing can be pressed until EnableForm, and an open picker is closed.
        /// </summary>
        public void DisableForm()
        {
            _disabled = true;
            uxParticipants.Enabled = false;
            // The text stays until ShowStatus runs again, from EnableForm or from a ChangeFormView
            // in between.
            uxStatusText.Text = Resources.Disonnected;
            UpdateButtonsEnabledState();

            if (_joinToConfCallForm != null)
            {
                // This ends the ShowDialog in uxAddParticipants_Click, which then disposes the
                // picker and clears the field.
                _joinToConfCallForm.Close();
            }
        }

        /// <summary>
        /// Closing from code skips the confirmation dialog. A delay (in seconds, as the
        /// ConversationWillBeLeavedInSeconds text says) closes the window later.
        /// </summary>
        public void CloseForm(int delay = 0)
        {
            // Cleared before any delay, so a user who closes the window during the countdown is
            // not asked either.
            _confirmClose = false;

            if (delay > 0)
            {
                uxStatusText.Text = string.Format(Resources.ConversationWillBeLeavedInSeconds, delay);
                _closeTimer = new Timer(components);
                // The delay is in seconds and the interval in milliseconds: a delay of 5 gives
                // 5000.
                _closeTimer.Interval = delay * 1000;
                // The tick stops the timer so it fires only once, then calls CloseForm with no
                // delay, which closes the window or destroys the session.
                _closeTimer.Tick += (sender, e) =>
                {
                    _closeTimer.Stop();
                    CloseForm();
                };
                _closeTimer.Start();
                return;
            }

            // A window that was never shown raises no closing events, so its session is
            // destroyed here directly.
            if (Visible)
            {
                // Close raises FormClosing and then FormClosed, and FormClosed calls
                // DestroySession.
                Close();
            }
            else
            {
                DestroySession();
            }
        }

        public void UpdateTitle(string title)
        {
            Text = string.IsNullOrEmpty(title) ? Resources.Conversation : title;
        }

        public void FlashtNotify(bool enabled)
        {
            // The handle is taken only when flashing is first asked for.
            if (_flashNotify == null)
            {
                // A stop request that comes before any flash needs no FlashWindow, so none is
                // created.
                if (!enabled)
                {
                    return;
                }
                _flashNotify = new FlashWindow(Handle);
            }
            _flashNotify.Enabled = enabled;
        }

        /// <summary>
        /// Enables the buttons that the current view offers; all are off while the form is
        /// disabled or the session is gone.
        /// </summary>
        public void UpdateButtonsEnabledState()
        {
            bool active = !_disabled && _session != null && _session.HasActiveInterface;
            // ringing covers both incoming views. It also relabels hang-up as reject, whether or
            // not the button is enabled.
            bool ringing = _formView == FormViews.IncommingRinging || _formView == FormViews.IncommingSecondRinging;
            bool inCall = _formView == FormViews.InCall;

            uxAnswer.Enabled = active && ringing;
            uxEndAndAnswer.Enabled = active && _formView == FormViews.IncommingSecondRinging;
            // Hang-up stays available in every view except NotInCall, including when no view has
            // been reported yet.
            uxHangup.Enabled = active && _formView != FormViews.NotInCall;
            uxHangup.Text = ringing ? Resources.CallReject : Resources.CallEndCall;
            uxRetry.Enabled = active && _formView == FormViews.NotInCall;
            uxMuteMicrophone.Enabled = active && inCall;
            uxMuteSpeaker.Enabled = active && inCall;
            // A held call is taken back with the same button.
            uxHold.Enabled = active && (inCall || _formView == FormViews.OnHold);
            // There are three images: disabled, held (press to resume) and normal (press to hold).
            uxHold.Image = !uxHold.Enabled ? Resources.ic_call_action_hold_dis
                : _formView == FormViews.OnHold ? Resources.ic_call_action_hold_on : Resources.ic_call_action_hold_off;
            uxAddParticipants.Enabled = active && (inCall || _formView == FormViews.OnHold);
            uxAddParticipants.Image = uxAddParticipants.Enabled ? Resources.ic_call_action_add_participants : Resources.ic_call_action_add_participants_dis;
            // The sliders depend only on the disabled flag, not on the session or the view, so
            // they stay usable after the call ends.
            uxVolumePanel.Enabled = !_disabled;
        }

        public void AddUpdateSessionListItems(PttContact[] contacts)
        {
            // Redraw is held off for the whole batch. The finally block restores it even when a
            // contact throws.
            uxParticipants.BeginUpdate();
            try
            {
                foreach (var contact in contacts)
                {
                    // Items are keyed by PTT address, so an update replaces the row's content.
                    var item = uxParticipants.Items[contact.PttAddr];
                    if (item == null)
                    {
                        // The key is the PTT address and the image is left empty. Both columns are
                        // then filled below, whether the row is new or old. Rows are sorted by
                        // their text, the nick.
                        item = uxParticipants.Items.Add(contact.PttAddr, contact.Nick, string.Empty);
                        item.SubItems.Add(contact.PttAddr);
                    }
                    item.Text = contact.Nick;
                    item.SubItems[1].Text = contact.PttAddr;
                    item.ToolTipText = contact.PttAddr;
                    item.ImageKey = GetParticipantImageKey(contact);
                }
            }
            finally
            {
                uxParticipants.EndUpdate();
            }
        }

        public void RemoveSessionListItems(PttContact[] contacts)
        {
            foreach (var contact in contacts)
            {
                // A key that is not in the list is ignored, so removing an unknown contact is
                // harmless.
                uxParticipants.Items.RemoveByKey(contact.PttAddr);
            }
        }

        /// <summary>
        /// Contact changes matter only to an open participant picker.
        /// </summary>
        public void UpdateContactsChanged(GroupableList.Item ContactItem)
        {
            if (_joinToConfCallForm != null)
            {
                _joinToConfCallForm.UpdateJoinToContactList(ContactItem);
            }
        }

        public void ChangeFormView(FormViews formView, EHangupReason hangupReason = EHangupReason.eUnknownHR)
        {
            // Going from null to a view counts as a change, so the first ringing report plays its
            // sound. A repeated view only updates the reason and the status.
            bool changed = _formView != formView;
            _formView = formView;
            _hangupReason = hangupReason;

            // Sounds and flashing only when the view really changes.
            if (changed)
            {
                switch (formView)
                {
                    case FormViews.IncommingRinging:
                    case FormViews.IncommingSecondRinging:
                        MainForm.PlaySound(Settings.Default.NodeIncommingCall);
                        // The window keeps flashing until it is activated, and
                        // ConfCallForm_Activated then stops it.
                        FlashtNotify(true);
                        break;
                    case FormViews.OutgoingRinging:
                        MainForm.PlaySound(Settings.Default.NodeOutgoingCall);
                        break;
                }
            }

            ShowStatus();
            UpdateButtonsEnabledState();
        }

        #endregion

        #region Members the session calls

        public void OnPictureReceived(PttContact from, string timeStamp, string path)
        {
            // A copy is kept, so the file is not held open.
            using (var image = Image.FromFile(path))
            {
                uxPicture.Image = new Bitmap(image);
            }
            // The tooltip shows the sender's nick and the timestamp, separated by three spaces.
            toolTip1.SetToolTip(uxPicture, string.Format("{0}   {1}", from.Nick, timeStamp));
            // The picture box is hidden until the first picture arrives. After that it stays
            // visible, and each new picture replaces the shown one.
            uxPicture.Visible = true;
        }

        public void SetMicrophoneVolume(int volume)
        {
            SetVolume(uxVolumeMicrophone, volume);
        }

        public void SetWaveOutVolume(int volume)
        {
            SetVolume(uxVolumeSpeaker, volume);
        }

        /// <summary>
        /// Only swaps the session reference.
        /// </summary>
        public void RenewSession(ConfCallSession session)
        {
            _session = session;
        }

        #endregion

        /// <summary>
        /// -1 (SoundDevice.NotSupportedVolume) means the mixer gave no value: the slider is
        /// disabled and parked at 0.
        /// </summary>
        private static void SetVolume(TrackBar trackBar, int volume)
        {
            // TrackBar.Value must lie within 0..Maximum, so only -1 is mapped. SetVolume(bar, -1)
            // gives a disabled bar at 0, and SetVolume(bar, 30000) gives an enabled bar at 30000.
            trackBar.Enabled = volume != SoundDevice.NotSupportedVolume;
            trackBar.Value = trackBar.Enabled ? volume : 0;
        }

        /// <summary>
        /// Status line of the current view; when not in call it gives the hangup reason.
        /// </summary>
        private void ShowStatus()
        {
            // Only the outgoing-building and incoming texts tell a conference from a plain call.
            bool conference = _session != null && _session.SessionType == ESessionType.eConferenceST;
            // A null view falls to the default branch, which clears the icon and the text.
            switch (_formView)
            {
                case FormViews.OutgoingBuilding:
                    uxStatusIcon.Image = Resources.ic_session_status_building;
                    uxStatusText.Text = conference ? Resources.ConferenceOutgoing : Resources.CallOutgoing;
                    break;
                case FormViews.OutgoingRinging:
                    uxStatusIcon.Image = Resources.ic_session_status_ringing;
                    uxStatusText.Text = Resources.CallRinging;
                    break;
                case FormViews.IncommingRinging:
                case FormViews.IncommingSecondRinging:
                    uxStatusIcon.Image = Resources.ic_session_status_ringing;
                    uxStatusText.Text = conference ? Resources.ConferenceIncomming : Resources.CallIncomming;
                    break;
                case FormViews.OutgoingSecuring:
                case FormViews.IncommingSecuring:
                    uxStatusIcon.Image = Resources.ic_session_status_securing;
                    uxStatusText.Text = Resources.CallSecuring;
                    break;
                case FormViews.InCall:
                    uxStatusIcon.Image = Resources.ic_session_status_pc_incall;
                    uxStatusText.Text = Resources.YouAreCallingWith;
                    break;
                case FormViews.OnHold:
                    uxStatusIcon.Image = Resources.ic_session_status_onhold;
                    uxStatusText.Text = Resources.Recents_HoldedCall;
                    break;
                case FormViews.NotInCall:
                    uxStatusIcon.Image = Resources.ic_session_status_unknown_outcall;
                    uxStatusText.Text = GetHangupReasonText(_hangupReason);
                    break;
                default:
                    uxStatusIcon.Image = null;
                    uxStatusText.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// The reason is read as what the other side did; {0} (and {UserIdentity}) is the
        /// session name, which for a call is the other party's nick.
        /// </summary>
        private string GetHangupReasonText(EHangupReason reason)
        {
            // With the session gone, the name placeholders are filled with an empty string.
            string name = _session != null ? _session.SessionName : string.Empty;

            // The first flag that is set wins, in this order: busy, reject, no answer, no sound
            // device, failed or securing timeout. For example, busy together with failed shows the
            // busy text.
            if (reason.HasFlag(EHangupReason.eBusyHR))
                return string.Format(Resources.CallRejectedUserBusy, name);
            if (reason.HasFlag(EHangupReason.eRejectHR))
                return string.Format(Resources.CallRejectedUserReject, name);
            // This text uses a named placeholder, so it is filled with Replace and not with
            // string.Format.
            if (reason.HasFlag(EHangupReason.eNoAnswerHR))
                return Resources.CallRejectedNoAnswer.Replace("{UserIdentity}", name);
            if (reason.HasFlag(EHangupReason.eNoSoundDeviceHR))
                return Resources.CallRejectedNoSoundDevice;
            if (reason.HasFlag(EHangupReason.eFailedHR) || reason.HasFlag(EHangupReason.eSecuringTimedOutHR))
                return Resources.CallRejectedFailed;
            // When none of the tested flags is set, the plain call-ended text is shown.
            return Resources.CallEnded;
        }

        /// <summary>
        /// Row icon by session status and client type; in session, away and busy presence show
        /// the contact's away and busy icons.
        /// </summary>
        private static string GetParticipantImageKey(IPttContact contact)
        {
            switch (contact.SessionStatus)
            {
                case EUserSessionStatusTypes.eInvitationPending:
                    return "ringing";
                case EUserSessionStatusTypes.eInSession:
                    // Only eCtWin32 counts as a PC. Presence is checked before the unknown client
                    // type, so an unknown client that is away gets mobile_away.
                    bool pc = contact.ClientType == EClientType.eCtWin32;
                    switch (contact.PresenceStatus)
                    {
                        case EPresenceStatusTypes.eAwayPST:
                            return pc ? "pc_away" : "mobile_away";
                        case EPresenceStatusTypes.eDontDisturbPST:
                            return "busy";
                    }
                    if (contact.ClientType == EClientType.eCtUnknown)
                        return "unknown_incall";
                    return pc ? "pc_incall" : "mobile_incall";
                // Every status other than pending and in-session, for example a participant who
                // has left, gets the out-of-call icon.
                default:
                    return "unknown_outcall";
            }
        }

        /// <summary>
        /// Destroys the session once; the session then disposes this form. Closing the window
        /// hangs up but does not leave the conversation (Recents offers Leave for that).
        /// </summary>
        private void DestroySession()
        {
            // The field is cleared before DestroySession is called. When the session then disposes
            // this form, Dispose and any closing handler find null and do nothing more.
            var session = _session;
            _session = null;
            if (session != null)
            {
                session.DestroySession(false, true, true);
            }
        }

        #region Event handlers

        private void ConfCallForm_Load(object sender, EventArgs e)
        {
            // Without an audio device the mixer is not read, and both sliders keep their initial 0
            // and stay enabled.
            if (MainForm.Instance.soundDevice.IsAudioDevicePresent)
            {
                SetMicrophoneVolume(MainForm.Instance.soundDevice.GetMixerMicrophoneVolume());
                SetWaveOutVolume(MainForm.Instance.soundDevice.GetMixerWaveOutVolume());
            }
        }

        private void ConfCallForm_Activated(object sender, EventArgs e)
        {
            // Ends the flashing that an incoming ring started.
            FlashtNotify(false);
        }

        /// <summary>
        /// The confirmation dialog is built only when both earlier conditions hold. Any answer
        /// other than Yes keeps the window open.
        /// </summary>
        private void ConfCallForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ask user for confirmation (if needed)
            if (_confirmClose &&
                Settings.Default.WarnBeforeSessionWindowClose &&
                DialogResult.Yes != new SessionCloseConfirmationForm().ShowDialog(this))
            {
                e.Cancel = true;
            }
        }

        private void ConfCallForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The picker is closed first, so its ShowDialog returns before the session goes away.
            if (_joinToConfCallForm != null)
            {
                _joinToConfCallForm.Close();
            }

            // The close sound plays only while a session is still attached, so not when the
            // session already destroyed itself.
            if (_session != null)
            {
                MainForm.PlaySound(Settings.Default.NodeSessionClose);
            }
            DestroySession();
        }

        private void uxAnswer_Click(object sender, EventArgs e)
        {
            _session.AnswerCall();
        }

        private void uxEndAndAnswer_Click(object sender, EventArgs e)
        {
            _session.EndAndAnswerCall();
        }

        private void uxHangup_Click(object sender, EventArgs e)
        {
            _session.HangupCall();
        }

        private void uxRetry_Click(object sender, EventArgs e)
        {
            _session.InviteRetry();
        }

        private void uxMuteMicrophone_Click(object sender, EventArgs e)
        {
            // The local flag is flipped first, and both the icon and the session call follow it.
            _microphoneMuted = !_microphoneMuted;
            uxMuteMicrophone.Image = _microphoneMuted ? Resources.ic_call_action_mute_mic_on : Resources.ic_call_action_mute_mic_off;
            _session.MuteMicrophone(_microphoneMuted);
        }

        private void uxMuteSpeaker_Click(object sender, EventArgs e)
        {
            _speakerMuted = !_speakerMuted;
            uxMuteSpeaker.Image = _speakerMuted ? Resources.ic_call_action_mute_speaker_on : Resources.ic_call_action_mute_speaker_off;
            _session.MuteSpeaker(_speakerMuted);
        }

        /// <summary>
        /// Puts the call on hold, or takes a held call back (the engine then holds the other
        /// call); the session's call state then switches the view.
        /// </summary>
        private void uxHold_Click(object sender, EventArgs e)
        {
            // From the held view this passes true to resume. From any other view it passes false
            // to hold. The view changes only when the session next reports a call state.
            _session.SetSessionActive(_formView == FormViews.OnHold);
        }

        /// <summary>
        /// The picker marks who is already in the session; the chosen contacts are invited into
        /// this call under its current conference name. Only one picker is open at a time.
        /// </summary>
        private void uxAddParticipants_Click(object sender, EventArgs e)
        {
            // A second click while the picker is open does nothing.
            if (_joinToConfCallForm != null)
            {
                return;
            }

            _joinToConfCallForm = new JoinToConfCallForm(_session.SessionList);
            // During the modal dialog the session may have been destroyed or lost its interface,
            // so both are checked again before inviting.
            if (_joinToConfCallForm.ShowDialog(this) == DialogResult.OK &&
                _session != null && _session.HasActiveInterface)
            {
                _session.InviteUsers(EInviteType.eInviteToExistingCall, _joinToConfCallForm.JoinUsersCollection,
                    _session._interface.SessionName);
            }
            // Dispose and clear it here so that a later click can open a new picker.
            _joinToConfCallForm.Dispose();
            _joinToConfCallForm = null;
        }

        private void uxVolumeMicrophone_Scroll(object sender, EventArgs e)
        {
            // The slider value (0..65535) is passed to the mixer unchanged.
            MainForm.Instance.soundDevice.SetMixerMicrophoneVolume(uxVolumeMicrophone.Value);
        }

        private void uxVolumeSpeaker_Scroll(object sender, EventArgs e)
        {
            MainForm.Instance.soundDevice.SetMixerWaveOutVolume(uxVolumeSpeaker.Value);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposed by the session (DestroySession): nothing may call back into it.
                _session = null;
                // components owns the tooltip, the image list and any close timer, so all of them
                // are disposed here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ConfCallForm_Designer

        /// <summary>
        /// Docking takes the controls from the last one added: the status panel goes to the top,
        /// the volume panel to the very bottom, the buttons above it, the picture above the
        /// buttons, and the participant list fills the rest. The slider step of 6553 is about a
        /// tenth of the 65535 range.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.imageListSessionStatus = new ImageList(this.components);
            this.uxStatusPanel = new Panel();
            this.uxStatusIcon = new PictureBox();
            this.uxStatusText = new Label();
            this.uxParticipants = new ListView();
            this.uxPicture = new PictureBox();
            this.uxButtonsPanel = new FlowLayoutPanel();
            this.uxAnswer = new Button();
            this.uxEndAndAnswer = new Button();
            this.uxHangup = new Button();
            this.uxRetry = new Button();
            this.uxMuteMicrophone = new Button();
            this.uxMuteSpeaker = new Button();
            this.uxHold = new Button();
            this.uxAddParticipants = new Button();
            this.uxVolumePanel = new Panel();
            this.uxVolumeMicrophone = new TrackBar();
            this.uxVolumeSpeaker = new TrackBar();
            this.SuspendLayout();
            // 
            // imageListSessionStatus
            // 
            this.imageListSessionStatus.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListSessionStatus.ImageSize = new Size(16, 16);
            // 
            // uxStatusPanel
            // 
            this.uxStatusPanel.Dock = DockStyle.Top;
            this.uxStatusPanel.Height = 40;
            this.uxStatusPanel.Controls.Add(this.uxStatusText);
            this.uxStatusPanel.Controls.Add(this.uxStatusIcon);
            this.uxStatusPanel.Name = "uxStatusPanel";
            // 
            // uxStatusIcon
            // 
            this.uxStatusIcon.Dock = DockStyle.Left;
            this.uxStatusIcon.Width = 40;
            this.uxStatusIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.uxStatusIcon.Name = "uxStatusIcon";
            // 
            // uxStatusText
            // 
            this.uxStatusText.Dock = DockStyle.Fill;
            this.uxStatusText.TextAlign = ContentAlignment.MiddleLeft;
            this.uxStatusText.Font = new Font("Segoe UI", 10F);
            this.uxStatusText.Name = "uxStatusText";
            // 
            // uxParticipants
            // 
            this.uxParticipants.Dock = DockStyle.Fill;
            this.uxParticipants.View = View.Details;
            this.uxParticipants.HeaderStyle = ColumnHeaderStyle.None;
            this.uxParticipants.Columns.Add("Nick", 160);
            this.uxParticipants.Columns.Add("PttAddr", 160);
            this.uxParticipants.SmallImageList = this.imageListSessionStatus;
            this.uxParticipants.FullRowSelect = true;
            this.uxParticipants.MultiSelect = false;
            this.uxParticipants.ShowItemToolTips = true;
            this.uxParticipants.Sorting = SortOrder.Ascending;
            this.uxParticipants.Name = "uxParticipants";
            // 
            // uxPicture
            // 
            this.uxPicture.Dock = DockStyle.Bottom;
            this.uxPicture.Height = 120;
            this.uxPicture.SizeMode = PictureBoxSizeMode.Zoom;
            this.uxPicture.Visible = false;
            this.uxPicture.Name = "uxPicture";
            // 
            // uxButtonsPanel
            // 
            this.uxButtonsPanel.Dock = DockStyle.Bottom;
            this.uxButtonsPanel.AutoSize = true;
            this.uxButtonsPanel.Controls.Add(this.uxAnswer);
            this.uxButtonsPanel.Controls.Add(this.uxEndAndAnswer);
            this.uxButtonsPanel.Controls.Add(this.uxHangup);
            this.uxButtonsPanel.Controls.Add(this.uxRetry);
            this.uxButtonsPanel.Controls.Add(this.uxMuteMicrophone);
            this.uxButtonsPanel.Controls.Add(this.uxMuteSpeaker);
            this.uxButtonsPanel.Controls.Add(this.uxHold);
            this.uxButtonsPanel.Controls.Add(this.uxAddParticipants);
            this.uxButtonsPanel.Name = "uxButtonsPanel";
            // 
            // buttons
            // 
            InitializeButton(this.uxAnswer, "uxAnswer", Resources.CallAccept, null, this.uxAnswer_Click);
            InitializeButton(this.uxEndAndAnswer, "uxEndAndAnswer", string.Format(Resources.XAndY, Resources.CallEndCall, Resources.CallAccept), null, this.uxEndAndAnswer_Click);
            InitializeButton(this.uxHangup, "uxHangup", Resources.CallEndCall, null, this.uxHangup_Click);
            InitializeButton(this.uxRetry, "uxRetry", Resources.Retry, null, this.uxRetry_Click);
            InitializeButton(this.uxMuteMicrophone, "uxMuteMicrophone", "Microphone", Resources.ic_call_action_mute_mic_off, this.uxMuteMicrophone_Click);
            InitializeButton(this.uxMuteSpeaker, "uxMuteSpeaker", "Speaker", Resources.ic_call_action_mute_speaker_off, this.uxMuteSpeaker_Click);
            InitializeButton(this.uxHold, "uxHold", "Hold", Resources.ic_call_action_hold_off, this.uxHold_Click);
            InitializeButton(this.uxAddParticipants, "uxAddParticipants", Resources.CallConference, Resources.ic_call_action_add_participants, this.uxAddParticipants_Click);
            // 
            // uxVolumePanel
            // 
            this.uxVolumePanel.Dock = DockStyle.Bottom;
            this.uxVolumePanel.Height = 45;
            this.uxVolumePanel.Controls.Add(this.uxVolumeSpeaker);
            this.uxVolumePanel.Controls.Add(this.uxVolumeMicrophone);
            this.uxVolumePanel.Name = "uxVolumePanel";
            // 
            // uxVolumeMicrophone, uxVolumeSpeaker (0..65535, as the sound device takes them)
            // 
            foreach (var trackBar in new[] { this.uxVolumeMicrophone, this.uxVolumeSpeaker })
            {
                trackBar.Dock = DockStyle.Left;
                trackBar.Width = 170;
                trackBar.Maximum = (int)SoundDevice.AudioVolume.Maximum;
                trackBar.LargeChange = 10000;
                trackBar.SmallChange = 6553;
                trackBar.TickFrequency = 6553;
            }
            this.uxVolumeMicrophone.Name = "uxVolumeMicrophone";
            this.uxVolumeMicrophone.Scroll += new EventHandler(this.uxVolumeMicrophone_Scroll);
            this.toolTip1.SetToolTip(this.uxVolumeMicrophone, "Microphone");
            this.uxVolumeSpeaker.Name = "uxVolumeSpeaker";
            this.uxVolumeSpeaker.Scroll += new EventHandler(this.uxVolumeSpeaker_Scroll);
            this.toolTip1.SetToolTip(this.uxVolumeSpeaker, "Speaker");
            // 
            // ConfCallForm
            // 
            this.ClientSize = new Size(360, 440);
            this.MinimumSize = new Size(300, 300);
            this.Controls.Add(this.uxParticipants);
            this.Controls.Add(this.uxPicture);
            this.Controls.Add(this.uxButtonsPanel);
            this.Controls.Add(this.uxVolumePanel);
            this.Controls.Add(this.uxStatusPanel);
            this.Name = "ConfCallForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.ConfCallForm_Load);
            this.Activated += new EventHandler(this.ConfCallForm_Activated);
            this.FormClosing += new FormClosingEventHandler(this.ConfCallForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ConfCallForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Every call-action button gets its image above its text and grows with its content, but
        /// never below 80 by 40. Buttons passed a null image show text only.
        /// </summary>
        private static void InitializeButton(Button button, string name, string text, Image image, EventHandler click)
        {
            button.Name = name;
            button.Text = text;
            button.Image = image;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.AutoSize = true;
            button.MinimumSize = new Size(80, 40);
            button.Click += click;
        }

        #endregion
    }
}
