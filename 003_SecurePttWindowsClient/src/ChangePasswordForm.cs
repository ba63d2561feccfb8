using System;
using System.Drawing;
using System.Windows.Forms;

using SPttComLib;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Modal dialog that asks for the old password and the new one twice and calls the engine's
    /// ChangePassword. It stays open until LoginControl passes on OnPasswordChanged: on success it
    /// shows the message and closes, on failure it shows the cause and lets the user try again.
    /// </summary>
    public class ChangePasswordForm : Form
    {
        private TextBox uxOldPassword;
        private TextBox uxNewPassword;
        private TextBox uxConfirmPassword;
        private Button uxOk;
        private Button uxCancel;
        private string _newPassword;

        public ChangePasswordForm()
        {
            this.Text = "Change password";
            this.Icon = Resources.icon_calvitia;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 140);

            uxOldPassword = AddField("Old password:", 12);
            uxNewPassword = AddField("New password:", 40);
            uxConfirmPassword = AddField("Confirm new password:", 68);

            uxOk = new Button { Text = Resources.Ok, Location = new Point(192, 104), Enabled = false };
            uxOk.Click += uxOk_Click;
            uxCancel = new Button { Text = Resources.Cancel, Location = new Point(273, 104), DialogResult = DialogResult.Cancel };
            this.Controls.Add(uxOk);
            this.Controls.Add(uxCancel);
            this.AcceptButton = uxOk;
            this.CancelButton = uxCancel;
        }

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
            // The new password has to be typed the same way twice.
            uxOk.Enabled = uxOldPassword.Text.Length > 0 && uxNewPassword.Text.Length > 0 &&
                           uxNewPassword.Text == uxConfirmPassword.Text;
        }

        private void uxOk_Click(object sender, EventArgs e)
        {
            _newPassword = uxNewPassword.Text;
            SetWaiting(true);
            LoginControl.Instance.PttCore.ChangePassword(uxOldPassword.Text, _newPassword);
        }

        private void SetWaiting(bool waiting)
        {
            uxOldPassword.Enabled = uxNewPassword.Enabled = uxConfirmPassword.Enabled = !waiting;
            uxOk.Enabled = !waiting;
        }

        public void PasswordChangedConfirmation(EChangePasswordCnfResults result, EChangePasswordCnfCausality cause)
        {
            if (result == EChangePasswordCnfResults.eOkCHPCR)
            {
                // A password kept in the active profile for auto login is replaced by the new one.
                ProfMng.Instance.ChangePassword(_newPassword);
                MsgBox.Show(this, Resources.ChangePassword_PasswordChangedSuccessfully, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Info);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            string text;
            switch (cause)
            {
                case EChangePasswordCnfCausality.ePasswordNotCorrect:
                    text = Resources.ChangePassword_OldPasswordIsIncorrect;
                    break;
                case EChangePasswordCnfCausality.ePasswordPolicyNotMet:
                    // The event carries none of the policy values the rest of this text lists,
                    // so only its first line is shown.
                    text = Resources.ChangePassword_PasswordPolicyNotMet.Split('\n')[0].TrimEnd();
                    break;
                default:
                    text = Resources.ChangePassword_PasswordChangeFailed;
                    break;
            }
            MsgBox.Show(this, text, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            SetWaiting(false);
            ValidateInput(this, EventArgs.Empty);
            uxOldPassword.Focus();
            uxOldPassword.SelectAll();
        }
    }
}
