namespace SecurePttWindowsClient
{
    partial class NavigatorPanel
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigatorPanel));
            this.uxLeftArrow = new System.Windows.Forms.PictureBox();
            this.uxRightArrow = new System.Windows.Forms.PictureBox();
            this.uxTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRightArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // uxLeftArrow
            // 
            this.uxLeftArrow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uxLeftArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxLeftArrow.Image = ((System.Drawing.Image)(resources.GetObject("uxLeftArrow.Image")));
            this.uxLeftArrow.Location = new System.Drawing.Point(0, 1);
            this.uxLeftArrow.Name = "uxLeftArrow";
            this.uxLeftArrow.Size = new System.Drawing.Size(18, 18);
            this.uxLeftArrow.TabIndex = 0;
            this.uxLeftArrow.TabStop = false;
            this.uxLeftArrow.Click += new System.EventHandler(this.uxArrow_Click);
            // 
            // uxRightArrow
            // 
            this.uxRightArrow.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.uxRightArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxRightArrow.Image = ((System.Drawing.Image)(resources.GetObject("uxRightArrow.Image")));
            this.uxRightArrow.Location = new System.Drawing.Point(134, 1);
            this.uxRightArrow.Name = "uxRightArrow";
            this.uxRightArrow.Size = new System.Drawing.Size(18, 18);
            this.uxRightArrow.TabIndex = 1;
            this.uxRightArrow.TabStop = false;
            this.uxRightArrow.Click += new System.EventHandler(this.uxArrow_Click);
            // 
            // uxTitle
            // 
            this.uxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uxTitle.Location = new System.Drawing.Point(16, 1);
            this.uxTitle.Name = "uxTitle";
            this.uxTitle.Size = new System.Drawing.Size(118, 18);
            this.uxTitle.TabIndex = 2;
            this.uxTitle.Text = "Title";
            this.uxTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NavigatorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uxTitle);
            this.Controls.Add(this.uxRightArrow);
            this.Controls.Add(this.uxLeftArrow);
            this.Name = "NavigatorPanel";
            this.Size = new System.Drawing.Size(150, 20);
            ((System.ComponentModel.ISupportInitialize)(this.uxLeftArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxRightArrow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox uxLeftArrow;
        private System.Windows.Forms.PictureBox uxRightArrow;
        public System.Windows.Forms.Label uxTitle;
    }
}
