namespace SecurePttWindowsClient
{
    partial class MessageList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageList));
            this.VerticalSplit = new System.Windows.Forms.SplitContainer();
            this.Line3 = new System.Windows.Forms.Panel();
            this.uxLabelUnsentUnread = new System.Windows.Forms.Label();
            this.uxLabelInboxUnread = new System.Windows.Forms.Label();
            this.uxTabButtonUnsent = new SecurePttWindowsClient.ImageButton();
            this.Line2 = new System.Windows.Forms.Panel();
            this.uxTabButtonOutbox = new SecurePttWindowsClient.ImageButton();
            this.Line1 = new System.Windows.Forms.Panel();
            this.uxTabButtonInbox = new SecurePttWindowsClient.ImageButton();
            this.Line0 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uxIconSmartCard = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.HorizontalSplit = new System.Windows.Forms.SplitContainer();
            this.uxPanelInbox = new System.Windows.Forms.Panel();
            this.uxLabelVerifyingStatus = new System.Windows.Forms.Label();
            this.uxInboxMessages = new SecurePttWindowsClient.DbListView();
            this.chInState = new System.Windows.Forms.ColumnHeader();
            this.chFlag = new System.Windows.Forms.ColumnHeader();
            this.chInFrom = new System.Windows.Forms.ColumnHeader();
            this.chInMessage = new System.Windows.Forms.ColumnHeader();
            this.chInExpiration = new System.Windows.Forms.ColumnHeader();
            this.chInReceived = new System.Windows.Forms.ColumnHeader();
            this.chInUpdated = new System.Windows.Forms.ColumnHeader();
            this.uxMessageListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxCmMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.uxCmMenuReply = new System.Windows.Forms.ToolStripMenuItem();
            this.uxCmMenuForward = new System.Windows.Forms.ToolStripMenuItem();
            this.uxCmMenuCerificate = new System.Windows.Forms.ToolStripMenuItem();
            this.uxMessageFlagImageList = new System.Windows.Forms.ImageList(this.components);
            this.uxSortOrderImageList = new System.Windows.Forms.ImageList(this.components);
            this.uxMessageStateImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.uxLabelInboxHeader = new System.Windows.Forms.Label();
            this.uxPanelOutbox = new System.Windows.Forms.Panel();
            this.uxOutboxMessages = new SecurePttWindowsClient.DbListView();
            this.chOutState = new System.Windows.Forms.ColumnHeader();
            this.chOutFlag = new System.Windows.Forms.ColumnHeader();
            this.chOutTo = new System.Windows.Forms.ColumnHeader();
            this.chOutMessage = new System.Windows.Forms.ColumnHeader();
            this.chOutExpiration = new System.Windows.Forms.ColumnHeader();
            this.chOutDelivered = new System.Windows.Forms.ColumnHeader();
            this.chOutUpdated = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uxLabelOutboxHeader = new System.Windows.Forms.Label();
            this.uxPanelUnsent = new System.Windows.Forms.Panel();
            this.uxUnsentMessages = new SecurePttWindowsClient.DbListView();
            this.chUnstState = new System.Windows.Forms.ColumnHeader();
            this.Flag = new System.Windows.Forms.ColumnHeader();
            this.chUnstTo = new System.Windows.Forms.ColumnHeader();
            this.chUnstMessage = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.uxLabelUnsentHeader = new System.Windows.Forms.Label();
            this.uxMessageDetails = new System.Windows.Forms.RichTextBox();
            this.uxMessageInfoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.spiltPanel = new System.Windows.Forms.Panel();
            this.uxAttachmentsPanel = new System.Windows.Forms.Panel();
            this.uxMessageDetailsPanel = new System.Windows.Forms.Panel();
            this.uxToolStrip = new System.Windows.Forms.ToolStrip();
            this.uxTsButtonNew = new System.Windows.Forms.ToolStripButton();
            this.uxTsButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.uxTsButtonReply = new System.Windows.Forms.ToolStripButton();
            this.uxTsButtonForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uxTsButtonCertificate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.uxViewModeSwitch = new System.Windows.Forms.ToolStripSplitButton();
            this.uxViewModeStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.uxViewModeConversation = new System.Windows.Forms.ToolStripMenuItem();
            this.uxOpennedTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxLabelStatusInbox = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxLabelStatusOutbox = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxLabelStatusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxLabelStatusInfoText = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.FillMessageListbackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chConvUpdated = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalSplit)).BeginInit();
            this.VerticalSplit.Panel1.SuspendLayout();
            this.VerticalSplit.Panel2.SuspendLayout();
            this.VerticalSplit.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIconSmartCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalSplit)).BeginInit();
            this.HorizontalSplit.Panel1.SuspendLayout();
            this.HorizontalSplit.Panel2.SuspendLayout();
            this.HorizontalSplit.SuspendLayout();
            this.uxPanelInbox.SuspendLayout();
            this.uxMessageListContextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.uxPanelOutbox.SuspendLayout();
            this.panel4.SuspendLayout();
            this.uxPanelUnsent.SuspendLayout();
            this.panel5.SuspendLayout();
            this.uxToolStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // VerticalSplit
            // 
            this.VerticalSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.VerticalSplit, "VerticalSplit");
            this.VerticalSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.VerticalSplit.Name = "VerticalSplit";
            // 
            // VerticalSplit.Panel1
            // 
            this.VerticalSplit.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.VerticalSplit.Panel1.Controls.Add(this.Line3);
            this.VerticalSplit.Panel1.Controls.Add(this.uxLabelUnsentUnread);
            this.VerticalSplit.Panel1.Controls.Add(this.uxLabelInboxUnread);
            this.VerticalSplit.Panel1.Controls.Add(this.uxTabButtonUnsent);
            this.VerticalSplit.Panel1.Controls.Add(this.Line2);
            this.VerticalSplit.Panel1.Controls.Add(this.uxTabButtonOutbox);
            this.VerticalSplit.Panel1.Controls.Add(this.Line1);
            this.VerticalSplit.Panel1.Controls.Add(this.uxTabButtonInbox);
            this.VerticalSplit.Panel1.Controls.Add(this.Line0);
            this.VerticalSplit.Panel1.Controls.Add(this.panel2);
            // 
            // VerticalSplit.Panel2
            // 
            this.VerticalSplit.Panel2.Controls.Add(this.HorizontalSplit);
            // 
            // Line3
            // 
            this.Line3.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.Line3, "Line3");
            this.Line3.Name = "Line3";
            // 
            // uxLabelUnsentUnread
            // 
            resources.ApplyResources(this.uxLabelUnsentUnread, "uxLabelUnsentUnread");
            this.uxLabelUnsentUnread.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelUnsentUnread.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelUnsentUnread.Name = "uxLabelUnsentUnread";
            this.uxLabelUnsentUnread.Click += new System.EventHandler(this.uxTabButton_Click);
            // 
            // uxLabelInboxUnread
            // 
            resources.ApplyResources(this.uxLabelInboxUnread, "uxLabelInboxUnread");
            this.uxLabelInboxUnread.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelInboxUnread.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelInboxUnread.Name = "uxLabelInboxUnread";
            this.uxLabelInboxUnread.Click += new System.EventHandler(this.uxTabButton_Click);
            // 
            // uxTabButtonUnsent
            // 
            this.uxTabButtonUnsent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonUnsent.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonUnsent.BorderMouseOver = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonUnsent.BorderPushed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonUnsent.ButtonState = SecurePttWindowsClient.ImageButton.ButtonStates.Off;
            resources.ApplyResources(this.uxTabButtonUnsent, "uxTabButtonUnsent");
            this.uxTabButtonUnsent.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonUnsent.FlatAppearance.BorderSize = 0;
            this.uxTabButtonUnsent.ForeColor = System.Drawing.Color.Black;
            this.uxTabButtonUnsent.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxTabButtonUnsent.ImageOff")));
            this.uxTabButtonUnsent.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxTabButtonUnsent.ImageOn")));
            this.uxTabButtonUnsent.Name = "uxTabButtonUnsent";
            this.uxTabButtonUnsent.Shape = SecurePttWindowsClient.ImageButton.ButtonShapes.Rectangle;
            this.uxTabButtonUnsent.TextAlignNormal = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxTabButtonUnsent.TextAlignPushed = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxTabButtonUnsent.UseVisualStyleBackColor = false;
            this.uxTabButtonUnsent.Click += new System.EventHandler(this.uxTabButton_Click);
            // 
            // Line2
            // 
            this.Line2.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.Line2, "Line2");
            this.Line2.Name = "Line2";
            // 
            // uxTabButtonOutbox
            // 
            this.uxTabButtonOutbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonOutbox.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonOutbox.BorderMouseOver = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonOutbox.BorderPushed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonOutbox.ButtonState = SecurePttWindowsClient.ImageButton.ButtonStates.Off;
            resources.ApplyResources(this.uxTabButtonOutbox, "uxTabButtonOutbox");
            this.uxTabButtonOutbox.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonOutbox.FlatAppearance.BorderSize = 0;
            this.uxTabButtonOutbox.ForeColor = System.Drawing.Color.Black;
            this.uxTabButtonOutbox.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxTabButtonOutbox.ImageOff")));
            this.uxTabButtonOutbox.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxTabButtonOutbox.ImageOn")));
            this.uxTabButtonOutbox.Name = "uxTabButtonOutbox";
            this.uxTabButtonOutbox.Shape = SecurePttWindowsClient.ImageButton.ButtonShapes.Rectangle;
            this.uxTabButtonOutbox.TextAlignNormal = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxTabButtonOutbox.TextAlignPushed = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxTabButtonOutbox.UseVisualStyleBackColor = false;
            this.uxTabButtonOutbox.Click += new System.EventHandler(this.uxTabButton_Click);
            // 
            // Line1
            // 
            this.Line1.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.Line1, "Line1");
            this.Line1.Name = "Line1";
            // 
            // uxTabButtonInbox
            // 
            this.uxTabButtonInbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonInbox.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonInbox.BorderMouseOver = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonInbox.BorderPushed = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonInbox.ButtonState = SecurePttWindowsClient.ImageButton.ButtonStates.On;
            resources.ApplyResources(this.uxTabButtonInbox, "uxTabButtonInbox");
            this.uxTabButtonInbox.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.uxTabButtonInbox.FlatAppearance.BorderSize = 0;
            this.uxTabButtonInbox.ForeColor = System.Drawing.Color.Black;
            this.uxTabButtonInbox.ImageOff = ((System.Drawing.Image)(resources.GetObject("uxTabButtonInbox.ImageOff")));
            this.uxTabButtonInbox.ImageOn = ((System.Drawing.Image)(resources.GetObject("uxTabButtonInbox.ImageOn")));
            this.uxTabButtonInbox.Name = "uxTabButtonInbox";
            this.uxTabButtonInbox.Shape = SecurePttWindowsClient.ImageButton.ButtonShapes.Rectangle;
            this.uxTabButtonInbox.TextAlignNormal = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxTabButtonInbox.TextAlignPushed = System.Drawing.ContentAlignment.MiddleLeft;
            this.uxTabButtonInbox.UseVisualStyleBackColor = false;
            this.uxTabButtonInbox.Click += new System.EventHandler(this.uxTabButton_Click);
            // 
            // Line0
            // 
            this.Line0.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.Line0, "Line0");
            this.Line0.Name = "Line0";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.uxIconSmartCard);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Name = "panel2";
            // 
            // uxIconSmartCard
            // 
            resources.ApplyResources(this.uxIconSmartCard, "uxIconSmartCard");
            this.uxIconSmartCard.BackColor = System.Drawing.Color.Transparent;
            this.uxIconSmartCard.Name = "uxIconSmartCard";
            this.uxIconSmartCard.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.DarkRed;
            this.label2.Name = "label2";
            // 
            // HorizontalSplit
            // 
            resources.ApplyResources(this.HorizontalSplit, "HorizontalSplit");
            this.HorizontalSplit.Name = "HorizontalSplit";
            // 
            // HorizontalSplit.Panel1
            // 
            this.HorizontalSplit.Panel1.Controls.Add(this.uxPanelInbox);
            this.HorizontalSplit.Panel1.Controls.Add(this.uxPanelOutbox);
            this.HorizontalSplit.Panel1.Controls.Add(this.uxPanelUnsent);
            // 
            // HorizontalSplit.Panel2
            // 
            this.HorizontalSplit.Panel2.Controls.Add(this.uxMessageDetails);
            this.HorizontalSplit.Panel2.Controls.Add(this.uxMessageInfoPanel);
            this.HorizontalSplit.Panel2.Controls.Add(this.spiltPanel);
            this.HorizontalSplit.Panel2.Controls.Add(this.uxAttachmentsPanel);
            this.HorizontalSplit.Panel2.Controls.Add(this.uxMessageDetailsPanel);
            this.HorizontalSplit.Panel2.Resize += new System.EventHandler(this.HorizontalSplit_Panel2_Resize);
            // 
            // uxPanelInbox
            // 
            this.uxPanelInbox.Controls.Add(this.uxLabelVerifyingStatus);
            this.uxPanelInbox.Controls.Add(this.uxInboxMessages);
            this.uxPanelInbox.Controls.Add(this.panel1);
            resources.ApplyResources(this.uxPanelInbox, "uxPanelInbox");
            this.uxPanelInbox.Name = "uxPanelInbox";
            // 
            // uxLabelVerifyingStatus
            // 
            resources.ApplyResources(this.uxLabelVerifyingStatus, "uxLabelVerifyingStatus");
            this.uxLabelVerifyingStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uxLabelVerifyingStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.uxLabelVerifyingStatus.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelVerifyingStatus.Name = "uxLabelVerifyingStatus";
            // 
            // uxInboxMessages
            // 
            this.uxInboxMessages.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.uxInboxMessages.BackColor = System.Drawing.Color.White;
            this.uxInboxMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxInboxMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chInState,
            this.chFlag,
            this.chInFrom,
            this.chInMessage,
            this.chInExpiration,
            this.chInReceived,
            this.chInUpdated});
            this.uxInboxMessages.ContextMenuStrip = this.uxMessageListContextMenu;
            resources.ApplyResources(this.uxInboxMessages, "uxInboxMessages");
            this.uxInboxMessages.ForeColor = System.Drawing.Color.Black;
            this.uxInboxMessages.FullRowSelect = true;
            this.uxInboxMessages.HideSelection = false;
            this.uxInboxMessages.LargeImageList = this.uxMessageFlagImageList;
            this.uxInboxMessages.Name = "uxInboxMessages";
            this.uxInboxMessages.OwnerDraw = true;
            this.uxInboxMessages.SmallImageList = this.uxSortOrderImageList;
            this.uxInboxMessages.StateImageList = this.uxMessageStateImageList;
            this.uxInboxMessages.TileSize = new System.Drawing.Size(5, 5);
            this.uxInboxMessages.UseCompatibleStateImageBehavior = false;
            this.uxInboxMessages.View = System.Windows.Forms.View.Details;
            this.uxInboxMessages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
            this.uxInboxMessages.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView_ColumnWidthChanging);
            this.uxInboxMessages.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.DrawColumnHeader);
            this.uxInboxMessages.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.DrawItem);
            this.uxInboxMessages.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DrawSubItemWithImage);
            this.uxInboxMessages.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            this.uxInboxMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            this.uxInboxMessages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            // 
            // chInState
            // 
            this.chInState.Tag = "State";
            resources.ApplyResources(this.chInState, "chInState");
            // 
            // chFlag
            // 
            this.chFlag.Tag = "Flag";
            resources.ApplyResources(this.chFlag, "chFlag");
            // 
            // chInFrom
            // 
            this.chInFrom.Tag = "From";
            resources.ApplyResources(this.chInFrom, "chInFrom");
            // 
            // chInMessage
            // 
            this.chInMessage.Tag = "Message";
            resources.ApplyResources(this.chInMessage, "chInMessage");
            // 
            // chInExpiration
            // 
            this.chInExpiration.Tag = "Expiration";
            resources.ApplyResources(this.chInExpiration, "chInExpiration");
            // 
            // chInReceived
            // 
            this.chInReceived.Tag = "Received";
            resources.ApplyResources(this.chInReceived, "chInReceived");
            // 
            // chInUpdated
            // 
            this.chInUpdated.Tag = "Updated";
            resources.ApplyResources(this.chInUpdated, "chInUpdated");
            // 
            // uxMessageListContextMenu
            // 
            this.uxMessageListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxCmMenuDelete,
            this.uxCmMenuReply,
            this.uxCmMenuForward,
            this.uxCmMenuCerificate});
            this.uxMessageListContextMenu.Name = "uxMessageListContextMenu";
            resources.ApplyResources(this.uxMessageListContextMenu, "uxMessageListContextMenu");
            // 
            // uxCmMenuDelete
            // 
            resources.ApplyResources(this.uxCmMenuDelete, "uxCmMenuDelete");
            this.uxCmMenuDelete.Name = "uxCmMenuDelete";
            this.uxCmMenuDelete.Click += new System.EventHandler(this.uxTsButtonDelete_Click);
            // 
            // uxCmMenuReply
            // 
            resources.ApplyResources(this.uxCmMenuReply, "uxCmMenuReply");
            this.uxCmMenuReply.Name = "uxCmMenuReply";
            this.uxCmMenuReply.Click += new System.EventHandler(this.uxTsButtonReply_Click);
            // 
            // uxCmMenuForward
            // 
            resources.ApplyResources(this.uxCmMenuForward, "uxCmMenuForward");
            this.uxCmMenuForward.Name = "uxCmMenuForward";
            this.uxCmMenuForward.Click += new System.EventHandler(this.uxTsButtonForward_Click);
            // 
            // uxCmMenuCerificate
            // 
            resources.ApplyResources(this.uxCmMenuCerificate, "uxCmMenuCerificate");
            this.uxCmMenuCerificate.Name = "uxCmMenuCerificate";
            this.uxCmMenuCerificate.Click += new System.EventHandler(this.uxTsButtonCertificate_Click);
            // 
            // uxMessageFlagImageList
            // 
            this.uxMessageFlagImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.uxMessageFlagImageList, "uxMessageFlagImageList");
            this.uxMessageFlagImageList.TransparentColor = System.Drawing.Color.White;
            // 
            // uxSortOrderImageList
            // 
            this.uxSortOrderImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxSortOrderImageList.ImageStream")));
            this.uxSortOrderImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.uxSortOrderImageList.Images.SetKeyName(0, "blank_16x16.png");
            this.uxSortOrderImageList.Images.SetKeyName(1, "arrow_up.png");
            this.uxSortOrderImageList.Images.SetKeyName(2, "arrow_down.png");
            // 
            // uxMessageStateImageList
            // 
            this.uxMessageStateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxMessageStateImageList.ImageStream")));
            this.uxMessageStateImageList.TransparentColor = System.Drawing.Color.White;
            this.uxMessageStateImageList.Images.SetKeyName(0, "");
            this.uxMessageStateImageList.Images.SetKeyName(1, "");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.uxLabelInboxHeader);
            this.panel1.Name = "panel1";
            // 
            // uxLabelInboxHeader
            // 
            resources.ApplyResources(this.uxLabelInboxHeader, "uxLabelInboxHeader");
            this.uxLabelInboxHeader.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelInboxHeader.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelInboxHeader.Name = "uxLabelInboxHeader";
            // 
            // uxPanelOutbox
            // 
            this.uxPanelOutbox.Controls.Add(this.uxOutboxMessages);
            this.uxPanelOutbox.Controls.Add(this.panel4);
            resources.ApplyResources(this.uxPanelOutbox, "uxPanelOutbox");
            this.uxPanelOutbox.Name = "uxPanelOutbox";
            // 
            // uxOutboxMessages
            // 
            this.uxOutboxMessages.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.uxOutboxMessages.BackColor = System.Drawing.Color.White;
            this.uxOutboxMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxOutboxMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chOutState,
            this.chOutFlag,
            this.chOutTo,
            this.chOutMessage,
            this.chOutExpiration,
            this.chOutDelivered,
            this.chOutUpdated});
            this.uxOutboxMessages.ContextMenuStrip = this.uxMessageListContextMenu;
            resources.ApplyResources(this.uxOutboxMessages, "uxOutboxMessages");
            this.uxOutboxMessages.ForeColor = System.Drawing.Color.Black;
            this.uxOutboxMessages.FullRowSelect = true;
            this.uxOutboxMessages.HideSelection = false;
            this.uxOutboxMessages.LargeImageList = this.uxMessageFlagImageList;
            this.uxOutboxMessages.Name = "uxOutboxMessages";
            this.uxOutboxMessages.OwnerDraw = true;
            this.uxOutboxMessages.SmallImageList = this.uxSortOrderImageList;
            this.uxOutboxMessages.StateImageList = this.uxMessageStateImageList;
            this.uxOutboxMessages.TileSize = new System.Drawing.Size(5, 5);
            this.uxOutboxMessages.UseCompatibleStateImageBehavior = false;
            this.uxOutboxMessages.View = System.Windows.Forms.View.Details;
            this.uxOutboxMessages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
            this.uxOutboxMessages.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView_ColumnWidthChanging);
            this.uxOutboxMessages.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.DrawColumnHeader);
            this.uxOutboxMessages.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.DrawItem);
            this.uxOutboxMessages.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DrawSubItemWithImage);
            this.uxOutboxMessages.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            this.uxOutboxMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            this.uxOutboxMessages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            // 
            // chOutState
            // 
            this.chOutState.Tag = "State";
            resources.ApplyResources(this.chOutState, "chOutState");
            // 
            // chOutFlag
            // 
            this.chOutFlag.Tag = "Flag";
            resources.ApplyResources(this.chOutFlag, "chOutFlag");
            // 
            // chOutTo
            // 
            this.chOutTo.Tag = "To";
            resources.ApplyResources(this.chOutTo, "chOutTo");
            // 
            // chOutMessage
            // 
            this.chOutMessage.Tag = "Message";
            resources.ApplyResources(this.chOutMessage, "chOutMessage");
            // 
            // chOutExpiration
            // 
            this.chOutExpiration.Tag = "Expiration";
            resources.ApplyResources(this.chOutExpiration, "chOutExpiration");
            // 
            // chOutDelivered
            // 
            this.chOutDelivered.Tag = "Sent";
            resources.ApplyResources(this.chOutDelivered, "chOutDelivered");
            // 
            // chOutUpdated
            // 
            this.chOutUpdated.Tag = "Updated";
            resources.ApplyResources(this.chOutUpdated, "chOutUpdated");
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel4.Controls.Add(this.uxLabelOutboxHeader);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // uxLabelOutboxHeader
            // 
            resources.ApplyResources(this.uxLabelOutboxHeader, "uxLabelOutboxHeader");
            this.uxLabelOutboxHeader.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelOutboxHeader.Name = "uxLabelOutboxHeader";
            // 
            // uxPanelUnsent
            // 
            this.uxPanelUnsent.Controls.Add(this.uxUnsentMessages);
            this.uxPanelUnsent.Controls.Add(this.panel5);
            resources.ApplyResources(this.uxPanelUnsent, "uxPanelUnsent");
            this.uxPanelUnsent.Name = "uxPanelUnsent";
            // 
            // uxUnsentMessages
            // 
            this.uxUnsentMessages.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.uxUnsentMessages.BackColor = System.Drawing.Color.White;
            this.uxUnsentMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chUnstState,
            this.Flag,
            this.chUnstTo,
            this.chUnstMessage});
            this.uxUnsentMessages.ContextMenuStrip = this.uxMessageListContextMenu;
            resources.ApplyResources(this.uxUnsentMessages, "uxUnsentMessages");
            this.uxUnsentMessages.ForeColor = System.Drawing.Color.Black;
            this.uxUnsentMessages.FullRowSelect = true;
            this.uxUnsentMessages.HideSelection = false;
            this.uxUnsentMessages.LargeImageList = this.uxMessageFlagImageList;
            this.uxUnsentMessages.Name = "uxUnsentMessages";
            this.uxUnsentMessages.OwnerDraw = true;
            this.uxUnsentMessages.SmallImageList = this.uxSortOrderImageList;
            this.uxUnsentMessages.StateImageList = this.uxMessageStateImageList;
            this.uxUnsentMessages.TileSize = new System.Drawing.Size(5, 5);
            this.uxUnsentMessages.UseCompatibleStateImageBehavior = false;
            this.uxUnsentMessages.View = System.Windows.Forms.View.Details;
            this.uxUnsentMessages.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView_ColumnWidthChanging);
            this.uxUnsentMessages.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.DrawColumnHeader);
            this.uxUnsentMessages.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DrawSubItemWithImage);
            this.uxUnsentMessages.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            this.uxUnsentMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            // 
            // chUnstState
            // 
            this.chUnstState.Tag = "State";
            resources.ApplyResources(this.chUnstState, "chUnstState");
            // 
            // Flag
            // 
            this.Flag.Tag = "Flag";
            resources.ApplyResources(this.Flag, "Flag");
            // 
            // chUnstTo
            // 
            this.chUnstTo.Tag = "To";
            resources.ApplyResources(this.chUnstTo, "chUnstTo");
            // 
            // chUnstMessage
            // 
            this.chUnstMessage.Tag = "Message";
            resources.ApplyResources(this.chUnstMessage, "chUnstMessage");
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel5.Controls.Add(this.uxLabelUnsentHeader);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // uxLabelUnsentHeader
            // 
            resources.ApplyResources(this.uxLabelUnsentHeader, "uxLabelUnsentHeader");
            this.uxLabelUnsentHeader.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelUnsentHeader.ForeColor = System.Drawing.Color.DarkRed;
            this.uxLabelUnsentHeader.Name = "uxLabelUnsentHeader";
            // 
            // uxMessageDetails
            // 
            this.uxMessageDetails.BackColor = System.Drawing.Color.White;
            this.uxMessageDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxMessageDetails, "uxMessageDetails");
            this.uxMessageDetails.Name = "uxMessageDetails";
            this.uxMessageDetails.ReadOnly = true;
            this.uxMessageDetails.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.LinkClicked);
            // 
            // uxMessageInfoPanel
            // 
            this.uxMessageInfoPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.uxMessageInfoPanel, "uxMessageInfoPanel");
            this.uxMessageInfoPanel.ForeColor = System.Drawing.Color.Black;
            this.uxMessageInfoPanel.Name = "uxMessageInfoPanel";
            this.uxMessageInfoPanel.Tag = "\"\"";
            // 
            // spiltPanel
            // 
            this.spiltPanel.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.spiltPanel, "spiltPanel");
            this.spiltPanel.Name = "spiltPanel";
            // 
            // uxAttachmentsPanel
            // 
            resources.ApplyResources(this.uxAttachmentsPanel, "uxAttachmentsPanel");
            this.uxAttachmentsPanel.BackColor = System.Drawing.Color.White;
            this.uxAttachmentsPanel.Name = "uxAttachmentsPanel";
            // 
            // uxMessageDetailsPanel
            // 
            resources.ApplyResources(this.uxMessageDetailsPanel, "uxMessageDetailsPanel");
            this.uxMessageDetailsPanel.Name = "uxMessageDetailsPanel";
            // 
            // uxToolStrip
            // 
            this.uxToolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            resources.ApplyResources(this.uxToolStrip, "uxToolStrip");
            this.uxToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.uxToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxTsButtonNew,
            this.uxTsButtonDelete,
            this.uxTsButtonReply,
            this.uxTsButtonForward,
            this.toolStripSeparator1,
            this.uxTsButtonCertificate,
            this.toolStripSeparator2,
            this.uxViewModeSwitch});
            this.uxToolStrip.Name = "uxToolStrip";
            this.uxToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // uxTsButtonNew
            // 
            this.uxTsButtonNew.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsButtonNew, "uxTsButtonNew");
            this.uxTsButtonNew.Name = "uxTsButtonNew";
            this.uxTsButtonNew.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.uxTsButtonNew.Click += new System.EventHandler(this.uxTsButtonNew_Click);
            // 
            // uxTsButtonDelete
            // 
            this.uxTsButtonDelete.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsButtonDelete, "uxTsButtonDelete");
            this.uxTsButtonDelete.Name = "uxTsButtonDelete";
            this.uxTsButtonDelete.Click += new System.EventHandler(this.uxTsButtonDelete_Click);
            // 
            // uxTsButtonReply
            // 
            this.uxTsButtonReply.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsButtonReply, "uxTsButtonReply");
            this.uxTsButtonReply.Name = "uxTsButtonReply";
            this.uxTsButtonReply.Click += new System.EventHandler(this.uxTsButtonReply_Click);
            // 
            // uxTsButtonForward
            // 
            this.uxTsButtonForward.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsButtonForward, "uxTsButtonForward");
            this.uxTsButtonForward.Name = "uxTsButtonForward";
            this.uxTsButtonForward.Click += new System.EventHandler(this.uxTsButtonForward_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // uxTsButtonCertificate
            // 
            this.uxTsButtonCertificate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsButtonCertificate, "uxTsButtonCertificate");
            this.uxTsButtonCertificate.Name = "uxTsButtonCertificate";
            this.uxTsButtonCertificate.Click += new System.EventHandler(this.uxTsButtonCertificate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // uxViewModeSwitch
            // 
            this.uxViewModeSwitch.BackColor = System.Drawing.Color.Transparent;
            this.uxViewModeSwitch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uxViewModeSwitch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxViewModeStandard,
            this.uxViewModeConversation});
            resources.ApplyResources(this.uxViewModeSwitch, "uxViewModeSwitch");
            this.uxViewModeSwitch.Name = "uxViewModeSwitch";
            this.uxViewModeSwitch.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.uxViewModeSwitch_DropDownItemClicked);
            this.uxViewModeSwitch.Click += new System.EventHandler(this.uxViewModeSwitch_Click);
            // 
            // uxViewModeStandard
            // 
            this.uxViewModeStandard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uxViewModeStandard.Name = "uxViewModeStandard";
            resources.ApplyResources(this.uxViewModeStandard, "uxViewModeStandard");
            // 
            // uxViewModeConversation
            // 
            this.uxViewModeConversation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.uxViewModeConversation.Name = "uxViewModeConversation";
            resources.ApplyResources(this.uxViewModeConversation, "uxViewModeConversation");
            // 
            // uxOpennedTimer
            // 
            this.uxOpennedTimer.Interval = 1000;
            this.uxOpennedTimer.Tick += new System.EventHandler(this.OnMessageOpenned);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            this.toolStripStatusLabel4.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // uxLabelStatusInbox
            // 
            this.uxLabelStatusInbox.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelStatusInbox.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelStatusInbox.Name = "uxLabelStatusInbox";
            resources.ApplyResources(this.uxLabelStatusInbox, "uxLabelStatusInbox");
            // 
            // uxLabelStatusOutbox
            // 
            this.uxLabelStatusOutbox.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelStatusOutbox.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelStatusOutbox.Name = "uxLabelStatusOutbox";
            resources.ApplyResources(this.uxLabelStatusOutbox, "uxLabelStatusOutbox");
            // 
            // uxLabelStatusTotal
            // 
            this.uxLabelStatusTotal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxLabelStatusTotal, "uxLabelStatusTotal");
            this.uxLabelStatusTotal.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelStatusTotal.Name = "uxLabelStatusTotal";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel5.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            resources.ApplyResources(this.toolStripStatusLabel5, "toolStripStatusLabel5");
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            this.toolStripStatusLabel6.Spring = true;
            // 
            // uxLabelStatusInfoText
            // 
            this.uxLabelStatusInfoText.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelStatusInfoText.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelStatusInfoText.Name = "uxLabelStatusInfoText";
            resources.ApplyResources(this.uxLabelStatusInfoText, "uxLabelStatusInfoText");
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.uxLabelStatusInbox,
            this.uxLabelStatusOutbox,
            this.uxLabelStatusTotal,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel6,
            this.uxLabelStatusInfoText});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // FillMessageListbackgroundWorker
            // 
            this.FillMessageListbackgroundWorker.WorkerReportsProgress = true;
            this.FillMessageListbackgroundWorker.WorkerSupportsCancellation = true;
            this.FillMessageListbackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FillMessageListbackgroundWorker_DoWork);
            this.FillMessageListbackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.FillMessageListbackgroundWorker_ProgressChanged);
            // 
            // chConvUpdated
            // 
            this.chConvUpdated.Tag = "Updated";
            resources.ApplyResources(this.chConvUpdated, "chConvUpdated");
            // 
            // MessageList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.Controls.Add(this.VerticalSplit);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.uxToolStrip);
            this.KeyPreview = true;
            this.Name = "MessageList";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MessageList_FormClosed);
            this.Load += new System.EventHandler(this.MessageList_Load);
            this.VerticalSplit.Panel1.ResumeLayout(false);
            this.VerticalSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VerticalSplit)).EndInit();
            this.VerticalSplit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxIconSmartCard)).EndInit();
            this.HorizontalSplit.Panel1.ResumeLayout(false);
            this.HorizontalSplit.Panel2.ResumeLayout(false);
            this.HorizontalSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalSplit)).EndInit();
            this.HorizontalSplit.ResumeLayout(false);
            this.uxPanelInbox.ResumeLayout(false);
            this.uxMessageListContextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.uxPanelOutbox.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.uxPanelUnsent.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.uxToolStrip.ResumeLayout(false);
            this.uxToolStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SecurePttWindowsClient.DbListView uxInboxMessages;
        private System.Windows.Forms.ColumnHeader chInState;
        private System.Windows.Forms.ColumnHeader chInFrom;
        private System.Windows.Forms.ColumnHeader chInMessage;
        private System.Windows.Forms.ColumnHeader chInReceived;
        private System.Windows.Forms.ImageList uxMessageStateImageList;
        private System.Windows.Forms.ToolStrip uxToolStrip;
        private System.Windows.Forms.SplitContainer VerticalSplit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label uxLabelInboxHeader;
        private System.Windows.Forms.SplitContainer HorizontalSplit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton uxTsButtonNew;
        private System.Windows.Forms.ColumnHeader chInUpdated;
        private SecurePttWindowsClient.ImageButton uxTabButtonInbox;
        private SecurePttWindowsClient.ImageButton uxTabButtonOutbox;
        private System.Windows.Forms.ImageList uxSortOrderImageList;
        private System.Windows.Forms.Panel uxPanelInbox;
        private System.Windows.Forms.Panel uxPanelOutbox;
        private SecurePttWindowsClient.DbListView uxOutboxMessages;
        private System.Windows.Forms.ColumnHeader chOutState;
        private System.Windows.Forms.ColumnHeader chOutTo;
        private System.Windows.Forms.ColumnHeader chOutMessage;
        private System.Windows.Forms.ColumnHeader chOutDelivered;
        private System.Windows.Forms.ColumnHeader chOutUpdated;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label uxLabelOutboxHeader;
        private System.Windows.Forms.ToolStripButton uxTsButtonDelete;
        private System.Windows.Forms.ContextMenuStrip uxMessageListContextMenu;
        private System.Windows.Forms.Timer uxOpennedTimer;
        private System.Windows.Forms.ToolStripButton uxTsButtonReply;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel uxLabelStatusInbox;
        private System.Windows.Forms.ToolStripStatusLabel uxLabelStatusOutbox;
        private System.Windows.Forms.ToolStripStatusLabel uxLabelStatusTotal;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel uxLabelStatusInfoText;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem uxCmMenuReply;
        private System.Windows.Forms.ToolStripMenuItem uxCmMenuForward;
        private System.Windows.Forms.ToolStripButton uxTsButtonForward;
        public System.Windows.Forms.ToolStripMenuItem uxCmMenuDelete;
        private System.Windows.Forms.Label uxLabelInboxUnread;
        private System.ComponentModel.BackgroundWorker FillMessageListbackgroundWorker;
        private System.Windows.Forms.Label uxLabelVerifyingStatus;
        private System.Windows.Forms.ToolStripMenuItem uxCmMenuCerificate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton uxTsButtonCertificate;
        private System.Windows.Forms.PictureBox uxIconSmartCard;
        private SecurePttWindowsClient.ImageButton uxTabButtonUnsent;
        private System.Windows.Forms.Label uxLabelUnsentUnread;
        private System.Windows.Forms.Panel uxPanelUnsent;
        private SecurePttWindowsClient.DbListView uxUnsentMessages;
        private System.Windows.Forms.ColumnHeader chUnstState;
        private System.Windows.Forms.ColumnHeader chUnstTo;
        private System.Windows.Forms.ColumnHeader chUnstMessage;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label uxLabelUnsentHeader;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ColumnHeader chFlag;
        private System.Windows.Forms.ImageList uxMessageFlagImageList;
        private System.Windows.Forms.ColumnHeader chOutFlag;
        private System.Windows.Forms.ColumnHeader Flag;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel spiltPanel;
        private System.Windows.Forms.RichTextBox uxMessageDetails;
        private System.Windows.Forms.Panel uxAttachmentsPanel;
        private System.Windows.Forms.FlowLayoutPanel uxMessageInfoPanel;
        private System.Windows.Forms.ColumnHeader chConvUpdated;
        private System.Windows.Forms.Panel uxMessageDetailsPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSplitButton uxViewModeSwitch;
        private System.Windows.Forms.ToolStripMenuItem uxViewModeStandard;
        private System.Windows.Forms.ToolStripMenuItem uxViewModeConversation;
        private System.Windows.Forms.ColumnHeader chInExpiration;
        private System.Windows.Forms.ColumnHeader chOutExpiration;
        private System.Windows.Forms.Panel Line1;
        private System.Windows.Forms.Panel Line2;
        private System.Windows.Forms.Panel Line3;
        private System.Windows.Forms.Panel Line0;
    }
}
