using SPttComLib;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Modal dialog that asks for the old password and the new one twice and calls the engine's
    /// ChangePassword; LoginControl passes on OnPasswordChanged.
    /// </summary>
    public class ChangePasswordForm : ChangeCredentialForm
    {
        private readonly System.Windows.Forms.TextBox uxOldPassword;
        private readonly System.Windows.Forms.TextBox uxNewPassword;
        private readonly System.Windows.Forms.TextBox uxConfirmPassword;
        private string _newPassword;

        public ChangePasswordForm()
            : base("Change password", "Old password:", "New password:", "Confirm new password:")
        {
            uxOldPassword = OldField;
            uxNewPassword = NewField;
            uxConfirmPassword = ConfirmField;
        }

        protected override void SendChange()
        {
            _newPassword = uxNewPassword.Text;
            LoginControl.Instance.PttCore.ChangePassword(uxOldPassword.Text, _newPassword);
        }

        public void PasswordChangedConfirmation(EChangePasswordCnfResults result, EChangePasswordCnfCausality cause)
        {
            if (result == EChangePasswordCnfResults.eOkCHPCR)
            {
                // A password kept in the active profile for auto login is replaced by the new one.
                ProfMng.Instance.ChangePassword(_newPassword);
                ShowSuccess(Resources.ChangePassword_PasswordChangedSuccessfully);
                return;
            }

            switch (cause)
            {
                case EChangePasswordCnfCausality.ePasswordNotCorrect:
                    ShowFailure(Resources.ChangePassword_OldPasswordIsIncorrect);
                    break;
                case EChangePasswordCnfCausality.ePasswordPolicyNotMet:
                    // The event carries none of the policy values the rest of this text lists,
                    // so only its first line is shown.
                    ShowFailure(Resources.ChangePassword_PasswordPolicyNotMet.Split('\n')[0].TrimEnd());
                    break;
                default:
                    ShowFailure(Resources.ChangePassword_PasswordChangeFailed);
                    break;
            }
        }
    }
}
