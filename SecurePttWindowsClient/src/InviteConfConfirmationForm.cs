/*
 * Shows a borderless modal dialog that lists the contacts about to be invited and asks for an
 * optional conference subject. Callers use the ShowDialog overload, which fills the list and the
 * participant count, puts a generated default subject in the watermark, shows the form, then
 * returns the result and hands back the subject. Create returns Yes, while Cancel and Esc return
 * Cancel. Enter triggers Create through AcceptButton. A press on the header or frame drags the
 * window through Win32 messages. A counter beside the subject box tracks its length, and
 * mouse-wheel redirection for the list is attached in the constructor and detached in Dispose.
 */
namespace SecurePttWindowsClient
{
    using System; 
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using SPttComLib;
    using log4net;
    using System.Media;
    using System.Runtime.InteropServices;

	/// <summary> 
    /// InviteConfConfirmationForm 
	/// </summary> 
    public class InviteConfConfirmationForm : Form
    {
            /// <summary>
            /// Used only by Form_MouseDown to send the caption-press message to this form's own
            /// handle, and the return value is ignored.
            /// </summary>
            [DllImport("user32.dll")]
            public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    
            [DllImport("user32.dll")]
            public static extern bool ReleaseCapture();
    
            /// <summary>
            /// Releasing mouse capture and posting WM_NCLBUTTONDOWN with HT_CAPTION makes Windows
            /// treat the press as a title-bar drag. The form has no border, so this is how it gets
            /// moved. The header, its label and picture, and the back frame are all wired to this
            /// handler.
            /// </summary>
            private void Form_MouseDown(Object sender, MouseEventArgs e)
            {
                // Only the left button starts a drag, so other buttons pass through without
                // effect.
                if (e.Button == MouseButtons.Left)
                {
                    // Releases capture first, because the control that received the press holds
                    // the mouse, and the caption drag would not begin while it does.
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
            
            /// <summary>
            /// Win32 left-press in the non-client area. With HT_CAPTION as wParam, it reports the
            /// press as landing on the title bar.
            /// </summary>
            public const int WM_NCLBUTTONDOWN = 0xA1;
            public const int HT_CAPTION = 0x2;

        private System.ComponentModel.IContainer components;
        private MyButton uxCreate;
        private PictureBox pictureBox1;
        private Label label1;
        private ListBox uxUserList;
        private MyButton uxCancel;
        private Label uxLabelParticipants;
        private Panel panel1;
        private Panel BackFrame;
        private WatemarkTextBox uxSubjectTextBox;
        private Panel panelHeader;
        private Panel panelLine1;
        private Label label2;
        private Panel panelLine2;
        private Label uxCharsCount;

        /// <summary>
        /// Ctor
        /// </summary>
        public InviteConfConfirmationForm()
        {
            this.InitializeComponent();
            this.Icon = SecurePttWindowsClient.Properties.Resources.icon_calvitia;

            // Paired with Detach in Dispose.
            Utils.MouseWheelRedirector.Attach(uxUserList);

            // Initializing
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Blocks until the form closes. contactCollection is only read here and must not be null,
        /// since its Length and elements are used. subject stays empty if the subject box is
        /// disabled.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref GroupableList.Item[] contactCollection, out string subject)
        {
            // Reset on every show, so a reused instance never returns the previous result. Only
            // Create sets Yes. The Cancel button's DialogResult gives Cancel, and any other close
            // leaves No.
            this.DialogResult = DialogResult.No;
            subject = string.Empty;
            // Filling the participants list
            this.uxUserList.Items.Clear();
            // Each contact's Text becomes one row. The Clear above also removes the sample rows
            // that InitializeComponent loads from resources.
            foreach (GroupableList.Item contact in contactCollection)
            {
                this.uxUserList.Items.Add(contact.Text);
            }
            // The participant count is the length of the passed array. An empty array lists
            // nothing and reports zero.
            uxLabelParticipants.Text = MainForm.Instance.GetParticipantsCountString((uint)contactCollection.Length, MainForm.ParticipantsFormatType.Participants);

            // The default subject is shown as the watermark. D5 pads the random number to five
            // digits, so 42 becomes "#00042". Next(1, 99999) gives 1 to 99998.
            uxSubjectTextBox.WaterMark = string.Format("{0} #{1:D5}", Properties.Resources.Conference, new Random().Next(1, 99999));
            // Puts focus in the subject box, so typing goes there as soon as the dialog opens.
            uxSubjectTextBox.Select(); 

            // The return value is ignored. The result is read from this.DialogResult afterwards,
            // which holds whatever the buttons set.
            base.ShowDialog(owner);

            // Getting Subject
            if (this.uxSubjectTextBox.Enabled)
            {
                // An empty box falls back to the generated watermark. Typed text has its trailing
                // spaces trimmed.
                subject = string.IsNullOrEmpty(this.uxSubjectTextBox.Text) ? this.uxSubjectTextBox.WaterMark : this.uxSubjectTextBox.Text.TrimEnd();
            }
            return this.DialogResult;
        }

        /// <summary>
        /// uxCreate_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxCreate_Click(object sender, EventArgs e)
        {
            // Enter reaches here too through AcceptButton. This is the only path that yields Yes.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// uxCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of Cancel is applied to the form on click. Esc also comes
            // through here via CancelButton.
            this.Close();
        }

        /// <summary>
        /// uxButtonOk_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxButtonOk_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispose form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            } 

            base.Dispose(disposing);
            // Detaches the list attached in the constructor.
            Utils.MouseWheelRedirector.Detach(uxUserList);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InviteConfConfirmationForm));
            this.uxCreate = new SecurePttWindowsClient.MyButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxUserList = new System.Windows.Forms.ListBox();
            this.uxCancel = new SecurePttWindowsClient.MyButton();
            this.uxLabelParticipants = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BackFrame = new System.Windows.Forms.Panel();
            this.uxCharsCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelLine2 = new System.Windows.Forms.Panel();
            this.panelLine1 = new System.Windows.Forms.Panel();
            this.uxSubjectTextBox = new SecurePttWindowsClient.WatemarkTextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.BackFrame.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCreate
            // 
            resources.ApplyResources(this.uxCreate, "uxCreate");
            this.uxCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCreate.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxCreate.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxCreate.BorderPushed = System.Drawing.Color.LightGray;
            this.uxCreate.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxCreate.ForeColor = System.Drawing.Color.DarkRed;
            this.uxCreate.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCreate.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxCreate.Name = "uxCreate";
            this.uxCreate.UseVisualStyleBackColor = false;
            this.uxCreate.Click += new System.EventHandler(this.uxCreate_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Name = "label1";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // uxUserList
            // 
            this.uxUserList.BackColor = System.Drawing.Color.White;
            this.uxUserList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxUserList, "uxUserList");
            this.uxUserList.ForeColor = System.Drawing.Color.Gray;
            this.uxUserList.FormattingEnabled = true;
            this.uxUserList.Items.AddRange(new object[] {
            resources.GetString("uxUserList.Items"),
            resources.GetString("uxUserList.Items1"),
            resources.GetString("uxUserList.Items2"),
            resources.GetString("uxUserList.Items3")});
            this.uxUserList.Name = "uxUserList";
            // 
            // uxCancel
            // 
            resources.ApplyResources(this.uxCancel, "uxCancel");
            this.uxCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancel.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxCancel.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxCancel.BorderPushed = System.Drawing.Color.LightGray;
            this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxCancel.ForeColor = System.Drawing.Color.DarkRed;
            this.uxCancel.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxCancel.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.UseVisualStyleBackColor = false;
            this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
            // 
            // uxLabelParticipants
            // 
            this.uxLabelParticipants.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxLabelParticipants, "uxLabelParticipants");
            this.uxLabelParticipants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.uxLabelParticipants.Name = "uxLabelParticipants";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.uxUserList);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            // 
            // BackFrame
            // 
            this.BackFrame.BackColor = System.Drawing.Color.Transparent;
            this.BackFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackFrame.Controls.Add(this.uxCharsCount);
            this.BackFrame.Controls.Add(this.label2);
            this.BackFrame.Controls.Add(this.panelLine2);
            this.BackFrame.Controls.Add(this.panelLine1);
            this.BackFrame.Controls.Add(this.uxSubjectTextBox);
            this.BackFrame.Controls.Add(this.panelHeader);
            this.BackFrame.Controls.Add(this.panel1);
            this.BackFrame.Controls.Add(this.uxCancel);
            this.BackFrame.Controls.Add(this.uxCreate);
            resources.ApplyResources(this.BackFrame, "BackFrame");
            this.BackFrame.Name = "BackFrame";
            this.BackFrame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // uxCharsCount
            // 
            this.uxCharsCount.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxCharsCount, "uxCharsCount");
            this.uxCharsCount.ForeColor = System.Drawing.Color.Gray;
            this.uxCharsCount.Name = "uxCharsCount";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.label2.Name = "label2";
            // 
            // panelLine2
            // 
            this.panelLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            resources.ApplyResources(this.panelLine2, "panelLine2");
            this.panelLine2.Name = "panelLine2";
            // 
            // panelLine1
            // 
            this.panelLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            resources.ApplyResources(this.panelLine1, "panelLine1");
            this.panelLine1.Name = "panelLine1";
            // 
            // uxSubjectTextBox
            // 
            this.uxSubjectTextBox.AutoSizeProperty = false;
            this.uxSubjectTextBox.BackColor = System.Drawing.Color.White;
            this.uxSubjectTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxSubjectTextBox, "uxSubjectTextBox");
            this.uxSubjectTextBox.ForeColor = System.Drawing.Color.DarkRed;
            this.uxSubjectTextBox.Name = "uxSubjectTextBox";
            this.uxSubjectTextBox.WaterMark = "Conference #54473";
            this.uxSubjectTextBox.WaterMarkActiveForeColor = System.Drawing.Color.Gray;
            this.uxSubjectTextBox.WaterMarkFont = new System.Drawing.Font("Segoe UI Semibold", 9F);
            this.uxSubjectTextBox.WaterMarkForeColor = System.Drawing.Color.Gray;
            this.uxSubjectTextBox.TextChanged += new System.EventHandler(this.uxSubjectTextBox_TextChanged);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panelHeader.Controls.Add(this.uxLabelParticipants);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // InviteConfConfirmationForm
            // 
            this.AcceptButton = this.uxCreate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.uxCancel;
            this.ControlBox = false;
            this.Controls.Add(this.BackFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InviteConfConfirmationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.BackFrame.ResumeLayout(false);
            this.BackFrame.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs on every edit, so the counter always matches the current text, including after the
        /// user deletes everything.
        /// </summary>
        private void uxSubjectTextBox_TextChanged(object sender, EventArgs e)
        {
            if (uxSubjectTextBox.Text.Length > 0)
            {
                // Shows the length against MaxLength, for example "12/64". The counter is hidden
                // when the box is empty, leaving only the watermark.
                uxCharsCount.Text = string.Format("{0}/{1}", uxSubjectTextBox.Text.Length, uxSubjectTextBox.MaxLength);
                uxCharsCount.Visible = true;
            }
            else
                uxCharsCount.Visible = false;
        }

	}
}
