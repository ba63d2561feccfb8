namespace SecurePttWindowsClient
{
    partial class SessionCloseConfirmationForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionCloseConfirmationForm));
            this.uxYes = new MyButton();
            this.uxNo = new MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.uxAskBeforeSessionClose = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // uxYes
            // 
            resources.ApplyResources(this.uxYes, "uxYes");
            this.uxYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxYes.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxYes.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxYes.BorderPushed = System.Drawing.Color.LightGray;
            this.uxYes.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxYes.ForeColor = System.Drawing.Color.DarkRed;
            this.uxYes.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxYes.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxYes.Name = "uxYes";
            this.uxYes.UseVisualStyleBackColor = false;
            this.uxYes.Click += new System.EventHandler(this.uxYes_Click);
            // 
            // uxNo
            // 
            resources.ApplyResources(this.uxNo, "uxNo");
            this.uxNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxNo.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxNo.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxNo.BorderPushed = System.Drawing.Color.LightGray;
            this.uxNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxNo.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxNo.ForeColor = System.Drawing.Color.DarkRed;
            this.uxNo.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxNo.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxNo.Name = "uxNo";
            this.uxNo.UseVisualStyleBackColor = false;
            this.uxNo.Click += new System.EventHandler(this.uxNo_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // uxAskBeforeSessionClose
            // 
            resources.ApplyResources(this.uxAskBeforeSessionClose, "uxAskBeforeSessionClose");
            this.uxAskBeforeSessionClose.Checked = global::SecurePttWindowsClient.Properties.Settings.Default.WarnBeforeSessionWindowClose;
            this.uxAskBeforeSessionClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uxAskBeforeSessionClose.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::SecurePttWindowsClient.Properties.Settings.Default, "WarnBeforeSessionWindowClose", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uxAskBeforeSessionClose.Name = "uxAskBeforeSessionClose";
            this.uxAskBeforeSessionClose.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // SessionCloseConfirmationForm
            // 
            this.AcceptButton = this.uxYes;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.CancelButton = this.uxNo;
            this.Controls.Add(this.uxAskBeforeSessionClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.uxNo);
            this.Controls.Add(this.uxYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SessionCloseConfirmationForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MyButton uxYes;
        private MyButton uxNo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox uxAskBeforeSessionClose;
    }
}
