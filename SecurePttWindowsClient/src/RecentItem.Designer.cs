namespace SecurePttWindowsClient
{
    partial class RecentItem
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
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentItem));
            this.uxIconType = new System.Windows.Forms.PictureBox();
            this.uxLabelName = new System.Windows.Forms.Label();
            this.uxLabelType = new System.Windows.Forms.Label();
            this.uxLabelTime = new System.Windows.Forms.Label();
            this.uxPanelLine = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.uxIconType)).BeginInit();
            this.SuspendLayout();
            // 
            // uxIconType
            // 
            this.uxIconType.BackColor = System.Drawing.Color.Transparent;
            this.uxIconType.BackgroundImage = global::SecurePttWindowsClient.Properties.Resources.ic_contact_status_group;
            resources.ApplyResources(this.uxIconType, "uxIconType");
            this.uxIconType.Name = "uxIconType";
            this.uxIconType.TabStop = false;
            this.uxIconType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseClick);
            this.uxIconType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseDoubleClick);
            // 
            // uxLabelName
            // 
            resources.ApplyResources(this.uxLabelName, "uxLabelName");
            this.uxLabelName.AutoEllipsis = true;
            this.uxLabelName.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelName.ForeColor = System.Drawing.Color.Black;
            this.uxLabelName.Name = "uxLabelName";
            this.uxLabelName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseClick);
            this.uxLabelName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseDoubleClick);
            // 
            // uxLabelType
            // 
            resources.ApplyResources(this.uxLabelType, "uxLabelType");
            this.uxLabelType.AutoEllipsis = true;
            this.uxLabelType.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelType.Name = "uxLabelType";
            this.uxLabelType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseClick);
            this.uxLabelType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseDoubleClick);
            // 
            // uxLabelTime
            // 
            resources.ApplyResources(this.uxLabelTime, "uxLabelTime");
            this.uxLabelTime.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelTime.Name = "uxLabelTime";
            this.uxLabelTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseClick);
            this.uxLabelTime.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseDoubleClick);
            // 
            // uxPanelLine
            // 
            resources.ApplyResources(this.uxPanelLine, "uxPanelLine");
            this.uxPanelLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.uxPanelLine.ForeColor = System.Drawing.Color.Black;
            this.uxPanelLine.Name = "uxPanelLine";
            // 
            // RecentItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.uxLabelTime);
            this.Controls.Add(this.uxPanelLine);
            this.Controls.Add(this.uxLabelType);
            this.Controls.Add(this.uxLabelName);
            this.Controls.Add(this.uxIconType);
            this.Name = "RecentItem";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RecentItem_MouseDoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.uxIconType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox uxIconType;
        private System.Windows.Forms.Label uxLabelName;
        private System.Windows.Forms.Label uxLabelType;
        private System.Windows.Forms.Label uxLabelTime;
        private System.Windows.Forms.Panel uxPanelLine;
    }
}
