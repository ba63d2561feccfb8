namespace SecurePttWindowsClient
{
    partial class MsgBox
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgBox));
            this.button1 = new SecurePttWindowsClient.MyButton();
            this.button3 = new SecurePttWindowsClient.MyButton();
            this.labelMessage = new System.Windows.Forms.Label();
            this.checkboxOption = new System.Windows.Forms.CheckBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.panelBackround = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button2 = new SecurePttWindowsClient.MyButton();
            this.m_fadeInOutTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.panelBackround.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.button1.BorderDefault = System.Drawing.Color.DarkGray;
            this.button1.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.button1.BorderPushed = System.Drawing.Color.LightGray;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.button1.ForeColor = System.Drawing.Color.DarkRed;
            this.button1.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.button1.MyForeColor = System.Drawing.Color.DarkRed;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.button3.BorderDefault = System.Drawing.Color.DarkGray;
            this.button3.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.button3.BorderPushed = System.Drawing.Color.LightGray;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.button3.ForeColor = System.Drawing.Color.DarkRed;
            this.button3.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.button3.MyForeColor = System.Drawing.Color.DarkRed;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // checkboxOption
            // 
            resources.ApplyResources(this.checkboxOption, "checkboxOption");
            this.checkboxOption.AutoEllipsis = true;
            this.checkboxOption.Name = "checkboxOption";
            this.checkboxOption.UseVisualStyleBackColor = true;
            this.checkboxOption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // panelBackround
            // 
            this.panelBackround.Controls.Add(this.panelBody);
            resources.ApplyResources(this.panelBackround, "panelBackround");
            this.panelBackround.Name = "panelBackround";
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.panelBody.Controls.Add(this.flowLayoutPanel1);
            this.panelBody.Controls.Add(this.picIcon);
            this.panelBody.Controls.Add(this.labelMessage);
            this.panelBody.Controls.Add(this.checkboxOption);
            resources.ApplyResources(this.panelBody, "panelBody");
            this.panelBody.Name = "panelBody";
            this.panelBody.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button3);
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.button1);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.button2.BorderDefault = System.Drawing.Color.DarkGray;
            this.button2.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.button2.BorderPushed = System.Drawing.Color.LightGray;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.button2.ForeColor = System.Drawing.Color.DarkRed;
            this.button2.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.button2.MyForeColor = System.Drawing.Color.DarkRed;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // m_fadeInOutTimer
            // 
            this.m_fadeInOutTimer.Interval = 20;
            // 
            // MsgBox
            // 
            this.AcceptButton = this.button1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(238)))));
            this.CancelButton = this.button3;
            this.ControlBox = false;
            this.Controls.Add(this.panelBackround);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgBox";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.panelBackround.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyButton button1;
        private MyButton button3;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.CheckBox checkboxOption;
        private System.Windows.Forms.Panel panelBackround;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MyButton button2;
        private System.Windows.Forms.Timer m_fadeInOutTimer;
    }
}
