namespace SecurePttWindowsClient
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.uxTabControl = new System.Windows.Forms.TabControl();
            this.uxOptionsGeneral = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.uxPreventSleepCheckBox = new System.Windows.Forms.CheckBox();
            this.uxAutoConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.uxStartWithOs = new System.Windows.Forms.CheckBox();
            this.uxOptionsProfiles = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uxLpLoginPassword = new System.Windows.Forms.TextBox();
            this.uxLpAutoLogin = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.uxLpServerPort = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.uxLpServerAdress = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.uxLpLoginName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.uxLpProfileName = new System.Windows.Forms.TextBox();
            this.uxLoginProfilesList = new System.Windows.Forms.ListBox();
            this.uxButtonRemoveProfile = new MyButton();
            this.uxButtonAddProfile = new MyButton();
            this.uxOptionsNotification = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.uxEnableNotifications = new System.Windows.Forms.CheckBox();
            this.uxSubpanelNotifications = new System.Windows.Forms.Panel();
            this.uxSoundNotification = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.uxDescription = new System.Windows.Forms.Label();
            this.uxFileName = new System.Windows.Forms.TextBox();
            this.uxBrowse = new MyButton();
            this.uxPlay = new MyButton();
            this.imageListSoundControl = new System.Windows.Forms.ImageList(this.components);
            this.uxOptionsAdvanced = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.uxAutoActivateAudio = new System.Windows.Forms.CheckBox();
            this.uxDirectoryBrowse = new MyButton();
            this.uxSaveSessionData = new System.Windows.Forms.CheckBox();
            this.uxSessionDataDirectoryLabel = new System.Windows.Forms.Label();
            this.uxSessionDataDirectory = new System.Windows.Forms.TextBox();
            this.uxWarnBeforeSessionClose = new System.Windows.Forms.CheckBox();
            this.uxAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.uxOptionsCertificates = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.uxPicture_ServerCert = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.uxPicture_UserCryptCert = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.uxPicture_UserSignCert = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxOptionsConnection = new System.Windows.Forms.TabPage();
            this.imageListOthers = new System.Windows.Forms.ImageList(this.components);
            this.uxOptions = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageListOptions = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxOk = new MyButton();
            this.uxCancel = new MyButton();
            this.uxTabControl.SuspendLayout();
            this.uxOptionsGeneral.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.uxOptionsProfiles.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.uxOptionsNotification.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.uxSubpanelNotifications.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.uxOptionsAdvanced.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.uxOptionsCertificates.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture_ServerCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture_UserCryptCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture_UserSignCert)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxTabControl
            // 
            this.uxTabControl.Controls.Add(this.uxOptionsGeneral);
            this.uxTabControl.Controls.Add(this.uxOptionsProfiles);
            this.uxTabControl.Controls.Add(this.uxOptionsNotification);
            this.uxTabControl.Controls.Add(this.uxOptionsAdvanced);
            this.uxTabControl.Controls.Add(this.uxOptionsCertificates);
            this.uxTabControl.Controls.Add(this.uxOptionsConnection);
            resources.ApplyResources(this.uxTabControl, "uxTabControl");
            this.uxTabControl.Multiline = true;
            this.uxTabControl.Name = "uxTabControl";
            this.uxTabControl.SelectedIndex = 0;
            // 
            // uxOptionsGeneral
            // 
            this.uxOptionsGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxOptionsGeneral.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.uxOptionsGeneral, "uxOptionsGeneral");
            this.uxOptionsGeneral.Name = "uxOptionsGeneral";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.uxPreventSleepCheckBox);
            this.groupBox3.Controls.Add(this.uxAutoConnectCheckBox);
            this.groupBox3.Controls.Add(this.uxStartWithOs);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // uxPreventSleepCheckBox
            // 
            resources.ApplyResources(this.uxPreventSleepCheckBox, "uxPreventSleepCheckBox");
            this.uxPreventSleepCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxPreventSleepCheckBox.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.PreventSleep;
            this.uxPreventSleepCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxPreventSleepCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "PreventSleep", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxPreventSleepCheckBox.Name = "uxPreventSleepCheckBox";
            this.uxPreventSleepCheckBox.UseVisualStyleBackColor = false;
            this.uxPreventSleepCheckBox.CheckedChanged += new System.EventHandler(this.uxPreventSleepCheckBox_CheckedChanged);
            // 
            // uxAutoConnectCheckBox
            // 
            resources.ApplyResources(this.uxAutoConnectCheckBox, "uxAutoConnectCheckBox");
            this.uxAutoConnectCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.uxAutoConnectCheckBox.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.AutomaticConnect;
            this.uxAutoConnectCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "AutomaticConnect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxAutoConnectCheckBox.Name = "uxAutoConnectCheckBox";
            this.uxAutoConnectCheckBox.UseVisualStyleBackColor = false;
            // 
            // uxStartWithOs
            // 
            resources.ApplyResources(this.uxStartWithOs, "uxStartWithOs");
            this.uxStartWithOs.BackColor = System.Drawing.Color.Transparent;
            this.uxStartWithOs.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.AutomaticStart;
            this.uxStartWithOs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxStartWithOs.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "AutomaticStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxStartWithOs.Name = "uxStartWithOs";
            this.uxStartWithOs.UseVisualStyleBackColor = false;
            // 
            // uxOptionsProfiles
            // 
            this.uxOptionsProfiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxOptionsProfiles.Controls.Add(this.groupBox9);
            resources.ApplyResources(this.uxOptionsProfiles, "uxOptionsProfiles");
            this.uxOptionsProfiles.Name = "uxOptionsProfiles";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox1);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.uxLpServerPort);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.uxLpServerAdress);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Controls.Add(this.uxLpLoginName);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this.uxLpProfileName);
            this.groupBox9.Controls.Add(this.uxLoginProfilesList);
            this.groupBox9.Controls.Add(this.uxButtonRemoveProfile);
            this.groupBox9.Controls.Add(this.uxButtonAddProfile);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uxLpLoginPassword);
            this.groupBox1.Controls.Add(this.uxLpAutoLogin);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // uxLpLoginPassword
            // 
            resources.ApplyResources(this.uxLpLoginPassword, "uxLpLoginPassword");
            this.uxLpLoginPassword.Name = "uxLpLoginPassword";
            this.uxLpLoginPassword.UseSystemPasswordChar = true;
            // 
            // uxLpAutoLogin
            // 
            resources.ApplyResources(this.uxLpAutoLogin, "uxLpAutoLogin");
            this.uxLpAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.uxLpAutoLogin.Name = "uxLpAutoLogin";
            this.uxLpAutoLogin.UseVisualStyleBackColor = false;
            this.uxLpAutoLogin.CheckedChanged += new System.EventHandler(this.uxLpAutoLogin_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // uxLpServerPort
            // 
            resources.ApplyResources(this.uxLpServerPort, "uxLpServerPort");
            this.uxLpServerPort.Name = "uxLpServerPort";
            this.uxLpServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumericFormatInput);
            this.uxLpServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateServerPort);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // uxLpServerAdress
            // 
            resources.ApplyResources(this.uxLpServerAdress, "uxLpServerAdress");
            this.uxLpServerAdress.Name = "uxLpServerAdress";
            this.uxLpServerAdress.Validating += new System.ComponentModel.CancelEventHandler(this.TrimWhitespaces);
            this.uxLpServerAdress.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateServerDomain);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // uxLpLoginName
            // 
            resources.ApplyResources(this.uxLpLoginName, "uxLpLoginName");
            this.uxLpLoginName.Name = "uxLpLoginName";
            this.uxLpLoginName.Validating += new System.ComponentModel.CancelEventHandler(this.TrimWhitespaces);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // uxLpProfileName
            // 
            resources.ApplyResources(this.uxLpProfileName, "uxLpProfileName");
            this.uxLpProfileName.Name = "uxLpProfileName";
            this.uxLpProfileName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateProfileName);
            // 
            // uxLoginProfilesList
            // 
            resources.ApplyResources(this.uxLoginProfilesList, "uxLoginProfilesList");
            this.uxLoginProfilesList.FormattingEnabled = true;
            this.uxLoginProfilesList.Name = "uxLoginProfilesList";
            // 
            // uxButtonRemoveProfile
            // 
            this.uxButtonRemoveProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonRemoveProfile.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonRemoveProfile.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonRemoveProfile.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonRemoveProfile.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonRemoveProfile, "uxButtonRemoveProfile");
            this.uxButtonRemoveProfile.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonRemoveProfile.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonRemoveProfile.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonRemoveProfile.Name = "uxButtonRemoveProfile";
            this.uxButtonRemoveProfile.UseVisualStyleBackColor = false;
            this.uxButtonRemoveProfile.Click += new System.EventHandler(this.uxButtonRemoveProfile_Click);
            // 
            // uxButtonAddProfile
            // 
            this.uxButtonAddProfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonAddProfile.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonAddProfile.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonAddProfile.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonAddProfile.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonAddProfile, "uxButtonAddProfile");
            this.uxButtonAddProfile.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonAddProfile.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonAddProfile.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonAddProfile.Name = "uxButtonAddProfile";
            this.uxButtonAddProfile.UseVisualStyleBackColor = false;
            this.uxButtonAddProfile.Click += new System.EventHandler(this.uxButtonAddProfile_Click);
            // 
            // uxOptionsNotification
            // 
            this.uxOptionsNotification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxOptionsNotification.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.uxOptionsNotification, "uxOptionsNotification");
            this.uxOptionsNotification.Name = "uxOptionsNotification";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.uxEnableNotifications);
            this.groupBox6.Controls.Add(this.uxSubpanelNotifications);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // uxEnableNotifications
            // 
            resources.ApplyResources(this.uxEnableNotifications, "uxEnableNotifications");
            this.uxEnableNotifications.BackColor = System.Drawing.Color.Transparent;
            this.uxEnableNotifications.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.NotificationsEnabled;
            this.uxEnableNotifications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxEnableNotifications.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "NotificationsEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxEnableNotifications.Name = "uxEnableNotifications";
            this.uxEnableNotifications.UseVisualStyleBackColor = false;
            this.uxEnableNotifications.CheckedChanged += new System.EventHandler(this.uxEnableNotifications_CheckedChanged_1);
            // 
            // uxSubpanelNotifications
            // 
            this.uxSubpanelNotifications.Controls.Add(this.uxSoundNotification);
            this.uxSubpanelNotifications.Controls.Add(this.label6);
            this.uxSubpanelNotifications.Controls.Add(this.groupBox7);
            this.uxSubpanelNotifications.Controls.Add(this.uxFileName);
            this.uxSubpanelNotifications.Controls.Add(this.uxBrowse);
            this.uxSubpanelNotifications.Controls.Add(this.uxPlay);
            resources.ApplyResources(this.uxSubpanelNotifications, "uxSubpanelNotifications");
            this.uxSubpanelNotifications.Name = "uxSubpanelNotifications";
            // 
            // uxSoundNotification
            // 
            this.uxSoundNotification.BackColor = System.Drawing.Color.White;
            this.uxSoundNotification.HideSelection = false;
            resources.ApplyResources(this.uxSoundNotification, "uxSoundNotification");
            this.uxSoundNotification.Name = "uxSoundNotification";
            this.uxSoundNotification.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("uxSoundNotification.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("uxSoundNotification.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("uxSoundNotification.Nodes2")))});
            this.uxSoundNotification.ShowPlusMinus = false;
            this.uxSoundNotification.ShowRootLines = false;
            this.uxSoundNotification.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.uxSoundNotification_AfterSelect);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.uxDescription);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // uxDescription
            // 
            resources.ApplyResources(this.uxDescription, "uxDescription");
            this.uxDescription.Name = "uxDescription";
            // 
            // uxFileName
            // 
            this.uxFileName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxFileName, "uxFileName");
            this.uxFileName.Name = "uxFileName";
            this.uxFileName.TextChanged += new System.EventHandler(this.uxFileName_TextChanged);
            this.uxFileName.Leave += new System.EventHandler(this.uxFileName_Leave);
            this.uxFileName.Validating += new System.ComponentModel.CancelEventHandler(this.uxFileName_Validating);
            // 
            // uxBrowse
            // 
            this.uxBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxBrowse.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxBrowse.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxBrowse.BorderPushed = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.uxBrowse, "uxBrowse");
            this.uxBrowse.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxBrowse.ForeColor = System.Drawing.Color.DarkRed;
            this.uxBrowse.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxBrowse.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxBrowse.Name = "uxBrowse";
            this.uxBrowse.UseVisualStyleBackColor = false;
            this.uxBrowse.Click += new System.EventHandler(this.uxBrowse_Click);
            // 
            // uxPlay
            // 
            this.uxPlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxPlay.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxPlay.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxPlay.BorderPushed = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.uxPlay, "uxPlay");
            this.uxPlay.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxPlay.ForeColor = System.Drawing.Color.DarkRed;
            this.uxPlay.ImageList = this.imageListSoundControl;
            this.uxPlay.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxPlay.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxPlay.Name = "uxPlay";
            this.uxPlay.UseVisualStyleBackColor = false;
            this.uxPlay.Click += new System.EventHandler(this.uxPlay_Click);
            this.uxPlay.Leave += new System.EventHandler(this.uxPlay_Leave);
            // 
            // imageListSoundControl
            // 
            this.imageListSoundControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSoundControl.ImageStream")));
            this.imageListSoundControl.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSoundControl.Images.SetKeyName(0, "play_16x16.png");
            this.imageListSoundControl.Images.SetKeyName(1, "stop_16x16.png");
            // 
            // uxOptionsAdvanced
            // 
            this.uxOptionsAdvanced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxOptionsAdvanced.Controls.Add(this.groupBox8);
            this.uxOptionsAdvanced.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.uxOptionsAdvanced, "uxOptionsAdvanced");
            this.uxOptionsAdvanced.Name = "uxOptionsAdvanced";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.comboBox1);
            this.groupBox8.Controls.Add(this.label12);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SecurePttWindowsClient.Properties.Settings.Default, "TimeToGoToAwayState", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            resources.GetString("comboBox1.Items"),
            resources.GetString("comboBox1.Items1"),
            resources.GetString("comboBox1.Items2"),
            resources.GetString("comboBox1.Items3"),
            resources.GetString("comboBox1.Items4")});
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Text = global::SecurePttWindowsClient.Properties.Settings.Default.TimeToGoToAwayState;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.uxAutoActivateAudio);
            this.groupBox5.Controls.Add(this.uxDirectoryBrowse);
            this.groupBox5.Controls.Add(this.uxSaveSessionData);
            this.groupBox5.Controls.Add(this.uxSessionDataDirectoryLabel);
            this.groupBox5.Controls.Add(this.uxSessionDataDirectory);
            this.groupBox5.Controls.Add(this.uxWarnBeforeSessionClose);
            this.groupBox5.Controls.Add(this.uxAlwaysOnTop);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // uxAutoActivateAudio
            // 
            resources.ApplyResources(this.uxAutoActivateAudio, "uxAutoActivateAudio");
            this.uxAutoActivateAudio.BackColor = System.Drawing.Color.Transparent;
            this.uxAutoActivateAudio.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.AutoActivateSession;
            this.uxAutoActivateAudio.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "AutoActivateSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxAutoActivateAudio.Name = "uxAutoActivateAudio";
            this.uxAutoActivateAudio.UseVisualStyleBackColor = false;
            this.uxAutoActivateAudio.CheckedChanged += new System.EventHandler(this.uxAutoActivateAudio_CheckedChanged);
            // 
            // uxDirectoryBrowse
            // 
            this.uxDirectoryBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxDirectoryBrowse.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxDirectoryBrowse.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxDirectoryBrowse.BorderPushed = System.Drawing.Color.LightGray;
            this.uxDirectoryBrowse.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxDirectoryBrowse, "uxDirectoryBrowse");
            this.uxDirectoryBrowse.ForeColor = System.Drawing.Color.DarkRed;
            this.uxDirectoryBrowse.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxDirectoryBrowse.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxDirectoryBrowse.Name = "uxDirectoryBrowse";
            this.uxDirectoryBrowse.UseVisualStyleBackColor = false;
            this.uxDirectoryBrowse.Click += new System.EventHandler(this.uxDirectoryBrowse_Click);
            // 
            // uxSaveSessionData
            // 
            resources.ApplyResources(this.uxSaveSessionData, "uxSaveSessionData");
            this.uxSaveSessionData.BackColor = System.Drawing.Color.Transparent;
            this.uxSaveSessionData.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.SaveSessionData;
            this.uxSaveSessionData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxSaveSessionData.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "SaveSessionData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxSaveSessionData.Name = "uxSaveSessionData";
            this.uxSaveSessionData.UseVisualStyleBackColor = false;
            this.uxSaveSessionData.CheckedChanged += new System.EventHandler(this.uxSaveSessionData_CheckedChanged);
            // 
            // uxSessionDataDirectoryLabel
            // 
            resources.ApplyResources(this.uxSessionDataDirectoryLabel, "uxSessionDataDirectoryLabel");
            this.uxSessionDataDirectoryLabel.Name = "uxSessionDataDirectoryLabel";
            // 
            // uxSessionDataDirectory
            // 
            this.uxSessionDataDirectory.BackColor = System.Drawing.Color.White;
            this.uxSessionDataDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxSessionDataDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::SecurePttWindowsClient.Properties.Settings.Default, "SessionDataDirectory", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxSessionDataDirectory, "uxSessionDataDirectory");
            this.uxSessionDataDirectory.Name = "uxSessionDataDirectory";
            this.uxSessionDataDirectory.ReadOnly = true;
            this.uxSessionDataDirectory.Text = global::SecurePttWindowsClient.Properties.Settings.Default.SessionDataDirectory;
            this.uxSessionDataDirectory.Click += new System.EventHandler(this.uxDirectoryBrowse_Click);
            // 
            // uxWarnBeforeSessionClose
            // 
            resources.ApplyResources(this.uxWarnBeforeSessionClose, "uxWarnBeforeSessionClose");
            this.uxWarnBeforeSessionClose.BackColor = System.Drawing.Color.Transparent;
            this.uxWarnBeforeSessionClose.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.WarnBeforeSessionWindowClose;
            this.uxWarnBeforeSessionClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxWarnBeforeSessionClose.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "WarnBeforeSessionWindowClose", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxWarnBeforeSessionClose.Name = "uxWarnBeforeSessionClose";
            this.uxWarnBeforeSessionClose.UseVisualStyleBackColor = false;
            // 
            // uxAlwaysOnTop
            // 
            resources.ApplyResources(this.uxAlwaysOnTop, "uxAlwaysOnTop");
            this.uxAlwaysOnTop.BackColor = System.Drawing.Color.Transparent;
            this.uxAlwaysOnTop.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.AlwaysOnTop;
            this.uxAlwaysOnTop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "AlwaysOnTop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxAlwaysOnTop.Name = "uxAlwaysOnTop";
            this.uxAlwaysOnTop.UseVisualStyleBackColor = false;
            // 
            // uxOptionsCertificates
            // 
            this.uxOptionsCertificates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxOptionsCertificates.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.uxOptionsCertificates, "uxOptionsCertificates");
            this.uxOptionsCertificates.Name = "uxOptionsCertificates";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.uxPicture_ServerCert);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.uxPicture_UserCryptCert);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.uxPicture_UserSignCert);
            this.groupBox4.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // uxPicture_ServerCert
            // 
            this.uxPicture_ServerCert.BackgroundImage = global::SecurePttWindowsClient.Properties.Resources.cert_grey;
            resources.ApplyResources(this.uxPicture_ServerCert, "uxPicture_ServerCert");
            this.uxPicture_ServerCert.Cursor = System.Windows.Forms.Cursors.Default;
            this.uxPicture_ServerCert.Name = "uxPicture_ServerCert";
            this.uxPicture_ServerCert.TabStop = false;
            this.uxPicture_ServerCert.Click += new System.EventHandler(this.UserShowCert_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // uxPicture_UserCryptCert
            // 
            this.uxPicture_UserCryptCert.BackgroundImage = global::SecurePttWindowsClient.Properties.Resources.cert_grey;
            resources.ApplyResources(this.uxPicture_UserCryptCert, "uxPicture_UserCryptCert");
            this.uxPicture_UserCryptCert.Cursor = System.Windows.Forms.Cursors.Default;
            this.uxPicture_UserCryptCert.Name = "uxPicture_UserCryptCert";
            this.uxPicture_UserCryptCert.TabStop = false;
            this.uxPicture_UserCryptCert.Click += new System.EventHandler(this.UserShowCert_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // uxPicture_UserSignCert
            // 
            this.uxPicture_UserSignCert.BackgroundImage = global::SecurePttWindowsClient.Properties.Resources.cert_grey;
            resources.ApplyResources(this.uxPicture_UserSignCert, "uxPicture_UserSignCert");
            this.uxPicture_UserSignCert.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.uxPicture_UserSignCert.Name = "uxPicture_UserSignCert";
            this.uxPicture_UserSignCert.TabStop = false;
            this.uxPicture_UserSignCert.Click += new System.EventHandler(this.UserShowCert_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // uxOptionsConnection
            // 
            this.uxOptionsConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            resources.ApplyResources(this.uxOptionsConnection, "uxOptionsConnection");
            this.uxOptionsConnection.Name = "uxOptionsConnection";
            // 
            // imageListOthers
            // 
            this.imageListOthers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOthers.ImageStream")));
            this.imageListOthers.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOthers.Images.SetKeyName(0, "login_profile_icon.png");
            // 
            // uxOptions
            // 
            this.uxOptions.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.uxOptions.BackColor = System.Drawing.Color.White;
            this.uxOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.uxOptions, "uxOptions");
            this.uxOptions.FullRowSelect = true;
            this.uxOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.uxOptions.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("uxOptions.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("uxOptions.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("uxOptions.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("uxOptions.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("uxOptions.Items4")))});
            this.uxOptions.MultiSelect = false;
            this.uxOptions.Name = "uxOptions";
            this.uxOptions.SmallImageList = this.imageListOptions;
            this.uxOptions.UseCompatibleStateImageBehavior = false;
            this.uxOptions.View = System.Windows.Forms.View.Details;
            this.uxOptions.SelectedIndexChanged += new System.EventHandler(this.uxOptions_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // imageListOptions
            // 
            this.imageListOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOptions.ImageStream")));
            this.imageListOptions.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOptions.Images.SetKeyName(0, "general.png");
            this.imageListOptions.Images.SetKeyName(1, "profiles.png");
            this.imageListOptions.Images.SetKeyName(2, "notifications.png");
            this.imageListOptions.Images.SetKeyName(3, "advanced.png");
            this.imageListOptions.Images.SetKeyName(4, "certificate.png");
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.uxTabControl);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // uxOk
            // 
            resources.ApplyResources(this.uxOk, "uxOk");
            this.uxOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxOk.BorderPushed = System.Drawing.Color.LightGray;
            this.uxOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxOk.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxOk.Name = "uxOk";
            this.uxOk.UseVisualStyleBackColor = false;
            this.uxOk.Click += new System.EventHandler(this.uxOk_Click);
            // 
            // uxCancel
            // 
            resources.ApplyResources(this.uxCancel, "uxCancel");
            this.uxCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxCancel.CausesValidation = false;
            this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancel.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.UseVisualStyleBackColor = false;
            this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.uxOptions);
            this.Controls.Add(this.uxCancel);
            this.Controls.Add(this.uxOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OptionsForm";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.uxTabControl.ResumeLayout(false);
            this.uxOptionsGeneral.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.uxOptionsProfiles.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.uxOptionsNotification.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.uxSubpanelNotifications.ResumeLayout(false);
            this.uxSubpanelNotifications.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.uxOptionsAdvanced.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.uxOptionsCertificates.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture_ServerCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture_UserCryptCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxPicture_UserSignCert)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage uxOptionsConnection;
        private MyButton uxOk;
        private System.Windows.Forms.TabPage uxOptionsProfiles;
        private MyButton uxCancel;
        private System.Windows.Forms.ListView uxOptions;
        private System.Windows.Forms.ImageList imageListOptions;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TabPage uxOptionsNotification;
        private System.Windows.Forms.TabPage uxOptionsGeneral;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox uxStartWithOs;
        private System.Windows.Forms.TabPage uxOptionsAdvanced;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox uxAlwaysOnTop;
        private System.Windows.Forms.CheckBox uxWarnBeforeSessionClose;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TreeView uxSoundNotification;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox uxFileName;
        private System.Windows.Forms.GroupBox groupBox7;
        private MyButton uxBrowse;
        private MyButton uxPlay;
        private System.Windows.Forms.ImageList imageListSoundControl;
        private System.Windows.Forms.Label uxDescription;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox uxSaveSessionData;
        private MyButton uxDirectoryBrowse;
        private System.Windows.Forms.TextBox uxSessionDataDirectory;
        private System.Windows.Forms.Label uxSessionDataDirectoryLabel;
        private System.Windows.Forms.TabControl uxTabControl;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox uxAutoConnectCheckBox;
        private System.Windows.Forms.CheckBox uxAutoActivateAudio;
        private System.Windows.Forms.Panel uxSubpanelNotifications;
        private System.Windows.Forms.CheckBox uxEnableNotifications;
        private System.Windows.Forms.TabPage uxOptionsCertificates;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.PictureBox uxPicture_UserSignCert;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox uxPicture_ServerCert;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox uxPicture_UserCryptCert;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox9;
        private MyButton uxButtonRemoveProfile;
        private MyButton uxButtonAddProfile;
        private System.Windows.Forms.ImageList imageListOthers;
        private System.Windows.Forms.ListBox uxLoginProfilesList;
        private System.Windows.Forms.CheckBox uxLpAutoLogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox uxLpLoginPassword;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox uxLpServerPort;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox uxLpServerAdress;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox uxLpLoginName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox uxLpProfileName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox uxPreventSleepCheckBox;
    }
}
