/*
 * Runs a conference call session on top of a PttSession COM interface and keeps a ConfCallForm in
 * step with it. SetEventHandlers subscribes to call state and picture events. OnCallStateChanged
 * records the new state and switches the form to the matching view. Received pictures are written
 * as .jpg files under TempStorageFolder, and the form gets their path. Mute and hold requests go
 * to the COM interface and are skipped with a logged error when that interface is null, while
 * volume updates and renewal are handed to the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using SecurePttWindowsClient.Properties;
using SPttComLib;
using Utils;
using Timer = System.Threading.Timer;
using System.Windows.Forms;
using System.Xml.XPath;




namespace SecurePttWindowsClient
{
    public class ConfCallSession : Session
    {
        #region SETTINGS
        private static int maxWidth = 1920;
        private static int maxHeight = 1080;
        private static int quality = 50;

        #endregion

        /// <summary>
        /// When the base constructor leaves Gui null, a new ConfCallForm bound to this session is
        /// stored in _gui, so later Gui calls have a form to work on.
        /// </summary>
        public ConfCallSession(PttSession sessionIFace, IConfForm gui = null) : base(sessionIFace, gui)
        {
            if (Gui == null)
            {
                _gui = new ConfCallForm(this);
            }
        }

        /// <summary>
        /// Hides the base Gui with a cast to ConfCallForm; a null base form gives null, but a form
        /// of another IConfForm type makes the cast throw InvalidCastException.
        /// </summary>
        public new ConfCallForm Gui
        {
            get { return (ConfCallForm) base.Gui; }
        }

        /// <summary>
        /// SessionType and CallState are set before the Gui null check, so the session keeps its
        /// state even with no form; a state outside the listed cases changes no view but still
        /// updates the title and shows the form.
        /// </summary>
        private void OnCallStateChanged(ECallState callState, EHangupReason hangupReason, ESessionType sessionType)
        {
            log.Info("OnCallStateChanged");
            log.DebugFormat("OnCallStateChanged: callState: {0}     sessionType: {1}     hangupReason: {2} ", callState, sessionType,hangupReason.ToStringFlags());
            SessionType = sessionType;
            CallState = callState;
            if (Gui == null)
            {
                return;
            }
            switch (callState)
            {
                case ECallState.eOutgoingBuildingCallState:
                    // Every view except NotInCall gets eUnknownHR; only the NotInCall case passes
                    // the real hangup reason on to the form.
                    Gui.ChangeFormView(ConfCallForm.FormViews.OutgoingBuilding, EHangupReason.eUnknownHR);
                    break;
                case ECallState.eOutgoingRingingCallState:
                    Gui.ChangeFormView(ConfCallForm.FormViews.OutgoingRinging, EHangupReason.eUnknownHR);
                    break;
                case ECallState.eOutgoingSecuringCallState:
                    Gui.ChangeFormView(ConfCallForm.FormViews.OutgoingSecuring, EHangupReason.eUnknownHR);
                    break;
                case ECallState.eIncommingRingingCallState:
                    // Counts sessions with a call in progress and skips the query when the factory
                    // holds none; e.g. one such call gives 1 and the second-ringing view, two give
                    // 2 and the call is hung up, and any other count changes nothing.
                    int count = SessionFactory.Sessions.Count == 0 ? 0 : SessionFactory.Sessions.GetSessionsWithCallInProgress().Length;
                    if (count == 0)
                    {
                        Gui.ChangeFormView(ConfCallForm.FormViews.IncommingRinging, EHangupReason.eUnknownHR);
                    }
                    else if (count == 1)
                    {
                        Gui.ChangeFormView(ConfCallForm.FormViews.IncommingSecondRinging,
                            EHangupReason.eUnknownHR);
                    }
                    else if (count == 2)
                    {
                        HangupCall();

                    }
                    break;

                case ECallState.eIncommingSecuringCallState:
                    Gui.ChangeFormView(ConfCallForm.FormViews.IncommingSecuring, EHangupReason.eUnknownHR);
                    break;
                case ECallState.eInCallCallState:
                    Gui.ChangeFormView(ConfCallForm.FormViews.InCall, EHangupReason.eUnknownHR);
                    break;
                case ECallState.eOnHoldCallState:
                    Gui.ChangeFormView(ConfCallForm.FormViews.OnHold, EHangupReason.eUnknownHR);
                    break;
                case ECallState.eNotInCallCallState:
                    Gui.ChangeFormView(ConfCallForm.FormViews.NotInCall, hangupReason);
                    break;
            }
            Gui.UpdateTitle(SessionName);
            // A hidden form is enabled, focused and then shown, so an incoming state change brings
            // the window up by itself.
            if (!Gui.Visible)
            {
                Gui.EnableForm();
                Gui.Focus();
                Gui.Show();
            }
        }

        public virtual void OnInviteUsersCnf(EClientInviteCnfResults result, EClientInviteCnfCausality cause, EExtendedUserDataTypes userDataType, string userData)
        {
            base.OnInviteUsersCnf(result, cause, userDataType, userData);
        }

        private void OnPictureReceived(PttContact from, string timeStamp, string name,
            System.Array data, int coding)
        {
            log.Info("OnPictureReceived");
            log.DebugFormat("OnPictureReceived event received. from: {0}", from);
            // The file is written before the form is told, so the path handed to OnPictureReceived
            // already points to the saved bytes; data must be a byte[] or the cast throws.
            var path = GenerateUniquePictureFilePath();
            System.IO.File.WriteAllBytes(path, (byte[])data);
            if (Gui != null)
            {
                Gui.OnPictureReceived(from, timeStamp, path);
            }
            // The sound plays whether or not a form exists.
            MainForm.PlaySound(Settings.Default.NodePictureReceived);
        }


        protected override void SetEventHandlers()
        {
            base.SetEventHandlers();
            // The base handlers are attached first, and ClearEventHandlers removes these two
            // before calling the base, mirroring this order.
            _eventSource.OnCallStateChanged += OnCallStateChanged;
            _eventSource.OnPictureReceived += OnPictureReceived;
        }

        protected override void ClearEventHandlers()
        {
            // Guards against a null _eventSource, which SetEventHandlers does not check.
            if (_eventSource != null)
            {
                _eventSource.OnCallStateChanged -= OnCallStateChanged;
                _eventSource.OnPictureReceived -= OnPictureReceived;
            }
            base.ClearEventHandlers();
        }

        public void MuteMicrophone(bool muted)
        {
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            // The muted value is passed straight to the interface's mute call. With no interface
            // the call is only logged and skipped.
            _interface.MuteSound(muted);
        }

        public void MuteSpeaker(bool muted)
        {
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }
        }


        /// <summary>
        /// false puts the call on hold, true takes it back.
        /// </summary>
        public void SetSessionActive(bool active)
        {
            if (_interface == null)
            {
                log.Error("COM interface is null.");
                return;
            }

            _interface.SetSessionActive(active);
        }

        private string GenerateUniquePictureFilePath()
        {
            // Guid.ToString gives the 36-character hyphenated form, so each name such as a GUID
            // plus .jpg is new on every call; the extension is .jpg whatever coding value arrived
            // with the picture.
            string uniqueFileName = string.Format("{0}.jpg", Guid.NewGuid().ToString());
            return Path.Combine(TempStorageFolder, uniqueFileName);
        }


        public string StoreAndSendPicture(string filePath)
        {
            return "";
        }

        public override void UpdateMicrophoneVolume(CreatedSessions sender, MicrophoneVolumeEventArgs e)
        {
            // Volume changes reach the form only when one exists; the sender argument is not used.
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

        public override void RenewSession()
        {
            if (Gui != null)
            {
                // Renewal is handed to the form together with this session; without a form nothing
                // happens.
                Gui.RenewSession(this);
            }
        }

    }
}
