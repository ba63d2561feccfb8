/*
 * Adapts the generic session to voice calls by turning callbacks from the PttSession COM interface
 * into updates on a CallForm window and on MainForm-wide state such as audio activation, sounds
 * and tray notifications. These callbacks cover contact changes, a user leaving, invite failure,
 * recovery, TB assignment and release, and activation results. Outgoing requests (TB request and
 * release, session activation, mute) go through the inherited _interface, and each one logs and
 * returns when that interface is null. ShowSessionForm records the call direction and creates the
 * CallForm on first use. OnUserLeaved later reads that direction when it ends the call on the
 * form.
 */
using System;
using System.Runtime.InteropServices;
using Utils;
using SPttComLib;

namespace SecurePttWindowsClient
{
    #region CallSession

    public class CallSession : Session
    {
        #region Constructors

        public CallSession(PttSession sessionIFace, int sessionId, string invitationFrom, IConfForm confForm)
            : base(sessionIFace, sessionId, invitationFrom, confForm)
        {
        }

        public CallSession(PttSession sessionIFace, int sessionId, string invitationFrom)
            : base(sessionIFace, sessionId, invitationFrom)
        {
        }

        #endregion

        #region Properties

        // for the visible objects
        public new CallForm Gui 
		{
			// The cast yields null while no form exists, which is why callers below test Gui for
			// null; a non-null form of another type would throw InvalidCastException.
			get { return (CallForm)base.Gui; }
		}

        #endregion

        #region Events

        #region Callbacks
        public override void OnSessionContactChanged(PttContact contactItem)
        {
            // The connection-lost indicator is set when the contact's status is suLost and cleared
            // for any other status, but only for Private and Group sessions that have a form; base
            // handling runs afterwards in every case.
            if ((SessionType == ESessionTypes.Private || SessionType == ESessionTypes.Group) && Gui != null)
                Gui.UpdateConnectionLostState(contactItem.SessionStatus == EUserSessionStatusTypes.suLost);

            base.OnSessionContactChanged(contactItem);
        }

        public override void OnUserJoined(PttContact contactItem)
        {
            base.OnUserJoined(contactItem);
        }

        public override void OnUserLeaved(PttContact contactItem, bool isSessionDestroyed, int sessionId, 
                ESessionLeaveCausality sessionLeaveCausality)
        {
            base.OnUserLeaved(contactItem, isSessionDestroyed, sessionId, sessionLeaveCausality);
            // Base handling runs first, and the form is told only when the whole session is
            // destroyed. The second argument is true only for OutgoingSession, so a
            // PendingOutgoingSession passes false.
            if (isSessionDestroyed)
            {
                if (_sessionDirection == SessionDirectionType.OutgoingSession)
                    Gui.OnEndCall(sessionLeaveCausality, true);
                else
                    Gui.OnEndCall(sessionLeaveCausality, false);
            }
        }

        public override void OnClientInviteCnf(string aSessionName, int sessionId, EClientInviteCnfResults result, EClientInviteCnfCausality cause)
        {
            base.OnClientInviteCnf(aSessionName, sessionId, result, cause);
        }

        public override void OnClientInviteFailed(string userData, EExtendedUserDataTypes userDataType, EClientInviteCnfResults result,
                                            EClientInviteCnfCausality cause, int sessionId)
        {
            log.Info("OnClientInviteFailed event received.");
            log.DebugFormat("OnClientInviteFailed event received. SessionId: {0} result: {1} cause: {2}", sessionId, result, cause);
            // The session is torn down before the failure is reported, so NotifyClientInviteFailed
            // runs after DestroySession; base handling is not called for this event.
            DestroySession(false, true, true);
            NotifyClientInviteFailed(userData, userDataType, cause);
        }

        public override void OnRecovery()
        {
            base.OnRecovery();
            // The flag is cleared before activation is re-requested. When a successful result then
            // reaches OnSessionActivated, IsAudioActive is false, so audio is activated for this
            // SessionId rather than for 0.
            if (this.IsAudioActive)
            {
                this.IsAudioActive = false;
                SetSessionActive(true);
            }
        }

