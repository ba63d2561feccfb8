namespace SecurePttWindowsClient.OffMsgModule
{
    partial class AttachmentInfoItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uxProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxLabelProgress = new System.Windows.Forms.Label();
            this.uxFileIcon = new System.Windows.Forms.PictureBox();
            this.uxLabelFileSize = new System.Windows.Forms.Label();
            this.uxLabelFileName = new System.Windows.Forms.Label();
            this.uxActionButton = new System.Windows.Forms.PictureBox();
            this.uxLabelStatus = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.uxMessageToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxFileIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxActionButton)).BeginInit();
            this.SuspendLayout();
            // 
            // uxProgressBar
            // 
            this.uxProgressBar.ForeColor = System.Drawing.Color.DarkRed;
            this.uxProgressBar.Location = new System.Drawing.Point(227, 5);
            this.uxProgressBar.Margin = new System.Windows.Forms.Padding(2);
            this.uxProgressBar.MaximumSize = new System.Drawing.Size(130, 100);
            this.uxProgressBar.Name = "uxProgressBar";
            this.uxProgressBar.Size = new System.Drawing.Size(130, 10);
            this.uxProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.uxProgressBar.TabIndex = 2;
            this.uxProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxProgressBar.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxProgressBar.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxProgressBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            // 
            // uxLabelProgress
            // 
            this.uxLabelProgress.AutoSize = true;
            this.uxLabelProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uxLabelProgress.ForeColor = System.Drawing.Color.Black;
            this.uxLabelProgress.Location = new System.Drawing.Point(360, 4);
            this.uxLabelProgress.Name = "uxLabelProgress";
            this.uxLabelProgress.Size = new System.Drawing.Size(27, 13);
            this.uxLabelProgress.TabIndex = 6;
            this.uxLabelProgress.Text = "66%";
            this.uxLabelProgress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelProgress.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelProgress.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelProgress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            // 
            // uxFileIcon
            // 
            this.uxFileIcon.BackColor = System.Drawing.Color.Transparent;
            this.uxFileIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uxFileIcon.Location = new System.Drawing.Point(4, 4);
            this.uxFileIcon.Name = "uxFileIcon";
            this.uxFileIcon.Size = new System.Drawing.Size(24, 24);
            this.uxFileIcon.TabIndex = 5;
            this.uxFileIcon.TabStop = false;
            this.uxFileIcon.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxFileIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxFileIcon.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxFileIcon.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxFileIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            // 
            // uxLabelFileSize
            // 
            this.uxLabelFileSize.AutoSize = true;
            this.uxLabelFileSize.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelFileSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uxLabelFileSize.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelFileSize.Location = new System.Drawing.Point(33, 16);
            this.uxLabelFileSize.Name = "uxLabelFileSize";
            this.uxLabelFileSize.Size = new System.Drawing.Size(34, 12);
            this.uxLabelFileSize.TabIndex = 4;
            this.uxLabelFileSize.Text = "1.84kB";
            this.uxLabelFileSize.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxLabelFileSize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelFileSize.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelFileSize.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelFileSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            // 
            // uxLabelFileName
            // 
            this.uxLabelFileName.AutoEllipsis = true;
            this.uxLabelFileName.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uxLabelFileName.ForeColor = System.Drawing.Color.Black;
            this.uxLabelFileName.Location = new System.Drawing.Point(31, 2);
            this.uxLabelFileName.Margin = new System.Windows.Forms.Padding(0);
            this.uxLabelFileName.Name = "uxLabelFileName";
            this.uxLabelFileName.Size = new System.Drawing.Size(188, 13);
            this.uxLabelFileName.TabIndex = 3;
            this.uxLabelFileName.Text = "Dlhy nazov suboru.txt";
            this.uxLabelFileName.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxLabelFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelFileName.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelFileName.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelFileName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            // 
            // uxActionButton
            // 
            this.uxActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxActionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uxActionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxActionButton.Location = new System.Drawing.Point(624, 6);
            this.uxActionButton.Name = "uxActionButton";
            this.uxActionButton.Size = new System.Drawing.Size(16, 16);
            this.uxActionButton.TabIndex = 1;
            this.uxActionButton.TabStop = false;
            this.toolTip.SetToolTip(this.uxActionButton, "Test\r\n");
            this.uxActionButton.Click += new System.EventHandler(this.ActionButton_Click);
            this.uxActionButton.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxActionButton.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            // 
            // uxLabelStatus
            // 
            this.uxLabelStatus.AutoSize = true;
            this.uxLabelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uxLabelStatus.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelStatus.Location = new System.Drawing.Point(224, 15);
            this.uxLabelStatus.Name = "uxLabelStatus";
            this.uxLabelStatus.Size = new System.Drawing.Size(64, 13);
            this.uxLabelStatus.TabIndex = 0;
            this.uxLabelStatus.Text = "Uploading...";
            this.uxLabelStatus.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxLabelStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelStatus.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelStatus.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            // 
            // uxMessageToolTip
            // 
            this.uxMessageToolTip.ShowAlways = true;
            this.uxMessageToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // AttachmentInfoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.uxLabelStatus);
            this.Controls.Add(this.uxActionButton);
            this.Controls.Add(this.uxProgressBar);
            this.Controls.Add(this.uxLabelFileName);
            this.Controls.Add(this.uxLabelFileSize);
            this.Controls.Add(this.uxFileIcon);
            this.Controls.Add(this.uxLabelProgress);
            this.Name = "AttachmentInfoItem";
            this.Size = new System.Drawing.Size(647, 35);
            this.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AttachmentInfoItem_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.uxFileIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxActionButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar uxProgressBar;
        private System.Windows.Forms.Label uxLabelProgress;
        private System.Windows.Forms.PictureBox uxFileIcon;
        private System.Windows.Forms.Label uxLabelFileSize;
        private System.Windows.Forms.Label uxLabelFileName;
        private System.Windows.Forms.PictureBox uxActionButton;
        private System.Windows.Forms.Label uxLabelStatus;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolTip uxMessageToolTip;
    }
}
