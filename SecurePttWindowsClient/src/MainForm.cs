/*
 * Runs the client's main window. The constructor applies stored settings and the UI language
 * before building the controls. The Load handler creates the sound device and the PttCom core and
 * hooks its events. After that, LoginControl state changes drive everything else: the login page
 * or the contact list page is shown, server feature flags decide which menus appear, and presence
 * status follows the user's choices and the idle timer. Core events fill the contact tree and the
 * recents panel. DoClose tears the window down in a fixed order: it unhooks and releases the COM
 * core, saves settings and disposes the form.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Rectangle=System.Drawing.Rectangle;
using System.Runtime.InteropServices;
using SPttComLib;
using Size=System.Drawing.Size;
using Point=System.Drawing.Point;
using Color=System.Drawing.Color;
using System.Media;
using System.IO;
using System.Xml.Serialization;
using Utils;
using System.Linq;
using WaveMixer;
using Timer=System.Threading.Timer;
using System.Text;
using Image=System.Drawing.Image;
using System.Globalization;
using System.Threading;
using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    public partial class MainForm : Form
    {
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the server-granted feature flags. OnControlFlag fills it, NotConnected clears it,
        /// and menu visibility and invite checks read it.
        /// </summary>
        readonly Features _features = new Features();
        /// <summary>
        /// The order must match the images added in FillImageLists, because an item's ImageIndex1
        /// is cast to this enum. For example, index 4 is OnlinePC and its image is
        /// ic_contact_status_pc_online. UpdateContactDetail also uses the enum names as status icon
        /// keys.
        /// </summary>
        internal enum ContactIcon { Unknown, Group, Offline, OnlineUN, OnlinePC, OnlineMP, AwayPC, AwayMP, BusyPC, BusyMP };
        public Features Features { get { return _features; } }

        /// <summary>
        /// Used to express picture size limits in bytes: 500 * 1024 = 512000.
        /// </summary>
        const int BytesInKb = 1024;
        /// <summary>
        /// This is a relative path, so File.Exists and StreamReader resolve it against the current
        /// working directory.
        /// </summary>
        const string DefaultSettingsFile = "DefaultSettings.xml";
        /// <summary>
        /// How long tray balloons stay up, passed to NotifyIcon.ShowBalloonTip by
        /// ShowSystemTrayNotification.
        /// </summary>
        const int BalloonTipTimeoutInMilliseconds = 5000;
        internal const string DefaultIndicationText = "None";

        /// <summary>
        /// Used only by the sleep and wake-up items of the hidden test menu.
        /// </summary>
        public UDPTestInterface _udpTestIface;
        /// <summary>
        /// The last status passed to SetMyPresenceStatus, stored before any mapping. The
        /// Reconnected state resends it to the server. The activity timer handler reads it to skip
        /// work while invisible and to remember the status to restore after Away.
        /// </summary>
        private EPresenceStatusTypes _myPresenceStatus;
        private const ushort DummyPort = 1;    //use of the dummy port 1 instead ushort.MinValue which is 0
        private const string DummyIpAddress = "10.0.0.1";
        /// <summary>
        /// Non-null only while CreateNewSession's confirmation dialog is open, so that the
        /// IsUserOnline setter can dispose it when the user goes offline.
        /// </summary>
        private Form _inviteConfirmationForm;

        /// <summary>
        /// The thread most recently started by AsynchComRelease. DoClose joins it, so a pending
        /// delayed COM release finishes before the core is released and the form disposed.
        /// </summary>
        private static System.Threading.Thread releaseThread = null;

        #region Enums

        /// <summary>
        /// The result of CheckInvitePosibility. The feature* fields only reflect what the server
        /// allows. The can* fields also account for how many contacts are selected, the audio state
        /// and the offline-message token. user and node are set only when the check was made for a
        /// known address.
        /// </summary>
        public struct InvitePosibility
        {
            public bool featureCall;
            public bool canCall;
            public bool featureConference;
            public bool canConference;
            public bool featureMessage;
            public bool canMessage;
            public PTTuser user;
            public GroupableList.Item node;
        }

        /// <summary>
        /// NotSet (-1) marks a picture size that was never configured. Default and
        /// MaxSupportedValue are both 500 KB = 512000 bytes, so CheckApplicationSettings resets and
        /// clamps to the same value.
        /// </summary>
        internal enum MaxPicureSizesInBytes { NotSet = -1, Default = 500 * BytesInKb, MaxSupportedValue = 500 * BytesInKb };

        #endregion

        #region Properties

        /// <summary>
        /// The COM contact list received in the first OnContactList notification. It stays held and
        /// subscribed until DestroyContacts releases it and sets it back to null.
        /// </summary>
        private PttContactList _contactlist;

        /// <summary>
        /// Created in MainForm_Load or InitializePTT, together with its event subscriptions.
        /// DoClose unhooks it, final-releases it and sets it to null.
        /// </summary>
        private PttCom _pttCore;

        /// <summary>
        /// Non-null only while ShowOptionsForm is showing the options dialog, which lets DoClose
        /// close an open options window.
        /// </summary>
        private OptionsForm _optionsForm;

        public SoundDevice soundDevice;

        /// <summary>
        /// Deleted when the login state becomes NotConnected and disposed in Dispose.
        /// </summary>
        private readonly CCalvitiaEncryptedStorage _encryptedStorage = new CCalvitiaEncryptedStorage();

        private bool _isActiveAudioSupported = true;

        public CCalvitiaEncryptedStorage EncryptedStorage
        {
            get { return _encryptedStorage; }
        }

        /// <summary>
        /// Throws rather than return null, so callers fail fast before MainForm_Load creates the
        /// core or after DoClose releases it.
        /// </summary>
        public PttCom PttCore
        {
            get
            {
                if (_pttCore == null)
                {
                    throw new InvalidOperationException("pttCore instance not created yet.");
                }
                return _pttCore;
            }
        }

        /// <summary>
        /// Reads the informational version string of the executing assembly, for display.
        /// </summary>
        public static string InfoVersion
        {
            get
            {
                object[] attributes;

                string val = string.Empty;

                attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);

                if (attributes[0] != null)
                    val = ((AssemblyInformationalVersionAttribute)attributes[0]).InformationalVersion;

                return val;
            }
        }

        /// <summary>
        /// Same lookup as InfoVersion, but for the file version attribute.
        /// </summary>
        public static string FileVersion
        {
            get
            {
                object[] attributes;

                string val = string.Empty;

                attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);

                if (attributes[0] != null)
                    val = ((AssemblyFileVersionAttribute)attributes[0]).Version;

                return val;
            }
        }

        /// <summary>
        /// The setter pushes the new value to every session through ActivateAudio.
        /// CheckInvitePosibility reads the getter, and calls and conferences are enabled only while
        /// it is true.
        /// </summary>
        public bool IsActiveAudioSupported
        {
            get { return _isActiveAudioSupported; }
            set
            {
                _isActiveAudioSupported = value;
                SessionFactory.Sessions.ActivateAudio(_isActiveAudioSupported, 0);
            }
        }

        /// <summary>
        /// Assigned in the constructor right after InitializeComponent. Static helpers such as
        /// AsynchAppExit reach the form through Instance.
        /// </summary>
        private static MainForm _instance;

        /// <summary>
        /// Throws until the constructor has run, instead of handing out null.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new InvalidOperationException("MainForm instance not created yet.");
                }
                return _instance;
            }
        }

        public LoginControl LoginControlModule
        {
            get
            {
                return LoginControl;
            }
        }

        public NotifyIcon TrayIcon
        {
            get { return uxTray; }
        }

        public string PttAddress
        {
            get { return _pttCore.MyPttAddr; }
        }

        public string NickName
        {
            get { return LoginControl.NickName; }
        }

        private AutoCompleteStringCollection _nameHistory;

        private bool _isUserOnline;
        /// <summary>
        /// The setter does more than store the flag. It shows or hides the account menu items,
        /// enables the status menu and the idle timer only while online, and on going offline it
        /// disables every session GUI and destroys the contact tree. For example, with a password
        /// login and the user online, Change Password is shown, and Change PIN is shown only if a
        /// hardware offline-message token is in use.
        /// </summary>
        public bool IsUserOnline
        {
            get
            {
                return _isUserOnline;
            }
            set
            {
                _isUserOnline = value;

                changePasswordToolStripMenuItem.Visible = _isUserOnline && (LoginControl.LoginType == LoginControl.ELoginType.LoginByPassword);
                changePINToolStripMenuItem.Visible = _isUserOnline && ((LoginControl.LoginType == LoginControl.ELoginType.LoginByPIN) || ((SecurePttWindowsClient.OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eHwOffMsgTokenType))) ;
                uxMyStatusMenuItem.Enabled = _isUserOnline;
                userActivityTimer.Enabled = _isUserOnline;
                uxSignOutToolStripMenuItem.Visible = _isUserOnline;                 
                
                // When the user drops offline during a pending invite confirmation, the dialog is
                // disposed so it cannot stay open for a session that can no longer be made.
                if (_inviteConfirmationForm != null && !value)
                {
                    _inviteConfirmationForm.Dispose();                    
                }

                if (!_isUserOnline)
                {
                    SessionFactory.Sessions.DisableGui();
                    DestroyContacts();
                }
            }
        }

        /// <summary>
        /// The sum of UnreadCount over the last recent list received. It is shown in brackets on
        /// the Recents tab.
        /// </summary>
        private uint _unreadRecentsCount;

        /// <summary>
        /// The highest TrId seen in the most recent OnRecentList call. It is reset to 0 at the
        /// start of each call.
        /// </summary>
        private ulong _maxRecentItemId;

        /// <summary>
        /// The last TrId reported to the server as read. SetRecentsAsRead compares it with
        /// _maxRecentItemId so that the same id is not sent twice.
        /// </summary>
        private ulong _maxSubmitedRecentItemId;

        #endregion

        #region PttCom Events handlers

        private void OnReleaseWakelock(EPttManagerObjectId serviceId)
        {
            
        }

        private void OnAcquireWakelock(EPttManagerObjectId serviceId)
        {
        }

        /// <summary>
        /// Stores the server's feature flags in Features. Menus that call CheckInvitePosibility
        /// when they open see the change at once. Other menu visibility is recomputed by
        /// ApplySuportedFeatures when the login reaches Logged.
        /// </summary>
        private void OnControlFlag(EControlType feature, bool enabled, string parameters)
        {
            log.Info("OnControlFlag event received.");

            log.DebugFormat("OnControlFlag event received. Feature: {0}, Enabled: {1}, Params: {2}", feature, enabled, parameters);

            Features.ApplyFeature(feature, enabled, parameters);
        }

        /// <summary>
        /// Must be called once for each new core and matched by ClearOmEventHandlers before the
        /// core is released, otherwise core callbacks could reach a disposed form. It also hands
        /// the core to LoginControl and OffMsgManager so they hook their own events.
        /// </summary>
        private void SetOmEventHandlers()
        {
            _pttCore.OnControlFlag += OnControlFlag;
            _pttCore.OnContactList += OnContactList;
            _pttCore.OnInviteToConference += OnInviteToConference;
            _pttCore.OnNoSessionToRecover += OnNoSessionToRecover;
            _pttCore.OnMyPresenceStatusChanged += OnMyPresenceStatusChanged;
            _pttCore.OnBckgModeNtf += OnBckgModeNtf;
            _pttCore.OnRecentList += OnRecentList;
            _pttCore.OnRecentItemDeleted += OnRecentItemDeleted;
            _pttCore.OnAcquireWakelock += OnAcquireWakelock;
            _pttCore.OnReleaseWakelock += OnReleaseWakelock;
            LoginControl.SetEventHandlers(_pttCore);
            OffMsgManager.SetEventHandlers(_pttCore);
        }

        /// <summary>
        /// Removes exactly the handlers SetOmEventHandlers added and lets LoginControl and
        /// OffMsgManager drop theirs. DoClose calls it just before final-releasing the core.
        /// </summary>
        private void ClearOmEventHandlers()
        {
            _pttCore.OnControlFlag -= OnControlFlag;
            _pttCore.OnContactList -= OnContactList;
            _pttCore.OnInviteToConference -= OnInviteToConference;
            _pttCore.OnNoSessionToRecover -= OnNoSessionToRecover;
            _pttCore.OnMyPresenceStatusChanged -= OnMyPresenceStatusChanged;
            _pttCore.OnBckgModeNtf -= OnBckgModeNtf;
            _pttCore.OnRecentList -= OnRecentList;
            _pttCore.OnRecentItemDeleted -= OnRecentItemDeleted;
            _pttCore.OnAcquireWakelock -= OnAcquireWakelock;
            _pttCore.OnReleaseWakelock -= OnReleaseWakelock;
            LoginControl.ClearEventHandlers();
            OffMsgManager.ClearEventHandlers();
        }

        /// <summary>
        /// Called only when a contact list object is first taken, so the handler is attached once
        /// per held list.
        /// </summary>
        private void SetContactListEventHandlers()
        {
            _contactlist.OnContactChanged += OnContactChanged;
        }

        private void ClearContactListEventHandlers()
        {
            _contactlist.OnContactChanged -= OnContactChanged;
        }

        /// <summary>
        /// Only the first list object is kept and subscribed. Later notifications refill the tree
        /// from the list already held. After refilling, sessions and the offline-message manager
        /// are told of the change with null instead of a single contact.
        /// </summary>
        private void OnContactList(PttContactList contactList)
        {
            log.Info("OnContactList event received.");

            if (contactList == null)
            {
                log.Error("Null argument.");
                throw new ArgumentNullException("contactList");
            }

            if (_contactlist == null)
            {
                _contactlist = contactList;
                SetContactListEventHandlers();
            }
            FillContactList();
            SessionFactory.Sessions.ContactsChanged(null);
            OffMsgManager.UpdateContactLists(null);
        }

        /// <summary>
        /// Rebuilds a tree item from the COM contact. UpdateItem gets one built item and the
        /// notifications get a second one. An address not in the tree throws. The finally block
        /// still releases the COM wrapper.
        /// </summary>
        private void OnContactChanged(PttContact contactItem)
        {
            log.Info("OnContactChanged event received.");

            log.DebugFormat("OnContactChanged event received. pttAddr: {0},connection status: {1}, sesion status: {2}", contactItem.PttAddr, contactItem.ConnectionStatus,contactItem.SessionStatus);
            try
            {
                if (!uxContactList.UpdateItem(GetContactItem(contactItem)))
                {
                    log.ErrorFormat("User {0} not in my contact list.", contactItem.PttAddr);
                    throw new InvalidOperationException("User not in my contact list.");
                }

                GroupableList.Item item = GetContactItem(contactItem);

                SessionFactory.Sessions.ContactsChanged( item );
                OffMsgManager.UpdateContactLists(item);
                // checkPttAddr is true, so the contact popup is refreshed only if it is currently
                // showing this same contact.
                UpdateContactDetail(item, true);
            }
            finally 
            {
                if (Marshal.IsComObject(contactItem)) Marshal.ReleaseComObject(contactItem);
            }
        }

        /// <summary>
        /// An incoming invite with no usable audio device is hung up at once. Both COM objects are
        /// then released, and the session is final-released because nothing keeps it. Otherwise a
        /// session object is built around the COM session and its window brought up. Only the
        /// originator is released, because the session is kept.
        /// </summary>
        private void OnInviteToConference(PttSession sessionIFace, EInviteType inviteType, PttContact originator, string name)
        {
            log.Info("OnInviteToConference event received.");

            log.DebugFormat("OnInviteToConference event received. originator: {0},  inviteType: {1}, ID: {2}",
                               originator, inviteType, sessionIFace.Id);
           
                       
            if (!soundDevice.IsAudioDevicePresent)
            {
                sessionIFace.CallHangup();
                if (Marshal.IsComObject(originator)) Marshal.ReleaseComObject(originator);
                if (Marshal.IsComObject(sessionIFace)) Marshal.FinalReleaseComObject(sessionIFace);
                return;
            }
                      
            // shows the session
            SessionFactory.GetSession(String.Empty, sessionIFace).Gui.ActivateWindow();
            // Pumps pending window messages so the activated session window can paint before this
            // handler returns to the core.
            Application.DoEvents();

            if (Marshal.IsComObject(originator)) Marshal.ReleaseComObject(originator);
        }

        private static void OnNoSessionToRecover()
        {
            log.Info("OnNoSessionToRecover event received.");
        }

        /// <summary>
        /// An Away status from the server is not accepted. The status saved before inactivity is
        /// applied and sent back instead. For example, if the user was Do Not Disturb before going
        /// idle, Do Not Disturb is restored and sent. Any other status is applied locally only.
        /// </summary>
        private void OnMyPresenceStatusChanged(EPresenceStatusTypes presenceStatus)
        {
            log.Info("OnMyPresenceStatusChanged event received.");

            log.DebugFormat("OnMyPresenceStatusChanged PresenceStatus = {0}", presenceStatus);

            if (presenceStatus == EPresenceStatusTypes.eAwayPST)
            {
                SetMyPresenceStatus((EPresenceStatusTypes)Properties.Settings.Default.PresenceStatusBeforeInactivity, true);
                return;
            }

            SetMyPresenceStatus(presenceStatus, false);
        }

        #endregion

        /// <summary>
        /// Settings run before InitializeComponent. Upgrade and defaults must be applied before
        /// they are checked, and the UI culture must be set before the resource manager loads
        /// localized control texts.
        /// </summary>
        public MainForm()
        {
            // Adjustment of applications general behaviour
            ApplyApplicationSettings();
            ApplyDefaultSettings();
            CheckApplicationSettings();
            ApplyLanguageSettings();
                                   
            //Forms initialization
            InitializeComponent();

            // Attached here and detached at the end of Dispose.
            MouseWheelRedirector.Attach(uxContactList);
            MouseWheelRedirector.Attach(RecentsPanel);

            // Replaces the designer's fixed watermark with the localized resource text.
            uxTextBoxFindContacts.WaterMark = Resources.Search;

            // Must run before any contact is added, because tree items refer to these image lists
            // by index.
            FillImageLists();

            // The window starts on the login page. The contact list page is only shown once the
            // login state is Logged.
            SelectPage(LoginPage);

            // Both popups get a user detail control at index 0. UpdateContactDetail and
            // UpdateRecentDetail read Items[0] and expect it there.
            popupMenuContactItem.Items.Insert(0, new ToolStripUserDetailItem());
            popupMenuRecentItem.Items.Insert(0, new ToolStripUserDetailItem());

            _instance = this;

            // Restores the saved geometry. The saved rectangle goes through
            // FormUtils.CheckFormBounds and its returned location is used. The LocationChanged and
            // SizeChanged handlers then store these same values back.
            Size = Properties.Settings.Default.MainFormSize;
            Location = FormUtils.CheckFormBounds(new Rectangle(Properties.Settings.Default.MainFormLocation, Properties.Settings.Default.MainFormSize)).Location;

            // Replaces the designer's 5000 ms idle threshold with the configured minutes, if any
            // are set.
            ApplyOptionsSettings();
            uxSubscribe.Enabled = false;
            uxSubscribe.Visible = false;
            uxLabelBckgMode.Visible = false;

            uxTests.Enabled = false;
            uxTests.Visible = false;
        }

        /// <summary>
        /// Both pages stay disabled until the login state reaches Initialized. The core is created
        /// last and its handlers are attached right after, so no core event is raised before a
        /// handler exists.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            log.Debug("Initializing application...");
            EnableMainControls(false);

            // Set application Title and other texts
            Text = Application.ProductName;
            uxTray.Text = Application.ProductName;

            soundDevice = new SoundDevice(MixerLineChanged);

            //if no audio device present => give a warning message
            if (!soundDevice.IsAudioDevicePresent)
            {
                // The generic warning is used when both devices are missing. When only one is
                // missing, the specific text replaces it. For example, no playback device but a
                // recording device gives NoPlaybackDevicePresent.
                string warningMessage = Resources.NoSoundDevicePresent;
                log.Warn(Resources.NoSoundDevicePresent);

                if (!soundDevice.IsPlaybackDevicePresent && soundDevice.IsRecordingDevicePresent)
                {
                    warningMessage = Resources.NoPlaybackDevicePresent;
                }

                if (soundDevice.IsPlaybackDevicePresent && !soundDevice.IsRecordingDevicePresent)
                {
                    warningMessage = Resources.NoRecordingDevicePresent;
                }

                MsgBox.Show(this, warningMessage, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Info);
            }

            _pttCore = new PttComClass();
            SetOmEventHandlers();
        }

        /// <summary>
        /// Slides the menu in from the right edge on the UI thread, 6 px per step, with DoEvents
        /// and a 1 ms sleep between steps. Example: Width 300 and a menu 150 wide start at Left 300
        /// (Right 450). The loop stops once Right is at most 304, which takes 25 steps and ends at
        /// Left 150, Right 300.
        /// </summary>
        private void ShowMainMenu(object sender, EventArgs e)
        {
            mainMenuStrip.Left = Width;
            mainMenuStrip.Visible = true;
            mainMenuStrip.BringToFront();

            while (mainMenuStrip.Right > Width + 4)
            {
                Application.DoEvents();
                Thread.Sleep(1);
                mainMenuStrip.Left -= 6;
            }
        }

        /// <summary>
        /// Wired to the menu's MouseLeave, so the menu closes as soon as the pointer leaves it.
        /// </summary>
        private void HideMainMenu(object sender, EventArgs e)
        {
            mainMenuStrip.Visible = false;
        }

        /// <summary>
        /// The close button only hides the window to the tray. Exit goes through DoClose.
        /// </summary>
        private void MinimizeForm_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// A user close only hides the window. Windows shutdown and Task Manager closes proceed
        /// without DoClose, so settings are not saved on those paths here. Any other reason, such
        /// as Application.Exit, is cancelled and routed through DoClose, which ends by disposing
        /// the form.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    e.Cancel = true;
                    Hide();
                    break;

                case CloseReason.WindowsShutDown:
                    break;

                case CloseReason.TaskManagerClosing:
                    break;

                default:
                    e.Cancel = true;
                    DoClose();
                    break;
            }
        }

        /// <summary>
        /// Starts a foreground thread that waits 500 ms and then final-releases each argument that
        /// is a COM object. Other objects are skipped. Because the thread is not a background
        /// thread, the process does not end before it finishes. The field keeps only the most
        /// recently started thread.
        /// </summary>
        public static void AsynchComRelease(params object[] comList)
        {
            releaseThread = new System.Threading.Thread(() =>
            {
                System.Threading.Thread.Sleep(500);

                foreach (var com in comList)
                {
                    if (Marshal.IsComObject(com)) Marshal.FinalReleaseComObject(com);
                }

                return;
            });

            releaseThread.IsBackground = false;
            releaseThread.Start();
        }

        /// <summary>
        /// Queued to the UI thread with BeginInvoke. The 500 ms sleep blocks the UI thread before
        /// Application.Exit runs. Exit then raises FormClosing with a non-user reason, which routes
        /// to DoClose.
        /// </summary>
        public static void AsynchAppExit()
        {
            Instance.BeginInvoke(new MethodInvoker(() =>
            {
                System.Threading.Thread.Sleep(500);

                Application.Exit();
            }));
        }

        /// <summary>
        /// The user can abort when offline messages are still in progress. After that, the order
        /// matters. Session GUIs close, the delayed COM release thread is joined, the tray icon is
        /// removed, and contacts are destroyed (which saves groups). Settings are saved, then core
        /// handlers are unhooked before the core is final-released, and the form is disposed last.
        /// </summary>
        public void DoClose()
        {
            if (OffMsgManager.IsInMidleOfProgress())
            {
                if (MsgBox.Show(this, Resources.DoYouReallyWantToLogoutFromServer_MessagesInProgress, Application.ProductName, MsgBox.Buttons.YesNo, MsgBox.Icon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }


            LoginControl.DoClose();
            
            SessionFactory.Sessions.CloseGui();

            if (releaseThread != null)
            {
                releaseThread.Join();
            }


            if (_optionsForm != null)
            {
                _optionsForm.CloseForm();
            }
            
            // Disposing the NotifyIcon removes it from the notification area.
            uxTray.Dispose();
            EnableMainControls(false);

            DestroyContacts();

            SaveSettings();

            if (_pttCore != null)
            {
                ClearOmEventHandlers();
                if (Marshal.IsComObject(_pttCore)) Marshal.FinalReleaseComObject(_pttCore);
                _pttCore = null;
            }

            Dispose();
        }

        #region Form Moving

        /// <summary>
        /// Standard Win32 values: a non-client left-button-down message with a caption hit code,
        /// used to start a window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImportAttribute("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Lets the borderless window be dragged by the header controls wired to this handler.
        /// Mouse capture is released and a caption click is sent, so Windows runs its normal move
        /// loop.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion

        #region Form Resizing

        /// <summary>
        /// The first-instance message restores the window and then still falls through to the
        /// checks below. Message 4904 is answered with 1 and not passed on. For hit tests, 4 px
        /// bands at the edges become resize codes and the rest of the form's own client area
        /// becomes caption. For example, on a 300x500 form, (2,250) gives HTLEFT, (150,498) gives
        /// HTBOTTOM and (298,2) gives HTTOPRIGHT.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Selnoria.SecurePtt.CheckInstance.WM_SHOWFIRSTINSTANCE)
            {
                RestoreAndFocusApplication();
            }

            if (m.Msg == 4904)
            {
                m.Result = new IntPtr(1);
                return;
            }
            else
                if (m.Msg == WM.NCHITTEST)
                {
                    // The default handling runs first. Only a plain client-area result is
                    // overridden, so non-client results are left unchanged.
                    base.WndProc(ref m);

                    if ((int)m.Result == HIT.HTCLIENT)
                    {
                        // LParam carries the screen point with x in the low word and y in the high
                        // word. This Point constructor splits them.
                        var screenPoint = new System.Drawing.Point(m.LParam.ToInt32());
                        var clientPoint = PointToClient(screenPoint);
                        if (clientPoint.Y <= 4)
                        {
                            if (clientPoint.X <= 4)
                                m.Result = (IntPtr)(HIT.HTTOPLEFT);
                            
                            else if (clientPoint.X < (Size.Width - 4))
                                m.Result = (IntPtr)(HIT.HTTOP);
                            
                            else
                                m.Result = (IntPtr)(HIT.HTTOPRIGHT);
                        }

                        else if (clientPoint.Y <= (Size.Height - 4))
                        {
                            if (clientPoint.X <= 4)
                            {
                                m.Result = (IntPtr)(HIT.HTLEFT);
                            }

                            else if (clientPoint.X < (Size.Width - 4))
                            {
                                m.Result = (IntPtr)(HIT.HTCAPTION);
                            }

                            else
                            {
                                m.Result = (IntPtr)(HIT.HTRIGHT);
                            }
                        }

                        else
                        {
                            if (clientPoint.X <= 4)
                            {
                                m.Result = (IntPtr)(HIT.HTBOTTOMLEFT);
                            }

                            else if (clientPoint.X < (Size.Width - 4))
                            {
                                m.Result = (IntPtr)(HIT.HTBOTTOM);
                            }

                            else
                            {
                                m.Result = (IntPtr)(HIT.HTBOTTOMRIGHT);
                            }
                        }
                    }

                // The hit-test result is final here, and base.WndProc is not called a second time.
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Bit 0x20000 is ORed into the window style each time the handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Demand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
            get
            {
                var cp = base.CreateParams;
                cp.Style |= 0x20000;
                return cp;
            }
        }

        #endregion
        #region Form

        /// <summary>
        /// The last state that was not Minimized. RestoreAndFocusApplication puts it back. Until
        /// the first resize it holds the enum default, Normal.
        /// </summary>
        FormWindowState lastWindowSate;
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                lastWindowSate = WindowState;
            }
        }

        public enum SubscribeType
        {
            Full, NoContactList
        }

        /// <summary>
        /// Full asks for both contact-list change and contact status notifications. NoContactList
        /// sends no flags. The background mode causality returned by the core is not used.
        /// </summary>
        public void SubscribeToServer(SubscribeType subscribeType)
        {
            ESubscribeType ask_items=0;
            switch (subscribeType)
            {
                case SubscribeType.Full:
                    ask_items = ESubscribeType.eContactListStatusChangeST | ESubscribeType.eContactListChangeST;
                    break;
                case SubscribeType.NoContactList:
                    break;
            }
            EBckgModeNtfCausality bckmode_causality;
            _pttCore.SubscribeToNotifications(ask_items, out bckmode_causality);
        }

        /// <summary>
        /// Appends one letter per active causality flag to the item's Tag text. For example, with
        /// the service and sending flags set, the text is "Subscribed P S". The color changes only
        /// when at least one letter was added: green when active, orange-red when not. With no
        /// letters, the text resets but the previous color stays.
        /// </summary>
        private void ShowBckgMode(bool isActive, EBckgModeNtfCausality askBckgMode)
        {
            StringBuilder s = new StringBuilder();
            if (askBckgMode.HasFlag(EBckgModeNtfCausality.ePttServiceInProgressBMNC))
            {
                s.Append(" P");
            }
            if (askBckgMode.HasFlag(EBckgModeNtfCausality.eSendingMsgInProgressBMNC))
            {
                s.Append(" S");
            }
            if (askBckgMode.HasFlag(EBckgModeNtfCausality.eUploadFileInProgressBMNC))
            {
                s.Append(" U");
            }
            if (askBckgMode.HasFlag(EBckgModeNtfCausality.eDownldFileInProgressBMNC))
            {
                s.Append(" D");
            }
            uxSubscribe.Text = uxSubscribe.Tag + s.ToString();
            if (s.Length > 0)
            {
                if (isActive)
                {
                    uxSubscribe.ForeColor = Color.YellowGreen;
                }
                else
                {
                    uxSubscribe.ForeColor = Color.OrangeRed;
                }
            }
        }

        private void uxSubscribe_Click(object sender, EventArgs e)
        {
            SubscribeToServer(SubscribeType.NoContactList);
        }

        /// <summary>
        /// Any result other than not-completed counts as active.
        /// </summary>
        private void OnBckgModeNtf(EBckgModeNtfResult result, EBckgModeNtfCausality causality)
        {
            ShowBckgMode(result != EBckgModeNtfResult.eNotCompletedBMNR, causality);
        }


        /// <summary>
        /// Only Normal-state geometry is stored, so a minimized or maximized window does not
        /// overwrite the restore position.
        /// </summary>
        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.MainFormLocation = Location;
            }
        }

        /// <summary>
        /// Same rule as LocationChanged, for the size.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.MainFormSize = Size;
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so the form sees every key first and passes it to the
        /// login control.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            LoginControl.HandleKeyDown(sender, e);
        }

        #endregion


        /// <summary>
        /// Shows exactly one of the two pages. Any other panel argument is ignored.
        /// </summary>
        private void SelectPage(Panel page)
        {
            if (page == LoginPage)
            {
                ContactListPage.Visible = false;
                
                LoginPage.Visible = true;
                LoginPage.BringToFront();
            }
            else if (page == ContactListPage)
            {
                LoginPage.Visible = false;

                ContactListPage.Visible = true;
                ContactListPage.BringToFront();
            }
        }

        /// <summary>
        /// Creates the sound device and the core the same way MainForm_Load does, then asks
        /// LoginControl to initialize. If that fails, both pages are disabled.
        /// </summary>
        private void InitializePTT()
        {
            soundDevice = new SoundDevice(MixerLineChanged);

            //if no audio device present => give a warning message
            if (!soundDevice.IsAudioDevicePresent)
            {
                var warningMessage = Resources.NoSoundDevicePresent;
                log.Warn(Resources.NoSoundDevicePresent);

                if (!soundDevice.IsPlaybackDevicePresent && soundDevice.IsRecordingDevicePresent)
                {
                    warningMessage = Resources.NoPlaybackDevicePresent;
                }

                if (soundDevice.IsPlaybackDevicePresent && !soundDevice.IsRecordingDevicePresent)
                {
                    warningMessage = Resources.NoRecordingDevicePresent;
                }

                MsgBox.Show(this, warningMessage, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Info);
            }
            _pttCore = new PttComClass();
            SetOmEventHandlers();
            if (!LoginControl.InitializePtt())
            {
                EnableMainControls(false);
                return;
            }
            log.Info("Initialization done.");
        }

        #region Application Settings

        /// <summary>
        /// Normalizes stored settings before use. An unset picture size becomes 512000. A larger
        /// value is clamped with a warning, for example 1048576 becomes 512000. An empty session
        /// directory becomes Documents\ProductName. An empty idle time gets its declared default.
        /// Everything is saved at the end.
        /// </summary>
        private static void CheckApplicationSettings()
        {
            if (Properties.Settings.Default.MaxPictureSize == (int)MaxPicureSizesInBytes.NotSet)
            {
                Properties.Settings.Default.MaxPictureSize = (int)MaxPicureSizesInBytes.Default;
            }

            if (Properties.Settings.Default.MaxPictureSize > (int)MaxPicureSizesInBytes.MaxSupportedValue)
            {
                log.WarnFormat("Max picture size is too big. Requested size was {0}, but max supported is {1}. Changed to max supported size.",
                    Properties.Settings.Default.MaxPictureSize, (int)MaxPicureSizesInBytes.MaxSupportedValue);
                Properties.Settings.Default.MaxPictureSize = (int)MaxPicureSizesInBytes.MaxSupportedValue;
            }

            if (string.IsNullOrEmpty(Properties.Settings.Default.SessionDataDirectory))
            {
                Properties.Settings.Default.SessionDataDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Application.ProductName);
            }

            // Mono saves a setting still at its default as empty, which this string then reads
            // back; the idle time gets its default again.
            if (string.IsNullOrEmpty(Properties.Settings.Default.TimeToGoToAwayState))
                Properties.Settings.Default.TimeToGoToAwayState = (string)Properties.Settings.Default.Properties["TimeToGoToAwayState"].DefaultValue;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// While Upgraded is false, Upgrade copies the previous version's user settings. The flag
        /// is then set and saved so this runs only once. SetupStartupApplication afterwards syncs
        /// the autostart entry with the AutomaticStart setting.
        /// </summary>
        private static void ApplyApplicationSettings()
        {
            if (!Properties.Settings.Default.Upgraded)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.Upgraded = true;
                Properties.Settings.Default.Save();
            }

            SetupStartupApplication();
        }

        /// <summary>
        /// The defaults file is applied only when its last-write time, compared as formatted text,
        /// differs from the time stored after the last apply. An edited file is therefore applied
        /// once per change. The language and picture size are applied when given. Profiles are
        /// copied only when the file has some and the user has none.
        /// </summary>
        private static void ApplyDefaultSettings()
        {
            if (File.Exists(DefaultSettingsFile))
            {
                DateTime defaultSettingsTime = File.GetLastWriteTime(DefaultSettingsFile);
                if (defaultSettingsTime.ToString() != Properties.Settings.Default.DefaultSettingsDateTime.ToString())
                {
                    var xmlSerializer = new XmlSerializer(typeof(DefaultSettings));
                    using (var streamReader = new StreamReader(DefaultSettingsFile))
                    {
                        var defaultSettings = (DefaultSettings)xmlSerializer.Deserialize(streamReader);
                        if (!string.IsNullOrEmpty(defaultSettings.Language))
                        {
                            Properties.Settings.Default.Language = defaultSettings.Language;
                        }
                        if (!string.IsNullOrEmpty(defaultSettings.MaxPictureSize))
                        {
                            int maxPictureSize;
                            // TryParse leaves 0 on failure, so both "0" and unparsable text keep
                            // the current size.
                            int.TryParse(defaultSettings.MaxPictureSize, out maxPictureSize);
                            if (maxPictureSize != 0)
                            {
                                Properties.Settings.Default.MaxPictureSize = maxPictureSize;
                            }
                        }
                        // Profiles are loaded first so the count check sees the user's stored
                        // profiles, not an empty list.
                        ProfMng.Instance.LoadProfiles();
                        if (defaultSettings.UserProfiles.Count > 0 && ProfMng.Instance.Profiles.Count == 0)
                        {
                            ProfMng.Instance.Profiles.Clear();
                            foreach (ProfMng.UserProfile profile in defaultSettings.UserProfiles)
                            {
                                ProfMng.Instance.Profiles.Add(profile);
                            }
                            ProfMng.Instance.StoreProfiles();
                        }
                    }
                    // The time is stored only after a complete apply. If reading the file throws,
                    // it is retried on the next start.
                    Properties.Settings.Default.DefaultSettingsDateTime = defaultSettingsTime;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// An unknown culture name makes CultureInfo throw an ArgumentException. The user is told
        /// and the UI culture stays unchanged. The resource culture is set as well, so Resources
        /// lookups follow the chosen language.
        /// </summary>
        private void ApplyLanguageSettings()
        {
            var culture = Properties.Settings.Default.Language;
            if (!string.IsNullOrEmpty(culture))
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                    Properties.Resources.Culture = new CultureInfo(culture);
                }
                catch (ArgumentException)
                {
                    string msg = string.Format(Resources.NotSupportedLanguage, culture);
                    MsgBox.Show(this, msg, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                }
            }
        }
        
        /// <summary>
        /// Converts the configured minutes to milliseconds, for example "10" gives 600000. A value
        /// of 0 or text that doesn't parse leaves the current threshold unchanged.
        /// </summary>
        private void ApplyOptionsSettings()
        {
            int idleMinutes;
            int.TryParse(Properties.Settings.Default.TimeToGoToAwayState, out idleMinutes);
            if (idleMinutes != 0)
            {
                userActivityTimer.IdleThreshold = idleMinutes * 60 * 1000;
            }
        }

        #endregion

        private void ExitToolstripMenu_Click(object sender, EventArgs e)
        {
            DoClose();
        }

        #region Uninstalled

        /// <summary>
        /// Adds or removes the current-user autostart entry for this executable, depending on
        /// AutomaticStart.
        /// </summary>
        public static void SetupStartupApplication()
        {
            var entireFileNameAndPath = Application.ExecutablePath;            
            
            if (Properties.Settings.Default.AutomaticStart)
            {
                WindowsStart.SetStartupApplication(WindowsStart.RegistrySections.CurrentUser, entireFileNameAndPath);
            }
            else
            {
                WindowsStart.RemoveStartupApplication(WindowsStart.RegistrySections.CurrentUser, entireFileNameAndPath);
            }
        }

        /// <summary>
        /// Applies AlwaysOnTop to this window and every session window before saving, so a changed
        /// option takes effect immediately.
        /// </summary>
        public void SaveSettings()
        {
            SetupStartupApplication();

            TopMost = Properties.Settings.Default.AlwaysOnTop;
            SessionFactory.Sessions.TopMost(Properties.Settings.Default.AlwaysOnTop);

            Properties.Settings.Default.Save();
        }

        #endregion

        /// <summary>
        /// Does nothing when notifications are off, the path is empty or the file is missing.
        /// SoundPlayer.Play is asynchronous. Load and playback errors are logged and shown in a
        /// message box without an owner window.
        /// </summary>
        public static void PlaySound(string playFile)
        {
            if (!Properties.Settings.Default.NotificationsEnabled)
            {
                return; // no sound playback
            }
            if (!string.IsNullOrEmpty(playFile))
            {
                var player = new SoundPlayer();
                try
                {
                    if (File.Exists(playFile))
                    {

                        player.Stop();
                        player.SoundLocation = playFile;
                        player.Play();
                    }

                }
                catch (TimeoutException x)
                {
                    log.ErrorFormat("PlaySound exception: {0}", x.ToString());
                    string message = string.Format(Resources.UnableToPlayTheSound, x.Message);
                    MsgBox.Show(null, message, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                }
                catch (FileNotFoundException x)
                {
                    log.ErrorFormat("PlaySound exception: {0}", x.ToString());
                    string message = string.Format(Resources.UnableToPlayTheSound, x.Message);
                    MsgBox.Show(null, message, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                }
                catch (InvalidOperationException x)
                {
                    log.ErrorFormat("PlaySound exception: {0}", x.ToString());
                    string message = string.Format(Resources.UnableToPlayTheSound, x.Message);
                    MsgBox.Show(null, message, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                }
            }
        }

        /// <summary>
        /// A destination line with a wave-out component sets the session playback volume. A source
        /// line with a microphone component sets the session microphone volume. Any other line is
        /// ignored.
        /// </summary>
        private void MixerLineChanged( Mixer mixer, MixerLine line )
        {
            switch (line.Direction)
            {
                case MixerType.Destination:
                    if (line.ComponentType == MixerLine.ComponentTypes.SourceWaveOut)
                    {
                        SessionFactory.Sessions.WaveOutVolume(soundDevice.GetVolume(line));
                    }
                    break;
                case MixerType.Source:
                    if (line.ComponentType == MixerLine.ComponentTypes.SourceMicrophone)
                    {
                        SessionFactory.Sessions.MicrophoneVolume(soundDevice.GetVolume(line));
                    }
                    break;
            }
        }

        /// <summary>
        /// Disabling a page disables all of its children, which is how the UI is blocked until the
        /// login is initialized.
        /// </summary>
        void EnableMainControls(Boolean enabled)
        {
            LoginPage.Enabled = enabled;            
            ContactListPage.Enabled = enabled;            
        }

        /// <summary>
        /// The user can cancel if offline messages are in progress. Otherwise contacts are torn
        /// down first and the server disconnect follows. The resulting login state change then
        /// drives LoginControl_LoginStateChanged.
        /// </summary>
        private void uxSignOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OffMsgManager.IsInMidleOfProgress())
            {
               if (MsgBox.Show(this, Resources.DoYouReallyWantToLogoutFromServer_MessagesInProgress, Application.ProductName, MsgBox.Buttons.YesNo, MsgBox.Icon.Question) != DialogResult.Yes)
               {
                   return;
               }
            }

            PlaySound(Properties.Settings.Default.NodeSignOut);

            DestroyContacts();
            LoginControl.DisconnectFromServer();
        }

        /// <summary>
        /// IsUserOnline is set first, so menus, the idle timer and teardown follow every state. Any
        /// state other than Logged returns to the login page. The switch then handles each state:
        /// Initialized unlocks the pages, NotConnected resets everything tied to the session,
        /// Reconnected resends presence, and Logged applies features and shows the contacts.
        /// </summary>
        private void LoginControl_LoginStateChanged(object sender, EventArgs e)
        {
            IsUserOnline = LoginControl.LoginState == LoginControl.ELoginState.Logged;
            if (LoginControl.LoginState != LoginControl.ELoginState.Logged)
            {
                SelectPage(LoginPage);
            }

            switch (LoginControl.LoginState)
            {
                case LoginControl.ELoginState.Initialized:
                    EnableMainControls(true);
                    PlaySound(Properties.Settings.Default.NodeWelcome);
                    break;

                case LoginControl.ELoginState.NotConnected:
                    // On disconnect, features are cleared, presence is set to offline locally
                    // only, and sessions sign off. The core is reset, sleep is allowed again and
                    // encrypted storage is deleted. Then the recent items are removed and the tab
                    // text is reset.
                    Features.ClearFeatures();                    
                    SetMyPresenceStatus(EPresenceStatusTypes.PresenceStatusOffline, false);
                    SessionFactory.Sessions.SignOff();
                    _pttCore.Reset();
                    PowerMng.AllowSleep();
                    EncryptedStorage.DeleteStorage();
                    RecentsPanel.Controls.Clear();
                    uxButtonTabRecents.Text = Resources.Recents_RecentsTab;
                    
                    break;

                case LoginControl.ELoginState.Reconnected:
                    // Resends the last stored status to the server after a reconnect.
                    SetMyPresenceStatus(_myPresenceStatus, true);
                    break;

                case LoginControl.ELoginState.Logged:
                    {
                        ApplySuportedFeatures();
                        SelectPage(ContactListPage);
                        uxMyNickName.Text = LoginControl.NickName;                        
                        PlaySound(Properties.Settings.Default.NodeSignIn);
                        if (Properties.Settings.Default.PreventSleep)
                        {
                            PowerMng.PreventSleep();
                        }
                        break;
                    }
            }
        }

        private void LoginControl_ServerConnectionParamsClicked(object sender, EventArgs e)
        {
            ShowOptionsForm(OptionsForm.OptionsFormPage.Connection);
        }

        #region Feature and Presence State Settings

        /// <summary>
        /// Invite items appear when either calls or conferences are allowed. The single call item
        /// appears only for calls. For example, with only conferences permitted, the conference
        /// item and group invite are shown and the call item is hidden. CheckInvitePosibility
        /// adjusts these items again each time the contact popup opens.
        /// </summary>
        private void ApplySuportedFeatures()
        {
            bool visibleInvite = Features.HasSupportedFeature(EControlType.eConfVoicePermitted) ||
                                 Features.HasSupportedFeature(EControlType.eCallPermitted);
            uxConferenceCallMenuItem.Visible = visibleInvite;
            inviteGroupToolStripMenuItem.Visible = visibleInvite;
            toolStripSeparator2.Visible = visibleInvite;

            bool visibleCall = Features.HasSupportedFeature(EControlType.eCallPermitted);
            uxCallMenuItem.Visible = visibleCall;

            ApplyMyPresenceStatusFeatures();
        }

        /// <summary>
        /// The personal settings entry and its separator follow Away support, because that entry
        /// leads to the idle settings.
        /// </summary>
        public void ApplyMyPresenceStatusFeatures()
        {
            presenceOnlineMenuItem.Visible = Features.HasSupportedPresenceState(EPresenceStatusTypes.eOnlinePST);
            presenceAwayMenuItem.Visible = Features.HasSupportedPresenceState(EPresenceStatusTypes.eAwayPST);
            presenceDoNotDisturbMenuItem.Visible = Features.HasSupportedPresenceState(EPresenceStatusTypes.eDontDisturbPST);
            presenceInvisibleMenuItem.Visible = Features.HasSupportedPresenceState(EPresenceStatusTypes.eInvisiblePST);

            presencePersonalSettingsMenuItem.Visible = Features.HasSupportedPresenceState(EPresenceStatusTypes.eAwayPST);
            presenceSeparatorMenuItem.Visible = Features.HasSupportedPresenceState(EPresenceStatusTypes.eAwayPST);
        }

        /// <summary>
        /// Messaging is shown only when the server allows it and the caller passes true. The token
        /// type then picks between the user token item (software token) and Change PIN (hardware
        /// token). The IsUserOnline setter also writes Change PIN's visibility, so whichever runs
        /// last decides.
        /// </summary>
        public void ApplyOfflineMessageFeatures(bool Enabled) 
        {
            var canSendOffMsg = Features.HasSupportedFeature(EControlType.eOffMsgPermitted) && Enabled;
            
            uxSendMessageMenuItem.Visible = canSendOffMsg;
            OffMsgManager.Visible = canSendOffMsg;
            OffMsgManager.Enabled = canSendOffMsg;
            uxHideMsgContentMenuItem.Visible = canSendOffMsg;

            userTokenToolStripMenuItem.Visible = SecurePttWindowsClient.OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eSwOffMsgTokenType;
            changePINToolStripMenuItem.Visible = SecurePttWindowsClient.OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eHwOffMsgTokenType;
        }

        #endregion

        /// <summary>
        /// Returns without doing anything when nothing is passed or a session for these contacts
        /// already exists. The confirmation dialog takes the array by ref and returns a conference
        /// name, so the user can change the list before inviting. An empty session id with no COM
        /// session asks the factory for a new session.
        /// </summary>
        private void CreateNewSession(EInviteType inviteType, GroupableList.Item[] contactCollection, bool showConfirmInviteDialog)
        {
            if (contactCollection.Length == 0)
            {
                log.Error("Can't invite user because no user is selected!");
                return;
            }

            if (SessionFactory.Sessions.CheckIfSessionExist(contactCollection))
                return;

            string conferenceName = string.Empty;

            // Shows only when more than 2 participants == (conference)
            if (showConfirmInviteDialog)
            {
              
                _inviteConfirmationForm = new InviteConfConfirmationForm();

                var result = ((InviteConfConfirmationForm)_inviteConfirmationForm).ShowDialog(this, ref contactCollection, out conferenceName);
                // Cleared as soon as the dialog returns, so the IsUserOnline setter only disposes
                // a dialog that is still open.
                _inviteConfirmationForm = null;

                if (result != DialogResult.Yes)
                {
                    return;
                }


            }
            SessionFactory.GetSession(String.Empty, null).InviteUsers(EInviteType.eNewCall, contactCollection, conferenceName);
        }

        #region Tray Icon

        private void uxTray_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RestoreAndFocusApplication();
        }

        private void uxRestoreTrayMenuItem_Click(object sender, EventArgs e)
        {
            RestoreAndFocusApplication();
        }

        /// <summary>
        /// Show must come before the state change so a window hidden to the tray reappears. The
        /// last state that was not Minimized is then restored.
        /// </summary>
        private void RestoreAndFocusApplication()
        {
            Show();
            this.BringToFront();
            this.Activate();
            WindowState = lastWindowSate;
        }

        /// <summary>
        /// Clears the tray icon's Tag before each balloon is shown.
        /// </summary>
        public void ShowSystemTrayNotification(string title, string text, ToolTipIcon icon)
        {
            uxTray.Tag = string.Empty;
            uxTray.ShowBalloonTip(BalloonTipTimeoutInMilliseconds, title, text, icon);
        }

        public void ShowSystemTrayNotification(string text)
        {
            ShowSystemTrayNotification(Application.ProductName, text, ToolTipIcon.Info);
        }

        public static string GetAplicationDataDirectory(bool IncludingVersion)
        {
            string ret = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\";

            object[] attributes;
            // Add Company 
            attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (attributes[0] != null)
                ret += ((AssemblyCompanyAttribute)attributes[0]).Company + @"\";
            else
                ret += @"Tellabex\";

            // Add Product
            attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes[0] != null)
                ret += ((AssemblyProductAttribute)attributes[0]).Product + @"\";
            else
                ret += @"Calvitia\";

            // Add Version
            if (IncludingVersion)
            {
                var Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                if (!string.IsNullOrEmpty(Version))
                    ret += Version + @"\";
            }

            // Create it's necessary
            if (!Directory.Exists(ret))
                Directory.CreateDirectory(ret);

            return ret;
        }

        #endregion Tray Icon

        #region Contacts

        #region Properties
        public GroupableList ContactListInstance
        {
            get
            {
                return uxContactList;
            }
        }
        #endregion

        /// <summary>
        /// Computed once when the type initializes. The directory is created as a side effect.
        /// </summary>
        private static readonly string groupsConfigFilePath = GetAplicationDataDirectory(false) + "Groups.xml";

        /// <summary>
        /// Keys of the two special group nodes. FillContactList removes them after loading the
        /// saved groups, so they are not brought back from the file.
        /// </summary>
        public static string GroupsGroupGUID = "D56D0143-F913-4aca-A09B-D5F27199C026";
        public static string ChatsGroupGUID = "ED507DDF-8F8E-474e-BE6B-FC716887F8B6";

        private static string GroupsGroupName;
        private static string ChatsGroupName;

        /// <summary>
        /// Drags the selected items array with a Copy effect. DragEnter accepts only data of that
        /// exact array type.
        /// </summary>
        private void uxContactList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            uxContactList.DoDragDrop(uxContactList.SelectedItems, DragDropEffects.Copy);
        }

        private void uxContactList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(GroupableList.Item[])))
            {
                e.Effect = DragDropEffects.Copy;                
            }
            else
            {
                e.Effect = DragDropEffects.None; 
            }
        }

        /// <summary>
        /// Requires a held COM list. The tree is cleared, the search box emptied and the saved
        /// groups loaded, and then each server contact is added to its group. Every COM contact is
        /// released even when adding fails. A duplicate address shows a message, clears the tree
        /// and stops, but the outer finally still ends the update and expands the groups.
        /// </summary>
        private void FillContactList()
        {
            GroupsGroupName = Resources.ContactGroupsDefaultName;
            ChatsGroupName = Resources.ContactsChatsDefaultName;

            if (_contactlist == null)
            {
                log.Error("Contact list COM interface not created.");
                throw new InvalidOperationException("Contact list COM interface not created.");
            }

            uxContactList.BeginUpdate();
            try
            {
                uxContactList.ClearAll();
                // Clearing the search box raises TextChanged, which resets the tree filter.
                uxTextBoxFindContacts.Clear();
                uxContactList.LoadGroups(groupsConfigFilePath);
                uxContactList.Nodes.RemoveByKey(GroupsGroupGUID);
                uxContactList.Nodes.RemoveByKey(ChatsGroupGUID);

                // Add contact list that was received from server (active)

                for (var contactItem = _contactlist.GetFirst(); contactItem != null; contactItem = _contactlist.GetNext())
                {
                    try
                    {
                        if (!uxContactList.AddItemToBelongGroup(GetContactItem(contactItem)))
                        {
                            log.Error("User already in contact list.");
                            MsgBox.Show(this, Resources.UserAlreadyInContactList, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                            uxContactList.ClearAll();
                            return;
                        }
                    }
                    finally
                    { 
                        if (Marshal.IsComObject(contactItem)) Marshal.ReleaseComObject(contactItem);
                    }
                }

            }
            finally
            {
                uxContactList.EndUpdate();
                uxContactList.ExpandGroups();
            }

        }

        /// <summary>
        /// Opens the confirmation dialog only when more than one contact is selected. The selection
        /// is cleared afterwards.
        /// </summary>
        private void uxCallMenuItem_Click(object sender, EventArgs e)
        {
            if (uxContactList.SelectedItems.Length != 0)
            {
                bool showConfirmInviteDialog = (uxContactList.SelectedItems.Length > 1);
                CreateNewSession(EInviteType.eNewCall, uxContactList.SelectedItems, showConfirmInviteDialog);
                uxContactList.DeselectAll(true);
            }
        }

        /// <summary>
        /// Also wired to the contact list's DoubleClick, so double-clicking a contact starts a new
        /// offline message.
        /// </summary>
        private void uxSendMessageMenuItem_Click(object sender, EventArgs e)
        {
            if (uxContactList.SelectedItems.Length != 0)
            {
                OffMsgManager.WriteNewMessage(uxContactList.SelectedItems, null);
                uxContactList.DeselectAll(true);
            }
        }

        /// <summary>
        /// Rename and remove are disabled only when every bit of Lock_DeleteRename is set on the
        /// selected group. The cast assumes the selected node is a GroupableList.Item.
        /// </summary>
        private void popupMenuContactGroup_Opened(object sender, EventArgs e)
        {
            var groupFlagAllow = ((((GroupableList.Item)uxContactList.SelectedNode).GroupFlags & GroupableList.GroupFlags.Lock_DeleteRename) != GroupableList.GroupFlags.Lock_DeleteRename);

            renameGroupToolStripMenuItem.Enabled = groupFlagAllow;
            removeGroupToolStripMenuItem.Enabled = groupFlagAllow;
        }

        private void addNewGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uxContactList.AddNewGroup("");
        }

        private void renameGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uxContactList.RenameSelectedGroup();
        }

        /// <summary>
        /// The items are moved out while the group still exists, then the group itself is removed.
        /// </summary>
        private void removeGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uxContactList.MoveGroupItems(uxContactList.SelectedNode.Name, "");
            uxContactList.RemoveGroup(uxContactList.SelectedNode.Name);
        }

        /// <summary>
        /// Does nothing if neither calls nor conferences are allowed. Every child of the selected
        /// group node becomes an invitee. Whether the confirmation dialog appears depends on how
        /// many contact items are selected, not on the group's size.
        /// </summary>
        private void inviteGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ( !(Features.HasSupportedFeature(EControlType.eConfVoicePermitted) || Features.HasSupportedFeature(EControlType.eCallPermitted)))
                return; // Further processing is not applicable because only offline messaging features are available.


            var GroupContactCollection = new GroupableList.Item[uxContactList.SelectedNode.Nodes.Count];
            int j = 0;
            foreach (GroupableList.Item item in uxContactList.SelectedNode.Nodes)
            {
                GroupContactCollection[j++] = item;
            }

            if (GroupContactCollection.Length > 0)
            {
                bool showConfirmInviteDialog = (uxContactList.SelectedItems.Length > 1);
                CreateNewSession(EInviteType.eNewCall, GroupContactCollection, showConfirmInviteDialog);
            }
        }

        /// <summary>
        /// Recomputes the menu items from the current selection, then fills the detail header
        /// without the address check, because the popup is being opened for this node.
        /// </summary>
        private void popupMenuContactItem_Opened(object sender, EventArgs e)
        {
            CheckInvitePosibility(null);
            var node = (GroupableList.Item)uxContactList.SelectedNode;
            UpdateContactDetail(node, false);
        }

        /// <summary>
        /// Picks a plural form by count: 1, 2 to 4, or 5 and more. For example, 3 gives "3 " +
        /// Participants4 and 7 gives "7 " + Participants5. With zero, Participants returns its own
        /// text, while Others gives "0 " + Others5.
        /// </summary>
        public string GetParticipantsCountString(uint count, ParticipantsFormatType formatType)
        {
            switch (formatType)
            {
                case ParticipantsFormatType.Participants:
                    {
                        if (count == 0)
                            return Resources.NoParticipants;

                        if (count == 1)
                            return string.Format("{0} {1}", 1, Resources.Participants1);

                        if (count > 1 && count < 5)
                            return string.Format("{0} {1}", count, Resources.Participants4);

                        return string.Format("{0} {1}", count, Resources.Participants5);
                    }
                case ParticipantsFormatType.Others:
                    {
                        if (count == 0)
                            return string.Format("{0} {1}", 0, Resources.Others5);

                        if (count == 1)
                            return string.Format("{0} {1}", 1, Resources.Others1);

                        if (count > 1 && count < 5)
                            return string.Format("{0} {1}", count, Resources.Others4);

                        return string.Format("{0} {1}", count, Resources.Others5);
                    }
            }
            return string.Empty;
        }

        public enum ParticipantsFormatType { Participants, Others }

        /// <summary>
        /// Each missing piece (the node, its PTTuser tag, the detail item at index 0 or its
        /// control) ends the call quietly. With checkPttAddr, a popup showing a different contact
        /// is left alone. The status icon key is the ContactIcon name, for example ImageIndex1 4
        /// gives "OnlinePC". With several contacts selected, the large line counts the others: with
        /// 3 selected it reads "2 " + Others4.
        /// </summary>
        public void UpdateContactDetail(GroupableList.Item node, bool checkPttAddr)
        {
            if (node == null || popupMenuContactItem.Items.Count == 0 || popupMenuContactItem.Items[0] == null)
                return;

            var user = node.Tag as PTTuser;
            if (user == null)
                return;

            var detailItem = popupMenuContactItem.Items[0] as ToolStripUserDetailItem;
            if (detailItem == null)
                return;

            var detail = detailItem.UserDetailItemControl;
            if (detail == null)
                return;

            if (checkPttAddr && detail.UserPttAddr != user.PttAddr)
                return;

            detail.UserPttAddr = user.PttAddr;
            detail.StatusIconKey = ((ContactIcon)node.ImageIndex1).ToString();
            detail.Status = node.ImageIndex3 == 1 ? Resources.UserDetailCalling : string.Empty;
            detail.Name = node.Text;

            if (uxContactList.SelectedItems.Length > 1)
            {
                detail.DetailLarge = string.Format(Resources.XAndY, "", GetParticipantsCountString((uint)uxContactList.SelectedItems.Length - 1, ParticipantsFormatType.Others));
                detail.DetailSmall = string.Empty;
                return;
            }

            detail.DetailLarge = string.Empty;
            detail.DetailSmall = user.GetLastSeenString();
        }

        /// <summary>
        /// A one-to-one recent shows the participant and allows call or message depending on the
        /// possibility check. A conference recent shows its name and participant count, or the nick
        /// plus a count of others. Join appears only when no local session with that id exists.
        /// </summary>
        public void UpdateRecentDetail(RecentItem item)
        {
            if (item == null || popupMenuRecentItem.Items.Count == 0 || popupMenuRecentItem.Items[0] == null)
                return;

            var detailItem = popupMenuRecentItem.Items[0] as ToolStripUserDetailItem;
            if (detailItem == null)
                return;

            var detail = detailItem.UserDetailItemControl;
            if (detail == null)
                return;

            // Also updates the contact popup's items as a side effect, because
            // CheckInvitePosibility sets their visibility and enabled state.
            InvitePosibility posibility = CheckInvitePosibility(item.participantAddr);
            var session = SessionFactory.Sessions.GetSessionById(item.sessionId);

            if (item.sessionType != ESessionType.eConferenceST)
            {
                detail.UserPttAddr = item.participantAddr;
                detail.StatusIconKey = posibility.node != null ? ((ContactIcon)posibility.node.ImageIndex1).ToString() : ContactIcon.OnlineUN.ToString();
                detail.Status = item.isCallInProgress ? Resources.UserDetailCallInProgress : string.Empty;
                detail.Name = item.participantNick;
                detail.DetailLarge = string.Empty;
                detail.DetailSmall = posibility.user != null ? posibility.user.GetLastSeenString() : string.Empty;

                uxCallRecentMenuItem.Visible = posibility.canCall && item.canCall;
                uxSendMessageRecentMenuItem.Enabled = posibility.canMessage;
                uxSendMessageRecentMenuItem.Visible = posibility.featureMessage;
                uxConferenceCallRecentMenuItem.Visible = false;
                uxJoinCallRecentMenuItem.Visible = false;
                uxLeaveRecentMenuItem.Visible = false;
                return;
            }

            detail.StatusIconKey = ContactIcon.Group.ToString();
            detail.Status = item.isCallInProgress ? Resources.UserDetailCallInProgress : string.Empty;

            if (!string.IsNullOrEmpty(item.sessionName))
            {
                detail.Name = item.sessionName;
                detail.DetailLarge = GetParticipantsCountString(item.participantCount, ParticipantsFormatType.Participants);
            }
            else
            {
                detail.Name = item.participantNick;
                detail.DetailLarge = string.Format(Resources.XAndY, "", GetParticipantsCountString(item.participantCount, ParticipantsFormatType.Others));
            }

            detail.DetailSmall = item.GetLastActivityString();

            uxCallRecentMenuItem.Visible = false;
            uxSendMessageRecentMenuItem.Visible = false;
            uxConferenceCallRecentMenuItem.Visible = posibility.featureConference && item.canCall;
            uxJoinCallRecentMenuItem.Visible = session == null && posibility.featureConference && item.canJoin;
            uxLeaveRecentMenuItem.Visible = item.canLeave;
        }

        /// <summary>
        /// Whitespace-only text is trimmed to empty. Assigning Text raises this handler again with
        /// the trimmed value. The clear icon is shown only while there is text.
        /// </summary>
        private void uxTextBoxFindContacts_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uxTextBoxFindContacts.Text.Trim()))
            {
                uxTextBoxFindContacts.Text = uxTextBoxFindContacts.Text.Trim();
            }

            uxContactList.FilterItems(uxTextBoxFindContacts.Text);
            uxImageHideFindPanel.Visible = !string.IsNullOrEmpty(uxTextBoxFindContacts.Text);
        }

        private void uxImageHideFindPanel_Click(object sender, EventArgs e)
        {
            uxTextBoxFindContacts.Clear();
        }

        private void usersGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hyperlink.TryOpenHyperlink("www.vendor-support.example/support/windows");
        }

        /// <summary>
        /// With no address, the current selection count is used. With an address, the count is 1
        /// and the contact is looked up first. An unknown address returns early with only the
        /// feature flags set, and the menu items are left untouched. Example: two contacts
        /// selected, both features allowed and audio present give canConference true and canCall
        /// false, so the call item is hidden and the conference item is shown and enabled.
        /// </summary>
        public InvitePosibility CheckInvitePosibility(string pttAddress = null)
        {
            var posibility = new InvitePosibility();

            posibility.featureCall = Features.HasSupportedFeature(EControlType.eCallPermitted);
            posibility.featureConference = Features.HasSupportedFeature(EControlType.eCallPermitted) && Features.HasSupportedFeature(EControlType.eConfVoicePermitted);
            posibility.featureMessage = Features.HasSupportedFeature(EControlType.eOffMsgPermitted);

            int selectedCount = string.IsNullOrEmpty(pttAddress) ? uxContactList.SelectedItems.Length : 1;

            if (!string.IsNullOrEmpty(pttAddress))
            {
                var node = uxContactList.FindItem(pttAddress, true);
                if (node == null)
                {
                    return posibility;
                }
                posibility.user = node.Tag as PTTuser;
                posibility.node = node;
            }

            posibility.canCall = posibility.featureCall && selectedCount == 1 && IsActiveAudioSupported && soundDevice.IsAudioDevicePresent;
            posibility.canConference = posibility.featureConference && selectedCount > 1 && IsActiveAudioSupported && soundDevice.IsAudioDevicePresent;
            // Messaging also needs a known offline-message token type, not just the feature flag.
            posibility.canMessage = posibility.featureMessage && SecurePttWindowsClient.OffMsgManager.Instance.UsedToken != EOffMsgsTokenType.eUnknownOffMsgsTokenType;

            uxCallMenuItem.Visible = posibility.featureCall && !posibility.canConference;
            uxCallMenuItem.Enabled = posibility.canCall;
            uxConferenceCallMenuItem.Visible = posibility.featureConference && !posibility.canCall;
            uxConferenceCallMenuItem.Enabled = posibility.canConference;
            uxSendMessageMenuItem.Visible = posibility.featureMessage;
            uxSendMessageMenuItem.Enabled = posibility.canMessage;

            return posibility;
        }

        /// <summary>
        /// Maps a COM contact to a tree item keyed by its address. ImageIndex3 1 marks a contact in
        /// session, and online contacts sort first through SortIndex1 0. Groups and chat rooms
        /// always count as ready. The icon follows contact type, connection, client type and
        /// presence. For example, an online Android user in Do Not Disturb gets BusyMP (9), an
        /// invisible Win32 user gets Offline, and any offline user gets Offline.
        /// </summary>
        private static GroupableList.Item GetContactItem(IPttContact contactItem)
        {
            if (contactItem == null) throw new ArgumentNullException("contactItem");

            var item = new GroupableList.Item();

            item.Name = contactItem.PttAddr;
            item.Text = contactItem.Nick;
            item.ImageIndex3 = contactItem.SessionStatus.HasFlag(EUserSessionStatusTypes.eInSession) ? 1 : 0;
            item.SortIndex1 = contactItem.ConnectionStatus == EConnectionStatusTypes.eOnline ? 0 : 1;
            item.IsReady = contactItem.ConnectionStatus == EConnectionStatusTypes.eOnline ||
                            contactItem.ContactType == EPttContactType.ePttGroup || contactItem.ContactType == EPttContactType.ePttChatRoom;
            item.Tag = new PTTuser(contactItem);
            item.ToolTipText = contactItem.PttAddr;

            switch (contactItem.ContactType)
            {
                case EPttContactType.ePttGroup:
                case EPttContactType.ePttChatRoom:
                    {
                        item.ImageIndex1 = (int)ContactIcon.Group;
                        break;
                    }
                case EPttContactType.ePttUser:
                    {
                        if (contactItem.ConnectionStatus == EConnectionStatusTypes.eOffline)
                        {
                            item.ImageIndex1 = (int)ContactIcon.Offline;
                        }
                        else
                        {
                            switch (contactItem.ClientType)
                            {
                                case EClientType.eCtWin32:
                                    switch (contactItem.PresenceStatus)
                                    {
                                        case EPresenceStatusTypes.eAwayPST:
                                            item.ImageIndex1 =  (int)ContactIcon.AwayPC;
                                            break;
                                        case EPresenceStatusTypes.eDontDisturbPST:
                                            item.ImageIndex1 = (int)ContactIcon.BusyPC;
                                            break;
                                        case EPresenceStatusTypes.eInvisiblePST:
                                            item.ImageIndex1 = (int)ContactIcon.Offline;
                                            break;
                                        default: // PresenceStatusOnline
                                            item.ImageIndex1 = (int)ContactIcon.OnlinePC;
                                            break;
                                    }
                                    break;
                                case EClientType.eCtiPhone:
                                case EClientType.eCtWindowsMobile:
                                case EClientType.eCtAndroid:
                                case EClientType.Psp:
                                case EClientType.Other:
                                    switch (contactItem.PresenceStatus)
                                    {
                                        case EPresenceStatusTypes.eAwayPST:
                                            item.ImageIndex1 = (int)ContactIcon.AwayMP;
                                            break;
                                        case EPresenceStatusTypes.eDontDisturbPST:
                                            item.ImageIndex1 = (int)ContactIcon.BusyMP;
                                            break;
                                        case EPresenceStatusTypes.eInvisiblePST:
                                            item.ImageIndex1 = (int)ContactIcon.Offline;
                                            break;
                                        default: // PresenceStatusOnline
                                            item.ImageIndex1 = (int)ContactIcon.OnlineMP;
                                            break;
                                    }
                                    break;
                                default: // Unknown
                                    item.ImageIndex1 = (int)ContactIcon.OnlineUN;
                                    break;
                            }
                        }
                        break;
                    }
            }
            return item;
        }

        /// <summary>
        /// Invites only contacts present in the tree, never with the confirmation dialog. An
        /// unknown address is ignored.
        /// </summary>
        public void InviteUser(string pttAddr, EInviteType inviteType)
        {
            var contact = uxContactList.FindItem(pttAddr,true);
            if (contact != null)
            {
                var GroupContactCollection = new GroupableList.Item[1];
                GroupContactCollection[0] = contact;
                CreateNewSession(inviteType, GroupContactCollection, false);
            }
        }

        /// <summary>
        /// Opens a new offline message only for an address found in the tree.
        /// </summary>
        public void NewMessageToUser(string pttAddr)
        {
            var contact = uxContactList.FindItem(pttAddr,true);
            if (contact != null)
            {
                var GroupContactCollection = new GroupableList.Item[1];
                GroupContactCollection[0] = contact;
                OffMsgManager.WriteNewMessage(GroupContactCollection, null);
            }
        }

        /// <summary>
        /// Groups are saved before the list is released. Events are unhooked, the COM list is
        /// final-released and the field is set to null. The tree is always cleared, so a second
        /// call, for example from both the IsUserOnline setter and DoClose, only clears the UI.
        /// </summary>
        private void DestroyContacts()
        {
            if (_contactlist != null)
            {
                uxContactList.SaveGroups(groupsConfigFilePath);
                ClearContactListEventHandlers();
                if (Marshal.IsComObject(_contactlist)) Marshal.FinalReleaseComObject(_contactlist);
                _contactlist = null;

            }
            // Clear (dispose) all contacts
            uxContactList.ClearAll();
        }

        /// <summary>
        /// Index order must match ContactIcon, with 0 blank for Unknown. BusyPC (8) and BusyMP (9)
        /// share the same busy image. The status list holds 0 blank and 1 in-call, matching
        /// ImageIndex3.
        /// </summary>
        void FillImageLists()
        {
            imageListContactItem.Images.Clear();
            imageListContactItem.Images.Add(Properties.Resources.blank_16x16);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_group);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_offline);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_unknown);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_pc_online);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_mobile_online);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_pc_away);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_mobile_away);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_busy);
            imageListContactItem.Images.Add(Properties.Resources.ic_contact_status_busy);

            imageListContactStatus.Images.Clear();
            imageListContactStatus.Images.Add(Properties.Resources.blank_16x16);
            imageListContactStatus.Images.Add(Properties.Resources.ic_contact_status_in_call);
        }

        #endregion Contacts

        #region Application Menu

        private void uxAbout_Click(object sender, EventArgs e)
        {
            // Modal. The dialog is disposed once it returns.
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
            aboutBox.Dispose();
        }

        private void uxPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowOptionsForm(OptionsForm.OptionsFormPage.General);
        }

        /// <summary>
        /// ShowForm returns a dialog result, and the field is cleared right after. Only OK
        /// reapplies the options that affect this form, namely the idle threshold. Focus returns to
        /// the login page either way.
        /// </summary>
        public void ShowOptionsForm(OptionsForm.OptionsFormPage page)
        {
            if (_optionsForm == null)
            {
                _optionsForm = new OptionsForm();
            }

            var result = _optionsForm.ShowForm(page);
            _optionsForm = null;

            if (result == DialogResult.OK)
            {
                ApplyOptionsSettings();
            }

            LoginPage.Focus();
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoginControl.ChangePassword();
        }

        private void changePINToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoginControl.ChangePIN(false);
        }

        #endregion

        #region My presence status

        /// <summary>
        /// Dispatches on the clicked item's Name, so these strings must match the Name values set
        /// in the designer. The personal settings entry opens the Advanced options page instead of
        /// setting a status.
        /// </summary>
        private void uxMyStatusContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "presenceOnlineMenuItem":
                    SetMyPresenceStatus(EPresenceStatusTypes.eOnlinePST, true);
                    break;

                case "presenceAwayMenuItem":
                    SetMyPresenceStatus(EPresenceStatusTypes.eAwayPST, true);
                    break;

                case "presencePersonalSettingsMenuItem":
                    ShowOptionsForm(OptionsForm.OptionsFormPage.Advanced);
                    break;

                case "presenceDoNotDisturbMenuItem":
                    SetMyPresenceStatus(EPresenceStatusTypes.eDontDisturbPST, true);
                    break;

                case "presenceInvisibleMenuItem":
                    SetMyPresenceStatus(EPresenceStatusTypes.eInvisiblePST, true);
                    break;
            }
        }

        /// <summary>
        /// Stores the status as requested, then checks one menu item and sets the header icon and
        /// label. Offline is shown and sent as Online. For example, NotConnected calls this with
        /// Offline and no notify, so _myPresenceStatus holds Offline while the menu shows Online. A
        /// status not listed here leaves Online checked and the icon unchanged.
        /// </summary>
        private void SetMyPresenceStatus(EPresenceStatusTypes myStatus, bool notifyServer)
        {
            _myPresenceStatus = myStatus;

            presenceOnlineMenuItem.Checked = false;
            presenceAwayMenuItem.Checked = false;
            presenceDoNotDisturbMenuItem.Checked = false;
            presenceInvisibleMenuItem.Checked = false;

            var menuItem = presenceOnlineMenuItem;

            switch (myStatus)
            {
                case EPresenceStatusTypes.eOnlinePST:
                case EPresenceStatusTypes.PresenceStatusOffline:
                    {
                        myStatus = EPresenceStatusTypes.eOnlinePST;
                        menuItem = presenceOnlineMenuItem;
                        uxSetMyStatusButton.BackgroundImage = Properties.Resources.ic_mystatus_online;
                        break;
                    }
                case EPresenceStatusTypes.eAwayPST:
                    {
                        menuItem = presenceAwayMenuItem;
                        uxSetMyStatusButton.BackgroundImage = Properties.Resources.ic_mystatus_away;
                        break;
                    }
                case EPresenceStatusTypes.eDontDisturbPST:
                    {
                        menuItem = presenceDoNotDisturbMenuItem;
                        uxSetMyStatusButton.BackgroundImage = Properties.Resources.ic_mystatus_busy;
                        break;
                    }
                case EPresenceStatusTypes.eInvisiblePST:
                    {
                        menuItem = presenceInvisibleMenuItem;
                        uxSetMyStatusButton.BackgroundImage = Properties.Resources.ic_mystatus_invisible;
                        break;
                    }
            }

            uxLabelMyStatus.Text = menuItem.Text;

            menuItem.Checked = true;
            if (notifyServer)
            {
                log.DebugFormat("SetMyPresenceStatus: {0}", myStatus);
                _pttCore.SendPresenceStatus(myStatus);
            }
        }

        private void uxSetMyStatusButton_Click(object sender, EventArgs e)
        {
            uxMyStatusContextMenu.Show();
            uxMyStatusContextMenu.Hide();; // Workaround because first time ContextMenu.Show doesn't work properly.
            // Shows the status menu right below the status button.
            uxMyStatusContextMenu.Show(uxSetMyStatusButton, new Point(0, uxSetMyStatusButton.Height));
        }

        /// <summary>
        /// Nothing happens while the user is invisible. Going idle or locking the screen saves the
        /// current status and sends Away. Locking also drops contact list notifications and saves
        /// groups. Becoming active again restores the saved status and the full subscription.
        /// Example: in Do Not Disturb, lock the screen and Away is sent. After unlocking, Do Not
        /// Disturb is sent again.
        /// </summary>
        private void userActivityTimer_UserActivityStateChanged(UserActivityTimer.UserActivityState userActivityState)
        {
            log.DebugFormat("UserActivityStateChanged: State = {0}", userActivityState);

            if (_myPresenceStatus == EPresenceStatusTypes.eInvisiblePST)
            {
                return;
            }

            switch (userActivityState)
            {
                case UserActivityTimer.UserActivityState.Active:
                    SetMyPresenceStatus((EPresenceStatusTypes)Properties.Settings.Default.PresenceStatusBeforeInactivity, true);
                    SubscribeToServer(SubscribeType.Full);
                    break;

                case UserActivityTimer.UserActivityState.Inactive:
                case UserActivityTimer.UserActivityState.Locked:
                    // If the user is already away, the saved status is not overwritten with Away,
                    // so the status from before inactivity survives repeated idle events.
                    if (_myPresenceStatus != EPresenceStatusTypes.eAwayPST)
                    {
                        Properties.Settings.Default.PresenceStatusBeforeInactivity = (int)_myPresenceStatus;
                        SetMyPresenceStatus(EPresenceStatusTypes.eAwayPST, true);
                    }

                    if (userActivityState == UserActivityTimer.UserActivityState.Locked)
                    {
                        SubscribeToServer(SubscribeType.NoContactList);
                        uxContactList.SaveGroups(groupsConfigFilePath);
                    }
                    break;
            }
        }

        #endregion

        private void userTokenToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            OffMsgManager.ManageUserToken();
        }

        private void uxHideMsgContentMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in settings right away and written to disk by the next Settings.Save.
            Properties.Settings.Default.OffMsgsHideNewMsgContent = uxHideMsgContentMenuItem.Checked;
        }

        #region Background mode

        private void sleepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _udpTestIface.SuspendApp();
        }

        private void wakeUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
           _udpTestIface.ResumeApp();
        }

        #endregion Background mode

        #region WakeLock Monitor Window

        private Form _wakeLockLogForm;

        /// <summary>
        /// Each click opens a new, empty log window. The field is cleared again when that window
        /// closes.
        /// </summary>
        private void showWakeLockLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _wakeLockLogForm = new Form();
            _wakeLockLogForm.Size = new Size(350,800);
            _wakeLockLogForm.Text = "WakeLock log";
            _wakeLockLogForm.Icon = Icon;
            _wakeLockLogForm.BackColor = Color.White;
            _wakeLockLogForm.Show();
            _wakeLockLogForm.FormClosed += _wakeLockLogForm_FormClosed;
            
        }

        private void _wakeLockLogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _wakeLockLogForm = null;
        }
        #endregion

        private void sendPingToServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _pttCore.SendPingToServer();
        }

        #region Recents

        /// <summary>
        /// Sends the highest known TrId as read only when it differs from the last one sent. This
        /// goes through PttCore, which throws if the core is gone.
        /// </summary>
        private void SetRecentsAsRead()
        {
            if (_maxSubmitedRecentItemId != _maxRecentItemId)
            {
                _maxSubmitedRecentItemId = _maxRecentItemId;
                PttCore.RecentListRead(_maxRecentItemId);
            }
        }

        /// <summary>
        /// Tells the tabs apart by control Name. Hiding RecentsPanel raises VisibleChanged, which
        /// marks the recents as read.
        /// </summary>
        private void OnTabButtonClick(object sender, EventArgs e)
        {
            switch (((Control) sender).Name)
            {
                case "uxButtonTabCall":
                    {
                        uxButtonTabCall.Image = Resources.ic_conf_tab_line_short;
                        uxButtonTabCall.ForeColor = Color.DarkRed;
                        uxButtonTabRecents.Image = null;
                        uxButtonTabRecents.ForeColor = Color.Gray;
                        ContactsPanel.Visible = true;
                        RecentsPanel.Visible = false;
                        break;
                    }
                case "uxButtonTabRecents":
                    {
                        uxButtonTabCall.Image = null;
                        uxButtonTabCall.ForeColor = Color.Gray;
                        uxButtonTabRecents.Image = Resources.ic_conf_tab_line_short;
                        uxButtonTabRecents.ForeColor = Color.DarkRed;
                        ContactsPanel.Visible = false;
                        RecentsPanel.Visible = true;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// VisibleChanged is also raised when a parent's visibility hides the panel, so leaving the
        /// contact list page marks the recents as read too.
        /// </summary>
        private void RecentsPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (!RecentsPanel.Visible)
            {
                SetRecentsAsRead();   
            }
        }

        /// <summary>
        /// Walks the array from the end, so its last element becomes control 0. Existing controls
        /// are reused by position and updated in place, and new ones are added. Along the way it
        /// tracks the highest TrId and sums the unread counts, and an open recent popup whose Text
        /// equals an item's Id gets a fresh detail. Example: 5 controls and a new list of 3 leave
        /// controls 3 and 4 to be disposed, and 4 unread gives the tab "Recents (4)".
        /// </summary>
        private void OnRecentList(bool isFromServer, ref Array recentList)
        {
            log.Info("OnRecentList event received.");
            log.Debug("OnRecentList - started");

            RecentsPanel.SuspendLayout();
            _unreadRecentsCount = 0;
            _maxRecentItemId = 0;

            int itemIndex = 0;
            for (int j = recentList.Length - 1; j >= 0; j--)
            {
                var pttRecentItem = recentList.GetValue(j) as PttRecentListItem;

                if (pttRecentItem.TrId > _maxRecentItemId)
                {
                    _maxRecentItemId = pttRecentItem.TrId;
                }

                RecentItem recentItem;
                if (RecentsPanel.Controls.Count > itemIndex)
                {
                    recentItem = (RecentItem)RecentsPanel.Controls[itemIndex];
                    recentItem.Update(pttRecentItem);                    
                }
                else
                {
                    recentItem = new RecentItem(pttRecentItem);
                    RecentsPanel.Controls.Add(recentItem);
                }                

                itemIndex++;

                _unreadRecentsCount += pttRecentItem.UnreadCount;

                if (popupMenuRecentItem.Visible && (popupMenuRecentItem.Text == pttRecentItem.Id))
                {
                    UpdateRecentDetail(recentItem);
                }
            }

            // Extra controls left from a longer earlier list are disposed from the end, which
            // also takes them off the panel.
            while (RecentsPanel.Controls.Count > recentList.Length)
            {
                RecentsPanel.Controls[recentList.Length].Dispose();
            }
            RecentsPanel.ResumeLayout(false);
            // ResumeLayout(false) only ends the suspension. PerformLayout then lays out the
            // updated controls once.
            RecentsPanel.PerformLayout();

            log.Debug("OnRecentList - ended");

            uxButtonTabRecents.Text = _unreadRecentsCount == 0 ? Resources.Recents_RecentsTab : string.Format("{0} ({1})", Resources.Recents_RecentsTab, _unreadRecentsCount);
        }

        /// <summary>
        /// The popup's Tag holds the RecentItem it was opened for. The call goes through
        /// InviteUser, so it happens only if the participant is in the contact tree.
        /// </summary>
        private void CallRecentClick(object sender, EventArgs e)
        {
            var recentItem = popupMenuRecentItem.Tag as RecentItem;
            InviteUser(recentItem.participantAddr, EInviteType.eNewCall);
        }

        /// <summary>
        /// Asks the factory for the session with this recent's id and reinvites into it under the
        /// stored session name, passing no contacts.
        /// </summary>
        private void ConferenceCallRecentClick(object sender, EventArgs e)
        {
            var recentItem = popupMenuRecentItem.Tag as RecentItem;
            GroupableList.Item[] contactList = new GroupableList.Item[0];
            SessionFactory.GetSession(recentItem.sessionId, null).InviteUsers(EInviteType.eNewCall, contactList, recentItem.sessionName);
        }

        /// <summary>
        /// The join request carries one synthetic item whose Name is the user's own address, sent
        /// as eJoinExistingCall.
        /// </summary>
        private void JoinCallRecentClick(object sender, EventArgs e)
        {
            var recentItem = popupMenuRecentItem.Tag as RecentItem;

            var contactList = new GroupableList.Item[1];

            contactList[0] = new GroupableList.Item();
            contactList[0].Name = Instance.PttAddress;

            SessionFactory.GetSession(recentItem.sessionId, null).InviteUsers(EInviteType.eJoinExistingCall, contactList, recentItem.sessionName);
        }

        private void SendMessageRecentClick(object sender, EventArgs e)
        {
            var recentItem = popupMenuRecentItem.Tag as RecentItem;
            Instance.NewMessageToUser(recentItem.participantAddr);
        }

        /// <summary>
        /// Uses the live session when one exists, otherwise builds one for the recent's id, so
        /// leaving works even with no open session window.
        /// </summary>
        private void LeaveRecentClick(object sender, EventArgs e)
        {
            var recentItem = popupMenuRecentItem.Tag as RecentItem;
            var session = SessionFactory.Sessions.GetSessionById(recentItem.sessionId);
            if (session == null)
            {
                session = SessionFactory.GetSession(recentItem.sessionId, null);
            }
            session.DestroySession(true, true, true);        
        }

        /// <summary>
        /// Only sends the delete request. A failure comes back through OnRecentItemDeleted.
        /// </summary>
        private void RemoveRecentClick(object sender, EventArgs e)
        {
            var recentItem = popupMenuRecentItem.Tag as RecentItem;
            PttCore.DeleteRecentItem(new ulong[] { recentItem.recentId });
        }

        /// <summary>
        /// Only failures are reported, as a tray balloon. A missing connection adds a second line
        /// with that reason.
        /// </summary>
        private void OnRecentItemDeleted(EDeleteRecentItemCnfResult result, EDeleteRecentItemCnfCausality cause)
        {
            if (result == EDeleteRecentItemCnfResult.eFailedDRICR)
            {
                string TextMsg;
                if (cause == EDeleteRecentItemCnfCausality.eNoConnectionDRICC)
                {
                    TextMsg = string.Format("{0}\r\n{1}", Resources.Recents_RemoveFailed, Resources.NoInternetConnection);
                }
                else
                {
                    TextMsg = Resources.Recents_RemoveFailed;
                }
                Instance.ShowSystemTrayNotification(TextMsg);                
            }
        }

        #endregion


        /// <summary>
        /// On explicit disposal, sleep is allowed again and the encrypted storage is disposed,
        /// along with the designer's component container. That container holds the tray icon, image
        /// lists, context menus and tooltip. The mouse wheel redirectors are detached on both the
        /// disposing and finalizer paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PowerMng.AllowSleep();
                EncryptedStorage.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
            MouseWheelRedirector.Detach(uxContactList);
            MouseWheelRedirector.Detach(RecentsPanel);
        }
    }
}
