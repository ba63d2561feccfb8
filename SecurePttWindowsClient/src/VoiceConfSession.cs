/*
 * Wraps one COM push-to-talk voice conference session and ties it to its VoiceConfForm, the shared
 * audio-activation state and notification sounds. Outgoing user actions (talk-burst request and
 * release, audio activation, mute) go straight to the COM interface and are only logged when it is
 * null. COM events about the talk burst, activation confirmations and contact changes come back
 * here and update the form. Audio activation goes through MainForm.Instance.createdSessions: a
 * permitted confirmation calls ActivateAudio, and UpdateAudioActive later receives the resulting
 * audio-active session id and sets IsAudioActive from it.
 */
namespace SecurePttWindowsClient
{
    using log4net;
    using SecurePttWindowsClient.Properties;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class VoiceConfSession : Session
    {
        /// <summary>
        /// Makes the auto-activation check run at most once per session object. It is set on the
        /// first qualifying join and never cleared here.
        /// </summary>
        private bool _autoActiveSessionCheckedFlag;

        /// <summary>
        /// ShowSessionForm creates a VoiceConfForm only when Gui is null, so a form passed here is
        /// the one it reuses.
        /// </summary>
        public VoiceConfSession(SPttComLib.PttSession sessionIFace, int sessionId, string invitationFrom, IConfForm confForm) : base(sessionIFace, sessionId, invitationFrom, confForm)
        {
        }

        public VoiceConfSession(SPttComLib.PttSession sessionIFace, int sessionId, string invitationFrom) : base(sessionIFace, sessionId, invitationFrom)
        {
        }

        private void AutoActivateAudioChecking(SPttComLib.PttContact contactItem)
        {
            // Only the first contact reported as SST_ADDED_TO_SESSION triggers the check. Routing
            // and mobile-forwarding sessions are skipped because UpdateAudioActive always shows
            // them as audio-enabled.
            if ((!this._autoActiveSessionCheckedFlag && (contactItem.SessionStatus == SPttComLib.EUserSessionStatusTypes.SST_ADDED_TO_SESSION)) && ((base.SessionType != SPttComLib.ESessionTypes.SessionRouting) && (base.SessionType != SPttComLib.ESessionTypes.SessionMobileForwarding)))
            {
                this._autoActiveSessionCheckedFlag = true;
                // Auto-activates only if the setting is on, an audio device exists, active audio
                // is supported and no other session already holds active audio. Otherwise, if a
                // device exists and this session is not active, the user is told auto-activation
                // did not happen.
                if ((Settings.Default.AutoActivateSession && MainForm.Instance.soundDevice.IsAudioDevicePresent) && (MainForm.Instance.IsActiveAudioSupported && !MainForm.Instance.createdSessions.IsActiveAudioInAnySession()))
                {
                    // This only sends the request. IsAudioActive changes later, after
                    // OnSessionActivated and UpdateAudioActive.
                    this.SetSessionActive(true);
                    this.Gui.AppendMessageToChat(Session.ChatItemType.Notification, "", "", Resources.AutoActiveAudioEnabledNotification, "");
                }
                else if (MainForm.Instance.soundDevice.IsAudioDevicePresent && !this.IsAudioActive)
                {
                    this.Gui.AppendMessageToChat(Session.ChatItemType.Notification, "", "", Resources.AutoActiveAudioDisabledNotification, "");
                }
            }
        }

        private void IamTalking()
        {
            // The sound plays even when no form exists, and only the form update depends on Gui.
            MainForm.PlaySound(Settings.Default.NodeTbAssigned);
            if (this.Gui != null)
            {
                this.Gui.IamTalking();
            }
        }

        private void NoOneTalking()
        {
            MainForm.PlaySound(Settings.Default.NodeTbReleased);
            if (this.Gui != null)
            {
                this.Gui.NoOneTalking();
            }
        }

        /// <summary>
        /// A sender address equal to the local PTT address means the local user got the floor.
        /// Otherwise the contact goes to the form.
        /// </summary>
        private void OnTbAssigned(SPttComLib.PttContact from)
        {
            log.Info("OnTbAssigned event received.");
            log.DebugFormat("OnTbAssigned event received. PttAddr: {0}", from.PttAddr);
            if (from.PttAddr == MainForm.Instance.PttAddress)
            {
                this.IamTalking();
            }
            else
            {
                this.OtherTalking(from);
            }
            // The runtime-callable wrapper is released after use, so the form must not keep the
            // contact beyond the OtherTalking call.
            Marshal.ReleaseComObject(from);
        }

        private void OnTbCnf(SPttComLib.ETbCnfResults result, SPttComLib.ETbCnfCausality cause)
        {
            log.Info("OnTbCnf event received.");
            log.DebugFormat("OnTbCnf event received. result: {0} cause: {1}", result, cause);
            if (this.Gui != null)
            {
                this.Gui.OnTbCnf(result, cause);
            }
        }

        private void OnTbReleased(SPttComLib.PttContact from)
        {
            log.Info("OnTbReleased event received.");
            log.DebugFormat("OnTbReleased event received. PttAddr: {0}", from.PttAddr);
            // Any release means the floor is free, whoever released it.
            this.NoOneTalking();
            Marshal.ReleaseComObject(from);
        }

        private void OtherTalking(SPttComLib.PttContact from)
        {
            if (this.Gui != null)
            {
                this.Gui.OtherTalking(from);
            }
        }

        /// <summary>
        /// A permitted confirmation works as a toggle. If this session already had active audio,
        /// ActivateAudio gets 0. Otherwise it gets this session's id, so a session with id 5 that
        /// is inactive passes 5.
        /// </summary>
        public void OnSessionActivated(SPttComLib.ESetActiveSessionCnfResults result, SPttComLib.ESetActiveSessionCnfCausality cause)
        {
            log.Info("OnSessionActivated event received.");
            log.DebugFormat("OnSessionActivated event received. result: {0} cause: {1}", result, cause);
            if (result == SPttComLib.ESetActiveSessionCnfResults.SAS_PERMITTED)
            {
                if (this.IsAudioActive)
                {
                    MainForm.Instance.createdSessions.ActivateAudio(MainForm.Instance.IsActiveAudioSupported, 0);
                }
                else
                {
                    MainForm.Instance.createdSessions.ActivateAudio(MainForm.Instance.IsActiveAudioSupported, base.SessionId);
                }
            }
            else
            {
                // On rejection the form is redrawn with the unchanged audio state, and the reason
                // is shown in the tray.
                if (this.Gui != null)
                {
                    this.Gui.OnSetSessionActiveChanged(this.IsAudioActive, true);
                }
                string text = string.Empty;
                if (cause == SPttComLib.ESetActiveSessionCnfCausality.AA_REJECTED_BY_NO_SUPPORTED_FED_PARTICIPANT)
                {
                    text = Resources.ActivationAudioRejected_NotSupportedCoded;
                }
                else
                {
                    // Any other cause is shown by its enum name.
                    text = cause.ToString();
                }
                MainForm.Instance.ShowSystemTrayNotification(text);
            }
        }

        /// <summary>
        /// After recovery an active session asks for activation again.
        /// </summary>
        public override void OnRecovery()
        {
            base.OnRecovery();
            if (this.IsAudioActive)
            {
                // Clearing the flag first matters. If IsAudioActive stayed true, the permitted
                // confirmation in OnSessionActivated would pass 0 and switch audio off instead of
                // on.
                this.IsAudioActive = false;
                this.SetSessionActive(true);
            }
        }

        public override void OnSessionContactChanged(SPttComLib.PttContact contactItem)
        {
            // For routing and mobile-forwarding sessions, the form shows the lost-connection state
            // while the contact is SST_CONNECTION_TO_SESSION_LOST. Any other status clears that
            // state.
            if (((base.SessionType == SPttComLib.ESessionTypes.SessionRouting) || (base.SessionType == SPttComLib.ESessionTypes.SessionMobileForwarding)) && (this.Gui != null))
            {
                this.Gui.UpdateConnectionLostState(contactItem.SessionStatus == SPttComLib.EUserSessionStatusTypes.SST_CONNECTION_TO_SESSION_LOST);
            }
            base.OnSessionContactChanged(contactItem);
        }

        public override void OnUserJoined(SPttComLib.PttContact contactItem)
        {
            // The base class handles the join first, and the one-time auto-activation check runs
            // after it.
            base.OnUserJoined(contactItem);
            this.AutoActivateAudioChecking(contactItem);
        }

        public override void OnUserLeaved(SPttComLib.PttContact contactItem, bool isSessionDestroyed, int sessionId, SPttComLib.ESessionLeaveCausality sessionLeaveCausality)
        {
            base.OnUserLeaved(contactItem, isSessionDestroyed, sessionId, sessionLeaveCausality);
        }

        /// <summary>
        /// Requests activation or deactivation. The result arrives through OnSessionActivated.
        /// </summary>
        public void SetSessionActive(bool active)
        {
            log.Info("SetSessionActive.");
            log.DebugFormat("SetSessionActive. active: {0}", active);
            if (this._interface == null)
            {
                log.Error("COM interface is null.");
            }
            else
            {
                this._interface.SetSessionActive(active);
            }
        }

        public override void ShowSessionForm(SessionDirectionType sessionDirection)
        {
            // The direction is stored even for a pending outgoing session, which creates and shows
            // no form.
            this._sessionDirection = sessionDirection;
            if (sessionDirection != SessionDirectionType.PendingOutgoingSession)
            {
                if (this.Gui == null)
                {
                    this._gui = new VoiceConfForm(this);
                }
                // A form that is already visible is only re-enabled and focused, whatever the
                // direction.
                if (this.Gui.Visible)
                {
                    this.Gui.EnableForm();
                    this.Gui.Focus();
                }
                else if ((sessionDirection == SessionDirectionType.PendingIncommingSession) || (sessionDirection == SessionDirectionType.IncommingSession))
                {
                    if (this.Gui != null)
                    {
                        // Incoming sessions open minimized and flash so they don't take focus.
                        // Outgoing and chat-room sessions open normally, and any other direction
                        // leaves a hidden form hidden.
                        this.Gui.WindowState = FormWindowState.Minimized;
                        this.Gui.Show();
                        this.Gui.FlashtNotify(true);
                    }
                }
                else if ((sessionDirection == SessionDirectionType.OutgoingSession) || (sessionDirection == SessionDirectionType.IncommingChatRoomSession))
                {
                    if (this.Gui != null)
                    {
                        this.Gui.WindowState = FormWindowState.Normal;
                        this.Gui.Show();
                    }
                }
                if ((sessionDirection != SessionDirectionType.PendingOutgoingSession) && (this.Gui != null))
                {
                    // The participant list and title are refreshed on every call that gets this
                    // far, including for forms that were already visible.
                    this.Gui.FillSessionList(base.SessionList);
                    this.Gui.UpdateTitle(base.SessionName);
                }
            }
        }

        /// <summary>
        /// Gives up the talk burst. Whether the floor is actually free is reported later by
        /// OnTbReleased.
        /// </summary>
        public void TBRelease()
        {
            log.Info("TBRelease.");
            if (this._interface == null)
            {
                log.Error("COM interface is null.");
            }
            else
            {
                this._interface.TBRelease();
            }
        }

        /// <summary>
        /// Asks for the talk burst. The outcome comes back through OnTbCnf and OnTbAssigned.
        /// </summary>
        public void TBRequest()
        {
            log.Info("TBRequest.");
            if (this._interface == null)
            {
                log.Error("COM interface is null.");
            }
            else
            {
                this._interface.TBRequest();
            }
        }

        public override void UpdateAudioActive(CreatedSessions sender, AudioActiveEventArgs e)
        {
            // IsAudioActive is true only when the announced id matches this session's id. An
            // announced 0 clears the session whose id it would otherwise match.
            this.IsAudioActive = base.SessionId == e.AudioActiveSessionId;
            // Routing and mobile-forwarding sessions are always shown as audio-enabled and
            // supported, whatever the announced state.
            bool activeAudioEnabled = this.IsAudioActive || ((base.SessionType == SPttComLib.ESessionTypes.SessionRouting) || (base.SessionType == SPttComLib.ESessionTypes.SessionMobileForwarding));
            bool isActiveAudioSupported = e.IsActiveAudioSupported || ((base.SessionType == SPttComLib.ESessionTypes.SessionRouting) || (base.SessionType == SPttComLib.ESessionTypes.SessionMobileForwarding));
            if (this.Gui != null)
            {
                this.Gui.OnSetSessionActiveChanged(activeAudioEnabled, isActiveAudioSupported);
            }
        }

        public override void UpdateMicrophoneVolume(CreatedSessions sender, MicrophoneVolumeEventArgs e)
        {
            if (this.Gui != null)
            {
                // Passes on the volume change announced through the session collection.
                this.Gui.SetMicrophoneVolume(e.Volume);
            }
        }

        public override void UpdateWaveOutVolume(CreatedSessions sender, WaveOutVolumeEventArgs e)
        {
            if (this.Gui != null)
            {
                this.Gui.SetWaveOutVolume(e.Volume);
            }
        }

        /// <summary>
        /// Passes the mute choice to the COM session. A null interface is only logged.
        /// </summary>
        public void MuteSound(bool muteVolume)
        {
            if (this._interface == null)
            {
                log.Error("COM interface is null.");
            }
            else
            {
                this._interface.MuteSound(muteVolume);
            }
        }

        public override void RenewSession()
        {
            if (this.Gui != null)
            {
                // The form receives this session object so that it can rebind to it.
                this.Gui.RenewSession(this);
            }
        }

        public VoiceConfForm Gui
        {
            get
            {
                // The direct cast throws if the base form is not a VoiceConfForm. A null base form
                // gives null, which the callers check.
                return (VoiceConfForm) base.Gui;
            }
        }
    }
}
