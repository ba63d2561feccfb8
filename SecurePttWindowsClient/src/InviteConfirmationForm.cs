/*
 * Shows a modal confirmation before a group invitation is sent. The ShowDialog overload cuts the
 * contact array to Session.MaxInvitingUsers and fills the list and count label. It proposes a
 * subject when there is more than one contact, then blocks in the standard modal ShowDialog. After
 * the dialog closes it reads the subject and returns DialogResult. Mouse presses on the frame, the
 * picture and the title label drag the window through two user32 calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Utils;

namespace SecurePttWindowsClient
{
	/// <summary>
	/// Modal dialog that lists the contacts to invite, capped at 30, and asks for a chat subject.
	/// Only the Create button returns Yes.
	/// </summary>
	public class InviteConfirmationForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Message for a non-client left-button press and the hit-test code for the caption, used
        /// together only by Form_MouseDown.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd,
                         int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sending a caption hit to the window makes Windows move the dialog as if its title bar
        /// were being dragged.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e) 
        {
            if (e.Button == MouseButtons.Left)
            {
                // The control that was clicked holds the mouse capture, so it is released first to
                // let the window take over the drag.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SecurePttWindowsClient.MyButton uxCreate;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox uxSubjectTextBox;
		private System.Windows.Forms.ListBox uxUserList;
		private SecurePttWindowsClient.MyButton uxCancel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label uxUsersCount;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel BackFrame;
		private System.Windows.Forms.Panel uxPanelMaximumUsersReached;
		private MyButton uxButtonOk;
		private Label label4;

		public InviteConfirmationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Paired with the Detach call at the end of Dispose.
            MouseWheelRedirector.Attach(uxUserList);

			// No is the default result. The Cancel button and Escape return Cancel, so callers
			// should treat anything but Yes as declined.
			DialogResult = DialogResult.No;
		}
		
		public DialogResult ShowDialog(IWin32Window owner, ref GroupableList.Item[] contactCollection, out string subject)
		{
			// Reset on every call so that a Yes from an earlier showing of the same form does not
			// carry over.
			DialogResult = DialogResult.No;
			subject = String.Empty;
            // Keeps the first 30 contacts. Because the array is passed by ref, the caller's array
            // is replaced as well, so only the listed contacts get invited.
            if (contactCollection.Length > Session.MaxInvitingUsers)
            {
                GroupableList.Item[] firstContacts = new GroupableList.Item[Session.MaxInvitingUsers];
                Array.Copy(contactCollection, firstContacts, Session.MaxInvitingUsers);
                contactCollection = firstContacts;
                // The notice stays visible until uxButtonOk hides it.
                uxPanelMaximumUsersReached.Visible = true;
            }
			uxUserList.Items.Clear();
			foreach (GroupableList.Item item in contactCollection)
			{
				uxUserList.Items.Add(item.Text);
			}
            // Example: 45 contacts show "30/30", 3 show "3/30".
            uxUsersCount.Text = String.Format("{0}/{1}", contactCollection.Length, Session.MaxInvitingUsers);

            // A single contact gets an empty subject; two or more get an editable generated
            // default.
            if (contactCollection.Length == 1)
                uxSubjectTextBox.Text = String.Empty;
            else
            {
                // Next(1, 9999) yields 1 to 9998, and D4 pads it, so 42 becomes "#0042".
                uxSubjectTextBox.Text = String.Format("{0} #{1:D4}", SecurePttWindowsClient.Properties.Resources.Chat, new Random().Next(1, 9999));
            }
            // Focus starts in the subject box so the user can type at once.
            uxSubjectTextBox.Select();
			// Blocks until the form closes. Enter also counts as Create, because uxCreate is the
			// AcceptButton and its click sets Yes.
			ShowDialog(owner);
			// The subject is read only while the box is enabled; otherwise it stays empty.
			// Trailing spaces are removed.
			if(uxSubjectTextBox.Enabled)
				subject = uxSubjectTextBox.Text.TrimEnd();
			
			return DialogResult;
		}

		private void uxCreate_Click(object sender, System.EventArgs e)
		{
			// Set before Close so that the modal call returns Yes; closing alone would keep the No
			// set at the start.
			DialogResult = DialogResult.Yes;
            Close();
		}

		private void uxCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

            // Runs after the base disposal and whether or not disposing is true.
            MouseWheelRedirector.Detach(uxUserList);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InviteConfirmationForm));
            this.uxCreate = new SecurePttWindowsClient.MyButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uxSubjectTextBox = new System.Windows.Forms.TextBox();
            this.uxUserList = new System.Windows.Forms.ListBox();
            this.uxCancel = new SecurePttWindowsClient.MyButton();
            this.uxUsersCount = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.BackFrame = new System.Windows.Forms.Panel();
            this.uxPanelMaximumUsersReached = new System.Windows.Forms.Panel();
            this.uxButtonOk = new SecurePttWindowsClient.MyButton();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.BackFrame.SuspendLayout();
            this.uxPanelMaximumUsersReached.SuspendLayout();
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
            // uxSubjectTextBox
            // 
            resources.ApplyResources(this.uxSubjectTextBox, "uxSubjectTextBox");
            this.uxSubjectTextBox.BackColor = System.Drawing.Color.White;
            this.uxSubjectTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uxSubjectTextBox.Name = "uxSubjectTextBox";
            // 
            // uxUserList
            // 
            this.uxUserList.BackColor = System.Drawing.Color.White;
            this.uxUserList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.uxUserList, "uxUserList");
            this.uxUserList.ForeColor = System.Drawing.Color.Black;
            this.uxUserList.FormattingEnabled = true;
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
            // uxUsersCount
            // 
            resources.ApplyResources(this.uxUsersCount, "uxUsersCount");
            this.uxUsersCount.BackColor = System.Drawing.Color.Transparent;
            this.uxUsersCount.ForeColor = System.Drawing.Color.DarkRed;
            this.uxUsersCount.Name = "uxUsersCount";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.DarkRed;
            this.label5.Name = "label5";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.uxUserList);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Name = "label3";
            // 
            // BackFrame
            // 
            this.BackFrame.BackColor = System.Drawing.Color.Transparent;
            this.BackFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BackFrame.Controls.Add(this.uxPanelMaximumUsersReached);
            this.BackFrame.Controls.Add(this.label5);
            this.BackFrame.Controls.Add(this.uxUsersCount);
            this.BackFrame.Controls.Add(this.pictureBox1);
            this.BackFrame.Controls.Add(this.label3);
            this.BackFrame.Controls.Add(this.uxSubjectTextBox);
            this.BackFrame.Controls.Add(this.panel1);
            this.BackFrame.Controls.Add(this.label1);
            this.BackFrame.Controls.Add(this.uxCancel);
            this.BackFrame.Controls.Add(this.uxCreate);
            resources.ApplyResources(this.BackFrame, "BackFrame");
            this.BackFrame.Name = "BackFrame";
            this.BackFrame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // uxPanelMaximumUsersReached
            // 
            this.uxPanelMaximumUsersReached.Controls.Add(this.uxButtonOk);
            this.uxPanelMaximumUsersReached.Controls.Add(this.label4);
            resources.ApplyResources(this.uxPanelMaximumUsersReached, "uxPanelMaximumUsersReached");
            this.uxPanelMaximumUsersReached.Name = "uxPanelMaximumUsersReached";
            // 
            // uxButtonOk
            // 
            resources.ApplyResources(this.uxButtonOk, "uxButtonOk");
            this.uxButtonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonOk.BorderDefault = System.Drawing.Color.DarkGray;
            this.uxButtonOk.BorderMouseOver = System.Drawing.Color.DarkRed;
            this.uxButtonOk.BorderPushed = System.Drawing.Color.LightGray;
            this.uxButtonOk.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.uxButtonOk.ForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonOk.MyBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.uxButtonOk.MyForeColor = System.Drawing.Color.DarkRed;
            this.uxButtonOk.Name = "uxButtonOk";
            this.uxButtonOk.UseVisualStyleBackColor = false;
            this.uxButtonOk.Click += new System.EventHandler(this.uxButtonOk_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.DarkRed;
            this.label4.Name = "label4";
            // 
            // InviteConfirmationForm
            // 
            this.AcceptButton = this.uxCreate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.CancelButton = this.uxCancel;
            this.Controls.Add(this.BackFrame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InviteConfirmationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.BackFrame.ResumeLayout(false);
            this.BackFrame.PerformLayout();
            this.uxPanelMaximumUsersReached.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private void uxButtonOk_Click(object sender, EventArgs e)
        {
            // Only hides the notice; the list stays cut to 30.
            uxPanelMaximumUsersReached.Visible = false;
        }

    }
}
