using System;
using System.Drawing;
using System.Windows.Forms;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Base of the modal dialogs that change a credential (ChangePasswordForm, ChangePINForm): the
    /// old value and the new one twice. OK sends the change and waits for the engine's answer, which
    /// LoginControl passes on: on success the dialog shows the message and closes, on failure it
    /// shows the cause and lets the user try again.
    /// </summary>
    public abstract class ChangeCredentialForm : Form
    {
        protected readonly TextBox OldField;
        protected readonly TextBox NewField;
        protected readonly TextBox ConfirmField;
        protected readonly Button uxOk;
        protected readonly Button uxCancel;

        protected ChangeCredentialForm(string title, string oldCaption, string newCaption, string confirmCaption)
        {
            this.Text = title;
            this.Icon = Resources.icon_calvitia;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 140);

            OldField = AddField(oldCaption, 12);
            NewField = AddField(newCaption, 40);
            ConfirmField = AddField(confirmCaption, 68);

            uxOk = new Button { Text = Resources.Ok, Location = new Point(192, 104), Enabled = false };
            uxOk.Click += uxOk_Click;
            uxCancel = new Button { Text = Resources.Cancel, Location = new Point(273, 104), DialogResult = DialogResult.Cancel };
            this.Controls.Add(uxOk);
            this.Controls.Add(uxCancel);
            this.AcceptButton = uxOk;
            this.CancelButton = uxCancel;
        }

        /// <summary>The shortest new value OK accepts.</summary>
        protected virtual int MinNewLength
        {
            get { return 1; }
        }

        /// <summary>Asks the engine for the change; its answer comes through LoginControl.</summary>
        protected abstract void SendChange();

        private TextBox AddField(string caption, int top)
        {
            this.Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            TextBox textBox = new TextBox { Location = new Point(150, top), Width = 198, UseSystemPasswordChar = true };
            textBox.TextChanged += ValidateInput;
            this.Controls.Add(textBox);
            return textBox;
        }

        private void ValidateInput(object sender, EventArgs e)
        {
            // The new value has to be typed the same way twice.
            uxOk.Enabled = OldField.Text.Length > 0 && NewField.Text.Length >= MinNewLength &&
                           NewField.Text == ConfirmField.Text;
        }

        private void uxOk_Click(object sender, EventArgs e)
        {
            SetWaiting(true);
            SendChange();
        }

        private void SetWaiting(bool waiting)
        {
            OldField.Enabled = NewField.Enabled = ConfirmField.Enabled = !waiting;
            uxOk.Enabled = !waiting;
        }

        protected void ShowSuccess(string text)
        {
            MsgBox.Show(this, text, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Info);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected void ShowFailure(string text)
        {
            MsgBox.Show(this, text, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            SetWaiting(false);
            ValidateInput(this, EventArgs.Empty);
            OldField.Focus();
            OldField.SelectAll();
        }
    }
}