        public void OnSessionActivated(ESetActiveSessionCnfResults result, ESetActiveSessionCnfCausality cause)
        {
            log.Info("OnSessionActivated event received.");
            log.DebugFormat("OnSessionActivated event received. result: {0} cause: {1}", result, cause);

                    // On success the request works as a toggle: a session that already held active
                    // audio passes 0 to ActivateAudio, otherwise it passes its own id. For
                    // example, an inactive session 7 calls ActivateAudio(supported, 7).
                    if (result == ESetActiveSessionCnfResults.ssaOK)
                    {
                        if (IsAudioActive)
                            MainForm.Instance.createdSessions.ActivateAudio(MainForm.Instance.IsActiveAudioSupported, 0);
                        else
                            MainForm.Instance.createdSessions.ActivateAudio(MainForm.Instance.IsActiveAudioSupported,
                                                                        SessionId);
                    }
                    else
                    {
                        // On failure the form is set back to the unchanged IsAudioActive with the
                        // control enabled, and the cause is shown as a tray notification.
                        if (Gui != null)
                        {
                            Gui.OnSetSessionActiveChanged(IsAudioActive, true);
                        }
                        string text = String.Empty;
                        // Only the not-supported cause has a resource text; every other cause is
                        // shown by its enum name.
                        switch (cause)
                        {
                            case ESetActiveSessionCnfCausality.ssacActivationAudioRejected_NotSupported:
                                text = SecurePttWindowsClient.Properties.Resources.ActivationAudioRejected_NotSupportedCoded;
                                break;
                            default:
                                text = cause.ToString();
                                break;
                        }
                        MainForm.Instance.ShowSystemTrayNotification(text);
                    }
        }

        private void OnTbAssigned(PttContact from)
        {
            log.Info("OnTbAssigned event received.");
            log.DebugFormat("OnTbAssigned event received. PttAddr: {0}", from.PttAddr);
            
            // The granted contact's PttAddr is compared with the local user's address to choose
            // between the local and the remote talking state. The contact's COM wrapper is
            // released right after, so Gui.OtherTalking must not keep the reference.
            if (from.PttAddr == MainForm.Instance.PttAddress)
                IamTalking();
            else
                OtherTalking(from);
            Marshal.ReleaseComObject(from);
        }

        private void OnTbReleased(PttContact from)
        {
            log.Info("OnTbReleased event received.");
            log.DebugFormat("OnTbReleased event received. PttAddr: {0}", from.PttAddr);

            // Any release, whoever sent it, plays the release sound and clears the talker display.
            NoOneTalking();
            Marshal.ReleaseComObject(from);
        }

        private void OnTbCnf(ETbCnfResults result, ETbCnfCausality cause)
        {
            log.Info("OnTbCnf event received.");
            log.DebugFormat("OnTbCnf event received. result: {0} cause: {1}", result, cause);

                    if (Gui != null)
					{   
						Gui.OnTbCnf(result, cause);
					}
        }


        #endregion

        #endregion

        #region Control

        private void OtherTalking(PttContact from)
        {
                    if (Gui != null)
                    {   
                        Gui.OtherTalking(from);
                    }
        }


        private void IamTalking()
        {
            // The sound plays even when no form exists; only the display update depends on Gui.
            MainForm.PlaySound(Properties.Settings.Default.NodeTbAssigned);
            
                if (Gui != null)
                {
                    Gui.IamTalking();
                }
        }
        

        private void NoOneTalking()
        {
            MainForm.PlaySound(Properties.Settings.Default.NodeTbReleased);
            
                    if (Gui != null)
                    {   
                        Gui.NoOneTalking();
                    }
        }


        #endregion

        #region Methods

        public void TBRequest()
        {
            log.Info("TBRequest.");
            // Like the other outgoing requests below, a null interface is logged and ignored
            // rather than thrown to the caller.
            if(_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }
            
            _interface.TBRequest();

        }

