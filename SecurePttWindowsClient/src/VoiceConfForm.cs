/*
 * Drives one voice-conference window: it shows the participant list, the talk-burst controls, the
 * volume and mute controls, and a chat log with an input box. The owning VoiceConfSession calls
 * the public methods (OnTbCnf, IamTalking, OtherTalking, NoOneTalking, OnSetSessionActiveChanged,
 * AppendMessageToChat, the list updates, DisableForm and EnableForm) to push state into the UI.
 * Button clicks go back through the same _session object (TBRequest, TBRelease, SetSessionActive,
 * SendChatMsg, InviteToExistedSession). The talk button's On/Off/Wait state,
 * IsTalkburstInQueueState and the panel background images together track where a talk request
 * stands between request and confirmation. Closing runs through SessionForm_FormClosing, which may
 * ask for confirmation, saves chat data, and then destroys the session.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using SPttComLib;

using Session = SecurePttCoreNet.Session;
using Settings = SecurePttWindowsClient.Properties.Settings;
using Resources = SecurePttWindowsClient.Properties.Resources;
using Utils;

using EmoticonsContextMenu;
using FileUtils = Utils.FileUtils;

#endregion

namespace SecurePttWindowsClient
{
	/// <summary>
	/// Session UI.
	/// </summary>
	public partial class VoiceConfForm : System.Windows.Forms.Form, IConfForm
	{
		#region Instance level variables

		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Explicit interface implementation that simply forwards to the form's own TopMost, so
		/// callers holding an IConfForm can pin or unpin the window.
		/// </summary>
		bool IConfForm.TopMost
		{
			get { return this.TopMost; }
			set { this.TopMost = value; }
		}

		/// <summary>
		/// When true, closing asks for confirmation if the user setting allows it; CloseForm clears
		/// it so a closing started by code skips the dialog.
		/// </summary>
		private bool _confirmClose;
		/// <summary>
		/// Passed as the first argument to DestroySession on close; InitializeClosingParams sets it
		/// back to true.
		/// </summary>
		private bool _leaveSession;
		/// <summary>
		/// Set once any received or sent chat line is appended; FormClosing reads it through
		/// IsDataPresent to decide whether session data is saved.
		/// </summary>
		private bool _dataPresent;

		private string _tempStorageFolder;

		/// <summary>
		/// Created from this.Handle before InitializeComponent runs, so the native window exists
		/// before any control is built; FlashtNotify toggles it.
		/// </summary>
		private FlashWindow _flashNotify;

		/// <summary>
		/// Every status and talk method reads SessionType or IsAudioActive from here, so it must be
		/// set before NoOneTalking or UpdateButtonsEnabledState runs.
		/// </summary>
		private VoiceConfSession _session;

		private string _originalFormTitle;

		/// <summary>
		/// Form size state before formed minimized.
		/// </summary>
		private FormWindowState lastWindowSate;

	    /// <summary>
		/// The typr of voice session form.
		/// </summary>
		public enum SessionFormTypes
		{
			AdHoc = 0,
			IncommingCall,
			OutgoingCall,
			Securing,
			RejectedCall,
			MissedCall,
			CallInProgress,
			Disconected
		}

		/// <summary>
		/// The numeric values are used directly as indices into imageListTbStatus and
		/// imageListTbStatusMiddle, which FillImageLists fills in the order inactive, active,
		/// green, red.
		/// </summary>
		private enum TbAssignedPanelColor
		{
			Disabled = 0,
			Grey = 1,
			Green = 2,
			Red = 3,
		}

		/// <summary>
		/// Session type (AdHoc, Incomming call, Outgoing call, Securing, RejectedCall, MissedCall).
		/// </summary>
		SessionFormTypes _sessionFormType;


		/// <summary>
		/// Smileys parser object.
		/// </summary>
		EmoticonsParser emoticonParser;

		/// <summary>
		/// Non-null only while the invite dialog is open in uxInvite_Click; UpdateContactsChanged,
		/// DisableForm and FormClosing use that to reach the open dialog.
		/// </summary>
		private JoinToSessionForm _joinToSessionForm;

		/// <summary>
		/// True means muted; both mute buttons show the Off image while this is true.
		/// </summary>
		private bool _muteVolume;

		/// <summary>
		/// Indicated is Talkburst request in queue currently.
		/// </summary>
		private bool IsTalkburstInQueueState = false;

		public bool IsDataPresent
		{
			get { return _dataPresent; }
			private set { _dataPresent = value; }
		}

		/// <summary>
		/// Incremented for each received or sent chat line; notifications are not counted.
		/// </summary>
		private int _chatMessageCount;

		#region Session Form Icons

		/// <summary>
		/// Each value doubles as an index into imageListSessionStatus, e.g. AwayPC = 6 selects the
		/// sixth-added image, pc_away, so the order of this enum and the Add calls in
		/// FillImageLists must stay aligned.
		/// </summary>
		private enum SessionIcon
		{
			Unknown = 0,				// Red
			ConnLost,					// Red

			// Native-UN
			PendingUN,
			InSessionUN,

			// Native-PC
			PendingPC,
			InSessionPC,
			AwayPC,
			DnDPC,

			// Native-MP
			PendingMP,
			InSessionMP,
			AwayMP,
			DnDMP
		}

		// Icon sets based on PTT-client type
		private static readonly SessionIcon[,,] ImageIndex1Table = new SessionIcon[,,]
		{
				// EPresenceTypes.Online		Away						Busy
				{ { SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown },
				  { SessionIcon.PendingUN, SessionIcon.PendingUN, SessionIcon.PendingUN, SessionIcon.PendingUN },
				  { SessionIcon.InSessionUN, SessionIcon.InSessionUN, SessionIcon.InSessionUN, SessionIcon.InSessionUN },
				  { SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown },
				  { SessionIcon.ConnLost, SessionIcon.ConnLost, SessionIcon.ConnLost, SessionIcon.ConnLost } },

				// EPresenceTypes.Online		Away						Busy
				{ { SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown },
				  { SessionIcon.PendingPC, SessionIcon.PendingPC, SessionIcon.PendingPC, SessionIcon.PendingPC },
				  { SessionIcon.InSessionPC, SessionIcon.InSessionPC, SessionIcon.AwayPC, SessionIcon.DnDPC },
				  { SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown },
				  { SessionIcon.ConnLost, SessionIcon.ConnLost, SessionIcon.ConnLost, SessionIcon.ConnLost } },

				// EPresenceTypes.Online		Away						Busy
				{ { SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown },
				  { SessionIcon.PendingMP, SessionIcon.PendingMP, SessionIcon.PendingMP, SessionIcon.PendingMP },
				  { SessionIcon.InSessionMP, SessionIcon.InSessionMP, SessionIcon.AwayMP, SessionIcon.DnDMP },
				  { SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown, SessionIcon.Unknown },
				  { SessionIcon.ConnLost, SessionIcon.ConnLost, SessionIcon.ConnLost, SessionIcon.ConnLost } }
		};

		//
		// Session list row icons depending on session and presence status
		//

		private static readonly int sessionStatusLast = ImageIndex1Table.GetLength(1);
		/// <summary>
		/// Sizes of ImageIndex1Table's second and third dimensions (5 session-status rows, 4
		/// presence columns); GetSessionItem rejects any status at or past these bounds before
		/// indexing.
		/// </summary>
		private static readonly int presenceStatusLast = ImageIndex1Table.GetLength(2);

		#endregion // Session Form Icons

		#endregion

		/// <summary>
		/// Rebuilds the three runtime image lists from resources. The insertion order is the
		/// contract: SessionIcon values index the first list, and TbAssignedPanelColor values index
		/// the other two.
		/// </summary>
		private void FillImageLists()
		{
			// imageListSessionStatus
			this.imageListSessionStatus.Images.Clear();
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_offline);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_disconnected);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_pending);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_online);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_pc_pending);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_pc_online);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_pc_away);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_pc_busy);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_mobile_pending);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_mobile_online);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_mobile_away);
			this.imageListSessionStatus.Images.Add(Resources.ic_contactlist_mobile_busy);

			// imageListTbStatus
			this.imageListTbStatus.Images.Clear();
			this.imageListTbStatus.Images.Add(Resources.session_talk_bg_inactive);
			this.imageListTbStatus.Images.Add(Resources.session_talk_bg_active);
			this.imageListTbStatus.Images.Add(Resources.session_talk_bg_green);
			this.imageListTbStatus.Images.Add(Resources.session_talk_bg_red);

			// imageListTbStatus
			this.imageListTbStatusMiddle.Images.Clear();
			this.imageListTbStatusMiddle.Images.Add(Resources.session_talk_but_bg_inactive);
			this.imageListTbStatusMiddle.Images.Add(Resources.session_talk_but_bg_active);
			this.imageListTbStatusMiddle.Images.Add(Resources.session_talk_but_bg_green);
			this.imageListTbStatusMiddle.Images.Add(Resources.session_talk_but_bg_red);
		}

		#region Construction

		string _lastTime = string.Empty;
		string _lastHeader = string.Empty;

		private VoiceConfForm()
		{ }


		/// <summary>
		/// Use this constructor to show existing active session form.
		/// </summary>
		public void RenewSession(VoiceConfSession session)
		{
			// Only replaces the session reference; no control is refreshed here.
			_session = session;
		}

		
		/// <summary>
		/// Constructor for incomming and outgoing calls.
		/// </summary>
		public VoiceConfForm(VoiceConfSession session)
		{
			_session = session;
			// Reading Handle here forces the window handle to exist before the child controls are
			// created.
			_flashNotify = new FlashWindow(this.Handle);

			InitializeComponent();

			// Hide form while loading
			this.Visible = false;
			this.ShowInTaskbar = false;

			// Must run before NoOneTalking, because ChangeTbAssignedPanelColor indexes into the
			// lists this fills.
			FillImageLists();

			// Starts with confirmation on and leave-on-close on.
			InitializeClosingParams();

			uxTbAssignedPanel.BackColor = Color.PeachPuff;

			// Sets the idle status text and grey panel, and chooses the talk button's state from
			// the session type and audio state.
			NoOneTalking();
			UpdateButtonsEnabledState();

			// Smileys parser
			emoticonParser = new EmoticonsParser(this.uxEmoticonsMenu.EmoticonsCollection);
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs while the form is still hidden; the last two lines reveal it once the controls are
		/// configured.
		/// </summary>
		private void SessionForm_Load(object sender, System.EventArgs e)
		{
			this.Text = "Calvitia 6 " + Resources.Conversation;

			// Focus chat text box
			this.uxChatText.Focus();

			ApplyFeatures();

			// Slider positions are read from the mixer only when a device exists;
			// SetMicrophoneVolume and SetWaveOutVolume throw on an out-of-range value, and that
			// exception is not caught here.
			if (MainForm.Instance.soundDevice.IsAudioDevicePresent)
			{
				int micVolume = MainForm.Instance.soundDevice.GetMixerMicrophoneVolume();
				SetMicrophoneVolume(micVolume);

				int waveOutVolume = MainForm.Instance.soundDevice.GetMixerWaveOutVolume();
				SetWaveOutVolume(waveOutVolume);
			}

			// Without active-audio support or an audio device, the whole talk control panel (talk,
			// set-active, volume and mute) is disabled.
			if (!MainForm.Instance.IsActiveAudioSupported ||
				!MainForm.Instance.soundDevice.IsAudioDevicePresent)
			{
				this.uxPanelTalkConroll.Enabled = false;
			}

			// Overrides whatever NoOneTalking chose in the constructor; the talk button stays off
			// until OnSetSessionActiveChanged enables it.
			this.uxTalkOn.Enabled = false;
			this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;

			// Show form after all UI parameters properly set
			this.Visible = true;
			this.ShowInTaskbar = true;
		}


		/// <summary>
		/// Order matters: confirmation can cancel everything; if it doesn't, data is saved before
		/// DestroySession tears the session down.
		/// </summary>
		private void SessionForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			/// Ask user for confirmation (if needed)
			if (this._confirmClose &&
				Settings.Default.WarnBeforeSessionWindowClose &&
				DialogResult.Yes != new SessionCloseConfirmationForm().ShowDialog(this))
			{
				// Cancelling leaves the form open and the session untouched.
				e.Cancel = true;
				return;
			}

			/// Save chat if needed/allowed
			if (this.IsDataPresent &&
				Settings.Default.SaveSessionData)
			{
				// Session will be saved to tempory folder
				this._session.SaveSessionData();
			}

			// Closes an invite dialog that is still open so it does not outlive this window.
			if (null != _joinToSessionForm)
			{
				_joinToSessionForm.Close();
			}

			/// Destroy session & play sound
			if (_session != null)
			{
				// Reject incomming call if answer hadn't been made
				if (this._sessionFormType == SessionFormTypes.IncommingCall)
				{
					// An incoming call that is still unanswered is explicitly rejected before the
					// session is destroyed.
					this._session.RejectInvitation();
				}

				MainForm.PlaySound(Settings.Default.NodeSessionClose);

				// Runs with _leaveSession as it currently stands; the two true arguments are
				// passed as fixed values.
				_session.DestroySession(_leaveSession, true, true);

				// Restores both closing flags to true after teardown.
				InitializeClosingParams();
			}
		}

		/// <summary>
		/// Handle window size change.
		/// </summary>
		private void SessionForm_Resize(object sender, System.EventArgs e)
		{
			// Store current window state if it don't minimized.
			if (this.WindowState != FormWindowState.Minimized)
			{
				// Remembers only non-minimized states, so ActivateWindow restores the last Normal
				// or Maximized size. Before any resize the field holds its default, Normal.
				this.lastWindowSate = this.WindowState;
			}
		}

		/// <summary>
		/// Hanle session form key press event.
		/// </summary>
		private void SessionForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Check if chat text is visible and no other control focused.
			if (this.uxChatPagePanel.Visible && this.uxChatText.Visible &&
				this.uxChatText.Enabled && (!this.uxChatText.Focused) &&
				(!Char.IsControl(e.KeyChar)))
			{
				// Focus chat text box.
				this.uxChatText.Focus();

				// Resend key over chat text box.
				SendKeys.Send(e.KeyChar.ToString());
			}
		}

		/// <summary>
		/// Stops taskbar flashing and re-evaluates TopMost on every activation, so a changed
		/// AlwaysOnTop setting applies the next time the window is activated.
		/// </summary>
		private void SessionForm_Activated(object sender, EventArgs e)
		{
			FlashtNotify(false);

			// Security/Adhoc session form always on top
			if (this._session.SessionType == ESessionTypes.stSecuring ||
				this._session.SessionType == ESessionTypes.stAdHoc)
			{
				this.TopMost = true;
			}
			else
			{
				// User setting used
				this.TopMost = Settings.Default.AlwaysOnTop;
			}
		}

		/// <summary>
		/// Restores the saved non-minimized state before activating, so a minimized window comes
		/// back at its previous size, then focuses the chat input.
		/// </summary>
		public void ActivateWindow()
		{
			this.WindowState = this.lastWindowSate;
			this.Activate();
			this.BringToFront();
			this.uxChatText.Focus();
		}

		#endregion

		/// <summary>
		/// Called from the constructor and again at the end of FormClosing.
		/// </summary>
		void InitializeClosingParams()
		{
			_confirmClose = true;
			_leaveSession = true;
		}

		/// <summary>
		/// Handles the server's answer to a TBRequest. Only these three results are handled; any
		/// other value leaves the talk button as RequestToTalk left it (Wait and disabled).
		/// </summary>
		public void OnTbCnf(ETbCnfResults result, ETbCnfCausality cause)
		{
			switch (result)
			{
				case ETbCnfResults.tbAccept:
					{
						this.IamTalking();
					}
					break;
				// A queued request keeps the Wait image but re-enables the button. Clicking it
				// then goes to CancelTbRequest, because its state is no longer Off.
				case ETbCnfResults.tbQueued:
					{
						this.uxTalkOn.Enabled = true;
						this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Wait;
						this.IsTalkburstInQueueState = true;
					}
					break;
				// A rejection returns the button to Off, clears the queue flag and then explains
				// the cause in a message box.
				case ETbCnfResults.tbReject:
					{
						this.uxTalkOn.Enabled = true;
						this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
						this.IsTalkburstInQueueState = false;

						string message = string.Empty;
						switch (cause)
						{
							case ETbCnfCausality.tcYouAreAlreadyTalking:
								message = Resources.TbCnf_YouAreAlreadyTalking;
								break;
							case ETbCnfCausality.tcSessionNotExist:
								message = Resources.TbCnf_SessionNotExist;
								break;
							case ETbCnfCausality.tcNoTalkQueueSupported:
								message = Resources.TbCnf_TalkingQueueNotSupported;
								break;
							case ETbCnfCausality.tcNoOneToTalkTo:
								message = Resources.TbCnf_NoOneToTalkTo;
								break;
							// These causes, along with any unlisted cause in the default branch,
							// are logged as errors and all shown with the same generic rejection
							// text.
							case ETbCnfCausality.tcWaitingForHTTPConnection:
							case ETbCnfCausality.tcSessionNotAvailable:
							case ETbCnfCausality.tcHTTPConnectionNotGranted:
							case ETbCnfCausality.tcNoCausality:
								log.ErrorFormat("OnTbCnf error. result: {0}, cause: {1}.", result, cause);
								message = Resources.TbCnf_TalkburstRejected;
								break;
							case ETbCnfCausality.tcSessionIsNotSetAsActive:
								message = Resources.TbCnf_SessionIsNotSetAsActive;
								break;
							default:
								log.ErrorFormat("OnTbCnf error. result: {0}, cause: {1}.", result, cause);
								message = Resources.TbCnf_TalkburstRejected;
								break;
						}

						MsgBox.Show(this, message, Resources.TalkBurstRequestRejected,
									MsgBox.Buttons.OK, MsgBox.Icon.Info);
					}
					break;
			}
		}

		/// <summary>
		/// Shows or hides the power-user marker on the talk panel.
		/// </summary>
		public void ChangeMyStatus(bool IsPowerUser)
		{
			this.uxPowerUserIcon.Visible = IsPowerUser;
		}

		/// <summary>
		/// Change session form statuses elements to "I'm talking" state.
		/// </summary>
		public void IamTalking()
		{
			// An accepted request is no longer queued. The button goes On, so the next click
			// releases the talk burst.
			this.IsTalkburstInQueueState = false;

			this.uxTalkOn.Enabled = true;
			this.uxTalkOn.ButtonState = ImageButton.ButtonStates.On;

			this.uxTalkBurstAssignedPerson.Text = MainForm.Instance.NickName;
			this.uxSpeakStatus.Text = Resources.YouAreSpeaking;
			// Green background marks the local user as the speaker.
			ChangeTbAssignedPanelColor(TbAssignedPanelColor.Green);
		}

		/// <summary>
		/// Change session form statuses elements to "Some one talking" state.
		/// </summary>
		/// <param name="from">Contact item who start speaking.</param>
		public void OtherTalking(PttContact from)
		{
			// from must be non-null; its Nick is read without a check.
			string userNick = from.Nick;

			this.uxTalkBurstAssignedPerson.Text = userNick;
			this.uxSpeakStatus.Text = Resources.Speaking;
			ChangeTbAssignedPanelColor(TbAssignedPanelColor.Red);

			// Only sessions other than Securing and AdHoc, and only with active audio, let the
			// user request the floor while someone else speaks.
			if (this._session.SessionType != ESessionTypes.stSecuring &&
				this._session.SessionType != ESessionTypes.stAdHoc &&
				this._session.IsAudioActive)
			{
				// A queued request keeps its Wait state so the user can still cancel it; otherwise
				// the button returns to Off.
				if (!this.IsTalkburstInQueueState)
				{
					this.uxTalkOn.Enabled = true;
					this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
				}
			}
			else
			{
				// Adhoc and Secure sessions have no active audio,
				// so TB button should be disabled here.
				this.uxTalkOn.Enabled = false;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			}
		}


		/// <summary>
		/// Change session form statuses elements in "I'm idle" state.
		/// </summary>
		public void NoOneTalking()
		{
			// Unlike OtherTalking, this resets the button to Off without checking
			// IsTalkburstInQueueState.
			this.uxTalkBurstAssignedPerson.Text = "";
			this.uxSpeakStatus.Text = Resources.Idle;
			ChangeTbAssignedPanelColor(TbAssignedPanelColor.Grey);

			if (this._session.SessionType != ESessionTypes.stSecuring &&
				this._session.SessionType != ESessionTypes.stAdHoc &&
				this._session.IsAudioActive)
			{
				this.uxTalkOn.Enabled = true;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			}
			else
			{
				// Adhoc and Secure sessions have no active audio,
				// so TB button should be disabled here.
				this.uxTalkOn.Enabled = false;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			}
		}

		/// <summary>
		/// Set the "Active" session status.
		/// </summary>
		/// <param name="active">If False then session is "Passive", else "Active".</param>
		/// <param name="enabled">If False then session is "Disabled".</param>
		internal void OnSetSessionActiveChanged(bool active, bool enabled)
		{
			// Active turns set-active On and enables talk, volume and mute; passive turns them all
			// off.
			if (active)
			{
				this.uxSetActive.ButtonState = ImageButton.ButtonStates.On;
				this.uxVolumeControlPanel.Enabled = true;
				this.uxMuteVolume.Enabled = true;
				this.uxTalkOn.Enabled = true;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			}
			else
			{
				this.uxSetActive.ButtonState  = ImageButton.ButtonStates.Off;
				this.uxTalkOn.Enabled = false;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
				this.uxVolumeControlPanel.Enabled = false;
				this.uxMuteVolume.Enabled = false;
			}

			// enabled=false disables the whole talk control panel whatever active says. The else
			// branch is the only place that re-enables uxSetActive after pbSetActive_Click
			// disabled it while waiting.
			if (!enabled)
			{
				this.uxPanelTalkConroll.Enabled = false;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			}
			else
			{
				this.uxSetActive.Enabled = true;
				this.uxPanelTalkConroll.Enabled = true;
			}
		}

		/// <summary>
		/// Set conference microphone volume.
		/// </summary>
		internal void SetMicrophoneVolume(int volume)
		{
			// NotSupportedVolume is a sentinel from SoundDevice. It disables the slider and parks
			// it at 0 instead of raising an error.
			if (SoundDevice.NotSupportedVolume == volume)
			{
				this.uxVolumeMicrophone.Enabled = false;
				this.uxVolumeMicrophone.Value = 0;
				return;
			}

			// The range check goes through the sound device; the designer gives the slider a range
			// of 0 to 65535.
			if (!MainForm.Instance.soundDevice.CheckAudioVolumeValue(volume))
				throw new ArgumentOutOfRangeException("volume", "Microphone value out of range.");

			this.uxVolumeMicrophone.Value = volume;
		}

		/// <summary>
		/// Set conference waveOut volume.
		/// </summary>
		internal void SetWaveOutVolume(int volume)
		{
			// Same sentinel and range rules as SetMicrophoneVolume, applied to the speaker slider.
			if (SoundDevice.NotSupportedVolume == volume)
			{
				this.uxVolumeSpeaker.Enabled = false;
				this.uxVolumeSpeaker.Value = 0;
				return;
			}

			if (!MainForm.Instance.soundDevice.CheckAudioVolumeValue(volume))
				throw new ArgumentOutOfRangeException("volume", "WaveOut volume out of range.");

			this.uxVolumeSpeaker.Value = volume;
		}
		
		/// <summary>
		/// Forwards a contact change to the invite dialog only while it is open.
		/// </summary>
		public void UpdateContactsChanged(GroupableList.Item ContactItem)
		{
			if (_joinToSessionForm != null)
				_joinToSessionForm.UpdateJoinToContactList(ContactItem);
		}

		/// <summary>
		/// Clearing _confirmClose makes FormClosing skip the confirmation dialog, but the save and
		/// destroy steps still run.
		/// </summary>
		public void CloseForm()
		{
			this._confirmClose = false;
			Close();
		}

		/// <summary>
		/// Puts the window into its disconnected state: every interactive part is disabled and any
		/// queued talk request is forgotten on the UI side.
		/// </summary>
		public void DisableForm()
		{
			this.uxSessionList.Enabled	= false;
			this.uxTalkOn.Enabled		= false;
			this.uxTalkOn.ButtonState	= ImageButton.ButtonStates.Off;
			this.uxSetActive.Enabled	= false;
			this.uxSetActive.ButtonState = ImageButton.ButtonStates.Off;
			this.IsTalkburstInQueueState = false;

			// Uses the Disabled entry, which is index 0 (the inactive background images).
			this.uxSpeakStatus.Text = Resources.Disonnected;
			ChangeTbAssignedPanelColor(TbAssignedPanelColor.Disabled);
			this.uxVolumeControlPanel.Enabled	= false;
			this.uxMuteVolume.Enabled			= false;
			this.uxPanelChat.Enabled			= false;
			this.uxJoinToSession.Enabled		= false;
			this.uxButtonSendXform.Enabled		= false;
			
			// An open invite dialog is closed, because inviting into a disconnected session is not
			// offered.
			if (_joinToSessionForm != null)
			{
				_joinToSessionForm.Close();
			}

			/* Allow renew session if user not leave */
			if (this._session.IsSessionDestroyed &&
				this._session.LastLeavedUser != null)
			{
				this.uxPanelRenewSession.Visible = true;
				this.uxLabelRenewUser.Text = this._session.LastLeavedUser.Nick;
				// The link's Tag carries the address of the user who left last;
				// uxRenewLinkLabel_LinkClicked reads it back.
				this.uxRenewLinkLabel.Tag = this._session.LastLeavedUser.PttAddr;
				// While login is reconnecting, the renew panel is shown but disabled; EnableForm
				// re-enables it.
				if (MainForm.Instance.LoginControlModule.LoginState == LoginControl.ELoginState.Reconnecting)
				{
					this.uxPanelRenewSession.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Reverses DisableForm, but the talk button stays disabled and set-active starts Off;
		/// talking needs a fresh OnSetSessionActiveChanged.
		/// </summary>
		public void EnableForm()
		{
			// The renew panel stays visible if the session was destroyed, so the user can still
			// renew after reconnecting.
			this.uxPanelRenewSession.Enabled = true;
			if (!this._session.IsSessionDestroyed)
			{
				this.uxPanelRenewSession.Visible = false;
			}

			this.uxSessionList.Enabled			= true;
			this.uxTalkOn.Enabled				= false;
			this.uxTalkOn.ButtonState			= ImageButton.ButtonStates.Off;
			this.uxSetActive.Enabled			= true;
			this.uxSetActive.ButtonState		= ImageButton.ButtonStates.Off;
			this.uxSpeakStatus.Text				= Resources.Idle;
			ChangeTbAssignedPanelColor(TbAssignedPanelColor.Grey);
			this.uxVolumeControlPanel.Enabled	= true;
			this.uxMuteVolume.Enabled			= true;
			this.uxPanelChat.Enabled			= true;
			this.uxJoinToSession.Enabled		= true;
			// Placed after uxPanelChat is enabled so chat is disabled again when nobody else is
			// active.
			UpdateButtonsEnabledState();
			this.uxButtonSendXform.Enabled		= true;
		}

		/// <summary>
		/// Flips between active and passive. The button is disabled and shown as Wait until
		/// OnSetSessionActiveChanged reports the outcome; a click in Wait state does nothing.
		/// </summary>
		private void pbSetActive_Click(object sender, System.EventArgs e)
		{
			if (ImageButton.ButtonStates.Off == this.uxSetActive.ButtonState)
			{
				this.uxSetActive.Enabled	= false;
				this.uxSetActive.ButtonState = ImageButton.ButtonStates.Wait;
				this._session.SetSessionActive(true);
				return;
			}

			if (ImageButton.ButtonStates.On == this.uxSetActive.ButtonState)
			{
				this.uxSetActive.Enabled	= false;
				this.uxSetActive.ButtonState = ImageButton.ButtonStates.Wait;
				this._session.SetSessionActive(false);
				return;
			}
		}

		/// <summary>
		/// subject is built here and passed on to RequestToTalk and CancelTbRequest.
		/// </summary>
		private void uxTalkOn_Click(object sender, System.EventArgs e)
		{
			string subject = "None";

			// Clicks are ignored entirely while session audio is inactive.
			if (!this._session.IsAudioActive)
				return;

			// Check is someone active in session before send TB request.
			// If send request in passive session no one will reject "no one to talk to".
			if (!this._session.IsSomeoneActiveInSession())
			{
				// With nobody active, a new request is replaced by a tray notification. A button
				// that is not Off falls through, so an outstanding request or talk burst can still
				// be released.
				if (ImageButton.ButtonStates.Off == this.uxTalkOn.ButtonState)
				{
					MainForm.Instance.ShowSystemTrayNotification(Resources.TbCnf_NoOneToTalkTo);
					return;
				}
			}

			// Off means no request is outstanding; On (talking) and Wait (queued) both lead to a
			// release.
			if (ImageButton.ButtonStates.Off == this.uxTalkOn.ButtonState)
			{
				RequestToTalk(subject);
			}
			else
			{
				CancelTbRequest(subject);
			}
		}

		/// <summary>
		/// The button is locked in Wait until OnTbCnf answers with accept, queue or reject.
		/// </summary>
		private void RequestToTalk(string subject)
		{
			this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Wait;
			this.uxTalkOn.Enabled = false;
			this._session.TBRequest();
		}

		/// <summary>
		/// A queued request returns to Off at once. An active talk burst goes to disabled Wait
		/// until a later status call (NoOneTalking or OtherTalking) updates the button. TBRelease
		/// is sent in both cases.
		/// </summary>
		private void CancelTbRequest(string subject)
		{
			if (IsTalkburstInQueueState)
			{
				this.IsTalkburstInQueueState = false;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			}
			else
			{
				this.uxTalkOn.Enabled = false;
				this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Wait;
			}

			this._session.TBRelease();
		}

		#region Event hadlers

		/// <summary>
		/// The slider value goes straight to the mixer. On any exception the slider is reset to 0
		/// and disabled, so a failing mixer is not retried on each move.
		/// </summary>
		private void uxVolumeMicrophone_Scroll(object sender, System.EventArgs e)
		{
			try
			{
				int volume = ((TrackBar)sender).Value;
				MainForm.Instance.soundDevice.SetMixerMicrophoneVolume(volume);
			}
			catch
			{
				((TrackBar)sender).Value = 0;
				((TrackBar)sender).Enabled = false;
			}
		}

		/// <summary>
		/// Same failure handling as the microphone slider, for the speaker output.
		/// </summary>
		private void uxVolumeSpeaker_Scroll(object sender, System.EventArgs e)
		{
			try
			{
				int volume = ((TrackBar)sender).Value;
				MainForm.Instance.soundDevice.SetMixerWaveOutVolume(volume);
			}
			catch
			{
				((TrackBar)sender).Value = 0;
				((TrackBar)sender).Enabled = false;
			}
		}

		/// <summary>
		/// Wired to both uxMuteVolume and uxMuteVolumeCall, so either button toggles one shared
		/// flag and both always show the same image.
		/// </summary>
		private void uxMuteVolume_Click(object sender, System.EventArgs e)
		{
			/// Change button state
			this._muteVolume = !this._muteVolume;
			// Muted shows the Off image and unmuted the On image.
			if (this._muteVolume)
			{
				this.uxMuteVolume.ButtonState = ImageButton.ButtonStates.Off;
				this.uxMuteVolumeCall.ButtonState = ImageButton.ButtonStates.Off;
			}
			else
			{
				this.uxMuteVolume.ButtonState = ImageButton.ButtonStates.On;
				this.uxMuteVolumeCall.ButtonState = ImageButton.ButtonStates.On;
			}

			/// Apply settings
			if (this._session != null)
				this._session.MuteSound(this._muteVolume);
		}

		#endregion

		/// <summary>
		/// Example: Green = 2 selects the third image in both lists. The previously shown
		/// background images are disposed before being replaced.
		/// </summary>
		private void ChangeTbAssignedPanelColor(TbAssignedPanelColor color)
		{
			int index = (int)color;

			if (this.uxTbAssignedPanel.BackgroundImage != null)
				this.uxTbAssignedPanel.BackgroundImage.Dispose();

			if (this.uxTbAssignedPanelMiddle.BackgroundImage != null)
				this.uxTbAssignedPanelMiddle.BackgroundImage.Dispose();

			this.uxTbAssignedPanel.BackgroundImage = imageListTbStatus.Images[index];
			this.uxTbAssignedPanelMiddle.BackgroundImage = imageListTbStatusMiddle.Images[index];
		}

		/// <summary>
		/// Sends the input box text as one chat message; empty input, or no session, does nothing.
		/// </summary>
		private void SendChatMessage()
		{
			if (_session == null)
				return;
			if (String.IsNullOrEmpty(uxChatText.Text))
				return;

			// Confirm that text is if maximum allowed length
			if (this.uxChatText.Text.Length >= this.uxChatText.MaxLength)
			{
				// The length test uses >=, so text exactly MaxLength characters long is also
				// refused and kept in the box for editing.
				string text = String.Format(Properties.Resources.ChatMessageIsTooLong, uxChatText.MaxLength);
				MsgBox.Show(this, text,
							"Calvitia 6",
							MsgBox.Buttons.OK, MsgBox.Icon.Info);
				return;
			}

			_session.SendChatMsg(uxChatText.Text);
			this.uxChatText.Clear();
			this.uxChatText.Focus();
		}

		/// <summary>
		/// Remembered between calls so consecutive notifications are not separated by spacer lines.
		/// </summary>
		private Session.ChatItemType _lastChatItemType = Session.ChatItemType.Notification;
		/// <summary>
		/// Formats one chat item into the read-only log. Notifications are grey italics; received
		/// lines are green and sent lines blue. The sender header is printed only when it differs
		/// from the previous item's header.
		/// </summary>
		public void AppendMessageToChat(Session.ChatItemType messageType, string time, string header, string text, object param)
		{
			// Once the log reaches its MaxLength, the whole history is discarded before the new
			// item is added.
			if (this.uxChatCommunication.TextLength >= this.uxChatCommunication.MaxLength)
			{
				this.uxChatCommunication.Clear();
			}
			this.uxChatCommunication.BeginUpdate();
			switch (messageType)
			{
				case Session.ChatItemType.Notification:
					// A small spacer line is added only when switching from a non-notification
					// item to a notification.
					if (this._lastChatItemType != Session.ChatItemType.Notification)
					{
						this.uxChatCommunication.AppendFormatedText("\r\n", Color.Black, new Font("Calibri", 4, FontStyle.Regular), 0, 0);
					}
					this.uxChatCommunication.AppendFormatedText(String.Format("{0}   ", time), Color.DarkGray, new Font("Calibri", 9, FontStyle.Regular), 0, 0);
					this.uxChatCommunication.AppendFormatedText(String.Format("{0} ", header), Color.DarkGray, new Font("Calibri", 10, FontStyle.Bold | FontStyle.Italic), 0, 40);
					this.uxChatCommunication.AppendFormatedText(String.Format("{0}\r\n", text), Color.DarkGray, new Font("Calibri", 10, FontStyle.Italic), 40, 40);
					this.uxChatCommunication.SelectionIndent = 0;

					// Blanking the header makes _lastHeader empty, so the next received or sent
					// item always prints its header, even from the same sender as before the
					// notification.
					header = String.Empty;
					break;

				case Session.ChatItemType.ReceivedItem:
					// Example: two consecutive received items with the same header print the
					// header once; each item then gets its own time and text line.
					if (header != this._lastHeader)
					{
						this.uxChatCommunication.AppendFormatedText("\r\n", Color.Black, new Font("Calibri", 4, FontStyle.Regular), 0, 0);
						this.uxChatCommunication.AppendFormatedText(String.Format("{0}\r\n", header), Color.DarkGreen, new Font("Calibri", 11, FontStyle.Bold), 0, 0);
					}
					this.uxChatCommunication.AppendFormatedText(String.Format("{0}   ", time), Color.DarkGray, new Font("Calibri", 9, FontStyle.Regular), 0, 36);
					this.uxChatCommunication.AppendFormatedText(String.Format("{0}\r\n", text), Color.DarkGreen, new Font("Calibri", 10, FontStyle.Regular), 36, 36);
					this.uxChatCommunication.SelectionIndent = 0;

					// Only real chat lines mark data as present, so a session with only
					// notifications is not saved on close.
					this._dataPresent = true;
					this._chatMessageCount++;
					break;

				case Session.ChatItemType.SendItem:
					if (header != this._lastHeader)
					{
						this.uxChatCommunication.AppendFormatedText("\r\n", Color.Black, new Font("Calibri", 4, FontStyle.Regular), 0, 0);
						this.uxChatCommunication.AppendFormatedText(String.Format("{0}\r\n", header), Color.DarkBlue, new Font("Calibri", 11, FontStyle.Bold), 0, 0);
					}
					this.uxChatCommunication.AppendFormatedText(String.Format("{0}   ", time), Color.DarkGray, new Font("Calibri", 9, FontStyle.Regular), 0, 36);
					this.uxChatCommunication.AppendFormatedText(String.Format("{0}\r\n", text), Color.DarkBlue, new Font("Calibri", 10, FontStyle.Regular), 36, 36);
					this.uxChatCommunication.SelectionIndent = 0;

					this._dataPresent = true;
					this._chatMessageCount++;
					break;
			}

			this.uxChatCommunication.EndUpdate();

			// Stored after the switch, so the next call compares against this item's type and
			// header.
			this._lastChatItemType = messageType;
			this._lastTime = time;
			this._lastHeader = header;

			// Auto-scroll is skipped while the log has focus, so a user selecting or reading older
			// text is not moved away.
			if (!this.uxChatCommunication.Focused)
				this.uxChatCommunication.ScrollToCaret();
		}

		/// <summary>
		/// Shows or clears the connection-lost marker on the talk panel; the distance constant is
		/// the pixel gap after the speaker name label.
		/// </summary>
		public void UpdateConnectionLostState(bool visible)
		{
			const int distance = 3;

			if (visible)
			{
				ChangeTbAssignedPanelColor(TbAssignedPanelColor.Grey);
				// The icon is placed 3 pixels right of the assigned-person label's right edge, so
				// it follows the label's current width.
				this.uxConnectionLostIcon.Left = this.uxTalkBurstAssignedPerson.Right + distance;
				this.uxConnectionLostIcon.Visible = true;
				this.uxSpeakStatus.Text = Resources.SessionUnavailable;
			}
			else
			{
				// Acts only if the icon is currently shown, so repeated "connection fine" calls
				// leave the other talk states alone; recovery always restores green and the
				// calling text.
				if (this.uxConnectionLostIcon.Visible)
				{
					ChangeTbAssignedPanelColor(TbAssignedPanelColor.Green);
					this.uxConnectionLostIcon.Visible = false;
					this.uxSpeakStatus.Text = Resources.YouAreCallingWith;
				}
			}
		}

		private void uxSendChat_Click(object sender, System.EventArgs e)
		{
			SendChatMessage();
		}

		private void uxButtonSelectFont_Click(object sender, System.EventArgs e)
		{
			// Opens the font menu just below the button; the point is in the button's own
			// coordinates.
			this.uxFontContextMenuStrip.Show(this.uxButtonSelectFont, new Point(0, this.uxButtonSelectFont.Height));
		}

		/// <summary>
		/// Toggles the emoticon strip under the smileys button.
		/// </summary>
		private void uxButtonSmileys_Click(object sender, System.EventArgs e)
		{
			if (!this.uxEmoticonsMenu.Visible)
			{
				this.uxEmoticonsMenu.Show(this.uxButtonSmileys);
			}
			else
			{
				this.uxEmoticonsMenu.Hide();
			}
		}

		private void uxEmoticonsMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripItem tsItem = e.ClickedItem;
			// The clicked item's Name is inserted at the caret, replacing any selection.
			this.uxChatText.SelectedText = tsItem.Name;
			this.uxChatText.Focus();
			return;
		}

		/// <summary>
		/// Only the stored settings change here; the sent-font handler below also updates the input
		/// box directly.
		/// </summary>
		private void receivedMessageFontToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FontDialog fontDlg = new FontDialog();
			fontDlg.Font = Properties.Settings.Default.ReceivedChatFont;
			fontDlg.Color = Properties.Settings.Default.ReceivedChatColor;
			fontDlg.FontMustExist = true;
			// Received font sizes are limited to 8–18 points, sent fonts to 8–20.
			fontDlg.MaxSize = 18;
			fontDlg.MinSize = 8;
			fontDlg.ShowEffects = true;
			fontDlg.ShowColor = true;
			if (fontDlg.ShowDialog() == DialogResult.OK)
			{
				// Update controls
				Properties.Settings.Default.ReceivedChatFont	= fontDlg.Font;
				Properties.Settings.Default.ReceivedChatColor	= fontDlg.Color;
			}
			return;
		}

		private void sentMessageFontToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FontDialog fontDlg = new FontDialog();
			fontDlg.Font = Properties.Settings.Default.SendChatFont;
			fontDlg.Color = Properties.Settings.Default.SendChatColor;
			fontDlg.FontMustExist = true;
			fontDlg.MaxSize = 20;
			fontDlg.MinSize = 8;
			fontDlg.ShowEffects = true;
			fontDlg.ShowColor = true;
			if (fontDlg.ShowDialog() == DialogResult.OK)
			{
				// Update controls
				Properties.Settings.Default.SendChatFont	= fontDlg.Font;
				Properties.Settings.Default.SendChatColor	= fontDlg.Color;

				// The input box is also bound to these settings with OnPropertyChanged in the
				// designer; the explicit assignment applies the new font and color right away.
				this.uxChatText.Font		= fontDlg.Font;
				this.uxChatText.ForeColor	= fontDlg.Color;
			}
			return;
		}

		/// <summary>
		/// Handle hyperlink click.
		/// </summary>
		private void uxChatCommunication_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			// Opening the link, and any failure in doing so, is handled by
			// Hyperlink.TryOpenHyperlink.
			Hyperlink.TryOpenHyperlink(e.LinkText);
		}

		private void uxChatText_KeyDown(object sender, KeyEventArgs e)
		{
			// Paste
			if (e.Shift && e.KeyCode == Keys.Insert)
			{
				// Shift+Insert goes through the same paste handler as the menu, so only plain text
				// is pasted.
				e.Handled = true;
				this.pasteToolStripMenuItem_Click(this, new EventArgs());
			}

			// Ctrl-key combinations
			if (e.Control)
			{
				// Ctrl shortcuts are routed to the context-menu handlers, so keyboard and menu
				// follow the same rules; Handled stops the box's own handling.
				switch (e.KeyCode)
				{
					case Keys.Insert:
						this.copyToolStripMenuItem_Click(this, new EventArgs());
						e.Handled = true;
						break;
					case Keys.C:
						this.copyToolStripMenuItem_Click(this, new EventArgs());
						e.Handled = true;
						break;
					case Keys.V:
						this.pasteToolStripMenuItem_Click(this, new EventArgs());
						e.Handled = true;
						break;
					case Keys.X:
						this.cutToolStripMenuItem_Click(this, new EventArgs());
						e.Handled = true;
						break;
					case Keys.A:
						this.selectAllToolStripMenuItem_Click(this, new EventArgs());
						e.Handled = true;
						break;

					// Insert line break
					case Keys.Return:
						// Ctrl+Enter inserts a line break in place of the selection instead of
						// sending.
						e.Handled = true;
						this.uxChatText.SelectedText += Environment.NewLine;
						break;
				}
			}
			else
			{
				// If text contains control symbols, enter button stops working.
				if (e.KeyCode == Keys.Return)
				{
					// Plain Enter, including Shift+Enter, sends the message and suppresses the
					// newline.
					e.Handled = true;
					this.SendChatMessage();
				}
			}
		}

		/// <summary>
		/// Menu items are enabled from the current selection, text, undo history and clipboard each
		/// time the menu opens.
		/// </summary>
		private void uxChatTextContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			bool hasSelection = this.uxChatText.SelectionLength > 0;
			bool isTextPresent = this.uxChatText.TextLength > 0;
			bool clipBoardHasText = Clipboard.GetDataObject().GetDataPresent(DataFormats.Text);

			this.undoToolStripMenuItem.Enabled		= this.uxChatText.CanUndo;
			this.cutToolStripMenuItem.Enabled		= hasSelection;
			this.copyToolStripMenuItem.Enabled		= hasSelection;
			this.pasteToolStripMenuItem.Enabled		= clipBoardHasText;
			this.deleteToolStripMenuItem.Enabled	= hasSelection;
			this.selectAllToolStripMenuItem.Enabled	= isTextPresent;
		}

		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.uxChatText.CanUndo)
			{
				this.uxChatText.Undo();
			}
		}

		private void cutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (uxChatText.SelectedText != "")
			{
				this.uxChatText.Cut();
			}
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.uxChatText.SelectionLength > 0)
			{
				this.uxChatText.Copy();
			}
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				// Pastes only the plain-text format, so formatting from other applications is
				// dropped.
				this.uxChatText.Paste(DataFormats.GetFormat(DataFormats.Text));

				// Apply font
				Font oldFont = this.uxChatText.Font;
				// Setting a different font and then the old one makes the box reapply its own font
				// to the text; assigning the same font directly would not count as a change.
				this.uxChatText.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
				this.uxChatText.Font = oldFont;
			}
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.uxChatText.SelectionLength > 0)
			{
				// Remove(0) yields an empty string, so the selection is replaced by nothing.
				this.uxChatText.SelectedText = this.uxChatText.SelectedText.Remove(0);
			}
		}

		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.uxChatText.SelectAll();
		}


		/// <summary>
		/// Same enabling logic for the read-only log, which offers only copy and select-all.
		/// </summary>
		private void uxChatLogContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			bool hasSelection = this.uxChatCommunication.SelectionLength > 0;
			bool isTextPresent = this.uxChatCommunication.TextLength > 0;

			this.copyToolStripMenuItem1.Enabled			= hasSelection;
			this.selectAllToolStripMenuItem1.Enabled	= isTextPresent;
		}

		private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (this.uxChatCommunication.SelectionLength > 0)
			{
				this.uxChatCommunication.Copy();
			}
		}

		private void selectAllToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.uxChatCommunication.SelectAll();
		}

		private void ApplyFeatures()
		{
			// Inviting is offered when either join feature is supported.
			bool canInvite = MainForm.Instance.Features.HasSupportedFeature(EControlType.cmJoinToSession) ||
							 MainForm.Instance.Features.HasSupportedFeature(EControlType.cmJoinToSessionWithSrcPttAddress);

			this.uxJoinToSession.Visible = canInvite;

            //Disable Join to session for session type of group session
            this.uxJoinToSession.Enabled = (_session.SessionType != ESessionTypes.stGroup);

			// Without invite support, the split container's second panel, which holds the chat
			// input, is collapsed.
			if (!canInvite)
			{
				this.splitContainer1.Panel2Collapsed = true;
			}

			// The send-xform button is always hidden, whatever the features say.
			this.uxButtonSendXform.Visible = false;
        }

		/// <summary>
		/// Acts only for a sender named uxTabButtonChat that is in the Off state; it then switches
		/// the button On and shows the chat page.
		/// </summary>
		private void uxTabButton_Click(object sender, EventArgs e)
		{
			ImageButton uxTabButton = (ImageButton)sender;
			string tabPageName = uxTabButton.Name;

			if (tabPageName == "uxTabButtonChat")
			{
				if (uxTabButton.ButtonState == ImageButton.ButtonStates.Off)
				{
					uxTabButton.ButtonState = ImageButton.ButtonStates.On;
					this.uxChatPagePanel.Visible = true;
					this.uxChatText.Focus();
				}
			}

			uxTabButton.TextAlign = ContentAlignment.BottomCenter;
		}

		public void UpdateTitle(string title)
		{
			this.Text = title;
		}

		/// <summary>
		/// The chat panel is enabled only while someone is active in the session; it is written
		/// only when the value actually changes.
		/// </summary>
		public void UpdateButtonsEnabledState()
		{
			bool someOneAvaliable = _session.IsSomeoneActiveInSession();

			if (this.uxPanelChat.Enabled != someOneAvaliable)
				this.uxPanelChat.Enabled = someOneAvaliable;
		}

		/// <summary>
		/// The null check stops a second dialog from opening while one is already shown.
		/// </summary>
		private void uxInvite_Click(object sender, EventArgs e)
		{
			if (_joinToSessionForm == null)
			{
				// The dialog is modal; the invite is sent only on OK, and the field is cleared
				// afterwards so other methods see it as closed.
				_joinToSessionForm = new JoinToSessionForm();

				if (_joinToSessionForm.ShowDialog(this) == DialogResult.OK)
				{
					_session.InviteToExistedSession(_joinToSessionForm.JoinUsersCollection);
				}

				_joinToSessionForm.Dispose();
				_joinToSessionForm = null;
			}
		}

		/// <summary>
		/// Update/Add session list item
		/// </summary>
		/// <param name="contactItem"></param>
		public void AddUpdateSessionListItem(PttContact contactItem)
		{
			// try/finally guarantees EndUpdate even if building the item throws, for example on an
			// out-of-range status.
			try
			{
				// UpdateItem returning false means no item with this address exists yet, so a
				// fresh one is added; each call to GetSessionItem builds a new item.
				this.uxSessionList.BeginUpdate();
					/* Update */
					if (!(this.uxSessionList.UpdateItem(GetSessionItem(contactItem))))
					{
						/* Add */
						this.uxSessionList.AddItem("", GetSessionItem(contactItem));
					}
			}
			finally
			{
				// Finalize the update operation.
				this.uxSessionList.EndUpdate();
			}
		}

		/// <summary>
		/// Remove session list item
		/// </summary>
		/// <param name="contactItem"></param>
		public void RemoveSessionListItem(PttContact contactItem)
		{
			this.uxSessionList.BeginUpdate();
				// Items are keyed by PTT address, which GetSessionItem stores in Name.
				this.uxSessionList.RemoveItem(contactItem.PttAddr);
			this.uxSessionList.EndUpdate();
		}

		public void FillSessionList(List<PttContact> sessionList)
		{
			this.uxSessionList.BeginUpdate();
				// Replaces the whole list: existing nodes are cleared, then one item is added per
				// contact in the given order.
				this.uxSessionList.Nodes.Clear();
				foreach(PttContact contactItem in sessionList)
				{
					this.uxSessionList.AddItem("", GetSessionItem(contactItem));
				}
			this.uxSessionList.EndUpdate();
		}

		/// <summary>
		/// Contacts dragged in as GroupableList.Item[] are invited into this session; any other
		/// drag format is logged and ignored.
		/// </summary>
		private void uxSessionList_DragDrop(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(typeof(GroupableList.Item[])))
			{
				log.Error("Not supported drag & drop format.");
				return;
			}

			GroupableList.Item[] listItems = e.Data.GetData(typeof(GroupableList.Item[])) as GroupableList.Item[];
			if (listItems == null)
			{
				log.Error("Not supported drag & drop data present.");
				return;
			}

			// Invite
			_session.InviteToExistedSession(listItems);
		}

		/// <summary>
		/// Shows the Move cursor only for the item-array format accepted by DragDrop.
		/// </summary>
		private void uxSessionList_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(GroupableList.Item[])))
				e.Effect = DragDropEffects.Move;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Convert session item to GroupableList.Item object.
		/// </summary>
        /// <param name="contactItem"></param>
		/// <returns>GroupableList.Item created from session item.</returns>
		private static GroupableList.Item GetSessionItem(IPttContact contactItem)
		{
			// Builds a list row: the client-type plane, session status and presence status
			// together pick the main icon from ImageIndex1Table.
			if (contactItem == null)
				throw new ArgumentNullException("sessionItem");

			// PTT-client icons
			int clientTypeInt = 0;
			// Picks the plane of ImageIndex1Table. Phone uses plane 2 (mobile icons), and the web
			// client, PC, Mac, Linux, XMPP and browser types plane 1 (PC icons). Any other client
			// type keeps plane 0 (generic icons).
			switch (contactItem.ClientType)
			{
				case EClientType.ctPhone:
					clientTypeInt = 2;
					break;
				case EClientType.ctWebClient:
					clientTypeInt = 1;
					break;
				case EClientType.ctPC:
				case EClientType.ctMac:
				case EClientType.ctLinux:
				case EClientType.ctXMPP:
				case EClientType.ctBrowser:
					clientTypeInt = 1;
					break;
			}

			// Example: a PC client (plane 1) with session status 2 and presence 2 yields AwayPC,
			// image 6. Session status 5 or presence 4 throws here instead of indexing past the
			// table.
			if ((int)contactItem.SessionStatus >= VoiceConfForm.sessionStatusLast ||
				(int)contactItem.PresenceStatus >= VoiceConfForm.presenceStatusLast)
			{
				throw new ArgumentOutOfRangeException("Unknown session contact item status");
			}

			/* ATTENTION: 'Tag' contains PTT-client type; 'Name' contains PTT address */
			return new GroupableList.Item()
			{
				Name	= contactItem.PttAddr,			// PTT address,
				Text	= contactItem.Nick,				// Nickname
				SortIndex1 = (contactItem.SessionStatus == EUserSessionStatusTypes.ucsOnHold ? 0 : 1),	// Onhold first

				ImageIndex1	= (int)ImageIndex1Table[clientTypeInt, (int)contactItem.SessionStatus, (int)contactItem.PresenceStatus],	// icon #1: session status
				ImageIndex2 = contactItem.IsPowerUser,	// icon #2: "Power User" if nedeed
				ImageIndex3 = contactItem.IsAudioActive,			// icon #3:	"Audio status"

				ToolTipText = contactItem.PttAddr		// Show PTT address in tooltip
			};
		}

		/// <summary>
		/// Store current session chat content to *.rtf file.
		/// Save session history setting and window-closing not taken in account here.
		/// </summary>
		/// <param name="directory">Storage directory where log will be created.</param>
		public void SaveChat(string directory)
		{
			// Writes the whole chat log as RTF into directory, without checking the save-history
			// setting.
			if (directory == null)
				throw new ArgumentNullException("directory");

			// The base name comes from resources; GetUniqueFileName then adjusts the path if that
			// name is already in use.
			string fileName = String.Format(Properties.Resources.ChatsHistory);
			string filePath = Path.Combine(directory, fileName);

			// If need "suffix" appended to file name -> make new name here
			filePath = FileUtils.GetUniqueFileName(filePath);

			// The rich text, including colors and fonts, goes to the file via the RichTextBox's
			// own SaveFile.
			this.uxChatCommunication.SaveFile(filePath, RichTextBoxStreamType.RichText);
		}

		/// <summary>
		/// Starts or stops taskbar flashing; activation always calls this with false.
		/// </summary>
		public void FlashtNotify(bool enabled)
		{
			this._flashNotify.Enabled = enabled;
			return;
		}

		private void uxButtonSendXform_Click(object sender, EventArgs e)
		{
		}

		private void uxRenewLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Reads the address DisableForm stored in the link's Tag and asks the session to renew
			// with that user.
			string PttAddr = ((Control)sender).Tag.ToString();
			this._session.RenewSession(PttAddr);
		}
	}
}
