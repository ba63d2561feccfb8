using SecurePttWindowsClient.Properties;
namespace SecurePttWindowsClient
{
    partial class NewMessage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Utils.MouseWheelRedirector.Detach(uxRecipientsPanel);
            Utils.MouseWheelRedirector.Detach(uxMessage);
            Utils.MouseWheelRedirector.Detach(uxContactList);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMessage));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.uxButtonManageRecipients = new System.Windows.Forms.Button();
            this.uxRecipientsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.uxMessage = new System.Windows.Forms.RichTextBox();
            this.spiltPanel = new System.Windows.Forms.Panel();
            this.uxAttachmentPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.uxContactList = new SecurePttWindowsClient.GroupableList();
            this.imageListContactGroup = new System.Windows.Forms.ImageList(this.components);
            this.imageListContactItem = new System.Windows.Forms.ImageList(this.components);
            this.imageListChecked = new System.Windows.Forms.ImageList(this.components);
            this.panel10 = new System.Windows.Forms.Panel();
            this.uxImageHideFindPanel = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uxTextBoxFindContacts = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uxHideContactListButton = new SecurePttWindowsClient.MyButton();
            this.label5 = new System.Windows.Forms.Label();
            this.uxImageListUserSelect = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.uxTsButtonSend = new System.Windows.Forms.ToolStripButton();
            this.uxTsAttachFile = new System.Windows.Forms.ToolStripButton();
            this.uxTsScanDocument = new System.Windows.Forms.ToolStripButton();
            this.uxMultipleSennding = new System.Windows.Forms.ToolStripComboBox();
            this.uxLifeSpanValues = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxRemainCharsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.uxRecipientContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.uxExpirationDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.imageListContactStatus = new System.Windows.Forms.ImageList(this.components);
            this.uxAttachmentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxImageHideFindPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.uxRecipientContextMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.uxAttachmentContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AllowDrop = true;
            this.splitContainer2.Panel1.Controls.Add(this.uxButtonManageRecipients);
            this.splitContainer2.Panel1.Controls.Add(this.uxRecipientsPanel);
            this.splitContainer2.Panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.AddRecipientsDragDrop);
            this.splitContainer2.Panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.AddRecipientsDragEnter);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.uxMessage);
            this.splitContainer2.Panel2.Controls.Add(this.spiltPanel);
            this.splitContainer2.Panel2.Controls.Add(this.uxAttachmentPanel);
            // 
            // uxButtonManageRecipients
            // 
            this.uxButtonManageRecipients.BackColor = System.Drawing.Color.Transparent;
            this.uxButtonManageRecipients.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.uxButtonManageRecipients.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.uxButtonManageRecipients.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.uxButtonManageRecipients, "uxButtonManageRecipients");
            this.uxButtonManageRecipients.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonManageRecipients.Name = "uxButtonManageRecipients";
            this.uxButtonManageRecipients.UseVisualStyleBackColor = false;
            this.uxButtonManageRecipients.Click += new System.EventHandler(this.uxButtonManageRecipients_Click);
            // 
            // uxRecipientsPanel
            // 
            this.uxRecipientsPanel.AllowDrop = true;
            resources.ApplyResources(this.uxRecipientsPanel, "uxRecipientsPanel");
            this.uxRecipientsPanel.BackColor = System.Drawing.Color.White;
            this.uxRecipientsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxRecipientsPanel.Name = "uxRecipientsPanel";
            this.uxRecipientsPanel.Click += new System.EventHandler(this.uxButtonManageRecipients_Click);
            this.uxRecipientsPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.uxRecipientPanelChanged);
            this.uxRecipientsPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.uxRecipientPanelChanged);
            this.uxRecipientsPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.AddRecipientsDragDrop);
            this.uxRecipientsPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.AddRecipientsDragEnter);
            this.uxRecipientsPanel.Resize += new System.EventHandler(this.uxRecipientsPanel_Resize);
            // 
            // uxMessage
            // 
            this.uxMessage.BackColor = System.Drawing.Color.White;
            this.uxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxMessage, "uxMessage");
            this.uxMessage.Name = "uxMessage";
            this.uxMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.LinkClicked);
            this.uxMessage.TextChanged += new System.EventHandler(this.uxMessage_TextChanged);
            this.uxMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uxMessage_KeyDown);
            // 
            // spiltPanel
            // 
            this.spiltPanel.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.spiltPanel, "spiltPanel");
            this.spiltPanel.Name = "spiltPanel";
            // 
            // uxAttachmentPanel
            // 
            resources.ApplyResources(this.uxAttachmentPanel, "uxAttachmentPanel");
            this.uxAttachmentPanel.BackColor = System.Drawing.Color.White;
            this.uxAttachmentPanel.Name = "uxAttachmentPanel";
            this.uxAttachmentPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.uxAttachmentListChanged);
            this.uxAttachmentPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.uxAttachmentListChanged);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.uxContactList);
            this.splitContainer1.Panel1.Controls.Add(this.panel10);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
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
            this.uxContactList.GroupFont = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.uxContactList.GroupImageList = this.imageListContactGroup;
            this.uxContactList.GroupsContextMenu = null;
            this.uxContactList.GroupTextColor = System.Drawing.Color.DarkRed;
            this.uxContactList.ImageList1 = this.imageListContactItem;
            this.uxContactList.ImageList2 = null;
            this.uxContactList.ImageList3 = null;
            this.uxContactList.ImageListChecked = this.imageListChecked;
            this.uxContactList.ItemFont = new System.Drawing.Font("Segoe UI", 9F);
            this.uxContactList.ItemHeight = 27;
            this.uxContactList.ItemsContextMenu = null;
            this.uxContactList.ItemTextColor = System.Drawing.Color.Black;
            this.uxContactList.Name = "uxContactList";
            this.uxContactList.SelectedColor = System.Drawing.Color.Empty;
            this.uxContactList.SelectedItemColor = System.Drawing.Color.Empty;
            this.uxContactList.ShowIsReadyStatus = true;
            this.uxContactList.ShowLines = false;
            this.uxContactList.ShowNodeToolTips = true;
            this.uxContactList.ShowPlusMinus = false;
            this.uxContactList.ShowRootLines = false;
            this.uxContactList.Sorted = true;
            this.uxContactList.UsedSelectingMode = SecurePttWindowsClient.GroupableList.SelectingMode.DoubleClick;
            this.uxContactList.SelectedIndexChanged += new SecurePttWindowsClient.GroupableList.EventHandler(this.uxContactList_SelectedIndexChanged);
            this.uxContactList.DoubleClick += new System.EventHandler(this.uxContactList_DoubleClick);
            // 
            // imageListContactGroup
            // 
            this.imageListContactGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContactGroup.ImageStream")));
            this.imageListContactGroup.Tag = "";
            this.imageListContactGroup.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListContactGroup.Images.SetKeyName(0, "group_down.png");
            this.imageListContactGroup.Images.SetKeyName(1, "group_up.png");
            // 
            // imageListContactItem
            // 
            this.imageListContactItem.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageListContactItem, "imageListContactItem");
            this.imageListContactItem.Tag = "";
            this.imageListContactItem.TransparentColor = System.Drawing.Color.Empty;
            // 
            // imageListChecked
            // 
            this.imageListChecked.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChecked.ImageStream")));
            this.imageListChecked.Tag = "";
            this.imageListChecked.TransparentColor = System.Drawing.Color.Empty;
            this.imageListChecked.Images.SetKeyName(0, "check_unselected.png");
            this.imageListChecked.Images.SetKeyName(1, "check_selected.png");
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Controls.Add(this.uxImageHideFindPanel);
            this.panel10.Controls.Add(this.pictureBox1);
            this.panel10.Controls.Add(this.uxTextBoxFindContacts);
            this.panel10.Name = "panel10";
            // 
            // uxImageHideFindPanel
            // 
            resources.ApplyResources(this.uxImageHideFindPanel, "uxImageHideFindPanel");
            this.uxImageHideFindPanel.BackColor = System.Drawing.Color.Transparent;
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
            // uxTextBoxFindContacts
            // 
            resources.ApplyResources(this.uxTextBoxFindContacts, "uxTextBoxFindContacts");
            this.uxTextBoxFindContacts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uxTextBoxFindContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxTextBoxFindContacts.Name = "uxTextBoxFindContacts";
            this.uxTextBoxFindContacts.TextChanged += new System.EventHandler(this.uxTextBoxFindContacts_TextChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.uxHideContactListButton);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Name = "panel2";
            // 
            // uxHideContactListButton
            // 
            resources.ApplyResources(this.uxHideContactListButton, "uxHideContactListButton");
            this.uxHideContactListButton.BackColor = System.Drawing.Color.Transparent;
            this.uxHideContactListButton.BorderDefault = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxHideContactListButton.BorderMouseOver = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxHideContactListButton.BorderPushed = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxHideContactListButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxHideContactListButton.FlatAppearance.BorderSize = 0;
            this.uxHideContactListButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxHideContactListButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxHideContactListButton.ForeColor = System.Drawing.Color.DarkRed;
            this.uxHideContactListButton.MyBackColor = System.Drawing.Color.Transparent;
            this.uxHideContactListButton.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxHideContactListButton.Name = "uxHideContactListButton";
            this.uxHideContactListButton.UseVisualStyleBackColor = false;
            this.uxHideContactListButton.Click += new System.EventHandler(this.HideContactList_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Name = "label5";
            // 
            // uxImageListUserSelect
            // 
            this.uxImageListUserSelect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("uxImageListUserSelect.ImageStream")));
            this.uxImageListUserSelect.TransparentColor = System.Drawing.Color.White;
            this.uxImageListUserSelect.Images.SetKeyName(0, "check_unselected.png");
            this.uxImageListUserSelect.Images.SetKeyName(1, "check_selected.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxTsButtonSend,
            this.uxTsAttachFile,
            this.uxTsScanDocument,
            this.uxMultipleSennding,
            this.uxLifeSpanValues,
            this.toolStripLabel1,
            this.toolStripSeparator1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // uxTsButtonSend
            // 
            this.uxTsButtonSend.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsButtonSend, "uxTsButtonSend");
            this.uxTsButtonSend.Name = "uxTsButtonSend";
            this.uxTsButtonSend.Click += new System.EventHandler(this.uxTsButtonSend_Click);
            // 
            // uxTsAttachFile
            // 
            this.uxTsAttachFile.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsAttachFile, "uxTsAttachFile");
            this.uxTsAttachFile.Name = "uxTsAttachFile";
            this.uxTsAttachFile.Click += new System.EventHandler(this.AttachFileFromDisk);
            // 
            // uxTsScanDocument
            // 
            this.uxTsScanDocument.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxTsScanDocument, "uxTsScanDocument");
            this.uxTsScanDocument.Name = "uxTsScanDocument";
            this.uxTsScanDocument.Click += new System.EventHandler(this.ScanDocument);
            // 
            // uxMultipleSennding
            // 
            this.uxMultipleSennding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxMultipleSennding.Items.AddRange(new object[] {
            resources.GetString("uxMultipleSennding.Items"),
            resources.GetString("uxMultipleSennding.Items1"),
            resources.GetString("uxMultipleSennding.Items2"),
            resources.GetString("uxMultipleSennding.Items3"),
            resources.GetString("uxMultipleSennding.Items4"),
            resources.GetString("uxMultipleSennding.Items5"),
            resources.GetString("uxMultipleSennding.Items6"),
            resources.GetString("uxMultipleSennding.Items7"),
            resources.GetString("uxMultipleSennding.Items8"),
            resources.GetString("uxMultipleSennding.Items9")});
            this.uxMultipleSennding.Name = "uxMultipleSennding";
            resources.ApplyResources(this.uxMultipleSennding, "uxMultipleSennding");
            // 
            // uxLifeSpanValues
            // 
            this.uxLifeSpanValues.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.uxLifeSpanValues.BackColor = System.Drawing.Color.Transparent;
            this.uxLifeSpanValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.uxLifeSpanValues, "uxLifeSpanValues");
            this.uxLifeSpanValues.ForeColor = System.Drawing.Color.DimGray;
            this.uxLifeSpanValues.Name = "uxLifeSpanValues";
            this.uxLifeSpanValues.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.uxLifeSpanValues_DropDownItemClicked);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.uxRemainCharsStatusLabel});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ActiveLinkColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // uxRemainCharsStatusLabel
            // 
            this.uxRemainCharsStatusLabel.ForeColor = System.Drawing.Color.DimGray;
            this.uxRemainCharsStatusLabel.Name = "uxRemainCharsStatusLabel";
            resources.ApplyResources(this.uxRemainCharsStatusLabel, "uxRemainCharsStatusLabel");
            // 
            // uxRecipientContextMenu
            // 
            this.uxRecipientContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.uxRecipientContextMenu.Name = "contextMenuStrip1";
            this.uxRecipientContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxRecipientContextMenu.ShowImageMargin = false;
            resources.ApplyResources(this.uxRecipientContextMenu, "uxRecipientContextMenu");
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.uxExpirationDateTimePicker);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Name = "label1";
            // 
            // uxExpirationDateTimePicker
            // 
            resources.ApplyResources(this.uxExpirationDateTimePicker, "uxExpirationDateTimePicker");
            this.uxExpirationDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uxExpirationDateTimePicker.Name = "uxExpirationDateTimePicker";
            this.uxExpirationDateTimePicker.ValueChanged += new System.EventHandler(this.uxExpirationDateTimePicker_ValueChanged);
            this.uxExpirationDateTimePicker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uxExpirationDateTimePicker_MouseDown);
            // 
            // imageListContactStatus
            // 
            this.imageListContactStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContactStatus.ImageStream")));
            this.imageListContactStatus.TransparentColor = System.Drawing.Color.Empty;
            this.imageListContactStatus.Images.SetKeyName(0, "blank_16x16.png");
            this.imageListContactStatus.Images.SetKeyName(1, "blank_16x16.png");
            this.imageListContactStatus.Images.SetKeyName(2, "ic_contactlist_user_in_session.png");
            // 
            // uxAttachmentContextMenu
            // 
            this.uxAttachmentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openAttachmentToolStripMenuItem,
            this.removeAttachmentToolStripMenuItem});
            this.uxAttachmentContextMenu.Name = "contextMenuStrip1";
            this.uxAttachmentContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.uxAttachmentContextMenu.ShowImageMargin = false;
            resources.ApplyResources(this.uxAttachmentContextMenu, "uxAttachmentContextMenu");
            // 
            // openAttachmentToolStripMenuItem
            // 
            this.openAttachmentToolStripMenuItem.Name = "openAttachmentToolStripMenuItem";
            resources.ApplyResources(this.openAttachmentToolStripMenuItem, "openAttachmentToolStripMenuItem");
            this.openAttachmentToolStripMenuItem.Click += new System.EventHandler(this.openAttachmentToolStripMenuItem_Click);
            // 
            // removeAttachmentToolStripMenuItem
            // 
            this.removeAttachmentToolStripMenuItem.Name = "removeAttachmentToolStripMenuItem";
            resources.ApplyResources(this.removeAttachmentToolStripMenuItem, "removeAttachmentToolStripMenuItem");
            this.removeAttachmentToolStripMenuItem.Click += new System.EventHandler(this.removeAttachmentToolStripMenuItem_Click);
            // 
            // NewMessage
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "NewMessage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewMessage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewMessage_FormClosed);
            this.Load += new System.EventHandler(this.NewMessage_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxImageHideFindPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.uxRecipientContextMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.uxAttachmentContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
       

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripButton uxTsButtonSend;
        private System.Windows.Forms.FlowLayoutPanel uxRecipientsPanel;
        private System.Windows.Forms.Button uxButtonManageRecipients;
        private System.Windows.Forms.ContextMenuStrip uxRecipientContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private SecurePttWindowsClient.GroupableList uxContactList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ImageList imageListContactGroup;
        private System.Windows.Forms.ImageList imageListContactItem;
        private System.Windows.Forms.ImageList imageListContactStatus;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel uxRemainCharsStatusLabel;
        private System.Windows.Forms.ImageList uxImageListUserSelect;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox uxTextBoxFindContacts;
        private System.Windows.Forms.ToolStripButton uxTsAttachFile;
        private System.Windows.Forms.FlowLayoutPanel uxAttachmentPanel;
        private System.Windows.Forms.ContextMenuStrip uxAttachmentContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeAttachmentToolStripMenuItem;
        private System.Windows.Forms.RichTextBox uxMessage;
        private System.Windows.Forms.ToolStripMenuItem openAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox uxMultipleSennding;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSplitButton uxLifeSpanValues;
        private System.Windows.Forms.DateTimePicker uxExpirationDateTimePicker;
        private System.Windows.Forms.ImageList imageListChecked;
        private System.Windows.Forms.Panel spiltPanel;
        private MyButton uxHideContactListButton;
        private System.Windows.Forms.PictureBox uxImageHideFindPanel;
        private System.Windows.Forms.ToolStripButton uxTsScanDocument;

    }
}
