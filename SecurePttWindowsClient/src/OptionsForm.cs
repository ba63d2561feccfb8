/*
 * Runs the options dialog. A list on the left picks one of the tab pages, whose fields are bound
 * to the application settings and to the login profile list. OK stores the profiles and settings,
 * and Cancel reloads both. Bound controls write into Properties.Settings.Default as soon as they
 * change, so Cancel works by reloading rather than by never writing. On the sound page a tree of
 * event nodes shares one file box: selecting a node loads its path from settings, leaving the box
 * or browsing writes the path back, and an emptied or missing path clears that node's setting. The
 * certificate page asks the core for three certificates and shows each answer as a picture that
 * can be clicked when it holds data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Security.Cryptography.X509Certificates;
using Utils;

namespace SecurePttWindowsClient
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Released and cleared whenever the selected option page changes.
        /// </summary>
        private WaitCursor _waitCursor;
        private AutoCompleteStringCollection _serverAddressHistory;
        private const int RootNode = 0;
        private const int MoveUp = -1;
        private const int MoveDown = 1;
        /// <summary>
        /// Shared by every Play click; it is stopped before each new file and when focus leaves the
        /// Play button, and it is disposed in Dispose.
        /// </summary>
        private SoundPlayer player = new SoundPlayer();

        #region Enums
        /// <summary>
        /// Positions of the items in the option list on the left. Connection is position 1, which
        /// holds the profiles item and selects the profiles tab.
        /// </summary>
        enum OptionsIndexes
        {
            General = 0,
            Connection = 1,
            Notification = 2,
            Advanced = 3,
            Certificates = 4
        }
        /// <summary>
        /// Page requests for ShowForm. Values 0 to 4 equal list positions. Connection (5) matches
        /// the sixth tab, which has no list item of its own.
        /// </summary>
        public enum OptionsFormPage
        {
            General = 0,
            Profiles = 1,
            Notification = 2,
            Advanced = 3,
            Certificates = 4,
            Connection = 5
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The designer setup must run first, because the localization below indexes into list
        /// items and tree nodes that it creates from resources.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();

            this.Icon = SecurePttWindowsClient.Properties.Resources.icon_calvitia;

            // localize captions of options tree
            this.ApplyLocalizedStrings();

            // expand nodes of notifications
            this.uxSoundNotification.ExpandAll();

            // Mono's drop-down list raises no TextChanged when an item is picked, which the idle
            // time's Text binding waits for to store the choice.
            this.comboBox1.SelectedIndexChanged += (sender, e) => this.comboBox1.DataBindings["Text"].WriteValue();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Overwrites the designer captions with resource strings and gives each sound event node
        /// its Name and Tag. Tag holds the description text shown under the tree. Name is the key
        /// matched by InitializeSoundNotification, uxSoundNotification_AfterSelect,
        /// SaveNotificationSettings and ClearNotificationNodeSettings, so a renamed or added node
        /// needs a matching case in all four.
        /// </summary>
        private void ApplyLocalizedStrings()
        {
            uxOptions.Items[(Int32)OptionsIndexes.General].Text = Properties.Resources.optGeneral;
            // List position 1 is the profiles item, so it takes the profiles caption even though
            // its enum name is Connection.
            uxOptions.Items[(Int32)OptionsIndexes.Connection].Text = Properties.Resources.optProfiles;
            uxOptions.Items[(Int32)OptionsIndexes.Notification].Text = Properties.Resources.optNotification;
            uxOptions.Items[(Int32)OptionsIndexes.Advanced].Text = Properties.Resources.optAdvanced;

            // localize notification part
            // Mono's TreeNode drops the Name stored in the .resx; the event nodes get it here.
            this.uxSoundNotification.Nodes[0].Text = Properties.Resources.optApplication;
            // Assumes the tree built from resources has three root headings with four, six and two
            // children; any other layout makes these indexers throw.
            this.uxSoundNotification.Nodes[0].Nodes[0].Text = Properties.Resources.optWelcome;
            this.uxSoundNotification.Nodes[0].Nodes[0].Tag = Properties.Resources.optWelcomeNote;
            this.uxSoundNotification.Nodes[0].Nodes[0].Name = "nodeWelcome";
            this.uxSoundNotification.Nodes[0].Nodes[1].Text = Properties.Resources.optSignIn;
            this.uxSoundNotification.Nodes[0].Nodes[1].Tag = Properties.Resources.optSignInNote;
            this.uxSoundNotification.Nodes[0].Nodes[1].Name = "nodeSignIn";
            this.uxSoundNotification.Nodes[0].Nodes[2].Text = Properties.Resources.optSignOut;
            this.uxSoundNotification.Nodes[0].Nodes[2].Tag = Properties.Resources.optSignOutNote;
            this.uxSoundNotification.Nodes[0].Nodes[2].Name = "nodeSignOut";
            this.uxSoundNotification.Nodes[0].Nodes[3].Text = Properties.Resources.optNewMessage;
            this.uxSoundNotification.Nodes[0].Nodes[3].Tag = Properties.Resources.optNewMessageNote;
            this.uxSoundNotification.Nodes[0].Nodes[3].Name = "nodeNewMessage";

            this.uxSoundNotification.Nodes[1].Text = Properties.Resources.optConversation;
            this.uxSoundNotification.Nodes[1].Nodes[0].Text = Properties.Resources.optConversationInvite;
            this.uxSoundNotification.Nodes[1].Nodes[0].Tag = Properties.Resources.optConversationInviteNote;
            this.uxSoundNotification.Nodes[1].Nodes[0].Name = "nodeSessionInvite";
            this.uxSoundNotification.Nodes[1].Nodes[1].Text = Properties.Resources.optConversationClose;
            this.uxSoundNotification.Nodes[1].Nodes[1].Tag = Properties.Resources.optConversationCloseNote;
            this.uxSoundNotification.Nodes[1].Nodes[1].Name = "nodeSessionClose";
            this.uxSoundNotification.Nodes[1].Nodes[2].Text = Properties.Resources.optTalkburstAssigned;
            this.uxSoundNotification.Nodes[1].Nodes[2].Tag = Properties.Resources.optTalkburstAssignedNote;
            this.uxSoundNotification.Nodes[1].Nodes[2].Name = "nodeTbAssigned";
            this.uxSoundNotification.Nodes[1].Nodes[3].Text = Properties.Resources.optTalkburstReleased;
            this.uxSoundNotification.Nodes[1].Nodes[3].Tag = Properties.Resources.optTalkburstReleasedNote;
            this.uxSoundNotification.Nodes[1].Nodes[3].Name = "nodeTbReleased";
            this.uxSoundNotification.Nodes[1].Nodes[4].Text = Properties.Resources.optPictureReceived;
            this.uxSoundNotification.Nodes[1].Nodes[4].Tag = Properties.Resources.optPictureReceivedNote;
            this.uxSoundNotification.Nodes[1].Nodes[4].Name = "nodePictureReceived";
            this.uxSoundNotification.Nodes[1].Nodes[5].Text = Properties.Resources.optTextMessageReceived;
            this.uxSoundNotification.Nodes[1].Nodes[5].Tag = Properties.Resources.optTextMessageReceivedNote;
            this.uxSoundNotification.Nodes[1].Nodes[5].Name = "nodeTextReceived";

            this.uxSoundNotification.Nodes[2].Text = Properties.Resources.optCall;
            this.uxSoundNotification.Nodes[2].Nodes[0].Text = Properties.Resources.optIncommingCall;
            this.uxSoundNotification.Nodes[2].Nodes[0].Tag = Properties.Resources.optIncommingCallNote;
            this.uxSoundNotification.Nodes[2].Nodes[0].Name = "nodeIncommingCall";
            this.uxSoundNotification.Nodes[2].Nodes[1].Text = Properties.Resources.optOutgoingCall;
            this.uxSoundNotification.Nodes[2].Nodes[1].Tag = Properties.Resources.optOutgoingCallNote;
            this.uxSoundNotification.Nodes[2].Nodes[1].Name = "nodeOutgoingCall";
        }
        /// <summary>
        /// Sets the title, reads the startup shortcut state into its setting, applies
        /// always-on-top, and then binds the profile editor to the profile list.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // set form texts
            Text = Application.ProductName + Properties.Resources.FormTitleOptions;

            // select first tab
            uxOptions.Select();

            // initialize some checkboxes
            Properties.Settings.Default.AutomaticStart = WindowsStart.ExistStartupShortcutLink();
            
            // load app settings
            LoadSettings();

            // Read after the settings are in place, so the dialog follows the always-on-top choice
            // when it opens.
            TopMost = Properties.Settings.Default.AlwaysOnTop;

            // bind data          
            uxLoginProfilesList.DataSource = ProfMng.Instance.Profiles;
            // The list box and the text boxes below are bound to the same Profiles object, so they
            // share one position: choosing a profile in the list moves every field to that
            // profile.
            uxLoginProfilesList.DisplayMember = "ProfileName";

            // Simple bindings write the edited text back to the profile when the control
            // validates, so the Validating handlers wired in the designer run before a value
            // reaches the profile.
            this.uxLpProfileName.DataBindings.Add("Text", ProfMng.Instance.Profiles, "ProfileName");
            this.uxLpLoginName.DataBindings.Add("Text", ProfMng.Instance.Profiles, "LoginName");
            this.uxLpServerAdress.DataBindings.Add("Text", ProfMng.Instance.Profiles, "ServerAdress");
            this.uxLpServerPort.DataBindings.Add("Text", ProfMng.Instance.Profiles, "ServerPort");

            this.uxLpLoginPassword.DataBindings.Add("Text", ProfMng.Instance.Profiles, "LoginPassword");
            // The password box is editable only while auto login is checked. This binding follows
            // the check box, and uxLpAutoLogin_CheckedChanged sets the same Enabled state by hand.
            this.uxLpLoginPassword.DataBindings.Add("Enabled", this.uxLpAutoLogin, "Checked", false, DataSourceUpdateMode.OnPropertyChanged);

            // Because this binding follows the shared position, moving to another profile can
            // change Checked and so run uxLpAutoLogin_CheckedChanged.
            this.uxLpAutoLogin.DataBindings.Add("Checked", ProfMng.Instance.Profiles, "AutoLogin");

            // Must be -1 for no selection or a valid index into Profiles; any other value makes
            // the list box throw.
            uxLoginProfilesList.SelectedIndex = ProfMng.Instance.ActiveProfileIndex;
        }
        /// <summary>
        /// Switches the tab page to match the clicked list item and refreshes the pages whose
        /// content comes from elsewhere.
        /// </summary>
        private void uxOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_waitCursor != null)
            {
                _waitCursor.Dispose();
                _waitCursor = null;
            }

            // A single-select ListView raises this event with nothing selected while the selection
            // moves from one item to another; that call is ignored.
            if(this.uxOptions.SelectedIndices.Count == 0)
                return;

            switch(this.uxOptions.SelectedIndices[0])
            {
                case (Int32)OptionsIndexes.General:
                    this.uxTabControl.SelectedTab = this.uxOptionsGeneral;
                    break;
                case (Int32)OptionsIndexes.Connection:
                    this.uxTabControl.SelectedTab = this.uxOptionsProfiles;
                    break;
                case (Int32)OptionsIndexes.Notification:
                    this.uxTabControl.SelectedTab = this.uxOptionsNotification;
                    // Checks are refreshed from settings on every visit, so a change made on
                    // another visit shows up again.
                    this.InitializeSoundNotification();
                    break;
                case (Int32)OptionsIndexes.Advanced:
                    this.uxTabControl.SelectedTab = this.uxOptionsAdvanced;
                    break;
                case (Int32)OptionsIndexes.Certificates:
                    this.uxTabControl.SelectedTab = this.uxOptionsCertificates;
                    // The certificates are requested again on each visit, and the pictures are
                    // updated as the answers arrive.
                    GetCertificates();
                    break;
            }
        }
        /// <summary>
        /// Sets each event node's check from whether its setting holds a path; it does not test
        /// whether the file exists. Only the two levels of headings and events are visited, and an
        /// event node with an unknown Name throws.
        /// </summary>
        private void InitializeSoundNotification()
        {
            foreach(TreeNode node in this.uxSoundNotification.Nodes)
            {
                foreach(TreeNode childNode in node.Nodes)
                {
                    switch (childNode.Name)
                    {
                        case "nodeWelcome":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeWelcome));
                            break;
                        case "nodeSignIn":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeSignIn));
                            break;
                        case "nodeSignOut":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeSignOut));
                            break;
                        case "nodeSessionInvite":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeSessionInvite));
                            break;
                        case "nodeSessionClose":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeSessionClose));
                            break;
                        case "nodeTbAssigned":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeTbAssigned));
                            break;
                        case "nodeTbReleased":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeTbReleased));
                            break;
                        case "nodePictureReceived":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodePictureReceived));
                            break;
                        case "nodeTextReceived":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeTextReceived));
                            break;
                        case "nodeIncommingCall":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeIncommingCall));
                            break;
                        case "nodeOutgoingCall":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeOutgoingCall));
                            break;
                        case "nodeNewMessage":
                            childNode.Checked = (!String.IsNullOrEmpty(Properties.Settings.Default.NodeNewMessage));
                            break;
                        default:
                            throw new InvalidOperationException("Not supported sound notification.");
                    }
                }
            }
        }
        /// <summary>
        /// Stores the profiles and the main settings, then closes the modal dialog with OK.
        /// </summary>
        private void uxOk_Click(object sender, EventArgs e)
        {
            this.SaveSettings();
            
            // Setting DialogResult on a form shown with ShowDialog closes it.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Bound controls and the sound page have already written their edits into Settings.Default
        /// and the profile list. Reloading both is what throws those edits away. The Cancel button
        /// has CausesValidation off, so this runs even when a field holds an invalid value.
        /// </summary>
        private void uxCancel_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Reload();
            ProfMng.Instance.LoadProfiles();

            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Keeps the Play button and the node's check in line with the path being typed, and clears
        /// the node's setting once the box is empty.
        /// </summary>
        private void uxFileName_TextChanged(object sender, EventArgs e)
        {
            // The box is also changed in code before any node has been selected; then there is
            // nothing to update.
            if (this.uxSoundNotification.SelectedNode == null) return;

            // Play is allowed only for an existing file, and the node check mirrors that state
            // while typing. AfterSelect sets the check again after loading a path.
            uxPlay.Enabled = (File.Exists(uxFileName.Text)) ? (true) : (false);
            uxSoundNotification.SelectedNode.Checked = uxPlay.Enabled;

            // An empty box clears the setting at once. For a heading node the clear ends in
            // VerifyNodeLevel, which lets level 0 through, so selecting a heading (which empties
            // the box) does not throw.
            if(String.IsNullOrEmpty(this.uxFileName.Text))
            {
                ClearNotificationNodeSettings();
            }
        }
        /// <summary>
        /// Lets the user pick a sound file for the selected event node. The button is enabled only
        /// when an event node is selected, so SelectedNode is not null here.
        /// </summary>
        private void uxBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openSoundFile = new OpenFileDialog())
            {
                openSoundFile.Title = String.Empty;
                openSoundFile.AddExtension = true;
                openSoundFile.Filter = global::SecurePttWindowsClient.Properties.Resources.SoundFilter;
                openSoundFile.FilterIndex = 0;
                openSoundFile.CheckPathExists = true;
                openSoundFile.CheckFileExists = true;
                openSoundFile.RestoreDirectory = true;
                openSoundFile.SupportMultiDottedExtensions = true;
                openSoundFile.ValidateNames = true;
                openSoundFile.DereferenceLinks = true;
                openSoundFile.Multiselect = false;

                // When the dialog is cancelled, the box, the setting and the check stay as they
                // were.
                if (openSoundFile.ShowDialog(this) == DialogResult.OK)
                {
                    // Assigning the text runs uxFileName_TextChanged, which enables Play for the
                    // existing file before the path is saved.
                    this.uxFileName.Text = openSoundFile.FileName;

                    // save this change immediately
                    this.SaveNotificationSettings();

                    // mark node
                    this.uxSoundNotification.SelectedNode.Checked = true;
                }
            }
        }
        /// <summary>
        /// Plays the file named in the box. A missing file is reported up front, and the three load
        /// or playback failures caught below are shown with their exception text; other exceptions
        /// propagate.
        /// </summary>
        private void uxPlay_Click(object sender, EventArgs e)
        {
            //
            // check if specified file exists
            //
            if (!File.Exists(this.uxFileName.Text))
            {
                MsgBox.Show(this, Properties.Resources.SoundFileDoesNotExist, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                return;
            }
            //
            // if file exists, try to play it
            //
            try
            {
                // Stopping first ends any sound still playing from an earlier click before the
                // location changes.
                this.player.Stop();
                this.player.SoundLocation = this.uxFileName.Text;
                this.player.Play();
            }
            catch (System.TimeoutException ex)
            {
                // Raised when loading the sound takes longer than the player's load timeout.
                string _message = string.Format(global::SecurePttWindowsClient.Properties.Resources.UnableToPlayTheSound, ex.Message);
                MsgBox.Show(this, _message, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                string _message = string.Format(global::SecurePttWindowsClient.Properties.Resources.UnableToPlayTheSound, ex.Message);
                MsgBox.Show(this, _message, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
            catch (System.InvalidOperationException ex)
            {
                string _message = string.Format(global::SecurePttWindowsClient.Properties.Resources.UnableToPlayTheSound, ex.Message);
                MsgBox.Show(this, _message, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
        }
        /// <summary>
        /// Stops playback as soon as focus moves off the Play button.
        /// </summary>
        private void uxPlay_Leave(object sender, EventArgs e)
        {
            this.player.Stop();
        }
        /// <summary>
        /// Event nodes (level 1 and deeper) enable the file box and browse button and show their
        /// description; headings disable both and clear the text. Then the node's stored path is
        /// loaded into the box, which runs TextChanged.
        /// </summary>
        private void uxSoundNotification_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only event nodes carry a description string in Tag; headings have no Tag to show.
            if (this.uxSoundNotification.SelectedNode.Level >= 1)
            {
                this.uxFileName.Enabled = true;
                this.uxBrowse.Enabled = true;

                this.uxDescription.Text = (string)this.uxSoundNotification.SelectedNode.Tag;
            }
            else
            {
                this.uxFileName.Enabled = false;
                this.uxBrowse.Enabled = false;
                this.uxDescription.Text = String.Empty;
            }

            // Assigning Text here raises TextChanged, which updates Play and the check before the
            // final line below sets the check again.
            switch (this.uxSoundNotification.SelectedNode.Name)
            {
                case "nodeWelcome":
                    this.uxFileName.Text = Properties.Settings.Default.NodeWelcome;
                    break;
                case "nodeSignIn":
                    this.uxFileName.Text = Properties.Settings.Default.NodeSignIn;
                    break;
                case "nodeSignOut":
                    this.uxFileName.Text = Properties.Settings.Default.NodeSignOut;
                    break;
                case "nodeSessionInvite":
                    this.uxFileName.Text = Properties.Settings.Default.NodeSessionInvite;
                    break;
                case "nodeSessionClose":
                    this.uxFileName.Text = Properties.Settings.Default.NodeSessionClose;
                    break;
                case "nodeTbAssigned":
                    this.uxFileName.Text = Properties.Settings.Default.NodeTbAssigned;
                    break;
                case "nodeTbReleased":
                    this.uxFileName.Text = Properties.Settings.Default.NodeTbReleased;
                    break;
                case "nodePictureReceived":
                    this.uxFileName.Text = Properties.Settings.Default.NodePictureReceived;
                    break;
                case "nodeTextReceived":
                    this.uxFileName.Text = Properties.Settings.Default.NodeTextReceived;
                    break;
                case "nodeIncommingCall":
                    this.uxFileName.Text = Properties.Settings.Default.NodeIncommingCall;
                    break;
                case "nodeOutgoingCall":
                    this.uxFileName.Text = Properties.Settings.Default.NodeOutgoingCall;
                    break;
                case "nodeNewMessage":
                    this.uxFileName.Text = Properties.Settings.Default.NodeNewMessage;
                    break;
                default:
                    // Headings pass the level check and show an empty box; an event node with no
                    // matching case throws.
                    this.VerifyNodeLevel();

                    this.uxFileName.Text = String.Empty;
                    break;
            }

            // Overrides the existence-based check from TextChanged. For example, a stored path to
            // a deleted file leaves Play disabled but the node still checked, because the setting
            // is not empty.
            this.uxSoundNotification.SelectedNode.Checked = (!String.IsNullOrEmpty(this.uxFileName.Text));
        }
        /// <summary>
        /// Guards the default branches of the node switches: level 0 headings have no setting and
        /// pass; any deeper node that reached a default branch has no case and throws.
        /// </summary>
        private void VerifyNodeLevel()
        {
            if (this.uxSoundNotification.SelectedNode.Level > 0)
            {
                throw new InvalidOperationException("Not supported sound notification.");
            }
        }
        /// <summary>
        /// Notification paths are already in Settings.Default because of Leave and Browse, so this
        /// step stores the profile list and then hands saving to the main form.
        /// </summary>
        private void SaveSettings()
        {
            //
            // save app settings
            //
            ProfMng.Instance.StoreProfiles();

            MainForm.Instance.SaveSettings();
        }
        private void LoadSettings()
        {
        }

        /// <summary>
        /// Chooses the folder for session data. The read-only path box also opens this dialog when
        /// clicked.
        /// </summary>
        private void uxDirectoryBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog chooseTheFolder = new FolderBrowserDialog())
            {
                chooseTheFolder.Description = global::SecurePttWindowsClient.Properties.Resources.FolderToSaveSessionData;
                chooseTheFolder.RootFolder = System.Environment.SpecialFolder.Desktop;
                chooseTheFolder.ShowNewFolderButton = true;

                if (chooseTheFolder.ShowDialog(this) == DialogResult.OK)
                {
                    // The path box is bound to SessionDataDirectory with OnPropertyChanged, so
                    // this assignment writes the setting at once; Cancel reloads the old value.
                    this.uxSessionDataDirectory.Text = chooseTheFolder.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The folder label, box and browse button are usable only while saving session data is on.
        /// </summary>
        private void uxSaveSessionData_CheckedChanged(object sender, EventArgs e)
        {
            this.uxSessionDataDirectoryLabel.Enabled = this.uxSaveSessionData.Checked;
            this.uxSessionDataDirectory.Enabled = this.uxSaveSessionData.Checked;
            this.uxDirectoryBrowse.Enabled = this.uxSaveSessionData.Checked;
        }
        /// <summary>
        /// Leave comes before Validating when focus moves, so the typed path is saved first, and
        /// uxFileName_Validating may then clear it again if the file is missing.
        /// </summary>
        private void uxFileName_Leave(object sender, EventArgs e)
        {
            this.SaveNotificationSettings();
        }
        /// <summary>
        /// Writes the box text to the setting of the selected node. Headings have no case here and
        /// keep nothing; with no node selected nothing is written.
        /// </summary>
        private void SaveNotificationSettings()
        {
            if (this.uxSoundNotification.SelectedNode == null) return;

            switch (this.uxSoundNotification.SelectedNode.Name)
            {
                case "nodeWelcome":
                    Properties.Settings.Default.NodeWelcome = this.uxFileName.Text;
                    break;
                case "nodeSignIn":
                    Properties.Settings.Default.NodeSignIn = this.uxFileName.Text;
                    break;
                case "nodeSignOut":
                    Properties.Settings.Default.NodeSignOut = this.uxFileName.Text;
                    break;
                case "nodeSessionInvite":
                    Properties.Settings.Default.NodeSessionInvite = this.uxFileName.Text;
                    break;
                case "nodeSessionClose":
                    Properties.Settings.Default.NodeSessionClose = this.uxFileName.Text;
                    break;
                case "nodeTbAssigned":
                    Properties.Settings.Default.NodeTbAssigned = this.uxFileName.Text;
                    break;
                case "nodeTbReleased":
                    Properties.Settings.Default.NodeTbReleased = this.uxFileName.Text;
                    break;
                case "nodePictureReceived":
                    Properties.Settings.Default.NodePictureReceived = this.uxFileName.Text;
                    break;
                case "nodeTextReceived":
                    Properties.Settings.Default.NodeTextReceived = this.uxFileName.Text;
                    break;
                case "nodeIncommingCall":
                    Properties.Settings.Default.NodeIncommingCall = this.uxFileName.Text;
                    break;
                case "nodeOutgoingCall":
                    Properties.Settings.Default.NodeOutgoingCall = this.uxFileName.Text;
                    break;
                case "nodeNewMessage":
                    Properties.Settings.Default.NodeNewMessage = this.uxFileName.Text;
                    break;
                default:
                    this.VerifyNodeLevel();
                    break;
            }
        }
        /// <summary>
        /// Empties the setting of the selected event node. Callers run it only after a node has
        /// been selected; with SelectedNode null the Name lookup would throw.
        /// </summary>
        private void ClearNotificationNodeSettings()
        {
            switch (this.uxSoundNotification.SelectedNode.Name)
            {
                case "nodeWelcome":
                    Properties.Settings.Default.NodeWelcome = String.Empty;
                    break;
                case "nodeSignIn":
                    Properties.Settings.Default.NodeSignIn = String.Empty;
                    break;
                case "nodeSignOut":
                    Properties.Settings.Default.NodeSignOut = String.Empty;
                    break;
                case "nodeSessionInvite":
                    Properties.Settings.Default.NodeSessionInvite = String.Empty;
                    break;
                case "nodeSessionClose":
                    Properties.Settings.Default.NodeSessionClose = String.Empty;
                    break;
                case "nodeTbAssigned":
                    Properties.Settings.Default.NodeTbAssigned = String.Empty;
                    break;
                case "nodeTbReleased":
                    Properties.Settings.Default.NodeTbReleased = String.Empty;
                    break;
                case "nodePictureReceived":
                    Properties.Settings.Default.NodePictureReceived = String.Empty;
                    break;
                case "nodeTextReceived":
                    Properties.Settings.Default.NodeTextReceived = String.Empty;
                    break;
                case "nodeIncommingCall":
                    Properties.Settings.Default.NodeIncommingCall = String.Empty;
                    break;
                case "nodeOutgoingCall":
                    Properties.Settings.Default.NodeOutgoingCall = String.Empty;
                    break;
                case "nodeNewMessage":
                    Properties.Settings.Default.NodeNewMessage = String.Empty;
                    break;
                default:
                    this.VerifyNodeLevel();
                    break;
            }
        }
        /// <summary>
        /// Rejects a path to a file that does not exist. An empty box is accepted, because empty
        /// means no sound for that event.
        /// </summary>
        private void uxFileName_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(this.uxFileName.Text)) return;

            //
            // check if specified file exists
            //
            bool _isOk = File.Exists(this.uxFileName.Text);

            if (!_isOk)
            {
                MsgBox.Show(this, Properties.Resources.SoundFileDoesNotExist, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);

                // Emptying the box runs TextChanged, and this handler also clears the setting
                // directly, so the path saved by Leave does not survive.
                this.uxFileName.Text = String.Empty;
                this.ClearNotificationNodeSettings();
            }

            // A cancelled Validating keeps focus in the box until it holds an existing file or
            // nothing.
            e.Cancel = !_isOk;
        }
        /// <summary>
        /// Rejects an empty profile name and keeps focus in the field. A name of only spaces is not
        /// empty here and is accepted.
        /// </summary>
        private void ValidateProfileName(object sender, CancelEventArgs e)
        {
            TextBox textbox = sender as TextBox;

            if (String.IsNullOrEmpty(textbox.Text))
            {
                MsgBox.Show(this, Properties.Resources.EnterProfileName, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                textbox.SelectAll();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// An empty address is accepted. Otherwise the text must parse as a DNS host name, an IPv4
        /// address or an IPv6 address. TrimWhitespaces is subscribed first, so leading and trailing
        /// spaces are gone before this check.
        /// </summary>
        private void ValidateServerDomain(object sender, CancelEventArgs e)
        {
            // domain is not set, skip
            TextBox textbox = sender as TextBox;

            // For example, a name containing an inner space gives UriHostNameType.Unknown and is
            // rejected, while a plain dotted name passes as Dns.
            if (!String.IsNullOrEmpty(textbox.Text) && Uri.CheckHostName(textbox.Text) == UriHostNameType.Unknown)
            {
                MsgBox.Show(this, Properties.Resources.IncorrectServerDomainAddress, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                textbox.SelectAll();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Accepts only a whole number from 1 to 65535. The key filter blocks most bad input while
        /// typing, but this check also catches pasted text and an empty box.
        /// </summary>
        private void ValidateServerPort(object sender, CancelEventArgs e)
        {
            TextBox textbox = sender as TextBox;

            int _port;
            // NumberStyles.None allows digits only, with no sign or whitespace. So "8080" passes,
            // while "", "0", "+80" and "70000" are all rejected.
            if (!Int32.TryParse(textbox.Text, System.Globalization.NumberStyles.None, null, out _port) ||
                _port < 1 || _port > 65535)
            {
                MsgBox.Show(this, Properties.Resources.IncorrectTCPIPPort, Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                textbox.SelectAll();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Opens the dialog modally on the requested page and returns how it was closed.
        /// </summary>
        public DialogResult ShowForm(OptionsFormPage page)
        {
            // The page value is used directly as an index into the option list for values 0 to 4;
            // Connection (5) has no list item of its own and selects the connection item instead.
            this.uxOptions.Items[(page == OptionsFormPage.Connection) ? (Int32)OptionsIndexes.Connection : (Int32)page].Selected = true;
            // Blocks until the dialog closes through OK, Cancel or CloseForm.
            this.ShowDialog();
            
            return this.DialogResult;
        }
        /// <summary>
        /// Closes the dialog from outside, dropping unsaved settings edits. Unlike the Cancel
        /// button, it does not reload the profile list.
        /// </summary>
        public void CloseForm()
        {
            // discard changes
            Properties.Settings.Default.Reload();

            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void uxAutoActivateAudio_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disabling the panel also disables every control inside it, so the whole sound editor
        /// follows this one check box.
        /// </summary>
        private void uxEnableNotifications_CheckedChanged_1(object sender, EventArgs e)
        {
            this.uxSubpanelNotifications.Enabled = this.uxEnableNotifications.Checked;
        }

        /// <summary>
        /// Shows whether a certificate is present. An empty array gives the grey image, the default
        /// cursor and a null Tag, so a click does nothing. Otherwise the picture turns red, gets a
        /// hand cursor and keeps the bytes in Tag for UserShowCert_Click.
        /// </summary>
        private void StoreCertificateDataToTag(PictureBox component, Array certData)
        {
            if (certData.Length == 0)
            {
                component.BackgroundImage = Properties.Resources.cert_grey;
                component.Cursor = Cursors.Default;
                component.Tag = null;
            }
            else
            {
                component.BackgroundImage = Properties.Resources.cert_red;
                component.Cursor = Cursors.Hand;
                component.Tag = certData;
            }
        }

        /// <summary>
        /// Asks the core for the server's and the user's certificates; each answer lands in its
        /// picture through OnGetCertificateByRIDCnf.
        /// </summary>
        private void GetCertificates()
        {
            SPttComLib.PttCom pttCore = MainForm.Instance.PttCore;
            // Removing before adding keeps exactly one subscription, however many times the
            // certificates page is opened.
            pttCore.OnGetCertificateByRIDCnf -= OnGetCertificateByRIDCnf;
            pttCore.OnGetCertificateByRIDCnf += OnGetCertificateByRIDCnf;
            pttCore.GetCertificateByRID(SPttComLib.EReservedCertificateID.eLastServerCertificate, false);
            pttCore.GetCertificateByRID(SPttComLib.EReservedCertificateID.eUserCryptCertificate, false);
            pttCore.GetCertificateByRID(SPttComLib.EReservedCertificateID.eUserSignCertificate, false);
        }

        /// <summary>
        /// Routes each answer to its picture by the reserved ID. Only the leaf certificate is
        /// shown; the CA and root arrays and any other ID are ignored.
        /// </summary>
        private void OnGetCertificateByRIDCnf(Array cert, Array caCert, Array rootCert, SPttComLib.EReservedCertificateID rid)
        {
            switch (rid)
            {
                case SPttComLib.EReservedCertificateID.eLastServerCertificate:
                    StoreCertificateDataToTag(uxPicture_ServerCert, cert);
                    break;
                case SPttComLib.EReservedCertificateID.eUserCryptCertificate:
                    StoreCertificateDataToTag(uxPicture_UserCryptCert, cert);
                    break;
                case SPttComLib.EReservedCertificateID.eUserSignCertificate:
                    StoreCertificateDataToTag(uxPicture_UserSignCert, cert);
                    break;
            }
        }

        /// <summary>
        /// Unsubscribes so that answers arriving after the dialog has closed no longer reach this
        /// form's pictures.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            MainForm.Instance.PttCore.OnGetCertificateByRIDCnf -= OnGetCertificateByRIDCnf;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Expects the array to be a byte array holding an encoded certificate. The Windows
        /// certificate dialog is tried first, with a message box as the fallback when that dialog
        /// is not implemented. Null data or undecodable bytes are reported with the exception text.
        /// </summary>
        private void ShowCertificate(Array data)
        {
            try
            {
                X509Certificate2UI.DisplayCertificate(new X509Certificate2((byte[])data), this.Handle);
            }
            catch (NotImplementedException)
            {
                // Mono has no certificate dialog.
                MsgBox.ShowCertificate(this, new X509Certificate2((byte[])data), this.Text);
            }
            catch (ArgumentNullException ex)
            {
                string _message = string.Format(global::SecurePttWindowsClient.Properties.Resources.UnableToDisplayCertificate, ex.Message);
                MsgBox.Show(this, _message, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                string _message = string.Format(global::SecurePttWindowsClient.Properties.Resources.UnableToDisplayCertificate, ex.Message);
                MsgBox.Show(this, _message, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            }
        }

        /// <summary>
        /// Shared by all three certificate pictures; the sender tells which one was clicked, and a
        /// null Tag means no certificate, so nothing opens.
        /// </summary>
        private void UserShowCert_Click(object sender, EventArgs e)
        {
            Array _tag;

            //
            // show certificate dialog window
            //
            _tag = (sender as PictureBox).Tag as Array;
            if (_tag != null)
            {
                this.ShowCertificate(_tag);
            }
        }
        /// <summary>
        /// Finds the lowest free default name by trying the resource name followed by 1 to 99 in
        /// turn, with case-sensitive comparison. For example, with the names ending in 1 and 3
        /// already used, 1 is taken and 2 is returned. If all 99 are taken, the result is empty.
        /// </summary>
        private string GetProfileName()
        {
            string _profileName = String.Empty;

            for (int i = 1; i < 100; i++)
            {
                _profileName = String.Format("{0} {1}", Properties.Resources.DefaultProfileName, i);

                bool _nameIsTaken = false;

                foreach (ProfMng.UserProfile _profile in ProfMng.Instance.Profiles)
                {
                    if (_profile.ProfileName == _profileName)
                    {
                        _nameIsTaken = true;
                    }
                }

                if (!_nameIsTaken)
                    return _profileName;
            }

            return String.Empty;
        }

        /// <summary>
        /// Appends a profile with the next free default name, selects it and moves focus to its
        /// login name field.
        /// </summary>
        private void uxButtonAddProfile_Click(object sender, EventArgs e)
        {
            // find name for new profile
            string _profileName = this.GetProfileName();

            //
            // Create new profile and select it
            //
            ProfMng.Instance.Profiles.Add(new ProfMng.UserProfile(_profileName, false));
            // The new profile is appended at the end of the bound list, so the last list index is
            // the new one; selecting it moves the bound fields onto it.
            this.uxLoginProfilesList.SelectedIndex = this.uxLoginProfilesList.Items.Count - 1;

            this.uxLpLoginName.Focus();
        }

        /// <summary>
        /// Removes the selected profile; with nothing selected (index -1), nothing happens.
        /// </summary>
        private void uxButtonRemoveProfile_Click(object sender, EventArgs e)
        {
            if (this.uxLoginProfilesList.SelectedIndex >= 0)
            {
                ProfMng.Instance.Profiles.RemoveAt(this.uxLoginProfilesList.SelectedIndex);
            }
        }

        /// <summary>
        /// Turning auto login off clears the stored credentials of the selected profile and
        /// disables the password box.
        /// </summary>
        private void uxLpAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.uxLpAutoLogin.Checked == false)
            {
                if (this.uxLoginProfilesList.SelectedIndex >= 0)
                {
                    // This also runs when moving to another profile changes the bound check from
                    // on to off; the credentials cleared are those of the profile selected at that
                    // moment.
                    ProfMng.Instance.Profiles[this.uxLoginProfilesList.SelectedIndex].ClearCredentials();
                }
            }

            this.uxLpLoginPassword.Enabled = this.uxLpAutoLogin.Checked;
        }

        /// <summary>
        /// Drops typed characters that are neither digits nor control keys, so Backspace and
        /// clipboard shortcuts still work in the port box.
        /// </summary>
        private void OnlyNumericFormatInput(object sender, KeyPressEventArgs e)
        {
            // Setting Handled keeps the character out of the text box.
            if ((!char.IsDigit(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Strips leading and trailing whitespace during Validating; it is attached to the server
        /// address and login name boxes.
        /// </summary>
        private void TrimWhitespaces(object sender, System.EventArgs e)
        {
            (sender as Control).Text = (sender as Control).Text.Trim();
        }

        /// <summary>
        /// Takes effect as soon as the box is ticked or cleared, without waiting for OK.
        /// </summary>
        private void uxPreventSleepCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.uxPreventSleepCheckBox.Checked)
            {
                PowerMng.PreventSleep();
            }
            else
            {
                PowerMng.AllowSleep();
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Also disposes the shared sound player, which stops it from being used after the form is
        /// gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.player != null)
                {
                    this.player.Dispose();
                    this.player = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
