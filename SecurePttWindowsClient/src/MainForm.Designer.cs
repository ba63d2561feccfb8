using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.PanelTabs = new System.Windows.Forms.Panel();
            this.uxButtonTabRecents = new System.Windows.Forms.Label();
            this.uxButtonTabCall = new System.Windows.Forms.Label();
            this.PanelHeader = new System.Windows.Forms.Panel();
            this.OffMsgManager = new OffMsgManager();
            this.uxSetMyStatusButton = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.uxFormMenuButton = new SecurePttWindowsClient.MyButton();
            this.uxFormCloseButton = new SecurePttWindowsClient.MyButton();
            this.label14 = new System.Windows.Forms.Label();
            this.uxLabelMyStatus = new System.Windows.Forms.Label();
            this.uxMyNickName = new System.Windows.Forms.Label();
            this.uxLabelWakeLockService = new System.Windows.Forms.Label();
            this.uxLabelBckgMode = new System.Windows.Forms.Label();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.uxSignOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePINToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userTokenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxTests = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSubscribe = new System.Windows.Forms.ToolStripMenuItem();
            this.sleepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wakeUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWakeLockLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendPingToServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FindContactsPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxTextBoxFindContacts = new SecurePttWindowsClient.WatemarkTextBox();
            this.uxImageHideFindPanel = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.imageListContactGroup = new System.Windows.Forms.ImageList(this.components);
            this.popupMenuContactGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inviteGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListContactItem = new System.Windows.Forms.ImageList(this.components);
            this.imageListContactStatus = new System.Windows.Forms.ImageList(this.components);
            this.imageListChecked = new System.Windows.Forms.ImageList(this.components);
            this.popupMenuContactItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxCallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxConferenceCallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSendMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMyStatusContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.presenceOnlineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenceAwayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenceDoNotDisturbMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenceInvisibleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenceSeparatorMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.presencePersonalSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMyStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.uxTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxHideMsgContentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRestoreTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxExitTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LoginPage = new System.Windows.Forms.Panel();
            this.LoginControl = new SecurePttWindowsClient.LoginControl();
            this.ContactListPage = new System.Windows.Forms.Panel();
            this.ContactsPanel = new System.Windows.Forms.Panel();
            this.uxContactList = new SecurePttWindowsClient.GroupableList();
            this.RecentsPanel = new System.Windows.Forms.Panel();
            this.popupMenuRecentItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxJoinCallRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxCallRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxConferenceCallRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxSendMessageRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxLeaveRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uxRemoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userActivityTimer = new SecurePttWindowsClient.UserActivityTimer();
            this.PanelTabs.SuspendLayout();
            this.PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSetMyStatusButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.mainMenuStrip.SuspendLayout();
            this.FindContactsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxImageHideFindPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.popupMenuContactGroup.SuspendLayout();
            this.popupMenuContactItem.SuspendLayout();
            this.uxMyStatusContextMenu.SuspendLayout();
            this.uxTrayMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.LoginPage.SuspendLayout();
            this.ContactListPage.SuspendLayout();
            this.ContactsPanel.SuspendLayout();
            this.popupMenuRecentItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelTabs
            // 
            this.PanelTabs.BackColor = System.Drawing.Color.White;
            this.PanelTabs.Controls.Add(this.uxButtonTabRecents);
            this.PanelTabs.Controls.Add(this.uxButtonTabCall);
            resources.ApplyResources(this.PanelTabs, "PanelTabs");
            this.PanelTabs.Name = "PanelTabs";
            // 
            // uxButtonTabRecents
            // 
            this.uxButtonTabRecents.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxButtonTabRecents, "uxButtonTabRecents");
            this.uxButtonTabRecents.ForeColor = System.Drawing.Color.Gray;
            this.uxButtonTabRecents.Name = "uxButtonTabRecents";
            this.uxButtonTabRecents.Click += new System.EventHandler(this.OnTabButtonClick);
            // 
            // uxButtonTabCall
            // 
            this.uxButtonTabCall.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.uxButtonTabCall, "uxButtonTabCall");
            this.uxButtonTabCall.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonTabCall.Image = global::SecurePttWindowsClient.Properties.Resources.ic_conf_tab_line_short;
            this.uxButtonTabCall.Name = "uxButtonTabCall";
            this.uxButtonTabCall.Click += new System.EventHandler(this.OnTabButtonClick);
            // 
            // PanelHeader
            // 
            this.PanelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.PanelHeader.Controls.Add(this.OffMsgManager);
            this.PanelHeader.Controls.Add(this.uxSetMyStatusButton);
            this.PanelHeader.Controls.Add(this.pictureBox2);
            this.PanelHeader.Controls.Add(this.uxFormMenuButton);
            this.PanelHeader.Controls.Add(this.uxFormCloseButton);
            this.PanelHeader.Controls.Add(this.label14);
            this.PanelHeader.Controls.Add(this.uxLabelMyStatus);
            this.PanelHeader.Controls.Add(this.uxMyNickName);
            this.PanelHeader.Controls.Add(this.uxLabelWakeLockService);
            this.PanelHeader.Controls.Add(this.uxLabelBckgMode);
            resources.ApplyResources(this.PanelHeader, "PanelHeader");
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // OffMsgManager
            // 
            resources.ApplyResources(this.OffMsgManager, "OffMsgManager");
            this.OffMsgManager.BackColor = System.Drawing.Color.Transparent;
            this.OffMsgManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OffMsgManager.ForeColor = System.Drawing.Color.White;
            this.OffMsgManager.Name = "OffMsgManager";
            this.OffMsgManager.UsedToken = SPttComLib.EOffMsgsTokenType.eUnknownOffMsgsTokenType;
            // 
            // uxSetMyStatusButton
            // 
            this.uxSetMyStatusButton.BackColor = System.Drawing.Color.Transparent;
            this.uxSetMyStatusButton.BackgroundImage = global::SecurePttWindowsClient.Properties.Resources.ic_mystatus_online;
            resources.ApplyResources(this.uxSetMyStatusButton, "uxSetMyStatusButton");
            this.uxSetMyStatusButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxSetMyStatusButton.Name = "uxSetMyStatusButton";
            this.uxSetMyStatusButton.TabStop = false;
            this.uxSetMyStatusButton.Click += new System.EventHandler(this.uxSetMyStatusButton_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // uxFormMenuButton
            // 
            resources.ApplyResources(this.uxFormMenuButton, "uxFormMenuButton");
            this.uxFormMenuButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormMenuButton.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormMenuButton.BorderMouseOver = System.Drawing.Color.White;
            this.uxFormMenuButton.BorderPushed = System.Drawing.Color.White;
            this.uxFormMenuButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormMenuButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormMenuButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormMenuButton.ForeColor = System.Drawing.Color.Transparent;
            this.uxFormMenuButton.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormMenuButton.MyForeColor = System.Drawing.Color.Transparent;
            this.uxFormMenuButton.Name = "uxFormMenuButton";
            this.uxFormMenuButton.UseVisualStyleBackColor = false;
            this.uxFormMenuButton.Click += new System.EventHandler(this.ShowMainMenu);
            // 
            // uxFormCloseButton
            // 
            resources.ApplyResources(this.uxFormCloseButton, "uxFormCloseButton");
            this.uxFormCloseButton.BackColor = System.Drawing.Color.Transparent;
            this.uxFormCloseButton.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormCloseButton.BorderMouseOver = System.Drawing.Color.White;
            this.uxFormCloseButton.BorderPushed = System.Drawing.Color.White;
            this.uxFormCloseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormCloseButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormCloseButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxFormCloseButton.ForeColor = System.Drawing.Color.Transparent;
            this.uxFormCloseButton.MyBackColor = System.Drawing.Color.Transparent;
            this.uxFormCloseButton.MyForeColor = System.Drawing.Color.Transparent;
            this.uxFormCloseButton.Name = "uxFormCloseButton";
            this.uxFormCloseButton.UseVisualStyleBackColor = false;
            this.uxFormCloseButton.Click += new System.EventHandler(this.MinimizeForm_Click);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(195)))), ((int)(((byte)(192)))));
            this.label14.Name = "label14";
            this.label14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // uxLabelMyStatus
            // 
            resources.ApplyResources(this.uxLabelMyStatus, "uxLabelMyStatus");
            this.uxLabelMyStatus.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelMyStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(195)))), ((int)(((byte)(192)))));
            this.uxLabelMyStatus.Name = "uxLabelMyStatus";
            this.uxLabelMyStatus.Click += new System.EventHandler(this.uxSetMyStatusButton_Click);
            // 
            // uxMyNickName
            // 
            resources.ApplyResources(this.uxMyNickName, "uxMyNickName");
            this.uxMyNickName.AutoEllipsis = true;
            this.uxMyNickName.BackColor = System.Drawing.Color.Transparent;
            this.uxMyNickName.ForeColor = System.Drawing.Color.White;
            this.uxMyNickName.Name = "uxMyNickName";
            this.uxMyNickName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // uxLabelWakeLockService
            // 
            resources.ApplyResources(this.uxLabelWakeLockService, "uxLabelWakeLockService");
            this.uxLabelWakeLockService.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelWakeLockService.ForeColor = System.Drawing.Color.White;
            this.uxLabelWakeLockService.Name = "uxLabelWakeLockService";
            // 
            // uxLabelBckgMode
            // 
            resources.ApplyResources(this.uxLabelBckgMode, "uxLabelBckgMode");
            this.uxLabelBckgMode.ForeColor = System.Drawing.Color.White;
            this.uxLabelBckgMode.Name = "uxLabelBckgMode";
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.ImageScalingSize = new System.Drawing.Size(14, 14);
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxSignOutToolStripMenuItem,
            this.preferencesToolStripMenuItem,
            this.uxAbout,
            this.changePasswordToolStripMenuItem,
            this.changePINToolStripMenuItem,
            this.userTokenToolStripMenuItem,
            this.uxTests,
            this.uxExitToolStripMenuItem});
            this.mainMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.MouseLeave += new System.EventHandler(this.HideMainMenu);
            // 
            // uxSignOutToolStripMenuItem
            // 
            this.uxSignOutToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxSignOutToolStripMenuItem, "uxSignOutToolStripMenuItem");
            this.uxSignOutToolStripMenuItem.Name = "uxSignOutToolStripMenuItem";
            this.uxSignOutToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.uxSignOutToolStripMenuItem.Click += new System.EventHandler(this.uxSignOutToolStripMenuItem_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.uxPreferencesToolStripMenuItem_Click);
            // 
            // uxAbout
            // 
            this.uxAbout.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxAbout, "uxAbout");
            this.uxAbout.Name = "uxAbout";
            this.uxAbout.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.uxAbout.Click += new System.EventHandler(this.uxAbout_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.changePasswordToolStripMenuItem, "changePasswordToolStripMenuItem");
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // changePINToolStripMenuItem
            // 
            this.changePINToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.changePINToolStripMenuItem, "changePINToolStripMenuItem");
            this.changePINToolStripMenuItem.Name = "changePINToolStripMenuItem";
            this.changePINToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.changePINToolStripMenuItem.Click += new System.EventHandler(this.changePINToolStripMenuItem_Click);
            // 
            // userTokenToolStripMenuItem
            // 
            this.userTokenToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.userTokenToolStripMenuItem, "userTokenToolStripMenuItem");
            this.userTokenToolStripMenuItem.Name = "userTokenToolStripMenuItem";
            this.userTokenToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.userTokenToolStripMenuItem.Click += new System.EventHandler(this.userTokenToolStripMenuItem_Click_1);
            // 
            // uxTests
            // 
            this.uxTests.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxSubscribe,
            this.sleepToolStripMenuItem,
            this.wakeUpToolStripMenuItem,
            this.showWakeLockLogToolStripMenuItem,
            this.sendPingToServerToolStripMenuItem});
            this.uxTests.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxTests, "uxTests");
            this.uxTests.Name = "uxTests";
            this.uxTests.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            // 
            // uxSubscribe
            // 
            this.uxSubscribe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.uxSubscribe.ForeColor = System.Drawing.Color.White;
            this.uxSubscribe.Name = "uxSubscribe";
            resources.ApplyResources(this.uxSubscribe, "uxSubscribe");
            this.uxSubscribe.Tag = "Subscribed";
            this.uxSubscribe.Click += new System.EventHandler(this.uxSubscribe_Click);
            // 
            // sleepToolStripMenuItem
            // 
            this.sleepToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.sleepToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.sleepToolStripMenuItem.Name = "sleepToolStripMenuItem";
            resources.ApplyResources(this.sleepToolStripMenuItem, "sleepToolStripMenuItem");
            this.sleepToolStripMenuItem.Click += new System.EventHandler(this.sleepToolStripMenuItem_Click);
            // 
            // wakeUpToolStripMenuItem
            // 
            this.wakeUpToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.wakeUpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.wakeUpToolStripMenuItem.Name = "wakeUpToolStripMenuItem";
            resources.ApplyResources(this.wakeUpToolStripMenuItem, "wakeUpToolStripMenuItem");
            this.wakeUpToolStripMenuItem.Click += new System.EventHandler(this.wakeUpToolStripMenuItem_Click);
            // 
            // showWakeLockLogToolStripMenuItem
            // 
            this.showWakeLockLogToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.showWakeLockLogToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.showWakeLockLogToolStripMenuItem.Name = "showWakeLockLogToolStripMenuItem";
            resources.ApplyResources(this.showWakeLockLogToolStripMenuItem, "showWakeLockLogToolStripMenuItem");
            this.showWakeLockLogToolStripMenuItem.Click += new System.EventHandler(this.showWakeLockLogToolStripMenuItem_Click);
            // 
            // sendPingToServerToolStripMenuItem
            // 
            this.sendPingToServerToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(53)))), ((int)(((byte)(45)))));
            this.sendPingToServerToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.sendPingToServerToolStripMenuItem.Name = "sendPingToServerToolStripMenuItem";
            resources.ApplyResources(this.sendPingToServerToolStripMenuItem, "sendPingToServerToolStripMenuItem");
            this.sendPingToServerToolStripMenuItem.Click += new System.EventHandler(this.sendPingToServerToolStripMenuItem_Click);
            // 
            // uxExitToolStripMenuItem
            // 
            this.uxExitToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxExitToolStripMenuItem, "uxExitToolStripMenuItem");
            this.uxExitToolStripMenuItem.Name = "uxExitToolStripMenuItem";
            this.uxExitToolStripMenuItem.Padding = new System.Windows.Forms.Padding(4, 4, 4, 1);
            this.uxExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolstripMenu_Click);
            // 
            // FindContactsPanel
            // 
            this.FindContactsPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.FindContactsPanel, "FindContactsPanel");
            this.FindContactsPanel.Controls.Add(this.panel1);
            this.FindContactsPanel.Controls.Add(this.uxTextBoxFindContacts);
            this.FindContactsPanel.Controls.Add(this.uxImageHideFindPanel);
            this.FindContactsPanel.Controls.Add(this.pictureBox1);
            this.FindContactsPanel.Name = "FindContactsPanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Name = "panel1";
            // 
            // uxTextBoxFindContacts
            // 
            this.uxTextBoxFindContacts.AutoSizeProperty = false;
            this.uxTextBoxFindContacts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxTextBoxFindContacts, "uxTextBoxFindContacts");
            this.uxTextBoxFindContacts.ForeColor = System.Drawing.Color.Black;
            this.uxTextBoxFindContacts.Name = "uxTextBoxFindContacts";
            this.uxTextBoxFindContacts.WaterMark = "Search...";
            this.uxTextBoxFindContacts.WaterMarkActiveForeColor = System.Drawing.Color.DarkGray;
            this.uxTextBoxFindContacts.WaterMarkFont = new System.Drawing.Font("Segoe UI", 9F);
            this.uxTextBoxFindContacts.WaterMarkForeColor = System.Drawing.Color.DarkGray;
            this.uxTextBoxFindContacts.TextChanged += new System.EventHandler(this.uxTextBoxFindContacts_TextChanged);
            // 
            // uxImageHideFindPanel
            // 
            this.uxImageHideFindPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxImageHideFindPanel, "uxImageHideFindPanel");
            this.uxImageHideFindPanel.Name = "uxImageHideFindPanel";
            this.uxImageHideFindPanel.TabStop = false;
            this.uxImageHideFindPanel.Click += new System.EventHandler(this.uxImageHideFindPanel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // imageListContactGroup
            // 
            this.imageListContactGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContactGroup.ImageStream")));
            this.imageListContactGroup.Tag = "";
            this.imageListContactGroup.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListContactGroup.Images.SetKeyName(0, "group_down.png");
            this.imageListContactGroup.Images.SetKeyName(1, "group_up.png");
            // 
            // popupMenuContactGroup
            // 
            this.popupMenuContactGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inviteGroupToolStripMenuItem,
            this.toolStripSeparator2,
            this.addNewGroupToolStripMenuItem,
            this.renameGroupToolStripMenuItem,
            this.removeGroupToolStripMenuItem});
            this.popupMenuContactGroup.Name = "popupMenuContactGroup";
            resources.ApplyResources(this.popupMenuContactGroup, "popupMenuContactGroup");
            this.popupMenuContactGroup.Opened += new System.EventHandler(this.popupMenuContactGroup_Opened);
            // 
            // inviteGroupToolStripMenuItem
            // 
            this.inviteGroupToolStripMenuItem.Name = "inviteGroupToolStripMenuItem";
            resources.ApplyResources(this.inviteGroupToolStripMenuItem, "inviteGroupToolStripMenuItem");
            this.inviteGroupToolStripMenuItem.Click += new System.EventHandler(this.inviteGroupToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // addNewGroupToolStripMenuItem
            // 
            this.addNewGroupToolStripMenuItem.Name = "addNewGroupToolStripMenuItem";
            resources.ApplyResources(this.addNewGroupToolStripMenuItem, "addNewGroupToolStripMenuItem");
            this.addNewGroupToolStripMenuItem.Click += new System.EventHandler(this.addNewGroupToolStripMenuItem_Click);
            // 
            // renameGroupToolStripMenuItem
            // 
            this.renameGroupToolStripMenuItem.Name = "renameGroupToolStripMenuItem";
            resources.ApplyResources(this.renameGroupToolStripMenuItem, "renameGroupToolStripMenuItem");
            this.renameGroupToolStripMenuItem.Click += new System.EventHandler(this.renameGroupToolStripMenuItem_Click);
            // 
            // removeGroupToolStripMenuItem
            // 
            this.removeGroupToolStripMenuItem.Name = "removeGroupToolStripMenuItem";
            resources.ApplyResources(this.removeGroupToolStripMenuItem, "removeGroupToolStripMenuItem");
            this.removeGroupToolStripMenuItem.Click += new System.EventHandler(this.removeGroupToolStripMenuItem_Click);
            // 
            // imageListContactItem
            // 
            this.imageListContactItem.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListContactItem, "imageListContactItem");
            this.imageListContactItem.Tag = "";
            this.imageListContactItem.TransparentColor = System.Drawing.Color.Empty;
            // 
            // imageListContactStatus
            // 
            this.imageListContactStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListContactStatus, "imageListContactStatus");
            this.imageListContactStatus.TransparentColor = System.Drawing.Color.Empty;
            // 
            // imageListChecked
            // 
            this.imageListChecked.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChecked.ImageStream")));
            this.imageListChecked.Tag = "";
            this.imageListChecked.TransparentColor = System.Drawing.Color.White;
            this.imageListChecked.Images.SetKeyName(0, "check_unselected.png");
            this.imageListChecked.Images.SetKeyName(1, "check_selected.png");
            // 
            // popupMenuContactItem
            // 
            resources.ApplyResources(this.popupMenuContactItem, "popupMenuContactItem");
            this.popupMenuContactItem.BackColor = System.Drawing.Color.White;
            this.popupMenuContactItem.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.popupMenuContactItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxCallMenuItem,
            this.uxConferenceCallMenuItem,
            this.uxSendMessageMenuItem});
            this.popupMenuContactItem.Name = "cmenuContactList";
            this.popupMenuContactItem.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.popupMenuContactItem.Opened += new System.EventHandler(this.popupMenuContactItem_Opened);
            // 
            // uxCallMenuItem
            // 
            resources.ApplyResources(this.uxCallMenuItem, "uxCallMenuItem");
            this.uxCallMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxCallMenuItem.Name = "uxCallMenuItem";
            this.uxCallMenuItem.Click += new System.EventHandler(this.uxCallMenuItem_Click);
            // 
            // uxConferenceCallMenuItem
            // 
            resources.ApplyResources(this.uxConferenceCallMenuItem, "uxConferenceCallMenuItem");
            this.uxConferenceCallMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxConferenceCallMenuItem.Name = "uxConferenceCallMenuItem";
            this.uxConferenceCallMenuItem.Click += new System.EventHandler(this.uxCallMenuItem_Click);
            // 
            // uxSendMessageMenuItem
            // 
            resources.ApplyResources(this.uxSendMessageMenuItem, "uxSendMessageMenuItem");
            this.uxSendMessageMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxSendMessageMenuItem.Name = "uxSendMessageMenuItem";
            this.uxSendMessageMenuItem.Click += new System.EventHandler(this.uxSendMessageMenuItem_Click);
            // 
            // uxMyStatusContextMenu
            // 
            this.uxMyStatusContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presenceOnlineMenuItem,
            this.presenceAwayMenuItem,
            this.presenceDoNotDisturbMenuItem,
            this.presenceInvisibleMenuItem,
            this.presenceSeparatorMenuItem,
            this.presencePersonalSettingsMenuItem});
            this.uxMyStatusContextMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.uxMyStatusContextMenu.Name = "contextMenuStrip1";
            this.uxMyStatusContextMenu.OwnerItem = this.uxMyStatusMenuItem;
            resources.ApplyResources(this.uxMyStatusContextMenu, "uxMyStatusContextMenu");
            this.uxMyStatusContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.uxMyStatusContextMenu_ItemClicked);
            // 
            // presenceOnlineMenuItem
            // 
            this.presenceOnlineMenuItem.Checked = true;
            this.presenceOnlineMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.presenceOnlineMenuItem, "presenceOnlineMenuItem");
            this.presenceOnlineMenuItem.MergeIndex = 0;
            this.presenceOnlineMenuItem.Name = "presenceOnlineMenuItem";
            // 
            // presenceAwayMenuItem
            // 
            resources.ApplyResources(this.presenceAwayMenuItem, "presenceAwayMenuItem");
            this.presenceAwayMenuItem.MergeIndex = 1;
            this.presenceAwayMenuItem.Name = "presenceAwayMenuItem";
            // 
            // presenceDoNotDisturbMenuItem
            // 
            resources.ApplyResources(this.presenceDoNotDisturbMenuItem, "presenceDoNotDisturbMenuItem");
            this.presenceDoNotDisturbMenuItem.MergeIndex = 2;
            this.presenceDoNotDisturbMenuItem.Name = "presenceDoNotDisturbMenuItem";
            // 
            // presenceInvisibleMenuItem
            // 
            resources.ApplyResources(this.presenceInvisibleMenuItem, "presenceInvisibleMenuItem");
            this.presenceInvisibleMenuItem.MergeIndex = 3;
            this.presenceInvisibleMenuItem.Name = "presenceInvisibleMenuItem";
            // 
            // presenceSeparatorMenuItem
            // 
            this.presenceSeparatorMenuItem.Name = "presenceSeparatorMenuItem";
            resources.ApplyResources(this.presenceSeparatorMenuItem, "presenceSeparatorMenuItem");
            // 
            // presencePersonalSettingsMenuItem
            // 
            this.presencePersonalSettingsMenuItem.Name = "presencePersonalSettingsMenuItem";
            resources.ApplyResources(this.presencePersonalSettingsMenuItem, "presencePersonalSettingsMenuItem");
            // 
            // uxMyStatusMenuItem
            // 
            this.uxMyStatusMenuItem.DropDown = this.uxMyStatusContextMenu;
            this.uxMyStatusMenuItem.Name = "uxMyStatusMenuItem";
            resources.ApplyResources(this.uxMyStatusMenuItem, "uxMyStatusMenuItem");
            // 
            // uxTray
            // 
            this.uxTray.ContextMenuStrip = this.uxTrayMenu;
            resources.ApplyResources(this.uxTray, "uxTray");
            this.uxTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.uxTray_MouseDoubleClick);
            // 
            // uxTrayMenu
            // 
            this.uxTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxMyStatusMenuItem,
            this.uxHideMsgContentMenuItem,
            this.uxRestoreTrayMenuItem,
            this.toolStripSeparator1,
            this.uxExitTrayMenuItem});
            this.uxTrayMenu.Name = "uxTrayMenu";
            resources.ApplyResources(this.uxTrayMenu, "uxTrayMenu");
            // 
            // uxHideMsgContentMenuItem
            // 
            this.uxHideMsgContentMenuItem.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.OffMsgsHideNewMsgContent;
            this.uxHideMsgContentMenuItem.CheckOnClick = true;
            this.uxHideMsgContentMenuItem.Name = "uxHideMsgContentMenuItem";
            resources.ApplyResources(this.uxHideMsgContentMenuItem, "uxHideMsgContentMenuItem");
            this.uxHideMsgContentMenuItem.CheckedChanged += new System.EventHandler(this.uxHideMsgContentMenuItem_CheckedChanged);
            // 
            // uxRestoreTrayMenuItem
            // 
            this.uxRestoreTrayMenuItem.Name = "uxRestoreTrayMenuItem";
            resources.ApplyResources(this.uxRestoreTrayMenuItem, "uxRestoreTrayMenuItem");
            this.uxRestoreTrayMenuItem.Click += new System.EventHandler(this.uxRestoreTrayMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // uxExitTrayMenuItem
            // 
            this.uxExitTrayMenuItem.Name = "uxExitTrayMenuItem";
            resources.ApplyResources(this.uxExitTrayMenuItem, "uxExitTrayMenuItem");
            this.uxExitTrayMenuItem.Click += new System.EventHandler(this.ExitToolstripMenu_Click);
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel11.Name = "panel11";
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel12.Name = "panel12";
            // 
            // pictureBox10
            // 
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox12
            // 
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // LoginPage
            // 
            this.LoginPage.BackColor = System.Drawing.Color.White;
            this.LoginPage.Controls.Add(this.LoginControl);
            resources.ApplyResources(this.LoginPage, "LoginPage");
            this.LoginPage.Name = "LoginPage";
            // 
            // LoginControl
            // 
            this.LoginControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.LoginControl, "LoginControl");
            this.LoginControl.IsCardInserted = false;
            this.LoginControl.LoginState = SecurePttWindowsClient.LoginControl.ELoginState.Unknown;
            this.LoginControl.Name = "LoginControl";
            this.LoginControl.TabStop = false;
            this.LoginControl.LoginStateChanged += new SecurePttWindowsClient.LoginControl.EventHandler(this.LoginControl_LoginStateChanged);
            this.LoginControl.ServerConnectionParamsClicked += new SecurePttWindowsClient.LoginControl.EventHandler(this.LoginControl_ServerConnectionParamsClicked);
            this.LoginControl.CloseButtonClick += new SecurePttWindowsClient.LoginControl.EventHandler(this.MinimizeForm_Click);
            this.LoginControl.MenuButtonClick += new SecurePttWindowsClient.LoginControl.EventHandler(this.ShowMainMenu);
            this.LoginControl.HeaderMouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // ContactListPage
            // 
            this.ContactListPage.BackColor = System.Drawing.Color.White;
            this.ContactListPage.Controls.Add(this.ContactsPanel);
            this.ContactListPage.Controls.Add(this.RecentsPanel);
            this.ContactListPage.Controls.Add(this.PanelTabs);
            this.ContactListPage.Controls.Add(this.PanelHeader);
            resources.ApplyResources(this.ContactListPage, "ContactListPage");
            this.ContactListPage.Name = "ContactListPage";
            // 
            // ContactsPanel
            // 
            this.ContactsPanel.BackColor = System.Drawing.Color.White;
            this.ContactsPanel.Controls.Add(this.uxContactList);
            this.ContactsPanel.Controls.Add(this.FindContactsPanel);
            resources.ApplyResources(this.ContactsPanel, "ContactsPanel");
            this.ContactsPanel.Name = "ContactsPanel";
            // 
            // uxContactList
            // 
            this.uxContactList.AllowDrop = true;
            this.uxContactList.BackColor = System.Drawing.Color.White;
            this.uxContactList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxContactList, "uxContactList");
            this.uxContactList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.uxContactList.EnableGroups = true;
            this.uxContactList.GroupColor = System.Drawing.Color.Transparent;
            this.uxContactList.GroupFont = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uxContactList.GroupImageList = this.imageListContactGroup;
            this.uxContactList.GroupsContextMenu = this.popupMenuContactGroup;
            this.uxContactList.GroupTextColor = System.Drawing.Color.DarkRed;
            this.uxContactList.ImageList1 = this.imageListContactItem;
            this.uxContactList.ImageList2 = null;
            this.uxContactList.ImageList3 = this.imageListContactStatus;
            this.uxContactList.ImageListChecked = this.imageListChecked;
            this.uxContactList.ItemFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uxContactList.ItemHeight = 27;
            this.uxContactList.ItemsContextMenu = this.popupMenuContactItem;
            this.uxContactList.ItemTextColor = System.Drawing.Color.Black;
            this.uxContactList.Name = "uxContactList";
            this.uxContactList.SelectedColor = System.Drawing.Color.White;
            this.uxContactList.SelectedItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxContactList.ShowIsReadyStatus = true;
            this.uxContactList.ShowLines = false;
            this.uxContactList.ShowNodeToolTips = true;
            this.uxContactList.ShowPlusMinus = false;
            this.uxContactList.ShowRootLines = false;
            this.uxContactList.Sorted = true;
            this.uxContactList.UsedSelectingMode = SecurePttWindowsClient.GroupableList.SelectingMode.SingleClick;
            this.uxContactList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.uxContactList_ItemDrag);
            this.uxContactList.DragEnter += new System.Windows.Forms.DragEventHandler(this.uxContactList_DragEnter);
            this.uxContactList.DoubleClick += new System.EventHandler(this.uxSendMessageMenuItem_Click);
            // 
            // RecentsPanel
            // 
            resources.ApplyResources(this.RecentsPanel, "RecentsPanel");
            this.RecentsPanel.BackColor = System.Drawing.Color.White;
            this.RecentsPanel.Name = "RecentsPanel";
            this.RecentsPanel.VisibleChanged += new System.EventHandler(this.RecentsPanel_VisibleChanged);
            // 
            // popupMenuRecentItem
            // 
            resources.ApplyResources(this.popupMenuRecentItem, "popupMenuRecentItem");
            this.popupMenuRecentItem.BackColor = System.Drawing.Color.White;
            this.popupMenuRecentItem.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.popupMenuRecentItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxJoinCallRecentMenuItem,
            this.uxCallRecentMenuItem,
            this.uxConferenceCallRecentMenuItem,
            this.uxSendMessageRecentMenuItem,
            this.uxLeaveRecentMenuItem,
            this.uxRemoveMenuItem});
            this.popupMenuRecentItem.Name = "popupMenuRecentItem";
            this.popupMenuRecentItem.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // uxJoinCallRecentMenuItem
            // 
            resources.ApplyResources(this.uxJoinCallRecentMenuItem, "uxJoinCallRecentMenuItem");
            this.uxJoinCallRecentMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxJoinCallRecentMenuItem.Name = "uxJoinCallRecentMenuItem";
            this.uxJoinCallRecentMenuItem.Click += new System.EventHandler(this.JoinCallRecentClick);
            // 
            // uxCallRecentMenuItem
            // 
            resources.ApplyResources(this.uxCallRecentMenuItem, "uxCallRecentMenuItem");
            this.uxCallRecentMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxCallRecentMenuItem.Name = "uxCallRecentMenuItem";
            this.uxCallRecentMenuItem.Click += new System.EventHandler(this.CallRecentClick);
            // 
            // uxConferenceCallRecentMenuItem
            // 
            resources.ApplyResources(this.uxConferenceCallRecentMenuItem, "uxConferenceCallRecentMenuItem");
            this.uxConferenceCallRecentMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxConferenceCallRecentMenuItem.Name = "uxConferenceCallRecentMenuItem";
            this.uxConferenceCallRecentMenuItem.Click += new System.EventHandler(this.ConferenceCallRecentClick);
            // 
            // uxSendMessageRecentMenuItem
            // 
            resources.ApplyResources(this.uxSendMessageRecentMenuItem, "uxSendMessageRecentMenuItem");
            this.uxSendMessageRecentMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxSendMessageRecentMenuItem.Name = "uxSendMessageRecentMenuItem";
            this.uxSendMessageRecentMenuItem.Click += new System.EventHandler(this.SendMessageRecentClick);
            // 
            // uxLeaveRecentMenuItem
            // 
            resources.ApplyResources(this.uxLeaveRecentMenuItem, "uxLeaveRecentMenuItem");
            this.uxLeaveRecentMenuItem.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLeaveRecentMenuItem.Margin = new System.Windows.Forms.Padding(10, 31, 0, 0);
            this.uxLeaveRecentMenuItem.Name = "uxLeaveRecentMenuItem";
            this.uxLeaveRecentMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.uxLeaveRecentMenuItem.Click += new System.EventHandler(this.LeaveRecentClick);
            // 
            // uxRemoveMenuItem
            // 
            resources.ApplyResources(this.uxRemoveMenuItem, "uxRemoveMenuItem");
            this.uxRemoveMenuItem.ForeColor = System.Drawing.Color.DarkRed;
            this.uxRemoveMenuItem.Margin = new System.Windows.Forms.Padding(10, 7, 0, 0);
            this.uxRemoveMenuItem.Name = "uxRemoveMenuItem";
            this.uxRemoveMenuItem.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.uxRemoveMenuItem.Click += new System.EventHandler(this.RemoveRecentClick);
            // 
            // userActivityTimer
            // 
            this.userActivityTimer.IdleThreshold = 5000L;
            this.userActivityTimer.SynchronizingObject = this;
            this.userActivityTimer.UserActivityStateChanged += new SecurePttWindowsClient.UserActivityTimer.UserActivityStatusEventHandler(this.userActivityTimer_UserActivityStateChanged);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ControlBox = false;
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.ContactListPage);
            this.Controls.Add(this.LoginPage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.PanelTabs.ResumeLayout(false);
            this.PanelHeader.ResumeLayout(false);
            this.PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxSetMyStatusButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.FindContactsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uxImageHideFindPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.popupMenuContactGroup.ResumeLayout(false);
            this.popupMenuContactItem.ResumeLayout(false);
            this.uxMyStatusContextMenu.ResumeLayout(false);
            this.uxTrayMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.LoginPage.ResumeLayout(false);
            this.ContactListPage.ResumeLayout(false);
            this.ContactsPanel.ResumeLayout(false);
            this.popupMenuRecentItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MenuStrip mainMenuStrip;
        public ContextMenuStrip popupMenuContactItem;
        private ImageList imageListContactItem;
        private ToolStripMenuItem uxConferenceCallMenuItem;
        private Panel PanelHeader;
        private Label uxMyNickName;
        private NotifyIcon uxTray;
        private ContextMenuStrip uxTrayMenu;
        private ToolStripMenuItem uxRestoreTrayMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem uxExitTrayMenuItem;
        private ToolStripMenuItem uxCallMenuItem;
        private Panel panel11;
        private Panel panel12;
        private PictureBox pictureBox10;
        private PictureBox pictureBox12;
        private ImageList imageListContactStatus;
        private ContextMenuStrip popupMenuContactGroup;
        private ToolStripMenuItem inviteGroupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem addNewGroupToolStripMenuItem;
        private ToolStripMenuItem renameGroupToolStripMenuItem;
        private ToolStripMenuItem removeGroupToolStripMenuItem;
        private ImageList imageListContactGroup;
        private Panel FindContactsPanel;
        private PictureBox pictureBox1;
        private PictureBox uxImageHideFindPanel;
        private ToolTip toolTip1;
        private ContextMenuStrip uxMyStatusContextMenu;
        private ToolStripMenuItem presenceOnlineMenuItem;
        private ToolStripMenuItem presenceAwayMenuItem;
        private ToolStripMenuItem presenceDoNotDisturbMenuItem;
        private ToolStripMenuItem uxMyStatusMenuItem;
        private UserActivityTimer userActivityTimer;
        private ToolStripSeparator presenceSeparatorMenuItem;
        private ToolStripMenuItem presencePersonalSettingsMenuItem;
        private LoginControl LoginControl;
        private System.Windows.Forms.Label uxLabelMyStatus;
        private OffMsgManager OffMsgManager;
        private System.Windows.Forms.ToolStripMenuItem uxSendMessageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxHideMsgContentMenuItem;
        private ToolStripMenuItem presenceInvisibleMenuItem;
        private GroupableList uxContactList;
        private Label uxLabelBckgMode;
        private ImageList imageListChecked;
        private Label uxLabelWakeLockService;
        private Panel PanelTabs;
        private Panel ContactListPage;
        private Panel LoginPage;
        private PictureBox pictureBox2;
        private MyButton uxFormMenuButton;
        private MyButton uxFormCloseButton;
        private Label label14;
        private PictureBox uxSetMyStatusButton;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private ToolStripMenuItem uxExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uxSignOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePINToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userTokenToolStripMenuItem;
        private ToolStripMenuItem uxAbout;
        private ToolStripMenuItem uxTests;
        private ToolStripMenuItem uxSubscribe;
        private System.Windows.Forms.ToolStripMenuItem sleepToolStripMenuItem;
        private ToolStripMenuItem wakeUpToolStripMenuItem;
        private ToolStripMenuItem showWakeLockLogToolStripMenuItem;
        private ToolStripMenuItem sendPingToServerToolStripMenuItem;
        private Panel panel1;
        private WatemarkTextBox uxTextBoxFindContacts;
        private Label uxButtonTabCall;
        private Label uxButtonTabRecents;
        private Panel RecentsPanel;
        private Panel ContactsPanel;
        public ContextMenuStrip popupMenuRecentItem;
        private ToolStripMenuItem uxJoinCallRecentMenuItem;
        private ToolStripMenuItem uxCallRecentMenuItem;
        private ToolStripMenuItem uxConferenceCallRecentMenuItem;
        private ToolStripMenuItem uxSendMessageRecentMenuItem;
        private ToolStripMenuItem uxLeaveRecentMenuItem;
        private ToolStripMenuItem uxRemoveMenuItem;
    }
}
