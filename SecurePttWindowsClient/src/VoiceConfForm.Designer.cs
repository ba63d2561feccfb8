namespace SecurePttWindowsClient
{
	partial class VoiceConfForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceConfForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.uxChatCommunication = new EmoticonsContextMenu.MyExtRichTextBox();
			this.uxChatLogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.uxPanelChat = new System.Windows.Forms.Panel();
			this.uxEmoticonsMenu = new EmoticonsContextMenu.EmoticonsContextMenu();
			this.uxChatText = new EmoticonsContextMenu.MyExtRichTextBox();
			this.uxChatTextContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uxPanelFont = new System.Windows.Forms.Panel();
			this.uxButtonSmileys = new ImageButton();
			this.uxButtonSelectFont = new ImageButton();
			this.uxSendChat = new ImageButton();
			this.uxFontContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.receivedMessageFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sentMessageFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uxVolumeControlPanel = new System.Windows.Forms.Panel();
			this.uxMuteVolumeCall = new ImageButton();
			this.uxPanelMicrophone = new System.Windows.Forms.Panel();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.uxVolumeMicrophone = new System.Windows.Forms.TrackBar();
			this.uxPanelSpeaker = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.uxVolumeSpeaker = new System.Windows.Forms.TrackBar();
			this.uxTbAssignedPanel = new System.Windows.Forms.Panel();
			this.uxPowerUserIcon = new System.Windows.Forms.PictureBox();
			this.uxConnectionLostIcon = new System.Windows.Forms.PictureBox();
			this.uxTbAssignedPanelMiddle = new System.Windows.Forms.Panel();
			this.uxMuteVolume = new ImageButton();
			this.uxTalkOn = new ImageButton();
			this.uxTalkBurstAssignedPerson = new System.Windows.Forms.Label();
			this.uxSetActive = new ImageButton();
			this.uxSpeakStatus = new System.Windows.Forms.Label();
			this.uxLabelCallType = new System.Windows.Forms.Label();
			this.imageListSessionStatus = new System.Windows.Forms.ImageList(this.components);
			this.uxPanelTalkConroll = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.uxPanelSession = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.uxPanelSessionSpace = new System.Windows.Forms.Panel();
			this.uxChatPagePanel = new System.Windows.Forms.Panel();
			this.uxPanelContacts = new System.Windows.Forms.Panel();
			this.uxPanelRenewSession = new System.Windows.Forms.Panel();
			this.uxRenewLinkLabel = new System.Windows.Forms.LinkLabel();
			this.uxLabelRenewUser = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.uxButtonSendXform = new ImageButton();
			this.uxJoinToSession = new ImageButton();
			this.uxSessionList = new GroupableList();
			this.imageListStatus2 = new System.Windows.Forms.ImageList(this.components);
			this.imageListStatus3 = new System.Windows.Forms.ImageList(this.components);
			this.imageListTbStatus = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageListTbStatusMiddle = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.uxChatLogContextMenuStrip.SuspendLayout();
			this.uxPanelChat.SuspendLayout();
			this.uxChatTextContextMenuStrip.SuspendLayout();
			this.uxPanelFont.SuspendLayout();
			this.uxFontContextMenuStrip.SuspendLayout();
			this.uxVolumeControlPanel.SuspendLayout();
			this.uxPanelMicrophone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxVolumeMicrophone)).BeginInit();
			this.uxPanelSpeaker.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxVolumeSpeaker)).BeginInit();
			this.uxTbAssignedPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxPowerUserIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxConnectionLostIcon)).BeginInit();
			this.uxTbAssignedPanelMiddle.SuspendLayout();
			this.uxPanelTalkConroll.SuspendLayout();
			this.panel3.SuspendLayout();
			this.uxPanelSession.SuspendLayout();
			this.uxPanelSessionSpace.SuspendLayout();
			this.uxChatPagePanel.SuspendLayout();
			this.uxPanelContacts.SuspendLayout();
			this.uxPanelRenewSession.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(179)))), ((int)(((byte)(179)))));
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Panel1.Controls.Add(this.uxChatCommunication);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel2.Controls.Add(this.uxPanelChat);
			// 
			// uxChatCommunication
			// 
			this.uxChatCommunication.BackColor = System.Drawing.Color.White;
			this.uxChatCommunication.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uxChatCommunication.ContextMenuStrip = this.uxChatLogContextMenuStrip;
			resources.ApplyResources(this.uxChatCommunication, "uxChatCommunication");
			this.uxChatCommunication.HideSelection = false;
			this.uxChatCommunication.Name = "uxChatCommunication";
			this.uxChatCommunication.ReadOnly = true;
			this.uxChatCommunication.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.uxChatCommunication_LinkClicked);
			// 
			// uxChatLogContextMenuStrip
			// 
			this.uxChatLogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1,
            this.selectAllToolStripMenuItem1});
			this.uxChatLogContextMenuStrip.Name = "uxChatLogContextMenuStrip";
			this.uxChatLogContextMenuStrip.ShowImageMargin = false;
			resources.ApplyResources(this.uxChatLogContextMenuStrip, "uxChatLogContextMenuStrip");
			this.uxChatLogContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.uxChatLogContextMenuStrip_Opening);
			// 
			// copyToolStripMenuItem1
			// 
			this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
			resources.ApplyResources(this.copyToolStripMenuItem1, "copyToolStripMenuItem1");
			this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
			// 
			// selectAllToolStripMenuItem1
			// 
			this.selectAllToolStripMenuItem1.Name = "selectAllToolStripMenuItem1";
			resources.ApplyResources(this.selectAllToolStripMenuItem1, "selectAllToolStripMenuItem1");
			this.selectAllToolStripMenuItem1.Click += new System.EventHandler(this.selectAllToolStripMenuItem1_Click);
			// 
			// uxPanelChat
			// 
			this.uxPanelChat.BackColor = System.Drawing.Color.White;
			this.uxPanelChat.Controls.Add(this.uxEmoticonsMenu);
			this.uxPanelChat.Controls.Add(this.uxChatText);
			this.uxPanelChat.Controls.Add(this.uxPanelFont);
			this.uxPanelChat.Controls.Add(this.uxSendChat);
			resources.ApplyResources(this.uxPanelChat, "uxPanelChat");
			this.uxPanelChat.Name = "uxPanelChat";
			// 
			// uxEmoticonsMenu
			// 
			resources.ApplyResources(this.uxEmoticonsMenu, "uxEmoticonsMenu");
			this.uxEmoticonsMenu.BackColor = System.Drawing.Color.White;
			this.uxEmoticonsMenu.ImageScalingSize = new System.Drawing.Size(18, 18);
			this.uxEmoticonsMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.uxEmoticonsMenu.Name = "uxEmoticonsMenu";
			this.uxEmoticonsMenu.ShowItemToolTips = true;
			this.uxEmoticonsMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.uxEmoticonsMenu_ItemClicked);
			// 
			// uxChatText
			// 
			resources.ApplyResources(this.uxChatText, "uxChatText");
			this.uxChatText.BackColor = System.Drawing.Color.White;
			this.uxChatText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.uxChatText.ContextMenuStrip = this.uxChatTextContextMenuStrip;
			this.uxChatText.DataBindings.Add(new System.Windows.Forms.Binding("Font", global::SecurePttWindowsClient.Properties.Settings.Default, "SendChatFont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uxChatText.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", global::SecurePttWindowsClient.Properties.Settings.Default, "SendChatColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uxChatText.Font = global::SecurePttWindowsClient.Properties.Settings.Default.SendChatFont;
			this.uxChatText.ForeColor = global::SecurePttWindowsClient.Properties.Settings.Default.SendChatColor;
			this.uxChatText.HideSelection = false;
			this.uxChatText.Name = "uxChatText";
			this.uxChatText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxChatText_KeyDown);
			// 
			// uxChatTextContextMenuStrip
			// 
			this.uxChatTextContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectAllToolStripMenuItem});
			this.uxChatTextContextMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.uxChatTextContextMenuStrip.Name = "uxChatTextContextMenuStrip";
			this.uxChatTextContextMenuStrip.ShowImageMargin = false;
			resources.ApplyResources(this.uxChatTextContextMenuStrip, "uxChatTextContextMenuStrip");
			this.uxChatTextContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.uxChatTextContextMenuStrip_Opening);
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
			this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
			this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// uxPanelFont
			// 
			this.uxPanelFont.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.uxPanelFont, "uxPanelFont");
			this.uxPanelFont.Controls.Add(this.uxButtonSmileys);
			this.uxPanelFont.Controls.Add(this.uxButtonSelectFont);
			this.uxPanelFont.Name = "uxPanelFont";
			// 
			// uxButtonSmileys
			// 
			this.uxButtonSmileys.BackColor = System.Drawing.Color.Transparent;
			this.uxButtonSmileys.BorderDefault = System.Drawing.Color.Black;
			this.uxButtonSmileys.BorderMouseOver = System.Drawing.Color.Black;
			this.uxButtonSmileys.BorderPushed = System.Drawing.Color.Black;
			this.uxButtonSmileys.ButtonState = ImageButton.ButtonStates.On;
			this.uxButtonSmileys.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.uxButtonSmileys.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.uxButtonSmileys, "uxButtonSmileys");
			this.uxButtonSmileys.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxButtonSmileys.ImageOn")));
			this.uxButtonSmileys.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxButtonSmileys.ImageOnOver")));
			this.uxButtonSmileys.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxButtonSmileys.ImageOnPushed")));
			this.uxButtonSmileys.Name = "uxButtonSmileys";
			this.uxButtonSmileys.Shape = ImageButton.ButtonShapes.Rectangle;
			this.toolTip1.SetToolTip(this.uxButtonSmileys, resources.GetString("uxButtonSmileys.ToolTip"));
			this.uxButtonSmileys.UseVisualStyleBackColor = false;
			this.uxButtonSmileys.Click += new System.EventHandler(this.uxButtonSmileys_Click);
			// 
			// uxButtonSelectFont
			// 
			this.uxButtonSelectFont.BackColor = System.Drawing.Color.Transparent;
			this.uxButtonSelectFont.BorderDefault = System.Drawing.Color.Black;
			this.uxButtonSelectFont.BorderMouseOver = System.Drawing.Color.Black;
			this.uxButtonSelectFont.BorderPushed = System.Drawing.Color.Black;
			this.uxButtonSelectFont.ButtonState = ImageButton.ButtonStates.On;
			this.uxButtonSelectFont.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.uxButtonSelectFont.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.uxButtonSelectFont, "uxButtonSelectFont");
			this.uxButtonSelectFont.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxButtonSelectFont.ImageOn")));
			this.uxButtonSelectFont.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxButtonSelectFont.ImageOnOver")));
			this.uxButtonSelectFont.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxButtonSelectFont.ImageOnPushed")));
			this.uxButtonSelectFont.Name = "uxButtonSelectFont";
			this.uxButtonSelectFont.Shape = ImageButton.ButtonShapes.Rectangle;
			this.toolTip1.SetToolTip(this.uxButtonSelectFont, resources.GetString("uxButtonSelectFont.ToolTip"));
			this.uxButtonSelectFont.UseVisualStyleBackColor = false;
			this.uxButtonSelectFont.Click += new System.EventHandler(this.uxButtonSelectFont_Click);
			// 
			// uxSendChat
			// 
			resources.ApplyResources(this.uxSendChat, "uxSendChat");
			this.uxSendChat.BorderDefault = System.Drawing.Color.Gray;
			this.uxSendChat.BorderMouseOver = System.Drawing.Color.Gray;
			this.uxSendChat.BorderPushed = System.Drawing.Color.Gray;
			this.uxSendChat.ButtonState = ImageButton.ButtonStates.On;
			this.uxSendChat.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.uxSendChat.FlatAppearance.BorderSize = 0;
			this.uxSendChat.ForeColor = System.Drawing.Color.White;
			this.uxSendChat.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxSendChat.ImageOn")));
			this.uxSendChat.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxSendChat.ImageOnOver")));
			this.uxSendChat.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxSendChat.ImageOnPushed")));
			this.uxSendChat.Name = "uxSendChat";
			this.uxSendChat.Shape = ImageButton.ButtonShapes.Rectangle;
			this.uxSendChat.TextAlignNormal = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.uxSendChat, resources.GetString("uxSendChat.ToolTip"));
			this.uxSendChat.UseVisualStyleBackColor = true;
			this.uxSendChat.Click += new System.EventHandler(this.uxSendChat_Click);
			// 
			// uxFontContextMenuStrip
			// 
			this.uxFontContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.receivedMessageFontToolStripMenuItem,
            this.sentMessageFontToolStripMenuItem});
			this.uxFontContextMenuStrip.Name = "uxFontContextMenu";
			this.uxFontContextMenuStrip.ShowImageMargin = false;
			resources.ApplyResources(this.uxFontContextMenuStrip, "uxFontContextMenuStrip");
			// 
			// receivedMessageFontToolStripMenuItem
			// 
			this.receivedMessageFontToolStripMenuItem.Name = "receivedMessageFontToolStripMenuItem";
			resources.ApplyResources(this.receivedMessageFontToolStripMenuItem, "receivedMessageFontToolStripMenuItem");
			this.receivedMessageFontToolStripMenuItem.Click += new System.EventHandler(this.receivedMessageFontToolStripMenuItem_Click);
			// 
			// sentMessageFontToolStripMenuItem
			// 
			this.sentMessageFontToolStripMenuItem.Name = "sentMessageFontToolStripMenuItem";
			resources.ApplyResources(this.sentMessageFontToolStripMenuItem, "sentMessageFontToolStripMenuItem");
			this.sentMessageFontToolStripMenuItem.Click += new System.EventHandler(this.sentMessageFontToolStripMenuItem_Click);
			// 
			// uxVolumeControlPanel
			// 
			resources.ApplyResources(this.uxVolumeControlPanel, "uxVolumeControlPanel");
			this.uxVolumeControlPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.uxVolumeControlPanel.Controls.Add(this.uxMuteVolumeCall);
			this.uxVolumeControlPanel.Controls.Add(this.uxPanelMicrophone);
			this.uxVolumeControlPanel.Controls.Add(this.uxPanelSpeaker);
			this.uxVolumeControlPanel.Name = "uxVolumeControlPanel";
			// 
			// uxMuteVolumeCall
			// 
			resources.ApplyResources(this.uxMuteVolumeCall, "uxMuteVolumeCall");
			this.uxMuteVolumeCall.BackColor = System.Drawing.Color.Transparent;
			this.uxMuteVolumeCall.BorderDefault = System.Drawing.Color.Gray;
			this.uxMuteVolumeCall.BorderMouseOver = System.Drawing.Color.Gray;
			this.uxMuteVolumeCall.BorderPushed = System.Drawing.Color.Gray;
			this.uxMuteVolumeCall.ButtonState = ImageButton.ButtonStates.On;
			this.uxMuteVolumeCall.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.uxMuteVolumeCall.FlatAppearance.BorderSize = 0;
			this.uxMuteVolumeCall.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxMuteVolumeCall.ImageOff")));
			this.uxMuteVolumeCall.ImageOffOver = ((System.Drawing.Image)(resources.GetObject("uxMuteVolumeCall.ImageOffOver")));
			this.uxMuteVolumeCall.ImageOffPushed = ((System.Drawing.Image)(resources.GetObject("uxMuteVolumeCall.ImageOffPushed")));
			this.uxMuteVolumeCall.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxMuteVolumeCall.ImageOn")));
			this.uxMuteVolumeCall.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxMuteVolumeCall.ImageOnOver")));
			this.uxMuteVolumeCall.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxMuteVolumeCall.ImageOnPushed")));
			this.uxMuteVolumeCall.Name = "uxMuteVolumeCall";
			this.uxMuteVolumeCall.Shape = ImageButton.ButtonShapes.Elipse;
			this.toolTip1.SetToolTip(this.uxMuteVolumeCall, resources.GetString("uxMuteVolumeCall.ToolTip"));
			this.uxMuteVolumeCall.UseVisualStyleBackColor = false;
			this.uxMuteVolumeCall.Click += new System.EventHandler(this.uxMuteVolume_Click);
			// 
			// uxPanelMicrophone
			// 
			resources.ApplyResources(this.uxPanelMicrophone, "uxPanelMicrophone");
			this.uxPanelMicrophone.Controls.Add(this.pictureBox3);
			this.uxPanelMicrophone.Controls.Add(this.pictureBox1);
			this.uxPanelMicrophone.Controls.Add(this.uxVolumeMicrophone);
			this.uxPanelMicrophone.Name = "uxPanelMicrophone";
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// uxVolumeMicrophone
			// 
			resources.ApplyResources(this.uxVolumeMicrophone, "uxVolumeMicrophone");
			this.uxVolumeMicrophone.LargeChange = 10000;
			this.uxVolumeMicrophone.Maximum = 65535;
			this.uxVolumeMicrophone.Name = "uxVolumeMicrophone";
			this.uxVolumeMicrophone.SmallChange = 6553;
			this.uxVolumeMicrophone.TickFrequency = 6553;
			this.toolTip1.SetToolTip(this.uxVolumeMicrophone, resources.GetString("uxVolumeMicrophone.ToolTip"));
			this.uxVolumeMicrophone.Scroll += new System.EventHandler(this.uxVolumeMicrophone_Scroll);
			// 
			// uxPanelSpeaker
			// 
			this.uxPanelSpeaker.Controls.Add(this.pictureBox2);
			this.uxPanelSpeaker.Controls.Add(this.pictureBox4);
			this.uxPanelSpeaker.Controls.Add(this.uxVolumeSpeaker);
			resources.ApplyResources(this.uxPanelSpeaker, "uxPanelSpeaker");
			this.uxPanelSpeaker.Name = "uxPanelSpeaker";
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// uxVolumeSpeaker
			// 
			resources.ApplyResources(this.uxVolumeSpeaker, "uxVolumeSpeaker");
			this.uxVolumeSpeaker.LargeChange = 10000;
			this.uxVolumeSpeaker.Maximum = 65535;
			this.uxVolumeSpeaker.Name = "uxVolumeSpeaker";
			this.uxVolumeSpeaker.SmallChange = 6553;
			this.uxVolumeSpeaker.TickFrequency = 6553;
			this.toolTip1.SetToolTip(this.uxVolumeSpeaker, resources.GetString("uxVolumeSpeaker.ToolTip"));
			this.uxVolumeSpeaker.Scroll += new System.EventHandler(this.uxVolumeSpeaker_Scroll);
			// 
			// uxTbAssignedPanel
			// 
			resources.ApplyResources(this.uxTbAssignedPanel, "uxTbAssignedPanel");
			this.uxTbAssignedPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uxTbAssignedPanel.Controls.Add(this.uxPowerUserIcon);
			this.uxTbAssignedPanel.Controls.Add(this.uxConnectionLostIcon);
			this.uxTbAssignedPanel.Controls.Add(this.uxTbAssignedPanelMiddle);
			this.uxTbAssignedPanel.Controls.Add(this.uxVolumeControlPanel);
			this.uxTbAssignedPanel.Controls.Add(this.uxTalkBurstAssignedPerson);
			this.uxTbAssignedPanel.Controls.Add(this.uxSetActive);
			this.uxTbAssignedPanel.Controls.Add(this.uxSpeakStatus);
			this.uxTbAssignedPanel.Controls.Add(this.uxLabelCallType);
			this.uxTbAssignedPanel.ForeColor = System.Drawing.Color.White;
			this.uxTbAssignedPanel.Name = "uxTbAssignedPanel";
			// 
			// uxPowerUserIcon
			// 
			resources.ApplyResources(this.uxPowerUserIcon, "uxPowerUserIcon");
			this.uxPowerUserIcon.BackColor = System.Drawing.Color.Transparent;
			this.uxPowerUserIcon.Name = "uxPowerUserIcon";
			this.uxPowerUserIcon.TabStop = false;
			// 
			// uxConnectionLostIcon
			// 
			this.uxConnectionLostIcon.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.uxConnectionLostIcon, "uxConnectionLostIcon");
			this.uxConnectionLostIcon.Name = "uxConnectionLostIcon";
			this.uxConnectionLostIcon.TabStop = false;
			// 
			// uxTbAssignedPanelMiddle
			// 
			resources.ApplyResources(this.uxTbAssignedPanelMiddle, "uxTbAssignedPanelMiddle");
			this.uxTbAssignedPanelMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.uxTbAssignedPanelMiddle.Controls.Add(this.uxMuteVolume);
			this.uxTbAssignedPanelMiddle.Controls.Add(this.uxTalkOn);
			this.uxTbAssignedPanelMiddle.Name = "uxTbAssignedPanelMiddle";
			// 
			// uxMuteVolume
			// 
			resources.ApplyResources(this.uxMuteVolume, "uxMuteVolume");
			this.uxMuteVolume.BackColor = System.Drawing.Color.Transparent;
			this.uxMuteVolume.BorderDefault = System.Drawing.Color.Gray;
			this.uxMuteVolume.BorderMouseOver = System.Drawing.Color.Coral;
			this.uxMuteVolume.BorderPushed = System.Drawing.Color.Black;
			this.uxMuteVolume.ButtonState = ImageButton.ButtonStates.On;
			this.uxMuteVolume.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.uxMuteVolume.FlatAppearance.BorderSize = 0;
			this.uxMuteVolume.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxMuteVolume.ImageOff")));
			this.uxMuteVolume.ImageOffOver = ((System.Drawing.Image)(resources.GetObject("uxMuteVolume.ImageOffOver")));
			this.uxMuteVolume.ImageOffPushed = ((System.Drawing.Image)(resources.GetObject("uxMuteVolume.ImageOffPushed")));
			this.uxMuteVolume.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxMuteVolume.ImageOn")));
			this.uxMuteVolume.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxMuteVolume.ImageOnOver")));
			this.uxMuteVolume.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxMuteVolume.ImageOnPushed")));
			this.uxMuteVolume.Name = "uxMuteVolume";
			this.uxMuteVolume.Shape = ImageButton.ButtonShapes.Elipse;
			this.toolTip1.SetToolTip(this.uxMuteVolume, resources.GetString("uxMuteVolume.ToolTip"));
			this.uxMuteVolume.UseVisualStyleBackColor = false;
			this.uxMuteVolume.Click += new System.EventHandler(this.uxMuteVolume_Click);
			// 
			// uxTalkOn
			// 
			resources.ApplyResources(this.uxTalkOn, "uxTalkOn");
			this.uxTalkOn.BackColor = System.Drawing.Color.Transparent;
			this.uxTalkOn.BorderDefault = System.Drawing.Color.Gray;
			this.uxTalkOn.BorderMouseOver = System.Drawing.Color.Coral;
			this.uxTalkOn.BorderPushed = System.Drawing.Color.Black;
			this.uxTalkOn.ButtonState = ImageButton.ButtonStates.Off;
			this.uxTalkOn.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.uxTalkOn.FlatAppearance.BorderSize = 0;
			this.uxTalkOn.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageOff")));
			this.uxTalkOn.ImageOffOver = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageOffOver")));
			this.uxTalkOn.ImageOffPushed = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageOffPushed")));
			this.uxTalkOn.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageOn")));
			this.uxTalkOn.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageOnOver")));
			this.uxTalkOn.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageOnPushed")));
			this.uxTalkOn.ImageWait = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageWait")));
			this.uxTalkOn.ImageWaitOver = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageWaitOver")));
			this.uxTalkOn.ImageWaitPushed = ((System.Drawing.Image)(resources.GetObject("uxTalkOn.ImageWaitPushed")));
			this.uxTalkOn.Name = "uxTalkOn";
			this.uxTalkOn.Shape = ImageButton.ButtonShapes.Elipse;
			this.uxTalkOn.Tag = "";
			this.toolTip1.SetToolTip(this.uxTalkOn, resources.GetString("uxTalkOn.ToolTip"));
			this.uxTalkOn.UseVisualStyleBackColor = false;
			this.uxTalkOn.Click += new System.EventHandler(this.uxTalkOn_Click);
			// 
			// uxTalkBurstAssignedPerson
			// 
			resources.ApplyResources(this.uxTalkBurstAssignedPerson, "uxTalkBurstAssignedPerson");
			this.uxTalkBurstAssignedPerson.BackColor = System.Drawing.Color.Transparent;
			this.uxTalkBurstAssignedPerson.Name = "uxTalkBurstAssignedPerson";
			// 
			// uxSetActive
			// 
			resources.ApplyResources(this.uxSetActive, "uxSetActive");
			this.uxSetActive.BackColor = System.Drawing.Color.Transparent;
			this.uxSetActive.BorderDefault = System.Drawing.Color.Black;
			this.uxSetActive.BorderMouseOver = System.Drawing.Color.Black;
			this.uxSetActive.BorderPushed = System.Drawing.Color.Black;
			this.uxSetActive.ButtonState = ImageButton.ButtonStates.Off;
			this.uxSetActive.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.uxSetActive.FlatAppearance.BorderSize = 0;
			this.uxSetActive.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxSetActive.ImageOff")));
			this.uxSetActive.ImageOffOver = ((System.Drawing.Image)(resources.GetObject("uxSetActive.ImageOffOver")));
			this.uxSetActive.ImageOffPushed = ((System.Drawing.Image)(resources.GetObject("uxSetActive.ImageOffPushed")));
			this.uxSetActive.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxSetActive.ImageOn")));
			this.uxSetActive.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxSetActive.ImageOnOver")));
			this.uxSetActive.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxSetActive.ImageOnPushed")));
			this.uxSetActive.Name = "uxSetActive";
			this.uxSetActive.Shape = ImageButton.ButtonShapes.Rectangle;
			this.uxSetActive.Tag = "";
			this.toolTip1.SetToolTip(this.uxSetActive, resources.GetString("uxSetActive.ToolTip"));
			this.uxSetActive.UseVisualStyleBackColor = false;
			this.uxSetActive.Click += new System.EventHandler(this.pbSetActive_Click);
			// 
			// uxSpeakStatus
			// 
			this.uxSpeakStatus.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.uxSpeakStatus, "uxSpeakStatus");
			this.uxSpeakStatus.Name = "uxSpeakStatus";
			// 
			// uxLabelCallType
			// 
			this.uxLabelCallType.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.uxLabelCallType, "uxLabelCallType");
			this.uxLabelCallType.Name = "uxLabelCallType";
			// 
			// imageListSessionStatus
			// 
			this.imageListSessionStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListSessionStatus, "imageListSessionStatus");
			this.imageListSessionStatus.Tag = 0;
			this.imageListSessionStatus.TransparentColor = System.Drawing.Color.White;
			// 
			// uxPanelTalkConroll
			// 
			this.uxPanelTalkConroll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
			this.uxPanelTalkConroll.Controls.Add(this.uxTbAssignedPanel);
			resources.ApplyResources(this.uxPanelTalkConroll, "uxPanelTalkConroll");
			this.uxPanelTalkConroll.Name = "uxPanelTalkConroll";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.uxPanelSession);
			this.panel3.Controls.Add(this.uxPanelContacts);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// uxPanelSession
			// 
			this.uxPanelSession.BackColor = System.Drawing.Color.Transparent;
			this.uxPanelSession.Controls.Add(this.panel6);
			this.uxPanelSession.Controls.Add(this.uxPanelSessionSpace);
			this.uxPanelSession.Controls.Add(this.uxPanelTalkConroll);
			resources.ApplyResources(this.uxPanelSession, "uxPanelSession");
			this.uxPanelSession.Name = "uxPanelSession";
			// 
			// panel6
			// 
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// uxPanelSessionSpace
			// 
			this.uxPanelSessionSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(179)))), ((int)(((byte)(179)))));
			this.uxPanelSessionSpace.Controls.Add(this.uxChatPagePanel);
			resources.ApplyResources(this.uxPanelSessionSpace, "uxPanelSessionSpace");
			this.uxPanelSessionSpace.Name = "uxPanelSessionSpace";
			// 
			// uxChatPagePanel
			// 
			this.uxChatPagePanel.Controls.Add(this.splitContainer1);
			resources.ApplyResources(this.uxChatPagePanel, "uxChatPagePanel");
			this.uxChatPagePanel.Name = "uxChatPagePanel";
			// 
			// uxPanelContacts
			// 
			this.uxPanelContacts.BackColor = System.Drawing.Color.Transparent;
			this.uxPanelContacts.Controls.Add(this.uxPanelRenewSession);
			this.uxPanelContacts.Controls.Add(this.panel2);
			this.uxPanelContacts.Controls.Add(this.panel4);
			this.uxPanelContacts.Controls.Add(this.uxSessionList);
			resources.ApplyResources(this.uxPanelContacts, "uxPanelContacts");
			this.uxPanelContacts.Name = "uxPanelContacts";
			// 
			// uxPanelRenewSession
			// 
			resources.ApplyResources(this.uxPanelRenewSession, "uxPanelRenewSession");
			this.uxPanelRenewSession.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.uxPanelRenewSession.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uxPanelRenewSession.Controls.Add(this.uxRenewLinkLabel);
			this.uxPanelRenewSession.Controls.Add(this.uxLabelRenewUser);
			this.uxPanelRenewSession.Controls.Add(this.label6);
			this.uxPanelRenewSession.Controls.Add(this.label5);
			this.uxPanelRenewSession.Name = "uxPanelRenewSession";
			// 
			// uxRenewLinkLabel
			// 
			resources.ApplyResources(this.uxRenewLinkLabel, "uxRenewLinkLabel");
			this.uxRenewLinkLabel.LinkColor = System.Drawing.Color.DarkRed;
			this.uxRenewLinkLabel.Name = "uxRenewLinkLabel";
			this.uxRenewLinkLabel.TabStop = true;
			this.uxRenewLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxRenewLinkLabel_LinkClicked);
			// 
			// uxLabelRenewUser
			// 
			this.uxLabelRenewUser.AutoEllipsis = true;
			this.uxLabelRenewUser.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.uxLabelRenewUser, "uxLabelRenewUser");
			this.uxLabelRenewUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.uxLabelRenewUser.Name = "uxLabelRenewUser";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Name = "label6";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.DimGray;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Name = "label5";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label4);
			this.panel2.Name = "panel2";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Name = "label4";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.uxButtonSendXform);
			this.panel4.Controls.Add(this.uxJoinToSession);
			this.panel4.Name = "panel4";
			// 
			// uxButtonSendXform
			// 
			this.uxButtonSendXform.BorderDefault = System.Drawing.Color.Black;
			this.uxButtonSendXform.BorderMouseOver = System.Drawing.Color.Black;
			this.uxButtonSendXform.BorderPushed = System.Drawing.Color.Black;
			this.uxButtonSendXform.ButtonState = ImageButton.ButtonStates.On;
			resources.ApplyResources(this.uxButtonSendXform, "uxButtonSendXform");
			this.uxButtonSendXform.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.uxButtonSendXform.FlatAppearance.BorderSize = 0;
			this.uxButtonSendXform.ForeColor = System.Drawing.Color.White;
			this.uxButtonSendXform.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxButtonSendXform.ImageOn")));
			this.uxButtonSendXform.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxButtonSendXform.ImageOnOver")));
			this.uxButtonSendXform.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxButtonSendXform.ImageOnPushed")));
			this.uxButtonSendXform.Name = "uxButtonSendXform";
			this.uxButtonSendXform.Shape = ImageButton.ButtonShapes.Rectangle;
			this.toolTip1.SetToolTip(this.uxButtonSendXform, resources.GetString("uxButtonSendXform.ToolTip"));
			this.uxButtonSendXform.UseVisualStyleBackColor = true;
			this.uxButtonSendXform.Click += new System.EventHandler(this.uxButtonSendXform_Click);
			// 
			// uxJoinToSession
			// 
			this.uxJoinToSession.BorderDefault = System.Drawing.Color.Black;
			this.uxJoinToSession.BorderMouseOver = System.Drawing.Color.Black;
			this.uxJoinToSession.BorderPushed = System.Drawing.Color.Black;
			this.uxJoinToSession.ButtonState = ImageButton.ButtonStates.On;
			this.uxJoinToSession.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.uxJoinToSession.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.uxJoinToSession, "uxJoinToSession");
			this.uxJoinToSession.ForeColor = System.Drawing.Color.White;
			this.uxJoinToSession.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxJoinToSession.ImageOn")));
			this.uxJoinToSession.ImageOnOver = ((System.Drawing.Image)(resources.GetObject("uxJoinToSession.ImageOnOver")));
			this.uxJoinToSession.ImageOnPushed = ((System.Drawing.Image)(resources.GetObject("uxJoinToSession.ImageOnPushed")));
			this.uxJoinToSession.Name = "uxJoinToSession";
			this.uxJoinToSession.Shape = ImageButton.ButtonShapes.Rectangle;
			this.toolTip1.SetToolTip(this.uxJoinToSession, resources.GetString("uxJoinToSession.ToolTip"));
			this.uxJoinToSession.UseVisualStyleBackColor = true;
			this.uxJoinToSession.Click += new System.EventHandler(this.uxInvite_Click);
			// 
			// uxSessionList
			// 
			this.uxSessionList.AllowDrop = true;
			resources.ApplyResources(this.uxSessionList, "uxSessionList");
			this.uxSessionList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.uxSessionList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.uxSessionList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.uxSessionList.EnableGroups = false;
			this.uxSessionList.GroupColor = System.Drawing.Color.CornflowerBlue;
			this.uxSessionList.GroupFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.uxSessionList.GroupImageList = null;
			this.uxSessionList.GroupsContextMenu = null;
			this.uxSessionList.GroupTextColor = System.Drawing.Color.White;
			this.uxSessionList.ImageList1 = this.imageListSessionStatus;
			this.uxSessionList.ImageList2 = this.imageListStatus2;
			this.uxSessionList.ImageList3 = this.imageListStatus3;
			this.uxSessionList.ImageListChecked = null;
			this.uxSessionList.ItemFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.uxSessionList.ItemHeight = 24;
			this.uxSessionList.ItemsContextMenu = null;
			this.uxSessionList.ItemTextColor = System.Drawing.Color.Black;
			this.uxSessionList.Name = "uxSessionList";
			this.uxSessionList.SelectedColor = System.Drawing.Color.RoyalBlue;
			this.uxSessionList.SelectedItemColor = System.Drawing.Color.Gainsboro;
			this.uxSessionList.ShowIsReadyStatus = false;
			this.uxSessionList.ShowLines = false;
			this.uxSessionList.ShowNodeToolTips = true;
			this.uxSessionList.ShowPlusMinus = false;
			this.uxSessionList.ShowRootLines = false;
			this.uxSessionList.Sorted = true;
			this.uxSessionList.UsedSelectingMode = GroupableList.SelectingMode.SingleClick;
			this.uxSessionList.DragDrop += new System.Windows.Forms.DragEventHandler(this.uxSessionList_DragDrop);
			this.uxSessionList.DragOver += new System.Windows.Forms.DragEventHandler(this.uxSessionList_DragOver);
			// 
			// imageListStatus2
			// 
			this.imageListStatus2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus2.ImageStream")));
			this.imageListStatus2.Tag = "";
			this.imageListStatus2.TransparentColor = System.Drawing.Color.White;
			this.imageListStatus2.Images.SetKeyName(0, "blank_16x16.png");
			this.imageListStatus2.Images.SetKeyName(1, "user_power.png");
			// 
			// imageListStatus3
			// 
			this.imageListStatus3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus3.ImageStream")));
			this.imageListStatus3.Tag = "";
			this.imageListStatus3.TransparentColor = System.Drawing.Color.White;
			this.imageListStatus3.Images.SetKeyName(0, "ic_contactlist_audio_off.png");
			this.imageListStatus3.Images.SetKeyName(1, "blank_16x16.png");
			// 
			// imageListTbStatus
			// 
			this.imageListTbStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListTbStatus, "imageListTbStatus");
			this.imageListTbStatus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListTbStatusMiddle
			// 
			this.imageListTbStatusMiddle.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageListTbStatusMiddle, "imageListTbStatusMiddle");
			this.imageListTbStatusMiddle.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// VoiceConfForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(179)))), ((int)(((byte)(179)))));
			this.Controls.Add(this.panel3);
			this.KeyPreview = true;
			this.MainMenuStrip = this.uxEmoticonsMenu;
			this.Name = "VoiceConfForm";
			this.Activated += new System.EventHandler(this.SessionForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SessionForm_FormClosing);
			this.Load += new System.EventHandler(this.SessionForm_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SessionForm_KeyPress);
			this.Resize += new System.EventHandler(this.SessionForm_Resize);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.uxChatLogContextMenuStrip.ResumeLayout(false);
			this.uxPanelChat.ResumeLayout(false);
			this.uxChatTextContextMenuStrip.ResumeLayout(false);
			this.uxPanelFont.ResumeLayout(false);
			this.uxFontContextMenuStrip.ResumeLayout(false);
			this.uxVolumeControlPanel.ResumeLayout(false);
			this.uxPanelMicrophone.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxVolumeMicrophone)).EndInit();
			this.uxPanelSpeaker.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxVolumeSpeaker)).EndInit();
			this.uxTbAssignedPanel.ResumeLayout(false);
			this.uxTbAssignedPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uxPowerUserIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxConnectionLostIcon)).EndInit();
			this.uxTbAssignedPanelMiddle.ResumeLayout(false);
			this.uxPanelTalkConroll.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.uxPanelSession.ResumeLayout(false);
			this.uxPanelSessionSpace.ResumeLayout(false);
			this.uxChatPagePanel.ResumeLayout(false);
			this.uxPanelContacts.ResumeLayout(false);
			this.uxPanelRenewSession.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ImageList imageListSessionStatus;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel uxPanelContacts;
		private System.Windows.Forms.Panel uxTbAssignedPanel;
		private System.Windows.Forms.Label uxTalkBurstAssignedPerson;
		private System.Windows.Forms.Panel uxVolumeControlPanel;
		private System.Windows.Forms.TrackBar uxVolumeSpeaker;
		private System.Windows.Forms.TrackBar uxVolumeMicrophone;
		private System.Windows.Forms.Label uxSpeakStatus;
		private System.Windows.Forms.ImageList imageListTbStatus;
		private System.Windows.Forms.Panel uxPanelChat;
		private System.Windows.Forms.Panel uxPanelSession;
		private System.Windows.Forms.Panel uxPanelTalkConroll;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private GroupableList uxSessionList;
		private ImageButton uxSendChat;
		private ImageButton uxJoinToSession;
		private ImageButton uxSetActive;
		private ImageButton uxTalkOn;
		private ImageButton uxMuteVolume;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ImageList imageListStatus2;
		private System.Windows.Forms.ImageList imageListStatus3;
		private System.Windows.Forms.ContextMenuStrip uxChatTextContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip uxChatLogContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem1;
		private System.Windows.Forms.Panel uxPanelSessionSpace;
		private System.Windows.Forms.Panel uxPanelSpeaker;
		private System.Windows.Forms.Panel uxPanelMicrophone;
		private System.Windows.Forms.ImageList imageListTbStatusMiddle;
		private System.Windows.Forms.Panel uxTbAssignedPanelMiddle;
		private System.Windows.Forms.Panel uxPanelFont;
		private ImageButton uxButtonSelectFont;
		private ImageButton uxButtonSmileys;
		private System.Windows.Forms.ContextMenuStrip uxFontContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem receivedMessageFontToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sentMessageFontToolStripMenuItem;
		private EmoticonsContextMenu.MyExtRichTextBox uxChatText;
		private EmoticonsContextMenu.MyExtRichTextBox uxChatCommunication;
		private EmoticonsContextMenu.EmoticonsContextMenu uxEmoticonsMenu;
		private System.Windows.Forms.PictureBox uxConnectionLostIcon;
		private System.Windows.Forms.Label uxLabelCallType;
		private ImageButton uxButtonSendXform;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox uxPowerUserIcon;
		private System.Windows.Forms.Panel panel6;
		private ImageButton uxMuteVolumeCall;
		private System.Windows.Forms.Panel uxChatPagePanel;
		private System.Windows.Forms.Panel uxPanelRenewSession;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.LinkLabel uxRenewLinkLabel;
		private System.Windows.Forms.Label uxLabelRenewUser;
	}
}
