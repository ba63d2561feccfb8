namespace SecurePttWindowsClient
{
    partial class LoginControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginControl));
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panelConnect = new System.Windows.Forms.Panel();
            this.uxLabelUserProfile = new System.Windows.Forms.Label();
            this.uxSelectUserProfileDropDown = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.uxServerAdress = new System.Windows.Forms.TextBox();
            this.uxIconSmartCard = new System.Windows.Forms.PictureBox();
            this.uxUserName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.uxButtonConnect = new SecurePttWindowsClient.MyButton();
            this.uxAutoConnectCheckBox = new System.Windows.Forms.CheckBox();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.uxPictureHeader = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uxLoginMenuButton = new SecurePttWindowsClient.MyButton();
            this.uxLoginCloseButton = new SecurePttWindowsClient.MyButton();
            this.label14 = new System.Windows.Forms.Label();
            this.panelCertificate = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.uxButtonPasswordCancel = new SecurePttWindowsClient.MyButton();
            this.uxButtonPasswordOk = new SecurePttWindowsClient.MyButton();
            this.uxUserPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uxAutoLoginCheckBox = new System.Windows.Forms.CheckBox();
            this.uxShowCertificate = new SecurePttWindowsClient.MyButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.uxGridCodePositionLabel = new System.Windows.Forms.Label();
            this.uxCertificateServerName = new System.Windows.Forms.Label();
            this.uxGridCode = new System.Windows.Forms.Label();
            this.uxConfirmCerificateTrustLabel = new System.Windows.Forms.Label();
            this.panelProgres = new System.Windows.Forms.Panel();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.uxUserNameLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.uxCancelLogIn = new SecurePttWindowsClient.MyButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.uxServerIpAddressLabel = new System.Windows.Forms.Label();
            this.uxServerPortLabel = new System.Windows.Forms.Label();
            this.uxReconnectingLabel = new System.Windows.Forms.Label();
            this.panelUnableToReconnect = new System.Windows.Forms.Panel();
            this.uxReconnectNow = new SecurePttWindowsClient.MyButton();
            this.uxCancelReconnect = new SecurePttWindowsClient.MyButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.uxReconnectStartTimeout = new System.Windows.Forms.Label();
            this.panelEnterPin = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.uxPINTextBox = new System.Windows.Forms.TextBox();
            this.uxButtonPINOk = new SecurePttWindowsClient.MyButton();
            this.uxButtonPINCancel = new SecurePttWindowsClient.MyButton();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.uxLabelCopyright = new System.Windows.Forms.Label();
            this.uxLabelVersion = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LoadBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ConnectToServerPage = new System.Windows.Forms.Panel();
            this.LoginByPasswordPage = new System.Windows.Forms.Panel();
            this.LoginProgressPage = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ReconnectingPage = new System.Windows.Forms.Panel();
            this.LoginByPinPage = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIconSmartCard)).BeginInit();
            this.HeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPictureHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelCertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelProgres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.panelUnableToReconnect.SuspendLayout();
            this.panelEnterPin.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.ConnectToServerPage.SuspendLayout();
            this.LoginByPasswordPage.SuspendLayout();
            this.LoginProgressPage.SuspendLayout();
            this.ReconnectingPage.SuspendLayout();
            this.LoginByPinPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel7.Name = "panel7";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel8.Name = "panel8";
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // panelConnect
            // 
            this.panelConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.panelConnect.Controls.Add(this.uxLabelUserProfile);
            this.panelConnect.Controls.Add(this.uxSelectUserProfileDropDown);
            this.panelConnect.Controls.Add(this.label12);
            this.panelConnect.Controls.Add(this.uxServerAdress);
            this.panelConnect.Controls.Add(this.uxIconSmartCard);
            this.panelConnect.Controls.Add(this.uxUserName);
            this.panelConnect.Controls.Add(this.label7);
            this.panelConnect.Controls.Add(this.label20);
            this.panelConnect.Controls.Add(this.uxButtonConnect);
            this.panelConnect.Controls.Add(this.uxAutoConnectCheckBox);
            resources.ApplyResources(this.panelConnect, "panelConnect");
            this.panelConnect.Name = "panelConnect";
            // 
            // uxLabelUserProfile
            // 
            resources.ApplyResources(this.uxLabelUserProfile, "uxLabelUserProfile");
            this.uxLabelUserProfile.Name = "uxLabelUserProfile";
            // 
            // uxSelectUserProfileDropDown
            // 
            this.uxSelectUserProfileDropDown.BackColor = System.Drawing.Color.White;
            this.uxSelectUserProfileDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxSelectUserProfileDropDown.FormattingEnabled = true;
            resources.ApplyResources(this.uxSelectUserProfileDropDown, "uxSelectUserProfileDropDown");
            this.uxSelectUserProfileDropDown.Name = "uxSelectUserProfileDropDown";
            this.toolTip1.SetToolTip(this.uxSelectUserProfileDropDown, resources.GetString("uxSelectUserProfileDropDown.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // uxServerAdress
            // 
            this.uxServerAdress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uxServerAdress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.uxServerAdress.BackColor = System.Drawing.Color.White;
            this.uxServerAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.uxServerAdress, "uxServerAdress");
            this.uxServerAdress.Name = "uxServerAdress";
            this.toolTip1.SetToolTip(this.uxServerAdress, resources.GetString("uxServerAdress.ToolTip"));
            this.uxServerAdress.TextChanged += new System.EventHandler(this.ValidateLoginParams);
            this.uxServerAdress.Validated += new System.EventHandler(this.TrimWhitespaces);
            // 
            // uxIconSmartCard
            // 
            resources.ApplyResources(this.uxIconSmartCard, "uxIconSmartCard");
            this.uxIconSmartCard.Name = "uxIconSmartCard";
            this.uxIconSmartCard.TabStop = false;
            // 
            // uxUserName
            // 
            this.uxUserName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uxUserName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.uxUserName.BackColor = System.Drawing.Color.White;
            this.uxUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.uxUserName, "uxUserName");
            this.uxUserName.Name = "uxUserName";
            this.toolTip1.SetToolTip(this.uxUserName, resources.GetString("uxUserName.ToolTip"));
            this.uxUserName.TextChanged += new System.EventHandler(this.ValidateLoginParams);
            this.uxUserName.Validated += new System.EventHandler(this.TrimWhitespaces);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label20
            // 
            this.label20.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // uxButtonConnect
            // 
            this.uxButtonConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonConnect.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonConnect.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonConnect.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonConnect.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxButtonConnect, "uxButtonConnect");
            this.uxButtonConnect.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonConnect.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonConnect.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonConnect.Name = "uxButtonConnect";
            this.toolTip1.SetToolTip(this.uxButtonConnect, resources.GetString("uxButtonConnect.ToolTip"));
            this.uxButtonConnect.UseVisualStyleBackColor = false;
            this.uxButtonConnect.Click += new System.EventHandler(this.uxButtonConnect_Click);
            // 
            // uxAutoConnectCheckBox
            // 
            this.uxAutoConnectCheckBox.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.AutomaticConnect;
            this.uxAutoConnectCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "AutomaticConnect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.uxAutoConnectCheckBox, "uxAutoConnectCheckBox");
            this.uxAutoConnectCheckBox.Name = "uxAutoConnectCheckBox";
            this.toolTip1.SetToolTip(this.uxAutoConnectCheckBox, resources.GetString("uxAutoConnectCheckBox.ToolTip"));
            this.uxAutoConnectCheckBox.UseVisualStyleBackColor = true;
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            resources.ApplyResources(this.HeaderPanel, "HeaderPanel");
            this.HeaderPanel.Controls.Add(this.uxPictureHeader);
            this.HeaderPanel.Controls.Add(this.pictureBox1);
            this.HeaderPanel.Controls.Add(this.uxLoginMenuButton);
            this.HeaderPanel.Controls.Add(this.uxLoginCloseButton);
            this.HeaderPanel.Controls.Add(this.label14);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnHeaderMouseDown);
            // 
            // uxPictureHeader
            // 
            this.uxPictureHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxPictureHeader, "uxPictureHeader");
            this.uxPictureHeader.Name = "uxPictureHeader";
            this.uxPictureHeader.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnHeaderMouseDown);
            // 
            // uxLoginMenuButton
            // 
            this.uxLoginMenuButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginMenuButton.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginMenuButton.BorderMouseOver = System.Drawing.Color.DarkGray;
            this.uxLoginMenuButton.BorderPushed = System.Drawing.Color.DarkGray;
            this.uxLoginMenuButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginMenuButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginMenuButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginMenuButton.ForeColor = System.Drawing.Color.Transparent;
            this.uxLoginMenuButton.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginMenuButton.MyForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxLoginMenuButton, "uxLoginMenuButton");
            this.uxLoginMenuButton.Name = "uxLoginMenuButton";
            this.uxLoginMenuButton.UseVisualStyleBackColor = false;
            this.uxLoginMenuButton.Click += new System.EventHandler(this.OnMenuButtonClick);
            // 
            // uxLoginCloseButton
            // 
            this.uxLoginCloseButton.BackColor = System.Drawing.Color.Transparent;
            this.uxLoginCloseButton.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginCloseButton.BorderMouseOver = System.Drawing.Color.DarkGray;
            this.uxLoginCloseButton.BorderPushed = System.Drawing.Color.DarkGray;
            this.uxLoginCloseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginCloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginCloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.uxLoginCloseButton.ForeColor = System.Drawing.Color.Transparent;
            this.uxLoginCloseButton.MyBackColor = System.Drawing.Color.Transparent;
            this.uxLoginCloseButton.MyForeColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxLoginCloseButton, "uxLoginCloseButton");
            this.uxLoginCloseButton.Name = "uxLoginCloseButton";
            this.uxLoginCloseButton.UseVisualStyleBackColor = false;
            this.uxLoginCloseButton.Click += new System.EventHandler(this.OnCloseButtonClick);
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))));
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnHeaderMouseDown);
            // 
            // panelCertificate
            // 
            this.panelCertificate.BackColor = System.Drawing.Color.Transparent;
            this.panelCertificate.Controls.Add(this.label10);
            this.panelCertificate.Controls.Add(this.uxButtonPasswordCancel);
            this.panelCertificate.Controls.Add(this.uxButtonPasswordOk);
            this.panelCertificate.Controls.Add(this.uxUserPassword);
            this.panelCertificate.Controls.Add(this.label3);
            this.panelCertificate.Controls.Add(this.uxAutoLoginCheckBox);
            this.panelCertificate.Controls.Add(this.uxShowCertificate);
            this.panelCertificate.Controls.Add(this.label13);
            this.panelCertificate.Controls.Add(this.pictureBox3);
            this.panelCertificate.Controls.Add(this.uxGridCodePositionLabel);
            this.panelCertificate.Controls.Add(this.uxCertificateServerName);
            this.panelCertificate.Controls.Add(this.uxGridCode);
            this.panelCertificate.Controls.Add(this.uxConfirmCerificateTrustLabel);
            resources.ApplyResources(this.panelCertificate, "panelCertificate");
            this.panelCertificate.Name = "panelCertificate";
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // uxButtonPasswordCancel
            // 
            this.uxButtonPasswordCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonPasswordCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordCancel.MyForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.uxButtonPasswordCancel, "uxButtonPasswordCancel");
            this.uxButtonPasswordCancel.Name = "uxButtonPasswordCancel";
            this.toolTip1.SetToolTip(this.uxButtonPasswordCancel, resources.GetString("uxButtonPasswordCancel.ToolTip"));
            this.uxButtonPasswordCancel.UseVisualStyleBackColor = false;
            this.uxButtonPasswordCancel.Click += new System.EventHandler(this.uxButtonPasswordCancel_Click);
            // 
            // uxButtonPasswordOk
            // 
            this.uxButtonPasswordOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordOk.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonPasswordOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonPasswordOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPasswordOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPasswordOk.MyForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.uxButtonPasswordOk, "uxButtonPasswordOk");
            this.uxButtonPasswordOk.Name = "uxButtonPasswordOk";
            this.toolTip1.SetToolTip(this.uxButtonPasswordOk, resources.GetString("uxButtonPasswordOk.ToolTip"));
            this.uxButtonPasswordOk.UseVisualStyleBackColor = false;
            this.uxButtonPasswordOk.Click += new System.EventHandler(this.uxButtonPasswordOk_Click);
            // 
            // uxUserPassword
            // 
            this.uxUserPassword.BackColor = System.Drawing.Color.White;
            this.uxUserPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.uxUserPassword, "uxUserPassword");
            this.uxUserPassword.Name = "uxUserPassword";
            this.toolTip1.SetToolTip(this.uxUserPassword, resources.GetString("uxUserPassword.ToolTip"));
            this.uxUserPassword.UseSystemPasswordChar = true;
            this.uxUserPassword.TextChanged += new System.EventHandler(this.ValidatePassword);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // uxAutoLoginCheckBox
            // 
            resources.ApplyResources(this.uxAutoLoginCheckBox, "uxAutoLoginCheckBox");
            this.uxAutoLoginCheckBox.Name = "uxAutoLoginCheckBox";
            this.toolTip1.SetToolTip(this.uxAutoLoginCheckBox, resources.GetString("uxAutoLoginCheckBox.ToolTip"));
            this.uxAutoLoginCheckBox.UseVisualStyleBackColor = true;
            // 
            // uxShowCertificate
            // 
            this.uxShowCertificate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxShowCertificate.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxShowCertificate.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxShowCertificate.BorderPushed = System.Drawing.Color.LightGray;
            this.uxShowCertificate.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxShowCertificate, "uxShowCertificate");
            this.uxShowCertificate.ForeColor = System.Drawing.Color.DarkRed;
            this.uxShowCertificate.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxShowCertificate.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxShowCertificate.Name = "uxShowCertificate";
            this.toolTip1.SetToolTip(this.uxShowCertificate, resources.GetString("uxShowCertificate.ToolTip"));
            this.uxShowCertificate.UseVisualStyleBackColor = false;
            this.uxShowCertificate.Click += new System.EventHandler(this.uxShowCertificate_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // uxGridCodePositionLabel
            // 
            resources.ApplyResources(this.uxGridCodePositionLabel, "uxGridCodePositionLabel");
            this.uxGridCodePositionLabel.Name = "uxGridCodePositionLabel";
            // 
            // uxCertificateServerName
            // 
            this.uxCertificateServerName.AutoEllipsis = true;
            this.uxCertificateServerName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uxCertificateServerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxCertificateServerName.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.uxCertificateServerName, "uxCertificateServerName");
            this.uxCertificateServerName.Name = "uxCertificateServerName";
            // 
            // uxGridCode
            // 
            this.uxGridCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uxGridCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxGridCode.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.uxGridCode, "uxGridCode");
            this.uxGridCode.Name = "uxGridCode";
            // 
            // uxConfirmCerificateTrustLabel
            // 
            this.uxConfirmCerificateTrustLabel.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.uxConfirmCerificateTrustLabel, "uxConfirmCerificateTrustLabel");
            this.uxConfirmCerificateTrustLabel.Name = "uxConfirmCerificateTrustLabel";
            // 
            // panelProgres
            // 
            this.panelProgres.Controls.Add(this.pictureBox13);
            this.panelProgres.Controls.Add(this.uxUserNameLabel);
            this.panelProgres.Controls.Add(this.label2);
            this.panelProgres.Controls.Add(this.uxCancelLogIn);
            this.panelProgres.Controls.Add(this.label5);
            this.panelProgres.Controls.Add(this.label8);
            this.panelProgres.Controls.Add(this.label9);
            this.panelProgres.Controls.Add(this.uxServerIpAddressLabel);
            this.panelProgres.Controls.Add(this.uxServerPortLabel);
            this.panelProgres.Controls.Add(this.uxReconnectingLabel);
            resources.ApplyResources(this.panelProgres, "panelProgres");
            this.panelProgres.Name = "panelProgres";
            // 
            // pictureBox13
            // 
            this.pictureBox13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            // 
            // uxUserNameLabel
            // 
            resources.ApplyResources(this.uxUserNameLabel, "uxUserNameLabel");
            this.uxUserNameLabel.Name = "uxUserNameLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // uxCancelLogIn
            // 
            this.uxCancelLogIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancelLogIn.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxCancelLogIn.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxCancelLogIn.BorderPushed = System.Drawing.Color.LightGray;
            this.uxCancelLogIn.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxCancelLogIn, "uxCancelLogIn");
            this.uxCancelLogIn.ForeColor = System.Drawing.Color.DarkRed;
            this.uxCancelLogIn.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancelLogIn.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxCancelLogIn.Name = "uxCancelLogIn";
            this.toolTip1.SetToolTip(this.uxCancelLogIn, resources.GetString("uxCancelLogIn.ToolTip"));
            this.uxCancelLogIn.UseVisualStyleBackColor = false;
            this.uxCancelLogIn.Click += new System.EventHandler(this.uxCancelLogIn_Click);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // uxServerIpAddressLabel
            // 
            resources.ApplyResources(this.uxServerIpAddressLabel, "uxServerIpAddressLabel");
            this.uxServerIpAddressLabel.Name = "uxServerIpAddressLabel";
            // 
            // uxServerPortLabel
            // 
            resources.ApplyResources(this.uxServerPortLabel, "uxServerPortLabel");
            this.uxServerPortLabel.Name = "uxServerPortLabel";
            // 
            // uxReconnectingLabel
            // 
            this.uxReconnectingLabel.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.uxReconnectingLabel, "uxReconnectingLabel");
            this.uxReconnectingLabel.Name = "uxReconnectingLabel";
            // 
            // panelUnableToReconnect
            // 
            this.panelUnableToReconnect.Controls.Add(this.uxReconnectNow);
            this.panelUnableToReconnect.Controls.Add(this.uxCancelReconnect);
            this.panelUnableToReconnect.Controls.Add(this.label17);
            this.panelUnableToReconnect.Controls.Add(this.label16);
            this.panelUnableToReconnect.Controls.Add(this.uxReconnectStartTimeout);
            resources.ApplyResources(this.panelUnableToReconnect, "panelUnableToReconnect");
            this.panelUnableToReconnect.Name = "panelUnableToReconnect";
            // 
            // uxReconnectNow
            // 
            this.uxReconnectNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxReconnectNow.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxReconnectNow.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxReconnectNow.BorderPushed = System.Drawing.Color.LightGray;
            this.uxReconnectNow.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxReconnectNow, "uxReconnectNow");
            this.uxReconnectNow.ForeColor = System.Drawing.Color.DarkRed;
            this.uxReconnectNow.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxReconnectNow.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxReconnectNow.Name = "uxReconnectNow";
            this.toolTip1.SetToolTip(this.uxReconnectNow, resources.GetString("uxReconnectNow.ToolTip"));
            this.uxReconnectNow.UseVisualStyleBackColor = false;
            this.uxReconnectNow.Click += new System.EventHandler(this.uxReconnectNow_Click);
            // 
            // uxCancelReconnect
            // 
            this.uxCancelReconnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancelReconnect.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxCancelReconnect.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxCancelReconnect.BorderPushed = System.Drawing.Color.LightGray;
            this.uxCancelReconnect.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.uxCancelReconnect, "uxCancelReconnect");
            this.uxCancelReconnect.ForeColor = System.Drawing.Color.DarkRed;
            this.uxCancelReconnect.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancelReconnect.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxCancelReconnect.Name = "uxCancelReconnect";
            this.toolTip1.SetToolTip(this.uxCancelReconnect, resources.GetString("uxCancelReconnect.ToolTip"));
            this.uxCancelReconnect.UseVisualStyleBackColor = false;
            this.uxCancelReconnect.Click += new System.EventHandler(this.uxCancelReconnect_Click);
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // uxReconnectStartTimeout
            // 
            this.uxReconnectStartTimeout.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.uxReconnectStartTimeout, "uxReconnectStartTimeout");
            this.uxReconnectStartTimeout.Name = "uxReconnectStartTimeout";
            // 
            // panelEnterPin
            // 
            this.panelEnterPin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.panelEnterPin.Controls.Add(this.label1);
            this.panelEnterPin.Controls.Add(this.label4);
            this.panelEnterPin.Controls.Add(this.uxPINTextBox);
            this.panelEnterPin.Controls.Add(this.uxButtonPINOk);
            this.panelEnterPin.Controls.Add(this.uxButtonPINCancel);
            resources.ApplyResources(this.panelEnterPin, "panelEnterPin");
            this.panelEnterPin.Name = "panelEnterPin";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // uxPINTextBox
            // 
            this.uxPINTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.uxPINTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.uxPINTextBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxPINTextBox, "uxPINTextBox");
            this.uxPINTextBox.Name = "uxPINTextBox";
            this.toolTip1.SetToolTip(this.uxPINTextBox, resources.GetString("uxPINTextBox.ToolTip"));
            this.uxPINTextBox.UseSystemPasswordChar = true;
            this.uxPINTextBox.TextChanged += new System.EventHandler(this.ValidatePIN);
            this.uxPINTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumericFormatInput);
            // 
            // uxButtonPINOk
            // 
            this.uxButtonPINOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPINOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPINOk.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonPINOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonPINOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPINOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINOk.MyForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.uxButtonPINOk, "uxButtonPINOk");
            this.uxButtonPINOk.Name = "uxButtonPINOk";
            this.toolTip1.SetToolTip(this.uxButtonPINOk, resources.GetString("uxButtonPINOk.ToolTip"));
            this.uxButtonPINOk.UseVisualStyleBackColor = false;
            this.uxButtonPINOk.Click += new System.EventHandler(this.uxButtonPINOk_Click);
            // 
            // uxButtonPINCancel
            // 
            this.uxButtonPINCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonPINCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonPINCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonPINCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonPINCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonPINCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonPINCancel.MyForeColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.uxButtonPINCancel, "uxButtonPINCancel");
            this.uxButtonPINCancel.Name = "uxButtonPINCancel";
            this.toolTip1.SetToolTip(this.uxButtonPINCancel, resources.GetString("uxButtonPINCancel.ToolTip"));
            this.uxButtonPINCancel.UseVisualStyleBackColor = false;
            this.uxButtonPINCancel.Click += new System.EventHandler(this.uxButtonPINCancel_Click);
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            this.FooterPanel.Controls.Add(this.uxLabelCopyright);
            this.FooterPanel.Controls.Add(this.uxLabelVersion);
            this.FooterPanel.Controls.Add(this.label6);
            this.FooterPanel.Controls.Add(this.label11);
            this.FooterPanel.Name = "FooterPanel";
            // 
            // uxLabelCopyright
            // 
            resources.ApplyResources(this.uxLabelCopyright, "uxLabelCopyright");
            this.uxLabelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelCopyright.ForeColor = System.Drawing.Color.Gray;
            this.uxLabelCopyright.Name = "uxLabelCopyright";
            // 
            // uxLabelVersion
            // 
            resources.ApplyResources(this.uxLabelVersion, "uxLabelVersion");
            this.uxLabelVersion.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelVersion.ForeColor = System.Drawing.Color.Black;
            this.uxLabelVersion.Name = "uxLabelVersion";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // LoadBackgroundWorker
            // 
            this.LoadBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadBackgroundWorker_DoWork);
            this.LoadBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadBackgroundWorker_RunWorkerCompleted);
            // 
            // ConnectToServerPage
            // 
            this.ConnectToServerPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.ConnectToServerPage.Controls.Add(this.panelConnect);
            resources.ApplyResources(this.ConnectToServerPage, "ConnectToServerPage");
            this.ConnectToServerPage.Name = "ConnectToServerPage";
            // 
            // LoginByPasswordPage
            // 
            this.LoginByPasswordPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.LoginByPasswordPage.Controls.Add(this.panelCertificate);
            resources.ApplyResources(this.LoginByPasswordPage, "LoginByPasswordPage");
            this.LoginByPasswordPage.Name = "LoginByPasswordPage";
            // 
            // LoginProgressPage
            // 
            this.LoginProgressPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.LoginProgressPage.Controls.Add(this.panel2);
            this.LoginProgressPage.Controls.Add(this.panelProgres);
            resources.ApplyResources(this.LoginProgressPage, "LoginProgressPage");
            this.LoginProgressPage.Name = "LoginProgressPage";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // ReconnectingPage
            // 
            this.ReconnectingPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.ReconnectingPage.Controls.Add(this.panelUnableToReconnect);
            resources.ApplyResources(this.ReconnectingPage, "ReconnectingPage");
            this.ReconnectingPage.Name = "ReconnectingPage";
            // 
            // LoginByPinPage
            // 
            this.LoginByPinPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.LoginByPinPage.Controls.Add(this.panelEnterPin);
            resources.ApplyResources(this.LoginByPinPage, "LoginByPinPage");
            this.LoginByPinPage.Name = "LoginByPinPage";
            // 
            // LoginControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.ConnectToServerPage);
            this.Controls.Add(this.LoginProgressPage);
            this.Controls.Add(this.LoginByPinPage);
            this.Controls.Add(this.LoginByPasswordPage);
            this.Controls.Add(this.ReconnectingPage);
            this.Controls.Add(this.HeaderPanel);
            this.Controls.Add(this.FooterPanel);
            this.Name = "LoginControl";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelConnect.ResumeLayout(false);
            this.panelConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIconSmartCard)).EndInit();
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxPictureHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelCertificate.ResumeLayout(false);
            this.panelCertificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelProgres.ResumeLayout(false);
            this.panelProgres.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.panelUnableToReconnect.ResumeLayout(false);
            this.panelEnterPin.ResumeLayout(false);
            this.panelEnterPin.PerformLayout();
            this.FooterPanel.ResumeLayout(false);
            this.FooterPanel.PerformLayout();
            this.ConnectToServerPage.ResumeLayout(false);
            this.LoginByPasswordPage.ResumeLayout(false);
            this.LoginProgressPage.ResumeLayout(false);
            this.ReconnectingPage.ResumeLayout(false);
            this.LoginByPinPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel panelProgres;
        private MyButton uxCancelLogIn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label uxServerIpAddressLabel;
        private System.Windows.Forms.Label uxServerPortLabel;
        private System.Windows.Forms.Label uxReconnectingLabel;
        private System.Windows.Forms.Panel panelUnableToReconnect;
        private MyButton uxReconnectNow;
        private MyButton uxCancelReconnect;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label uxReconnectStartTimeout;
        private System.Windows.Forms.Panel panelCertificate;
        private MyButton uxShowCertificate;        
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox3;        
        private System.Windows.Forms.Label uxGridCodePositionLabel;
        private System.Windows.Forms.Label uxCertificateServerName;
        private System.Windows.Forms.Label uxGridCode;
        private System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Panel panelConnect;
        private MyButton uxButtonConnect;
        private System.Windows.Forms.CheckBox uxAutoConnectCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox uxUserPassword;            
        private System.Windows.Forms.TextBox uxPINTextBox;                
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private MyButton uxButtonPasswordCancel;
        private MyButton uxButtonPasswordOk;
        private MyButton uxButtonPINOk;
        private MyButton uxButtonPINCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox uxUserName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label uxUserNameLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel HeaderPanel;        
        private System.Windows.Forms.PictureBox pictureBox13;        
        private MyButton uxLoginCloseButton;        
        private System.Windows.Forms.Panel panelEnterPin;
        private System.Windows.Forms.PictureBox uxIconSmartCard;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox uxServerAdress;
        private System.Windows.Forms.ComboBox uxSelectUserProfileDropDown;
        public System.Windows.Forms.Label uxLabelUserProfile;
        private System.Windows.Forms.CheckBox uxAutoLoginCheckBox;
        private System.Windows.Forms.Label uxConfirmCerificateTrustLabel;
        private System.ComponentModel.BackgroundWorker LoadBackgroundWorker;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label uxLabelVersion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label uxLabelCopyright;
        private System.Windows.Forms.Panel ConnectToServerPage;
        private System.Windows.Forms.Panel LoginByPasswordPage;
        private System.Windows.Forms.Panel LoginProgressPage;
        private System.Windows.Forms.Panel ReconnectingPage;
        private System.Windows.Forms.Panel LoginByPinPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox uxPictureHeader;
        private System.Windows.Forms.Label label20;
        private MyButton uxLoginMenuButton;
    }
}
