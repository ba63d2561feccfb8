/*
 * Runs the client's login workflow as a user control that sits between the profile manager, the
 * PttCom core and a set of page panels. SetEventHandlers subscribes to the core's callbacks and
 * starts a background worker that builds the PC data; when the worker completes, it initializes
 * the core. Each core callback (card status, card address, certificate or PIN prompt, login
 * result, connection state, deregistration) sets LoginState. The LoginState setter calls
 * ChangeLoginState, which shows the matching page, fills or clears the credential fields and
 * raises LoginStateChanged for the host. Profiles supply the default credentials and certificate
 * hash, and receive them back after a successful login. Reconnection is tracked with a retry
 * counter, a one-second countdown timer and a ping service that runs only while logged in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using System.Xml;

using log4net;
using SPttComLib;
using Utils;

using SecurePttWindowsClient.Properties;

using App = System.Windows.Forms.Application;

namespace SecurePttWindowsClient
{
    public partial class LoginControl : UserControl
    {
        //Logger instance.
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        //Login state.
        public enum ELoginState
        {
            /// <summary>
            /// Initial state set by the constructor; ChangeLoginState has no case for it, so
            /// assigning it only raises LoginStateChanged.
            /// </summary>
            Unknown,
            /// <summary>
            /// Set by OnBootCompleted; ChangeLoginState raises the event, runs the auto-connect
            /// check and returns without the trailing event.
            /// </summary>
            Initialized,
            NotConnected,
            Connecting,
            EnteringPassword,
            EnteringPin,
            Logging,
            Logged,
            Reconnecting,
            UnableToReconnect,
            /// <summary>
            /// Never stays current: ChangeLoginState raises the event while this value is stored,
            /// then overwrites the field with Logged and raises the event again.
            /// </summary>
            Reconnected
        }
        //Login type
        public enum ELoginType
        {
            /// <summary>
            /// Restored on every NotConnected transition and when a reconnect reports an unknown
            /// login method.
            /// </summary>
            Unknown,
            LoginByPassword,
            LoginByPIN
        }

        /// <summary>
        /// Caption used by most message boxes shown from this control.
        /// </summary>
        public static string ApplicationName = Application.ProductName;

        /// <summary>
        /// Holds the most recently constructed control; the constructor assigns it, and Instance
        /// exposes it.
        /// </summary>
        private static LoginControl _instance = null;

        /// <summary>
        /// Stays null until SetEventHandlers; most handlers dereference it directly, so they must
        /// not run before that call.
        /// </summary>
        private PttCom _pttCore = null;

        /// <summary>
        /// Backing field for LoginState; it is written directly only by the Reconnected branch of
        /// ChangeLoginState, so that no second state change runs.
        /// </summary>
        private ELoginState _loginState = ELoginState.Unknown;
        /// <summary>
        /// GetCertificateSubjectName searches the certificate subject for this prefix and cuts the
        /// name at the next separator.
        /// </summary>
        private const string CertificateCommonNameAttribute = "CN=";
        private const string CertificateAttributeSeparator = ",";
        private const int SeparatorIndex = 2;
        /// <summary>
        /// Matches the value String.IndexOf returns when no separator follows the common name.
        /// </summary>
        private const int EndOfAttributes = -1;
        /// <summary>
        /// Stays true until the first MakeAutoConnectAction that finds Connect enabled. While it is
        /// true, a failed card read fills the fields from the active profile.
        /// </summary>
        private bool _afterStartup = true;

        /// <summary>
        /// SelectPage hides this panel before it shows and raises the requested page; the
        /// constructor starts it at the connect page.
        /// </summary>
        private Panel _lastSelectedPage;
        /// <summary>
        /// Parsed from the bytes the core sends with the password prompt and shown by the
        /// certificate button. AcceptCertificate and DeclineCertificate set it back to null.
        /// </summary>
        private X509Certificate2 _certificateX509 = null;
        /// <summary>
        /// Base64 form of the certificate hash from the core. Auto-login compares it with the hash
        /// stored in the active profile, and AcceptCertificate records it there.
        /// </summary>
        private string certificateHashString = string.Empty;
        /// <summary>
        /// OnCardStatusChanged reads this value to decide whether removing the card must end the
        /// session.
        /// </summary>
        private ELoginType _loginType = ELoginType.Unknown;
        /// <summary>
        /// Returns null inside the designer. At run time it throws until SetEventHandlers has
        /// supplied the core, so callers get a clear error instead of a null.
        /// </summary>
        public PttCom PttCore
        {
            get
            {
                if (DesignMode)
                    return null;

                if (_pttCore == null)
                    throw new InvalidOperationException("pttCore instance not created yet.");

                return _pttCore;
            }
        }

        #region public properties

        /// <summary>
        /// Every assignment runs ChangeLoginState, even one that repeats the current value, so the
        /// page switch and the LoginStateChanged event happen again.
        /// </summary>
        [Category("Login properties")]
        public ELoginState LoginState
        {
            get
            {
                return _loginState;
            }

            set
            {
                _loginState = value;
                ChangeLoginState(value);
            }
        }

        [Category("Login properties")]
        public static LoginControl Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Set from the core's nick on a successful login or a reconnect; it stays empty until
        /// then.
        /// </summary>
        private string _nickName = string.Empty;
        /// <summary>
        /// Filled from the card address, the active profile, the typed fields or the reconnect
        /// address. The progress page reads its login name, domain and port.
        /// </summary>
        private Connection _connection = new Connection();

        [Category("Login properties")]
        public Connection Connection
        {
            get
            {
                return _connection;
            }
        }

        [Category("Login properties")]
        public ELoginType LoginType
        {
            get { return _loginType; }
        }

        [Category("Login properties")]
        public string NickName
        {
            get { return _nickName; }
        }

        #endregion

        #region login events

        /// <summary>
        /// This class-scoped delegate hides System.EventHandler inside the class, so the events
        /// below use this type.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);

        [Category("Login events"), Description("Login state changed")]
        public event EventHandler LoginStateChanged;
        /// <summary>
        /// ChangeLoginState calls this once per state change, and twice for Reconnected.
        /// </summary>
        public virtual void OnLoginStateChanged(EventArgs e)
        {
            if (LoginStateChanged != null)
            {
                LoginStateChanged(this, e);
            }
        }

        public event EventHandler ServerConnectionParamsClicked;
        [Category("Login events")]
        public virtual void OnServerConnectionParamsClicked(EventArgs e)
        {
            if (ServerConnectionParamsClicked != null)
            {
                ServerConnectionParamsClicked(this, e);
            }
        }
        /// <summary>
        /// Raised by the header's close button through the designer wiring; the original sender is
        /// passed on instead of this control.
        /// </summary>
        public event EventHandler CloseButtonClick;
        [Category("Login events")]
        public virtual void OnCloseButtonClick(object sender, EventArgs e)
        {
            if (CloseButtonClick != null)
            {
                CloseButtonClick(sender, e);
            }
        }
        /// <summary>
        /// Raised by the header's menu button and forwarded with that button as the sender.
        /// </summary>
        public event EventHandler MenuButtonClick;
        [Category("Login events")]
        public virtual void OnMenuButtonClick(object sender, EventArgs e)
        {
            if (MenuButtonClick != null)
            {
                MenuButtonClick(sender, e);
            }
        }
        /// <summary>
        /// Wired to the header panel, its picture box and its label, so the host sees a press on
        /// any of them with the pressed control as sender.
        /// </summary>
        public event MouseEventHandler HeaderMouseDown;
        [Category("Login events")]
        public virtual void OnHeaderMouseDown(object sender, MouseEventArgs e)
        {
            if (HeaderMouseDown != null)
            {
                HeaderMouseDown(sender, e);
            }
        }

        #endregion

        private bool _isCardInserted;
        /// <summary>
        /// The setter also shows or hides the smart-card icon. UpdateLoginProfiles reads this flag
        /// to hide the profile drop-down and to keep the card's address in the fields.
        /// </summary>
        public bool IsCardInserted
        {
            get
            {
                return _isCardInserted;
            }
            set
            {
                _isCardInserted = value;
                uxIconSmartCard.Visible = value;
            }
        }

        /// <summary>
        /// Written on the worker thread by LoadBackgroundWorker_DoWork. ValidateLoginParams keeps
        /// Connect disabled while it is null.
        /// </summary>
        private PcData _pcDataInfo;
        public PcData PcDataInfo
        {
            get { return _pcDataInfo; }
        }

        /// <summary>
        /// The fixed file name is appended directly to the application data directory string;
        /// InitializePtt passes the result to the core.
        /// </summary>
        public string TokenPath
        {
            get
            {
                return MainForm.GetAplicationDataDirectory(false) + "TokenStorage.bin";
            }
        }

        public string PlatformType
        {
            get { return "Windows"; }
        }

        public string AppVersion
        {
            get { return MainForm.InfoVersion; }
        }

        #region Reconnect management parameters
        /// <summary>
        /// Created in SetEventHandlers with the ten-second interval; it is enabled on Logged and
        /// Reconnected and disabled on NotConnected.
        /// </summary>
        private CPingService PingService;
        /// <summary>
        /// Created lazily by StartReconnectTimer and disposed and nulled by StopReconnectTimer, so
        /// every countdown gets a fresh timer.
        /// </summary>
        private Timer _reconnectTimer = null;
        /// <summary>
        /// Seconds left in the countdown; each tick lowers it by one, and reaching zero starts the
        /// reconnect.
        /// </summary>
        private int _timeToReconnectInSeconds = 0;
        /// <summary>
        /// Length of the countdown shown on the reconnecting page before an automatic retry.
        /// </summary>
        private const int ReconectIntervalInSeconds = 30;
        /// <summary>
        /// Milliseconds used both as the countdown tick and as the display time of the bad-format
        /// balloon.
        /// </summary>
        private const int CountdownInterval = 1000;
        /// <summary>
        /// Once this many reconnect starts have been counted, the next unable-to-reconnect report
        /// asks the user whether to go on.
        /// </summary>
        private const int MaxReconnectRetry = 50;
        private const int PingIntervalInMiliseconds = 10000;
        /// <summary>
        /// Raised by one for each reconnect-start report; reset on login, reconnect, the user's
        /// "yes" and ReconnectNow.
        /// </summary>
        private int _reconnectCounter = 0;
        #endregion Reconnect management parameters

        #region Gui components

        #region User dialogs

        /// <summary>
        /// Non-null only while the modal dialog is open, so OnPasswordChanged can pass the core's
        /// result to it.
        /// </summary>
        private ChangePasswordForm _changePasswordForm = null;
        /// <summary>
        /// Non-null only while a PIN dialog is open. OnPinChanged forwards to it, and UnlockCard
        /// will not open a second one.
        /// </summary>
        private ChangePINForm _changePINForm = null;

        #endregion

        #endregion

        /// <summary>
        /// Builds the form, sets up the balloon tooltip and binds the profile list. The core is not
        /// touched here; that happens in SetEventHandlers.
        /// </summary>
        public LoginControl()
        {
            InitializeComponent();
            // SelectPage hides this panel first, so it must point at a real page before any state
            // change.
            _lastSelectedPage = ConnectToServerPage;

            //Version
            uxLabelVersion.Text = string.Format("Secure Communication System - Version {0}", Application.ProductVersion);
            //Copyright infrmation
            var copyrightAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (copyrightAttributes[0]!= null)
                uxLabelCopyright.Text = ((AssemblyCopyrightAttribute) copyrightAttributes[0]).Copyright;
            //Remove delay
            BadFormatTooltip = new ToolTip(this.components);
            // The balloon is created in the designer's component container, so Dispose releases
            // it. A zero delay and no animation make it appear at once.
            BadFormatTooltip.AutomaticDelay = 0;
            BadFormatTooltip.IsBalloon = true;
            BadFormatTooltip.ShowAlways = true;
            BadFormatTooltip.UseAnimation = false;
            BadFormatTooltip.UseFading = false;

            // Published before the first state change, so Instance is set when handlers of
            // LoginStateChanged run.
            _instance = this;

            // PingService does not exist yet; the Unknown state touches nothing but the event, so
            // this assignment is allowed.
            LoginState = ELoginState.Unknown;

            // Profiles are loaded before ListChanged is subscribed, so the load itself does not
            // trigger UpdateLoginProfiles.
            ProfMng.Instance.LoadProfiles();
            ProfMng.Instance.Profiles.ListChanged += LoginProfiles_Changed;
            
            // The drop-down's items are the live profile list, and DisplayMember picks the name
            // shown for each entry.
            uxSelectUserProfileDropDown.DataSource = ProfMng.Instance.Profiles;
            uxSelectUserProfileDropDown.DisplayMember = "ProfileName";
            // Subscribed after DataSource is set, so a selection change raised while the list is
            // attached does not reach SetActiveProfile.
            uxSelectUserProfileDropDown.SelectedIndexChanged += uxSelectUserProfileDropDown_SelectedIndexChanged;

            // Binds to the profile list's current item, so the check box follows whichever profile
            // the drop-down's binding position points at.
            uxAutoLoginCheckBox.DataBindings.Add("Checked", ProfMng.Instance.Profiles, "AutoLogin", false, DataSourceUpdateMode.OnPropertyChanged);
            // The profile label copies the drop-down's Visible value, so UpdateLoginProfiles
            // controls both.
            uxLabelUserProfile.DataBindings.Add("Visible", uxSelectUserProfileDropDown, "Visible", false, DataSourceUpdateMode.OnPropertyChanged);
        }
        private ToolTip BadFormatTooltip;
        /// <summary>
        /// Brings the drop-down, the active profile and the text fields back in line after a
        /// profile or card change.
        /// </summary>
        private void UpdateLoginProfiles()
        {
             // The drop-down is shown only when there are at least two profiles and no card is
             // inserted; with a card, the card decides the address.
             uxSelectUserProfileDropDown.Visible = (ProfMng.Instance.Profiles.Count > 1) && (!IsCardInserted);

             // Detached so that setting SelectedIndex below does not call SetActiveProfile and
             // overwrite the fields a second time.
             uxSelectUserProfileDropDown.SelectedIndexChanged -= uxSelectUserProfileDropDown_SelectedIndexChanged;
             
             int index = ProfMng.Instance.ActiveProfileIndex;
             if (uxSelectUserProfileDropDown.Items.Count > 0)
             {
                 // An index of -1 means no profile is active. With three profiles, for example,
                 // the first one is selected and made active.
                 if (index == -1)
                 {
                     uxSelectUserProfileDropDown.SelectedIndex = 0;
                     ProfMng.Instance.SetActiveProfile(0);
                 }
                 else
                     uxSelectUserProfileDropDown.SelectedIndex = index;
             }
            
             uxSelectUserProfileDropDown.SelectedIndexChanged += uxSelectUserProfileDropDown_SelectedIndexChanged;

             // With a card present, the fields keep the card's login name and domain instead of
             // the profile's values.
             if (!IsCardInserted)
             {
                 uxUserName.Text = ProfMng.Instance.ActiveProfile.LoginName;
                 uxServerAdress.Text = ProfMng.Instance.ActiveProfile.ServerAdress;
             }
        }

        /// <summary>
        /// Any other list change, such as an added, removed or reset profile, refreshes the page.
        /// </summary>
        private void LoginProfiles_Changed(object sender, ListChangedEventArgs e)
        {
            // Ticking "Sign in automatically" on the password page changes only the profile: the
            // fields keep what the login goes on with, which OnLoginCompleted stores.
            if (e.PropertyDescriptor != null && e.PropertyDescriptor.Name == "AutoLogin")
                return;
            // The page shows the active profile only. Mono's drop-down moves the check box binding
            // to the chosen profile before SelectedIndexChanged makes it active, and the binding's
            // write-back (AutoLogin false clears the credentials) must not select the old one again.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex != ProfMng.Instance.ActiveProfileIndex)
                return;
            UpdateLoginProfiles();
        }
        /// <summary>
        /// Makes the chosen profile active and, without a card, copies its login name and server
        /// address into the fields.
        /// </summary>
        private void uxSelectUserProfileDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProfMng.Instance.SetActiveProfile(uxSelectUserProfileDropDown.SelectedIndex);
            // The combo box also selects when the first profile is added to the list; a card's
            // address in the fields stays, as in UpdateLoginProfiles.
            if (IsCardInserted)
                return;
            uxUserName.Text = ProfMng.Instance.ActiveProfile.LoginName;
            uxServerAdress.Text = ProfMng.Instance.ActiveProfile.ServerAdress;
        }

        /// <summary>
        /// Raised by the core once it has booted; subscribed in SetEventHandlers.
        /// </summary>
        private void OnBootCompleted()
        {
            //use Initialized state as a signal
            //because we need LoginState.Change event to be fired during OnBootCompleted.
            LoginState = ELoginState.Initialized;
        }

        /// <summary>
        /// Starts at the enum's default value; only a status that differs from the last one is
        /// acted on, and repeats are ignored.
        /// </summary>
        private ECardStatus _previousCardStatus;

        /// <summary>
        /// Reacts to card insertion and removal by asking the core for the card's address or by
        /// returning the fields to manual entry.
        /// </summary>
        private void OnCardStatusChanged(ECardStatus aCardStatus)
        {
            if (_previousCardStatus != aCardStatus)
            {
                _previousCardStatus = aCardStatus;
                // Before boot has finished, any status change locks the fields and Connect and
                // asks the card for its address; OnGetAddressFromCard unlocks or fills them.
                if (LoginState == ELoginState.Unknown)
                {
                    uxButtonConnect.Enabled = false;
                    uxUserName.Enabled = false;
                    uxServerAdress.Enabled = false;
                    _pttCore.GetAddressFromCard();
                }
                else if (aCardStatus == ECardStatus.eCardStatusInserted)
                {
                    uxButtonConnect.Enabled = false;
                    uxUserName.Enabled = false;
                    uxServerAdress.Enabled = false;
                    _pttCore.GetAddressFromCard();
                    UpdateLoginProfiles();
                }
                else if (aCardStatus == ECardStatus.eCardStatusRemoved)
                {
                    uxUserName.Enabled = true;
                    uxServerAdress.Enabled = true;

                    IsCardInserted = false;
                    // Outside the connect page, a PIN login or the hardware message token depends
                    // on the card, so the login is cancelled and the session is logged out.
                    if (_loginState != ELoginState.NotConnected)
                    {
                        if ( (_loginType == ELoginType.LoginByPIN) || (OffMsgManager.Instance.UsedToken == EOffMsgsTokenType.eHwOffMsgTokenType))
                        {
                            _pttCore.CancelLogin();
                            DisconnectFromServer();
                        }
                    }
                    UpdateLoginProfiles();
                }
            }
        }

        /// <summary>
        /// Handles the card's address reply: on success the card fixes the login name and domain;
        /// otherwise the fields return to manual entry.
        /// </summary>
        private void OnGetAddressFromCard(EGetAddressCnfResult result, EGetAddressCnfCausality cause, string aAddress)
        {
            log.Info("OnGetAddress event received.");
            log.DebugFormat("OnGetAddress event received.");

            if (result == EGetAddressCnfResult.eGetAddressOk)
            {
                IsCardInserted = true;
                uxUserName.Enabled = false;
                uxServerAdress.Enabled = false;
                // The card address is parsed into the shared connection, and the fields show its
                // login name and domain.
                _connection.ParseFromString(aAddress);
                uxUserName.Text = _connection.LoginName;
                uxServerAdress.Text = _connection.ServerDomain;
            }
            else
            {
                IsCardInserted = false;
                uxUserName.Enabled = true;
                uxServerAdress.Enabled = true;
                // The profile is loaded only before the first auto-connect decision; later
                // failures leave what the user typed.
                if (_afterStartup)
                {
                    _connection.ParseFromProfile(ProfMng.Instance.ActiveProfile);
                    uxUserName.Text = _connection.LoginName;
                    uxServerAdress.Text = _connection.ServerDomain;
                }
            }
            UpdateLoginProfiles();
            
            // Automatic connect starts from here only after boot has completed or if the login
            // page is already showing. In other states a card result updates the fields only.
            if (LoginState == ELoginState.Initialized || LoginState == ELoginState.NotConnected)
            {
                MakeAutoConnectAction();
            }
        }

        /// <summary>
        /// Handles the core's final login result: on success it saves credentials and enters
        /// Logged; otherwise it maps the cause to a message and returns to the connect page.
        /// </summary>
        private void OnLoginCompleted(string nick, ELoginProtocolResult result, ELoginProtocolCausality cause, string newInstalationLinkXml)
        {
            log.Info("OnLoginProtocolCompleted event received.");
            log.DebugFormat("OnLoginProtocolCompleted event received.");
            if (result == ELoginProtocolResult.eOkLPR)
            {
                log.DebugFormat("Nick: {0}", nick);
                _nickName = nick;
                // Must run before ClearUserCredentialsGui, which empties the password box that
                // this call reads.
                ProfMng.Instance.StoreToActiveProfile(uxUserName.Text, uxServerAdress.Text, uxUserPassword.Text);
                ClearUserCredentialsGui();
                LoginState = ELoginState.Logged;
                return;
            }

            // Password and PIN are cleared on every failure before any message is shown.
            ClearUserCredentialsGui();

            string text = string.Empty;

            switch (cause)
            {
                // A login that is not allowed returns to the connect page with no message.
                case ELoginProtocolCausality.eNotAlowedLPC:
                    LoginState = ELoginState.NotConnected;
                    return;
                case ELoginProtocolCausality.eLockedLPC:
                    text = Resources.LoginFailed_UserIsTemporaryBlocked;
                    break;
                case ELoginProtocolCausality.eSipDisconnectedLPC:
                    text = Resources.LoginFailed_ServerConnectionClosed;
                    break;
                case ELoginProtocolCausality.eWrongCredentialsLPC:
                    text = Resources.LoginFailed_WrongUserCredentials;
                    break;
                case ELoginProtocolCausality.eInvalidServerCertLPC:
                    text = Resources.LoginFailed_InvalidServerCertificate;
                    break;
                case ELoginProtocolCausality.eLoginTimeoutExpiredLPC:

                    text = Resources.LoginFailed_TimeoutExpired;
                    break;
                case ELoginProtocolCausality.eTrialExpiredLPC:
                    text = Resources.LoginFailed_TrialExpired;
                    break;
                case ELoginProtocolCausality.eNotValidYetLPC:
                    text = Resources.LoginFailed_NotValidYet;
                    break;
                // When the server's XML carries an update URL, answering yes opens it and exits
                // the application, and answering no only returns to the connect page. Without a
                // URL, the common message below is shown.
                case ELoginProtocolCausality.eUnsupportedProtocolVersionLPC:

                    string serverTime, serverVersion, cientUpdateUrl;
                    ParseInstalationLinkXml(newInstalationLinkXml, out serverTime, out serverVersion, out cientUpdateUrl);

                    if (!string.IsNullOrEmpty(cientUpdateUrl))
                    {
                        text = Resources.LoginFailed_ClientVersionIncompatibleWithServerI;
                        if (MsgBox.Show(MainForm.Instance, text, ApplicationName, MsgBox.Buttons.YesNo, MsgBox.Icon.Exclamation) == DialogResult.Yes)
                        {                            
                            LoginState = ELoginState.NotConnected;

                            Hyperlink.TryOpenHyperlink(cientUpdateUrl);
                            MainForm.AsynchAppExit();
                            return;
                        }
                        else
                        {                                
                            LoginState = ELoginState.NotConnected;
                            return;
                        }
                    }
                    else
                    {
                        text = Resources.LoginFailed_ClientVersionIncompatibleWithServerII;
                    }

                    break;
                case ELoginProtocolCausality.eUnknownLoginMethodLPC:
                    text = Resources.LoginFailed_UnsupportedLoginMethod;
                    break;
                case ELoginProtocolCausality.eLoginResultLockedByOperatorLPC:
                    text = Resources.LoginFailed_UserLockedByOperator;
                    break;
                case ELoginProtocolCausality.eLoginResultCertificateServerLPC:
                    text = Resources.LoginFailed_UnknownServerCertificate;
                    break;
                case ELoginProtocolCausality.eLoginResultBadUserNameOrPasswordLPC:
                    text = Resources.LoginFailed_WrongLoginNameOrPassword;
                    break;
                case ELoginProtocolCausality.eLoginResultBadUserCertificateLPC:
                    text = Resources.LoginFailed_UnknownUserCertificate;
                    break;
                // A locked card gets its own message, returns to the connect page and then
                // schedules the PIN change by PUK through UnlockCard.
                case ELoginProtocolCausality.eAppErrCardLockLPC:
                    text = Resources.LoginFailed + Resources.ChangePIN_CardIsLocked;
                    MsgBox.Show(MainForm.Instance, text, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                    LoginState = ELoginState.NotConnected;
                    UnlockCard();
                    return;
                case ELoginProtocolCausality.eAppErrCardErrorLPC:
                    text = Resources.LoginFailed + Resources.ChangePIN_CardError;
                    break;
                // Unlisted causes are logged and shown with the cause's enum name appended to the
                // generic text.
                default:
                    log.ErrorFormat("OnLoginCompleted error. result: {0}, cause: {1}", result, cause);
                    text = Resources.LoginFailed_UnspecifiedError + cause.ToString();
                    break;
            }
            // The message box is modal, so the page switches to the connect page only after the
            // user closes it.
            MsgBox.Show(MainForm.Instance, text, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            LoginState = ELoginState.NotConnected;
        }

        /// <summary>
        /// Reads the server time, version and client update URL attributes from the server's XML; a
        /// null or empty input yields three nulls.
        /// </summary>
        private void ParseInstalationLinkXml(string xml, out string serverTime, out string serverVersion, out string cientUpdateUrl)
        {                         
            //Server Tim="201207030854" Version="1.0.15.0">
            //  <ClientUpdate Url="..." />
            //</Server> 

            if (string.IsNullOrEmpty(xml))
            {
                serverTime = null;
                serverVersion = null;
                cientUpdateUrl = null;
                return;
            }

            XmlDocument doc = new XmlDocument();
            // With no resolver set, external references in the document are not fetched while it
            // loads.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // Each XPath lookup returns null when the attribute is absent, so a missing attribute
            // becomes a null output rather than an error.
            var node = doc.SelectSingleNode("/Server/@Tim");
            serverTime = (node != null) ? node.Value : null;

            node = doc.SelectSingleNode("/Server/@Version");
            serverVersion = (node != null) ? node.Value : null;

            node = doc.SelectSingleNode("/Server/ClientUpdate/@Url");
            cientUpdateUrl = (node != null) ? node.Value : null;
        }

        /// <summary>
        /// Asks whether to update when the server reports a newer client, and tells the core
        /// whether the login should go on.
        /// </summary>
        private void OnNewAppVersionAvailable(string newInstalationLinkXml)
        {
            string text, serverTime, serverVersion, cientUpdateUrl;
            ParseInstalationLinkXml(newInstalationLinkXml, out serverTime, out serverVersion, out cientUpdateUrl);

            if (!string.IsNullOrEmpty(cientUpdateUrl))
            {
                text = Resources.Login_NewVersionIsAvailableI;
                if (MsgBox.Show(MainForm.Instance, text, ApplicationName, MsgBox.Buttons.YesNo, MsgBox.Icon.Info) == DialogResult.Yes)
                {
                    // False tells the core to stop the login, because the application is about to
                    // open the update link and exit.
                    _pttCore.NewAppVersionContinueLogin( false);

                    LoginState = ELoginState.NotConnected;

                    Hyperlink.TryOpenHyperlink(cientUpdateUrl);
                    MainForm.AsynchAppExit();
                    return;
                }
                else
                {
                    // Declining the update lets the login continue with the current client.
                    _pttCore.NewAppVersionContinueLogin(true);
                    return;
                }
            }
            else
            {
                // Without an update URL there is nothing to open, so the user is only informed and
                // the login continues.
                text = Resources.Login_NewVersionIsAvailableII;
            }
          
            MsgBox.Show(MainForm.Instance, text, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Info);
            _pttCore.NewAppVersionContinueLogin(true);
        }

        /// <summary>
        /// Handles a server-initiated logout: the connect page is shown first, then a message
        /// explaining the reason.
        /// </summary>
        private void OnDeregisterByServer(EDeregisterByServerReqReason deregisterReason, string reasonText)
        {
            log.Info("OnDeregisterByServer.");
            log.DebugFormat("OnDeregisterByServer. reason: {0} message: {1}", deregisterReason, reasonText);            
            LoginState = LoginControl.ELoginState.NotConnected;

            string text;
            switch (deregisterReason)
            {
                case EDeregisterByServerReqReason.eDeregisterByOperatorDBSRR:
                    // Only the operator case appends the server's reason text, on a new line.
                    text = Resources.Disconnected_ByOperator + Environment.NewLine + reasonText;
                    break;
                case EDeregisterByServerReqReason.eNewRegistrationFromDifferentLocationDBSRR:
                    text = Resources.Disconnected_ConnectFromAnotherLocation;
                    break;
                case EDeregisterByServerReqReason.eRegisteredUserLimitReachedDBSRR:
                // Both limit reasons share one message.
                case EDeregisterByServerReqReason.eConnectionLimitReached:
                    text = Resources.Disconnected_UserLimitReached;
                    break;
                case EDeregisterByServerReqReason.eTrialExpiredDBSRR:
                    text = Resources.Disconnected_TrialExpired;
                    break;
                case EDeregisterByServerReqReason.eLockedByAnotherOperator:
                    text = Resources.Disconnected_UserLockedByOperator;
                    break;
                case EDeregisterByServerReqReason.eInternalError:
                // Internal errors and unknown reasons show the generic text followed by the
                // reason's enum name.
                default:
                    text = Resources.Disconnected_Error + deregisterReason;
                    break;
            }
            MsgBox.Show(MainForm.Instance, text, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
           
        }
        
       
        /// <summary>
        /// Maps the core's connection-state reports onto LoginState and drives the reconnect
        /// counter and countdown.
        /// </summary>
        private void OnConnectionStateChanged(SPttComLib.EConnectionState connectionState, SPttComLib.ELoginMethodType loginMethodType, string pttAddr, ushort port, string nick)
        {
            log.Info("OnConnectionStateChanged.");
            log.DebugFormat("OnConnectionStateChanged. state: {0} pttAddr: {1} nick: {2}", connectionState, pttAddr, nick);
            switch (connectionState)
            {
                case SPttComLib.EConnectionState.eDisconnectedCS:
                    log.Debug("Disconnected");                    
                    LoginState = LoginControl.ELoginState.NotConnected;                    
                    break;                              
                case SPttComLib.EConnectionState.eStartingLongReconnectCS:
                case SPttComLib.EConnectionState.eStartingShortReconnectCS:
                    // Both reconnect kinds rebuild the connection from the reported address and
                    // port; only the long reconnect also renews the full server subscription.
                    if (connectionState == SPttComLib.EConnectionState.eStartingLongReconnectCS)
                        MainForm.Instance.SubscribeToServer(MainForm.SubscribeType.Full);
                    log.Debug("StartinReconnect");                    
                    // The address and port are joined as "address:port"; for example, port 5061
                    // gives "A:5061" for an address A, which ParseFromString then splits.
                    _connection.ParseFromString(string.Format("{0}:{1}", pttAddr, port));
                    IncrementReconnectCounter();
                    LoginState = LoginControl.ELoginState.Reconnecting;                    
                    break;                
                // With fewer than 50 counted starts, the countdown starts directly. At 50 or more,
                // "no" logs out and "yes" resets the counter before the countdown.
                case SPttComLib.EConnectionState.eReconnectUnableToConnectCS:
                    log.Debug("eReconnectUnableToConnect");
                    if (_reconnectCounter >= MaxReconnectRetry)
                    {
                        DialogResult result = MsgBox.Show(MainForm.Instance, Resources.UnableToReconnectToServer,
                                    ApplicationName, MsgBox.Buttons.YesNo, MsgBox.Icon.Question);
                        if (result != DialogResult.Yes)
                        {
                            _pttCore.Logout();
                            LoginState = ELoginState.NotConnected;
                            break;
                        }
                        else
                            ResetReconnectCounter();
                    }                        
                    
                    // Starts the 30-second countdown and shows the reconnecting page with its
                    // Reconnect now and Cancel buttons.
                    StartReconnectTimer(ReconectIntervalInSeconds);
                    LoginState = LoginControl.ELoginState.UnableToReconnect;                    
                    break;
                case SPttComLib.EConnectionState.eReconnectConnectedCS:
                    log.Debug("eReconnectConnected");
                    _nickName = nick;
                    // A password method maps to password login, an unknown method to Unknown, and
                    // any other method to PIN login.
                    switch (loginMethodType)
                    {
                        case SPttComLib.ELoginMethodType.ePasswordLMT:
                            _loginType = ELoginType.LoginByPassword;
                            break;
                        case SPttComLib.ELoginMethodType.eUnknownLMT:
                            _loginType = ELoginType.Unknown;
                            break;
                        default:
                            _loginType = ELoginType.LoginByPIN;
                            break;
                    }
                    LoginState = ELoginState.Reconnected;
                    break;                
                // Reported while contacts load; no state change is needed.
                case SPttComLib.EConnectionState.eGettingContactsCS:
                    log.Debug("eLoginServiceGettingContacts");
                    break;
                case SPttComLib.EConnectionState.eServerNotReachableCS:
                    log.Debug("eServerNotReachable");
                    // The state is set before the modal message, so the connect page is already
                    // showing behind it.
                    LoginState = ELoginState.NotConnected;
                    MsgBox.Show(MainForm.Instance, Resources.ServerIsNotReachable, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                    break;
                case SPttComLib.EConnectionState.eRegisterReconnectFailedCS:
                    log.Debug("eRegisterReconnectFailedCS");
                    LoginState = ELoginState.NotConnected;
                    break;
                default:
                    log.Error("Not supported notification");
                    break;
            }
            
        }

        /// <summary>
        /// Handles the core's request for a password: it checks the server certificate data, fills
        /// the certificate page, and may log in automatically from the profile.
        /// </summary>
        private void OnLoginWithPassword(Array certificate, Array CACert, Array RootCert, Array certificateHash, string CertGridPos, string CertGridData)
        {
            log.Info("OnLoginProtocolAcceptCertWithNamePassw event received.");
            log.DebugFormat("OnLoginProtocolAcceptCertWithNamePassw event received.");

            if (certificate == null)
                throw new ArgumentNullException("certificate");
            if (certificateHash == null)
                throw new ArgumentNullException("certificateHash");
            // Throws only when both the grid data and the grid position are empty; one of them is
            // enough.
            if (string.IsNullOrEmpty(CertGridData) && string.IsNullOrEmpty(CertGridPos))
            {
                log.Error("Missing grid data/position.");
                throw new InvalidOperationException("Missing grid data/position.");
            }
            try
            {
                // Certificate bytes that do not parse show a format message and return to the
                // connect page instead of prompting.
                _certificateX509 = new X509Certificate2((byte[])certificate);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                MsgBox.Show(MainForm.Instance, Resources.BadServerCertificateDataFormat,
                   App.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                LoginState = ELoginState.NotConnected;
                return;
            }
            uxCertificateServerName.Text = GetCertificateSubjectName(_certificateX509);
            uxGridCode.Text = CertGridData;
            // The position label is built as the resource prefix, then the position, then a colon.
            uxGridCodePositionLabel.Text = Resources.GridCodePosition + CertGridPos + ":";

            // Switching state here prefills the password from the profile when allowed and focuses
            // the password box.
            LoginState = ELoginState.EnteringPassword;
            // The hash text must be ready before the auto-login comparison below.
            certificateHashString = Convert.ToBase64String((byte[])certificateHash);
            uxConfirmCerificateTrustLabel.Visible = false;

            #region Auto login
            // When the profile allows auto-login, its name and password are used. A stored hash
            // that matches this server's hash accepts the certificate and logs in without waiting
            // for the user; any other hash shows the trust prompt and waits.
            if (ProfMng.Instance.CanUseValuesFromProfileForAutoLogin())
            {
                uxUserName.Text = ProfMng.Instance.ActiveProfile.LoginName;
                uxUserPassword.Text = ProfMng.Instance.ActiveProfile.LoginPassword;

                if (string.Equals(certificateHashString, ProfMng.Instance.ActiveProfile.CertificateHashString))
                {
                    AcceptCertificate();
                    LoginByUserNameAndPassword();
                }
                else
                {
                    uxConfirmCerificateTrustLabel.Visible = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// A wrong-PIN cause first shows a message; in every case the PIN page is then shown with
        /// an empty box.
        /// </summary>
        private void OnLoginWithPin(EUserAcceptCertWithPinIndCause cause)
        {
            log.Info("OnLoginProtocolUserAcceptCertWithPinInd event received.");
            log.DebugFormat("OnLoginProtocolUserAcceptCertWithPinInd event received.");
            if (cause == EUserAcceptCertWithPinIndCause.eBadPinUACWPC)
            {                
                MsgBox.Show(MainForm.Instance, Resources.ChangePIN_WrongPIN, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
            LoginState = ELoginState.EnteringPin;
        }

        /// <summary>
        /// A result that arrives while no change-password dialog is open is logged and dropped.
        /// </summary>
        private void OnPasswordChanged(EChangePasswordCnfResults result, EChangePasswordCnfCausality cause)
        {
            log.Info("OnPasswordChanged event received.");
            log.DebugFormat("OnPasswordChanged event received. result: {0}, cause: {1}", result, cause);
            if (_changePasswordForm == null)
                return;

            _changePasswordForm.PasswordChangedConfirmation(result, cause);
        }

        /// <summary>
        /// A result that arrives while no PIN dialog is open is logged and dropped.
        /// </summary>
        private void OnPinChanged(EChangePinCnfResult result, EChangePinCnfCausality cause)
        {
            log.Info("OnPinChanged event received.");
            log.DebugFormat("OnPinChanged event received. result: {0}, cause: {1}", result, cause);
            if (_changePINForm == null)
                return;

            _changePINForm.PINChangedConfirmation(result, cause);
        }

        /// <summary>
        /// Shows the server certificate in the system dialog, falls back to the application's own
        /// dialog, and reports a null or unreadable certificate in a message box.
        /// </summary>
        private void uxShowCertificate_Click(object sender, EventArgs e)
        {
            try
            {
                X509Certificate2UI.DisplayCertificate(_certificateX509);
            }
            catch (NotImplementedException)
            {
                // Mono has no certificate dialog.
                MsgBox.ShowCertificate(MainForm.Instance, _certificateX509, this.Text);
            }
            catch (ArgumentNullException exception)
            {
                log.ErrorFormat("DisplayCertificate exception: {0}", exception.ToString());
                string text = string.Format(Resources.UnableToDisplayCertificate, exception.Message);
                MsgBox.Show(MainForm.Instance, text, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
            catch (System.Security.Cryptography.CryptographicException exception)
            {
                log.ErrorFormat("DisplayCertificate exception: {0}", exception.ToString());                
                string text = string.Format(Resources.UnableToDisplayCertificate, exception.Message);
                MsgBox.Show(MainForm.Instance, text, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
        }
        /// <summary>
        /// Records the hash in the active profile, where later auto-logins compare it, and drops
        /// the parsed certificate.
        /// </summary>
        private void AcceptCertificate()
        {
            ProfMng.Instance.ActiveProfile.CertificateHashString = certificateHashString;
            if (_certificateX509 != null)
            {
                _certificateX509 = null;
            }
        }

        /// <summary>
        /// Tells the core the certificate is refused, with an empty password, and then cancels the
        /// login and logs out.
        /// </summary>
        private void DeclineCertificate()
        {
            //We dont use certificate
            if (_certificateX509 != null)
                _certificateX509 = null;

            _pttCore.LoginWithPassword(false, string.Empty);
            CancelLoginService();
        }

        /// <summary>
        /// Extracts the common-name value from the subject. For example, "CN=srv1, O=Org" gives a
        /// name start of 0 and a separator at 7, so the substring runs from index 3 for 4
        /// characters, giving "srv1".
        /// </summary>
        private string GetCertificateSubjectName(X509Certificate2 certificate)
        {
            //Grabbing certificate name
            string subjectName = certificate.Subject;
            int namestart = subjectName.IndexOf(CertificateCommonNameAttribute);
            if (namestart >= 0)
            {
                int sep = subjectName.IndexOf(CertificateAttributeSeparator, namestart);
                // When the common name is the last attribute, everything after the prefix is
                // returned.
                if (sep == EndOfAttributes)
                    subjectName = subjectName.Substring(namestart + CertificateCommonNameAttribute.Length);
                else
                    subjectName = subjectName.Substring(namestart + CertificateCommonNameAttribute.Length, sep - namestart - CertificateCommonNameAttribute.Length);
            }
            else
            {
                // A subject without the prefix gives an empty name.
                subjectName = string.Empty;
            }

            return subjectName;
        }

        /// <summary>
        /// Cancels, resets the core and logs out; DisconnectFromServer then returns the page to the
        /// connect state.
        /// </summary>
        private void CancelLoginService()
        {            
            _pttCore.CancelLogin();
            _pttCore.Reset();
            DisconnectFromServer();
        }

        private void uxCancelLogIn_Click(object sender, EventArgs e)
        {
            CancelLoginService();
        }

        /// <summary>
        /// Called by the host when closing: a pending connect or reconnect is cancelled, then
        /// profiles are stored, the countdown is stopped and the session logged out.
        /// </summary>
        public void DoClose()
        {
            if (LoginState == LoginControl.ELoginState.Connecting ||
                LoginState == LoginControl.ELoginState.Reconnecting)
            {
                CancelLoginService();
            }
			ProfMng.Instance.StoreProfiles();
            StopReconnectTimer();
            _pttCore.Logout();
        }

        /// <summary>
        /// The host forwards key presses. Depending on state, Enter or Escape clicks the matching
        /// button; PerformClick does nothing on a disabled button, so Enter waits for validation.
        /// </summary>
        public void HandleKeyDown(object sender, KeyEventArgs e)
        {
            switch (LoginState)
            {
                case ELoginState.NotConnected:
                    if (e.KeyCode == Keys.Enter)
                    {
                        uxButtonConnect.PerformClick();
                    }
                    break;

                case ELoginState.Connecting:
                case ELoginState.Logging:
                case ELoginState.Reconnecting:
                    if (e.KeyCode == Keys.Escape)
                    {
                        uxCancelLogIn.PerformClick();
                    }
                    break;
                
                case ELoginState.EnteringPassword:
                    switch (e.KeyCode)
                    {
                        case Keys.Enter:
                            uxButtonPasswordOk.PerformClick();
                            break;
                        case Keys.Escape:
                            uxButtonPasswordCancel.PerformClick();
                            break;
                    }
                    break;
                case ELoginState.EnteringPin:
                    switch (e.KeyCode)
                    {
                        case Keys.Enter:
                            uxButtonPINOk.PerformClick();
                            break;
                        case Keys.Escape:
                            uxButtonPINCancel.PerformClick();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the requested page on top and sets the header icon. The match is on the panel's
        /// Name string, so renaming a panel needs these cases changed.
        /// </summary>
        private void SelectPage(Panel page)
        {
            _lastSelectedPage.Visible = false;
            page.Visible = true;
            page.BringToFront();

            switch (page.Name)
            {
                case "ConnectToServerPage":
                    uxPictureHeader.BackgroundImage = Resources.ic_title_user;
                    break;
                case "LoginByPasswordPage":
                    uxPictureHeader.BackgroundImage = Resources.ic_title_password;
                    break;
                case "LoginByPinPage":
                    uxPictureHeader.BackgroundImage = Resources.ic_title_pin;
                    break;
                case "LoginProgressPage":
                case "ReconnectingPage":
                    uxPictureHeader.BackgroundImage = Resources.ic_title_connection;
                    break;
                default:
                    uxPictureHeader.BackgroundImage = null;
                    break;
            }            
        }
        /// <summary>
        /// Used on every failure and state change that leaves a login page, so typed secrets do not
        /// stay in the boxes.
        /// </summary>
        private void ClearUserCredentialsGui()
        {
            uxUserPassword.Clear();
            uxPINTextBox.Clear();
        }
        
        #region Input validation
        /// <summary>
        /// Lets digits and control characters such as Backspace through; any other key is swallowed
        /// and shown as a warning balloon.
        /// </summary>
        private void OnlyNumericFormatInput(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                ShowInputValidNotification((Control)sender, Resources.WrongInputFormat, Resources.OnlyNumbersAreAllowed);
            }
        }

        /// <summary>
        /// Shows the warning at the control's top-left corner for CountdownInterval, which is one
        /// second.
        /// </summary>
        private void ShowInputValidNotification(Control control, string caption, string message)
        {
            BadFormatTooltip.ToolTipTitle = caption;
            BadFormatTooltip.ToolTipIcon = ToolTipIcon.Warning;
            BadFormatTooltip.Show(message, control, new Point(0, 0), CountdownInterval);
        }
        #endregion
        /// <summary>
        /// Does the side effects for a new state: the page shown, the credential fields, the ping
        /// service and the reconnect counter. Except for Initialized, it ends by raising
        /// LoginStateChanged.
        /// </summary>
        private void ChangeLoginState(ELoginState loginState)
        {
            switch (loginState)
            {
                case ELoginState.Initialized:
                    // MainForm enables the login page on this state's event, and the auto connect
                    // reads Connect's Enabled, false while the page is disabled: the event first.
                    OnLoginStateChanged(new EventArgs());
                    MakeAutoConnectAction();
                    return;

                // Stops the ping, clears secrets, forgets the login type and shows the connect
                // page with the active profile's values.
                case ELoginState.NotConnected:
                    PingService.Enabled = false;
                    ClearUserCredentialsGui();
                    uxUserName.Focus();
                    _loginType = ELoginType.Unknown;
                    SelectPage(ConnectToServerPage);
                    UpdateLoginProfiles();
                    break;

                // Both states show the same progress page with the connection's login name, domain
                // and port, without the reconnecting notice.
                case ELoginState.Connecting:
                case ELoginState.Logging:
                    uxUserNameLabel.Text = _connection.LoginName;
                    uxServerIpAddressLabel.Text = _connection.ServerDomain;
                    uxServerPortLabel.Text = _connection.ServerPort.ToString();
                    uxReconnectingLabel.Visible = false;
                    SelectPage(LoginProgressPage);
                    break;

                // The same progress page as connecting, but with the reconnecting notice shown.
                case ELoginState.Reconnecting:
                    uxUserNameLabel.Text = _connection.LoginName;
                    uxServerIpAddressLabel.Text = _connection.ServerDomain;
                    uxServerPortLabel.Text = _connection.ServerPort.ToString();
                    uxReconnectingLabel.Visible = true;
                    SelectPage(LoginProgressPage);
                    break;

                case ELoginState.UnableToReconnect:
                    SelectPage(ReconnectingPage);
                    break;

                // The password box is prefilled from the profile only when the profile manager
                // allows its values to be used; otherwise it is emptied.
                case ELoginState.EnteringPassword:
                    _loginType = ELoginType.LoginByPassword;
                    if (ProfMng.Instance.CanUseValuesFromProfile())
                    {
                        uxUserPassword.Text = ProfMng.Instance.ActiveProfile.LoginPassword;
                    }
                    else
                    {
                        uxUserPassword.Text = string.Empty;
                    }
                    SelectPage(LoginByPasswordPage);
                    uxUserPassword.Focus();
                    break;

                // The PIN box is cleared on every entry, including after a wrong PIN.
                case ELoginState.EnteringPin:
                    _loginType = ELoginType.LoginByPIN;
                    SelectPage(LoginByPinPage);
                    uxPINTextBox.Clear();
                    uxPINTextBox.Focus();
                    break;
                case ELoginState.Reconnected:
                    OnLoginStateChanged(new EventArgs());
                    _loginState = ELoginState.Logged;
                    PingService.Enabled = true;
                    ResetReconnectCounter();
                    break;
                // A completed login or reconnect starts the ping and clears the reconnect count.
                case ELoginState.Logged:
                    PingService.Enabled = true;
                    ResetReconnectCounter();
                    break;
            }
            // States without a case of their own, such as Unknown, still reach this line and raise
            // the event.
            OnLoginStateChanged(new EventArgs());
        }

        /// <summary>
        /// Must be the first call after construction. Handlers are attached before the worker
        /// starts, because the worker's completion initializes the core, whose events then need
        /// subscribers.
        /// </summary>
        public void SetEventHandlers(PttCom pttCore)
        {
            _pttCore = pttCore;
            _pttCore.OnBootCompleted += OnBootCompleted;
            _pttCore.OnCardStatusChange += OnCardStatusChanged;
            _pttCore.OnGetAddressFromCard += OnGetAddressFromCard;
            _pttCore.OnLoginCompleted += OnLoginCompleted;
            _pttCore.OnNewAppVersionAvailable += OnNewAppVersionAvailable;
            _pttCore.OnDeregisterByServer += OnDeregisterByServer;
            _pttCore.OnConnectionStateChanged += OnConnectionStateChanged;
            _pttCore.OnLoginWithPassword += OnLoginWithPassword;
            _pttCore.OnLoginWithPin += OnLoginWithPin;
            _pttCore.OnPasswordChanged += OnPasswordChanged;
            _pttCore.OnChangePin += OnPinChanged;
            PingService = new CPingService(_pttCore, PingIntervalInMiliseconds);
            // PcData is gathered on the worker; its completion initializes the core.
            LoadBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Mirror of SetEventHandlers; it also disposes the ping service, so SetEventHandlers must
        /// run again before reuse.
        /// </summary>
        public void ClearEventHandlers()
        {
            _pttCore.OnBootCompleted -= OnBootCompleted;
            _pttCore.OnCardStatusChange -= OnCardStatusChanged;
            _pttCore.OnGetAddressFromCard -= OnGetAddressFromCard;
            _pttCore.OnLoginCompleted -= OnLoginCompleted;
            _pttCore.OnNewAppVersionAvailable -= OnNewAppVersionAvailable;
            _pttCore.OnDeregisterByServer -= OnDeregisterByServer;
            _pttCore.OnConnectionStateChanged -= OnConnectionStateChanged;
            _pttCore.OnLoginWithPassword -= OnLoginWithPassword;
            _pttCore.OnLoginWithPin -= OnLoginWithPin;
            _pttCore.OnPasswordChanged -= OnPasswordChanged;
            _pttCore.OnChangePin -= OnPinChanged;
            PingService.Dispose();
        }

        /// <summary>
        /// Called when the worker completes and again on every ConnectToServer. Any exception,
        /// including a missing PcData, is logged, shown and turned into false.
        /// </summary>
        public bool InitializePtt()
        {
            try
            {                                
                _pttCore.InitializeServices(EAnswerFlags.eAFManualAnswer, TokenPath, AppVersion, PlatformType,
                     PcDataInfo.PcIdentityHash, PcDataInfo.ModelID, PcDataInfo.SystemID);
                return true;
            }
            catch (Exception e)
            {
                log.ErrorFormat("Unable to initialize COM services. Exception: {0}", e.Message );
                MsgBox.Show(MainForm.Instance, "Unable to initialize COM services.", 
                                       this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Validates the profile's port and the typed login data, initializes the core and starts
        /// the login. The state switches to Connecting only after Login has been called.
        /// </summary>
        public void ConnectToServer()
        {
            int port;

            // A port that does not parse as an integer, such as an empty string, stops here with a
            // message.
            if (!int.TryParse(ProfMng.Instance.ActiveProfile.ServerPort, out port))
            {

                MsgBox.Show(MainForm.Instance, Resources.InvalidServerPort, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                return;
            }
            // The typed login name and server are combined with the profile's port; data the
            // connection rejects shows an invalid-user-name message.
            if (!_connection.ParseFromData(uxUserName.Text, uxServerAdress.Text, ProfMng.Instance.ActiveProfile.ServerPort))
            {                
                MsgBox.Show(MainForm.Instance, Resources.LoginInvalidUserName, ApplicationName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                return;
            }

            if (!InitializePtt())
            {                                
                return;
            }
            _pttCore.Login(_connection.ConnectionString, false, string.Empty);
            LoginState = LoginControl.ELoginState.Connecting;
        }

        /// <summary>
        /// Logs out and returns to the connect page; used by cancel paths and by removing the card.
        /// </summary>
        public void DisconnectFromServer()
        {
            _pttCore.Logout();
            LoginState = LoginControl.ELoginState.NotConnected;
        }

        private void uxButtonConnect_Click(object sender, EventArgs e)
        {
            ConnectToServer();
        }

        /// <summary>
        /// Refreshes Connect's enabled state and, only on the first call that finds it enabled,
        /// shows the connect page and connects if automatic connect is set. A call made before
        /// PcData or the fields are ready does nothing, and a later card result calls it again.
        /// </summary>
        private void MakeAutoConnectAction()
        {
            ValidateLoginParams(this, null);
            if (_afterStartup)
            {
                if (uxButtonConnect.Enabled)
                {
                    _afterStartup = false;
                    LoginState = ELoginState.NotConnected;
                    if (Settings.Default.AutomaticConnect)
                    {
                        ConnectToServer();
                    }
                }
            }
        }

        /// <summary>
        /// Connect is enabled only after the PC data exists and both the login name and the server
        /// address are non-empty.
        /// </summary>
        private void ValidateLoginParams(object sender, EventArgs e)
        {
            uxButtonConnect.Enabled =
                PcDataInfo != null &&
               !string.IsNullOrEmpty(uxUserName.Text) &&
               !string.IsNullOrEmpty(uxServerAdress.Text);
        }

        /// <summary>
        /// Runs on Validated; the trimmed text raises TextChanged again, so text that was all
        /// spaces becomes empty and disables Connect.
        /// </summary>
        private void TrimWhitespaces(object sender, EventArgs e)
        {
            ((Control)sender).Text = ((Control)sender).Text.Trim();
        }

        /// <summary>
        /// Skips the rest of the countdown and asks the core to reconnect at once; LoginState is
        /// left unchanged here.
        /// </summary>
        private void ReconnectNow()
        {
            ResetReconnectCounter();
            StopReconnectTimer();
            _pttCore.StartReconnect(false);
        }

        private void ResetReconnectCounter()
        {
            _reconnectCounter = 0;
        }

        private void IncrementReconnectCounter()
        {
            _reconnectCounter++;
        }

        /// <summary>
        /// Starts a countdown of the given seconds with one tick each second, showing the seconds
        /// with the resource suffix on the reconnecting page.
        /// </summary>
        private void StartReconnectTimer(int timeToReconnect)
        {
            log.Info("StartReconnectTimer");
            if (_reconnectTimer == null)
            {
                _reconnectTimer = new Timer();
                _reconnectTimer.Tick += OnReconnectTimerExpired;
            }
           
            //Set countdown interval for 1 second.
            _reconnectTimer.Interval = CountdownInterval;
            _timeToReconnectInSeconds = timeToReconnect;                        
            uxReconnectStartTimeout.Text = _timeToReconnectInSeconds + Resources.Seconds;
            _reconnectTimer.Start();
        }

        /// <summary>
        /// Disposes the timer and sets it to null, so the next StartReconnectTimer builds a new
        /// one; calling it with no timer does nothing.
        /// </summary>
        private void StopReconnectTimer()
        {
            log.Info("StopReconnectTimer");
            if (_reconnectTimer == null)
                return;
            
            if (_reconnectTimer.Enabled)
            {
                _reconnectTimer.Stop();
            }

            _reconnectTimer.Tick -= OnReconnectTimerExpired;
            _reconnectTimer.Dispose();
            _reconnectTimer = null;
        }

        /// <summary>
        /// Counts the seconds down. For example, starting at 30, the thirtieth tick reaches zero,
        /// starts the reconnect, shows the progress page and disposes the timer.
        /// </summary>
        private void OnReconnectTimerExpired(Object sender, EventArgs e)
        {
            // A tick at zero or below is treated as a counting error and throws.
            if (_timeToReconnectInSeconds <= 0)
                throw new InvalidOperationException("reconnect timer count error");
            
            _timeToReconnectInSeconds--;
            if (_timeToReconnectInSeconds == 0)
            {
                _pttCore.StartReconnect(false);
                LoginState = LoginControl.ELoginState.Reconnecting;
                StopReconnectTimer();
            }
            else
            {
                uxReconnectStartTimeout.Text = _timeToReconnectInSeconds + Resources.Seconds;
                _reconnectTimer.Start();
            }
        }

        private void uxReconnectNow_Click(object sender, EventArgs e)
        {
            ReconnectNow();
        }

        private void uxCancelReconnect_Click(object sender, EventArgs e)
        {
            StopReconnectTimer();
            DisconnectFromServer();
        }

        /// <summary>
        /// Sends the typed password to the core and shows the progress page while the result is
        /// pending.
        /// </summary>
        private void LoginByUserNameAndPassword()
        {
            _pttCore.LoginWithPassword(true, uxUserPassword.Text);
            LoginState = ELoginState.Logging;
        }

        /// <summary>
        /// The certificate is accepted first, so its hash is in the profile before the login result
        /// stores the credentials.
        /// </summary>
        private void uxButtonPasswordOk_Click(object sender, EventArgs e)
        {
            AcceptCertificate();
            LoginByUserNameAndPassword();
        }

        /// <summary>
        /// Refuses the certificate, which ends the login in the core, and returns to the connect
        /// page.
        /// </summary>
        private void uxButtonPasswordCancel_Click(object sender, EventArgs e)
        {
            DeclineCertificate();
            LoginState = ELoginState.NotConnected;                        
        }

        /// <summary>
        /// OK is enabled only while the password box is not empty.
        /// </summary>
        private void ValidatePassword(object sender, EventArgs e)
        {
            uxButtonPasswordOk.Enabled = !string.IsNullOrEmpty(uxUserPassword.Text);
        }

        /// <summary>
        /// Opens the modal dialog. The field is set only while it is shown, so password-change
        /// results can reach it.
        /// </summary>
        public void ChangePassword()
        {
            _changePasswordForm = new ChangePasswordForm();
            _changePasswordForm.ShowDialog(this);
            _changePasswordForm.Dispose();
            _changePasswordForm = null;
        }

        /// <summary>
        /// The button is enabled only with four or more characters; an empty PIN reaching here
        /// throws instead of calling the core.
        /// </summary>
        private void uxButtonPINOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(uxPINTextBox.Text))
                throw new InvalidDataException("User PIN not specified.");

            _pttCore.LoginWithPin(uxPINTextBox.Text);
            LoginState = ELoginState.Logging;
        }

        /// <summary>
        /// Cancelling the PIN prompt cancels the whole login and returns to the connect page.
        /// </summary>
        private void uxButtonPINCancel_Click(object sender, EventArgs e)
        {
            CancelLoginService();            
        }

        /// <summary>
        /// For example, "123" keeps OK disabled and "1234" enables it; key filtering allows only
        /// digits.
        /// </summary>
        private void ValidatePIN(object sender, EventArgs e)
        {            
            uxButtonPINOk.Enabled = !string.IsNullOrEmpty(uxPINTextBox.Text) && 
                                                    (uxPINTextBox.Text.Length >= 4);            
        }

        /// <summary>
        /// True opens the PUK variant. The field is set while the dialog is open so PIN-change
        /// results reach it.
        /// </summary>
        public void ChangePIN(bool changeByPUK)
        {
            _changePINForm = new ChangePINForm(changeByPUK);
            _changePINForm.ShowDialog(this);
            _changePINForm.Dispose();
            _changePINForm = null;
        }

        /// <summary>
        /// Does nothing while a PIN dialog is already open; otherwise it opens the PUK dialog after
        /// a 200 ms one-shot timer.
        /// </summary>
        public void UnlockCard()
        {
            if (_changePINForm != null)
                return;

            //Timer used in order that after wrong login attepmpt, change PIN will not be open right after login dialog close
            //and user will have chance to see what's wrong
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += UnlockCard_TimerElapsed;
            timer.Enabled = true;            
        }

        /// <summary>
        /// The timer is stopped and disposed on its first tick, so the dialog opens only once.
        /// </summary>
        private void UnlockCard_TimerElapsed(object sender, EventArgs e)
        {
            Timer timer = (Timer)sender;
            timer.Enabled = false;
            timer.Dispose();
            _changePINForm = new ChangePINForm(true);
            _changePINForm.ShowDialog(this);
            _changePINForm.Dispose();
            _changePINForm = null;
        }


        /// <summary>
        /// Runs on a worker thread and only builds the PC data; it touches no controls.
        /// </summary>
        private void LoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {            
            _pcDataInfo = new PcData();            
        }

        /// <summary>
        /// Runs after the PC data is built; outside the designer it initializes the core, and a
        /// failure is reported by InitializePtt.
        /// </summary>
        private void LoadBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!DesignMode)
                InitializePtt();
        }

        /// <summary>
        /// Stops and disposes a running countdown before the component container releases the
        /// tooltips and the worker.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_reconnectTimer != null))
            {
                StopReconnectTimer();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