        public void TBRelease()
        {
            log.Info("TBRelease.");
            if(_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }
            
            _interface.TBRelease();
        }

        public void SetSessionActive(Boolean active)
        {
            log.Info("SetSessionActive.");
            log.DebugFormat("SetSessionActive. active: {0}", active);
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            // This only issues the request; IsAudioActive and the form are left unchanged here.
            _interface.SetSessionActive(active);

            
        }

        public void MuteSound(Boolean muteVolume)
        {
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }
            _interface.MuteSound(muteVolume);
        }

        public override void UpdateAudioActive(CreatedSessions sender, AudioActiveEventArgs e)
        {
            // IsAudioActive is true only on the session whose id matches the event. Private and
            // Group sessions are always shown as active and enabled. For example, a Group session
            // 5 receiving id 3 gets IsAudioActive false but shows active=true, enabled=true;
            // another type with matching id 5 and audio unsupported shows active=true,
            // enabled=false.
            IsAudioActive = SessionId == e.AudioActiveSessionId;
            bool active = IsAudioActive || (SessionType == ESessionTypes.Group || SessionType == ESessionTypes.Private);
            bool enabled = e.IsActiveAudioSupported || (SessionType == ESessionTypes.Group || SessionType == ESessionTypes.Private);

            if (Gui != null)
            {
                Gui.OnSetSessionActiveChanged(active, enabled);
            }
        }

        public override void UpdateMicrophoneVolume(CreatedSessions sender, MicrophoneVolumeEventArgs e)
        {
            if (Gui != null)
            {
                Gui.SetMicrophoneVolume(e.Volume);
            }
        }

        public override void UpdateWaveOutVolume(CreatedSessions sender, WaveOutVolumeEventArgs e)
        {
            if (Gui != null)
            {
                Gui.SetWaveOutVolume(e.Volume);
            }
        }
        
        #region SessionService

		public override void ShowSessionForm(SessionDirectionType sessionDirection)
		{
            // The direction is stored for OnUserLeaved. The form is created only once and reused;
            // a form that is already visible is just re-enabled and focused, keeping its current
            // call type.
            _sessionDirection = sessionDirection;

			if(Gui == null)
                _gui = new CallForm(this);
			if (Gui.Visible)
			{
				Gui.EnableForm();
				Gui.Focus();
			}
			else
			{
				// Incoming directions show the form as an incoming call, brought to front and
				// flashing; outgoing ones and incoming chat-room sessions show it as an outgoing
				// call. Any other direction leaves a hidden form hidden.
				switch (sessionDirection)
				{
					case SessionDirectionType.PendingIncommingSession:
					case SessionDirectionType.IncommingSession:
						if (Gui != null)
						{
							Gui.ChangeSessionFormType(CallForm.SessionFormTypes.IncommingCall);
							Gui.Show();
							Gui.WindowState = System.Windows.Forms.FormWindowState.Normal;
							Gui.BringToFront();
							Gui.Activate();
							Gui.FlashtNotify(true);
						}
						break;
				    case SessionDirectionType.PendingOutgoingSession:
				    case SessionDirectionType.OutgoingSession:
				    case SessionDirectionType.IncommingChatRoomSession:
				        if (Gui != null)
				        {
				            Gui.ChangeSessionFormType(CallForm.SessionFormTypes.OutgoingCall);
				            Gui.WindowState = System.Windows.Forms.FormWindowState.Normal;
				            Gui.Show();
				        }
				        break;
				}
			}
            
			if(Gui != null)
			{
				// The title is refreshed on every call, whether the form was newly shown or
				// already visible.
				Gui.UpdateTitle(SessionName);
			}
		}

        public override void RenewSession()
        {
            if (Gui != null)
            {
                // The form receives this session so it can rebind to it.
                Gui.RenewSession(this);
            }
        }
        
        #endregion

        #endregion

    }
    #endregion


}
