/*
 * Drives a single dialog through the user-token lifecycle by swapping which of six stacked panels
 * is visible inside one form. State changes reported from the communication core enter through
 * OnTokenNotify, which picks a screen or builds a message through ShowMessage; both end in
 * ShowForm and SetScreen. Button clicks and Enter/Escape keys then send commands back to
 * OffMsgManager.Instance.PttCore or move between screens. The fields _messageType, _actualScreen
 * and _previousScreen carry state between these calls: the first decides what the message panel's
 * buttons do, the second routes keys, and the third is where error and cancel paths return to.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using SecurePttWindowsClient.Properties;
using log4net;

namespace SecurePttWindowsClient
{
    public partial class UserTokenForm : Form
    {
        /// <summary>
        /// GeneratingProgress and RegisteringProgress share one panel; SetScreen only changes its
        /// text and whether the cancel button is enabled.
        /// </summary>
        public enum Screens { Message, ManageToken, UserDecide, GeneratingProgress, RegisteringProgress, EnterPassword, EnterPIN};
        /// <summary>
        /// The message type recorded by ShowMessage is the only thing uxMessageOk_Click and
        /// uxMessageCancel_Click use to decide their action, so each value needs a case there.
        /// </summary>
        private enum MessageType { SuccessfullyDone, TimeoutExpired, WarningManageError, WarningNoFound, WarningNotValid, WarningNotValidated, WarningCreate, WarningDelete, WarningImport, WarningHwTokenNotFound, WarningHwTokenBadPIN, WarningHwTokenBlocked, WarningHwTokenNotValid, WarningCaCommunicationProblem, GeneralError};
        /// <summary>
        /// Read by UserTokenForm_FormClosing; while false, every close request is cancelled and the
        /// form can only be hidden.
        /// </summary>
        private bool _canCloseForm = false;
        /// <summary>
        /// Holds at most one WaitCursor at a time; SetScreen disposes it on every screen change, so
        /// a new screen ends any busy cursor.
        /// </summary>
        private WaitCursor waitcursor = null;
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection.
        /// </summary>
        public  static readonly ILog   log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The state from the previous OnTokenNotify call, assigned at the end of that method, lets
        /// a later notification depend on the one before it.
        /// </summary>
        private SPttComLib.EOffMsgsTokenState        previousTokenState;
        private UserTokenForm.MessageType            _messageType;
        /// <summary>
        /// The screen on show, used by HandleKeyDown to choose which button Enter or Escape
        /// presses.
        /// </summary>
        private UserTokenForm.Screens                _actualScreen;
        /// <summary>
        /// Only SetScreen(ManageToken) and SetScreen(UserDecide) assign this, so return paths go
        /// back to one of those two. Before either has been shown it holds Message, the enum's
        /// first value.
        /// </summary>
        private UserTokenForm.Screens                _previousScreen;

        /// <summary>
        /// Cancelling here keeps the form object alive for reuse; every path in this class removes
        /// it with Hide instead of Close.
        /// </summary>
        private void UserTokenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_canCloseForm)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Always switches the panel first. Positioning and showing happen only when the form is
        /// hidden, so a visible form just changes panel without moving.
        /// </summary>
        private void ShowForm(Screens screen)
        {
            SetScreen(screen);
            if (!Visible)
            {
                Control mainForm = MainForm.Instance;
                // Centres over the main form, e.g. main Left 100, Width 800 and this Width 400
                // give X = 100 + (800 - 400) / 2 = 300; the same formula gives Y.
                Location = new Point(mainForm.Left + (mainForm.Width - this.Width) / 2,
                    mainForm.Top + (mainForm.Height - this.Height) / 2);
                // Passing MainForm.Instance as owner makes this a modeless owned window, so it
                // stays above the main form without blocking it.
                Show(MainForm.Instance);
                this.BringToFront();
                Activate();
            }
        }

        /// <summary>
        /// Maps each token state reported from the core to a screen or a message panel. The token
        /// type only chooses between software and hardware warning kinds, which later decide
        /// whether Ok cancels token initialisation.
        /// </summary>
        public void OnTokenNotify(SPttComLib.EOffMsgsTokenType tokenType, SPttComLib.EOffMsgsTokenState tokenState)
        {
            log.DebugFormat("OnTokenNotify event received. token: {0} state: {1}", tokenType, tokenState);
            String message;
            switch (tokenState)
            {
                case SPttComLib.EOffMsgsTokenState.eNoOffMsgsTokenFound:
                case SPttComLib.EOffMsgsTokenState.eBadOrNoneOffMsgsToken:
                    // ShowForm must come before setting the title, because SetScreen(UserDecide)
                    // resets uxLabelTitle to the generic caption; this order leaves the not-found
                    // title showing.
                    ShowForm(Screens.UserDecide);
                    uxLabelTitle.Text = Resources.Token_TokenNotFound;
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsTokenEnterPwd:
                // Both a password request and reading an imported token lead to the same password
                // panel.
                case SPttComLib.EOffMsgsTokenState.EOMTS_TokenImportReading:
                    ShowForm(Screens.EnterPassword);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsStartGenerateKey:
                    ShowForm(Screens.GeneratingProgress);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsWaitForPkcsRsp:
                    ShowForm(Screens.RegisteringProgress);
                    break;
                case SPttComLib.EOffMsgsTokenState.eCaCommunicationProblem:
                    message = Resources.Token_CaCommunicationProblem;
                    ShowMessage(Resources.Token_UserToken, message, MessageBoxButtons.OK, MessageType.WarningCaCommunicationProblem);
                    break;
                case SPttComLib.EOffMsgsTokenState.EOMTS_CertInvalidated:
                    message = Resources.Token_CertificateInvalidatedMessage;
                    // Only the software token type maps to WarningNotValid, whose Ok returns to
                    // UserDecide. Any other type maps to WarningHwTokenNotValid, whose Ok cancels
                    // token initialisation and hides.
                    if (tokenType == SPttComLib.EOffMsgsTokenType.eSwOffMsgTokenType)
                        ShowMessage(Resources.Token_CertificateNotValid, message, MessageBoxButtons.OK, MessageType.WarningNotValid);
                    else
                        ShowMessage(Resources.Token_CertificateNotValid, message, MessageBoxButtons.OK, MessageType.WarningHwTokenNotValid);
                    break;
                case SPttComLib.EOffMsgsTokenState.eInvalidAfterValid:
                case SPttComLib.EOffMsgsTokenState.eInvalidCertPath:
                    // The state name is appended to the text, e.g. the message followed by
                    // "eInvalidAfterValid".
                    message = Resources.Token_CertificateIsNotValidMessage + tokenState.ToString();
                    if (tokenType == SPttComLib.EOffMsgsTokenType.eSwOffMsgTokenType)
                        ShowMessage(Resources.Token_CertificateNotValid, message, MessageBoxButtons.OK, MessageType.WarningNotValid);
                    else
                        ShowMessage(Resources.Token_CertificateNotValid, message, MessageBoxButtons.OK, MessageType.WarningHwTokenNotValid);
                    break;
                case SPttComLib.EOffMsgsTokenState.EOMTS_UnSupportedAlgorithm:
                case SPttComLib.EOffMsgsTokenState.EOMTS_CertificateRevoked:
                case SPttComLib.EOffMsgsTokenState.EOMTS_OcspNotAvaliable:
                case SPttComLib.EOffMsgsTokenState.EOMTS_OthersCertError:
                case SPttComLib.EOffMsgsTokenState.EOMTS_ValidationIncomplite:
                    // Five certificate checking problems share one message, with the state name
                    // appended, e.g. the text followed by "EOMTS_CertificateRevoked".
                    message = Resources.Token_CantValidateCertificateMessage + tokenState.ToString();
                    ShowMessage(Resources.Token_CantValidateCertificate, message, MessageBoxButtons.OK, MessageType.WarningNotValidated);
                    break;
                case SPttComLib.EOffMsgsTokenState.eTimerInitOffMsgsSecurityExpired:
                    message = Resources.Token_TimeoutExpiredMessage;
                    ShowMessage(Resources.Token_UserToken, message, MessageBoxButtons.OK, MessageType.TimeoutExpired);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsTokenExportedSucc:
                    // A success message appears only when the state before was the wait for the
                    // certification response, i.e. after a newly created token is registered. Any
                    // other earlier state records the token with no message.
                    if (previousTokenState == SPttComLib.EOffMsgsTokenState.eOffMsgsWaitForPkcsRsp)
                    {
                        message = Resources.Token_TokenSuccessfullyCreated;
                        ShowMessage(Resources.Token_OperationComplete, message, MessageBoxButtons.OK, MessageType.SuccessfullyDone);
                    }
                    // Runs for every export-success notification, whether or not a message was
                    // shown.
                    OffMsgManager.Instance.UsedToken = tokenType;
                    MainForm.Instance.ApplyOfflineMessageFeatures(true);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsTokenImportError:
                    message = Resources.Token_TokenImportErrorMessage;
                    ShowMessage(Resources.Token_TokenImportError, message, MessageBoxButtons.OK, MessageType.WarningManageError);
                    break;
                case SPttComLib.EOffMsgsTokenState.EOMTS_AnErrorOnCADebugging:
                case SPttComLib.EOffMsgsTokenState.EOMTS_CADebuggingFinish:
                    // These two states end the session: the server connection is dropped and the
                    // form is hidden without a message.
                    MainForm.Instance.LoginControlModule.DisconnectFromServer();
                    Hide();
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsTokenImportedSucc:
                    message = Resources.Token_TokenSuccessfullyExported;
                    ShowMessage(Resources.Token_OperationComplete, message, MessageBoxButtons.OK, MessageType.SuccessfullyDone);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsTokenExportError:
                    message = Resources.Token_TokenExportErrorMessage;
                    ShowMessage(Resources.Token_TokenExportError, message, MessageBoxButtons.OK, MessageType.WarningManageError);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsTokenDeleteError:
                    message = Resources.Token_TokenDeleteErrorMessage;
                    ShowMessage(Resources.Token_TokenDeleteError, message, MessageBoxButtons.OK, MessageType.WarningManageError);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsHwTokenNotFound:
                    message = Resources.Token_HwTokenNotFoundMessage;
                    // RetryCancel makes the Ok button read Retry, and uxMessageOk_Click then asks
                    // the core to look for the hardware token again.
                    ShowMessage(Resources.Token_HwTokenNotFound, message, MessageBoxButtons.RetryCancel, MessageType.WarningHwTokenNotFound);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsHwTokenEnterPin:
                    ShowForm(Screens.EnterPIN);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsHwTokenBadPin:
                    message = Resources.ChangePIN_WrongPIN;
                    ShowMessage(Resources.Token_CardBadPIN, message, MessageBoxButtons.OK, MessageType.WarningHwTokenBadPIN);
                    break;
                case SPttComLib.EOffMsgsTokenState.eOffMsgsHwTokenCardLocked:
                    message = Resources.ChangePIN_CardIsLocked;
                    ShowMessage(Resources.Token_CardLocked, message, MessageBoxButtons.OK, MessageType.WarningHwTokenBlocked);
                    break;
                // Deliberately does nothing, so the form keeps its current screen.
                case SPttComLib.EOffMsgsTokenState.EOMTS_DebugingWaiting:
                    break;
                case SPttComLib.EOffMsgsTokenState.EOMTS_NoError:
                case SPttComLib.EOffMsgsTokenState.EOMTS_ToResertCardClicked:
                // NoError, the reset-card state and any state not listed above all end in the
                // general error message, whose Ok returns to _previousScreen.
                default:
                    message = Resources.Token_GeneralError;
                    ShowMessage(Resources.Token_UserToken, message, MessageBoxButtons.OK, MessageType.GeneralError);
                    break;
            }
            // Must stay after the switch, so the export-success case above compares against the
            // state before this one, not this one.
            previousTokenState = tokenState;
        }

#region UserDecide
        private void uxButonGenerate_Click(object sender, EventArgs e)
        {
            GenerateUserToken();
        }

        /// <summary>
        /// Switches to the progress panel, with its wait cursor and enabled cancel button, before
        /// asking the core to generate. The panel stays until some later call sets another screen.
        /// </summary>
        public void GenerateUserToken()
        {
            SetScreen(Screens.GeneratingProgress);
            OffMsgManager.Instance.PttCore.GenerateToken();
        }

        private void uxButtonImport_Click(object sender, EventArgs e)
        {
            // False means the file dialog was dismissed, so the previous screen returns. True
            // means a file was handed to the core and the form hides while the import runs.
            if (!ImportUserToken())
            {
                SetScreen(_previousScreen);
            }
            else
            {
                Hide();
            }
        }
#endregion

#region Password
        private void ValidatePassword(object sender, EventArgs e)
        {
            // Ok is enabled only for a non-empty password. This also gates the Enter key, since
            // PerformClick does nothing on a disabled button.
            uxButtonPasswordOk.Enabled = !String.IsNullOrEmpty(uxTextBoxPassword.Text);
        }

        private void uxButtonPasswordOk_Click(object sender, EventArgs e)
        {
            // The box is cleared straight after the text is handed over, so the password does not
            // stay in the control while the form is hidden.
            OffMsgManager.Instance.PttCore.SetTokenPassword(uxTextBoxPassword.Text);
            uxTextBoxPassword.Clear();
            Hide();
        }

        private void uxButtonPasswordCancel_Click(object sender, EventArgs e)
        {
            // Always goes to UserDecide, even when the password request did not come from that
            // screen.
            SetScreen(Screens.UserDecide);
        }
#endregion

#region PIN
        private void OnlyNumericFormatInput(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace and similar keys still edit the box; any other
            // non-digit is swallowed and a balloon explains why.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                ShowInputValidNotification((Control) sender, Resources.WrongInputFormat, Resources.OnlyNumbersAreAllowed);
            }
        }

        private void ShowInputValidNotification(Control control, String caption, String message)
        {
            BaloonToolTip.ToolTipTitle  = caption;
            BaloonToolTip.ToolTipIcon   = ToolTipIcon.Warning;
            // The balloon is anchored at the control's top-left corner and closes itself after
            // 1000 ms.
            BaloonToolTip.Show(message, control, new Point(0, 0), 1000);
        }

        private void ValidatePIN(object sender, EventArgs e)
        {
            // Ok needs at least four characters, e.g. "123" keeps it disabled and "1234" enables
            // it; the empty check is covered by the length test as well.
            uxButtonPINOk.Enabled= !String.IsNullOrEmpty(uxTextBoxPIN.Text) && !(uxTextBoxPIN.Text.Length < 4);
        }

        private void uxButtonPINOk_Click(object sender, EventArgs e)
        {
            // The PIN box is not cleared here; SetScreen(EnterPIN) clears it the next time the PIN
            // panel is shown.
            OffMsgManager.Instance.PttCore.SetTokenPin(uxTextBoxPIN.Text);
            Hide();
        }
#endregion

#region Manage user token
        /// <summary>
        /// Public entry point that opens the form on the token management panel, which also makes
        /// ManageToken the return screen.
        /// </summary>
        public void ManageUserToken()
        {
            ShowForm(Screens.ManageToken);
        }

        public bool ImportUserToken()
        {
            String tempTokenFileName = OffMsgManager.Instance.PttCore.MyPttAddr.Replace('.', '_');

            // The dialog is disposed in the finally block, so it is released whether ShowDialog
            // returns normally or throws.
            OpenFileDialog openTokenFileDialog          = new OpenFileDialog();
            openTokenFileDialog.Title                   = string.Format("{0} - {1}", OffMsgManager.ApplicationName, Resources.Token_ImportingUserToken);
            openTokenFileDialog.AddExtension            = true;
            openTokenFileDialog.DefaultExt              = "tkn";
            openTokenFileDialog.Filter                  = "User token (*.tkn)|*.tkn;";
            openTokenFileDialog.FilterIndex             = 0;
            openTokenFileDialog.Multiselect             = false;
            openTokenFileDialog.CheckPathExists         = true;
            openTokenFileDialog.RestoreDirectory        = true;
            openTokenFileDialog.SupportMultiDottedExtensions = true;
            openTokenFileDialog.ValidateNames           = true;
            try
            {
                if (openTokenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen name is forced to the default extension, e.g. "C:\keys\mine.dat"
                    // becomes "C:\keys\mine.tkn", before it is passed to the core.
                    String fileName = Path.ChangeExtension(openTokenFileDialog.FileName, openTokenFileDialog.DefaultExt);
                    OffMsgManager.Instance.PttCore.ImportToken(fileName);
                    return true;
                }
                return false;
            }
            finally
            {
                openTokenFileDialog.Dispose();
            }
        }

        public bool ExportUserToken()
        {
            // Suggests a file name built from the user's own address with dots turned into
            // underscores, e.g. "a.b.c" becomes "a_b_c".
            String defaultFileName = OffMsgManager.Instance.PttCore.MyPttAddr.Replace('.', '_');

            SaveFileDialog saveTokenFileDialog      = new SaveFileDialog();
            saveTokenFileDialog.Title               = string.Format("{0} - {1}", OffMsgManager.ApplicationName, Resources.Token_ExportingUserToken);
            saveTokenFileDialog.AddExtension        = true;
            saveTokenFileDialog.CreatePrompt        = false;
            saveTokenFileDialog.FileName            = defaultFileName;
            saveTokenFileDialog.DefaultExt          = "tkn";
            saveTokenFileDialog.Filter              = "User token (*.tkn)|*.tkn;";
            saveTokenFileDialog.FilterIndex         = 0;
            saveTokenFileDialog.CheckPathExists     = true;
            // With OverwritePrompt the dialog itself asks before replacing an existing file, so no
            // separate confirmation is needed here.
            saveTokenFileDialog.OverwritePrompt     = true;
            saveTokenFileDialog.RestoreDirectory    = true;
            saveTokenFileDialog.SupportMultiDottedExtensions  = true;
            saveTokenFileDialog.ValidateNames       = true;
            try
            {
                if ( saveTokenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // As on import, the extension is forced to .tkn. True only means a file name
                    // was handed to the core; the outcome of the export is reported later as a
                    // token state.
                    String fileName = Path.ChangeExtension(saveTokenFileDialog.FileName, saveTokenFileDialog.DefaultExt);
                    OffMsgManager.Instance.PttCore.ExportToken(fileName);
                    return true;
                }
                return false;
            }
            finally
            {
                saveTokenFileDialog.Dispose();
            }
        }

        public void DeleteUserToken()
        {
            OffMsgManager.Instance.PttCore.DeleteToken();
        }

        /// <summary>
        /// Delete, generate and import from the manage panel all first show a Yes/No warning. The
        /// real action runs in uxMessageOk_Click according to the recorded message type.
        /// </summary>
        private void uxManageDelete_Click(object sender, EventArgs e)
        {
            ShowMessage(Resources.Token_Warning, Resources.Token_DeletingTokenWarning, MessageBoxButtons.YesNo, MessageType.WarningDelete);
        }

        private void uxManageGenerate_Click(object sender, EventArgs e)
        {
            ShowMessage(Resources.Token_Warning, Resources.Token_CreatingTokenWarning, MessageBoxButtons.YesNo, MessageType.WarningCreate);
        }

        private void uxManageImport_Click(object sender, EventArgs e)
        {
            ShowMessage(Resources.Token_Warning, Resources.Token_ImportedTokenWarning, MessageBoxButtons.YesNo, MessageType.WarningImport);
        }

        /// <summary>
        /// Export needs no confirmation and leaves the manage panel showing after the dialog
        /// closes.
        /// </summary>
        private void uxManageExport_Click(object sender, EventArgs e)
        {
            ExportUserToken();
        }
#endregion

#region Message
        private void uxManageCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Fills the shared message panel and records the message type, which later decides the
        /// meaning of Ok and Cancel. Any buttons value not handled below leaves the buttons as the
        /// last message set them.
        /// </summary>
        private void ShowMessage(String caption, String message, MessageBoxButtons buttons, MessageType mesageType)
        {
            _messageType                = mesageType;
            uxlabelCaption.Text         = caption;
            uxLabelMessage.Text         = message;

            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    uxMessageOk.Text            = Resources.Ok;
                    uxMessageCancel.Visible     = false;
                    // With one button, Ok takes the hidden Cancel button's spot. The other cases
                    // move it back to the position of the password panel's Ok button, undoing this
                    // move.
                    uxMessageOk.Location        = uxMessageCancel.Location;
                    break;
                case MessageBoxButtons.OKCancel:
                    uxMessageOk.Text            = Resources.Ok;
                    uxMessageCancel.Text        = Resources.Cancel;
                    uxMessageCancel.Visible     = true;
                    uxMessageOk.Location        = uxButtonPasswordOk.Location;
                    break;
                case MessageBoxButtons.RetryCancel:
                    uxMessageOk.Text            = Resources.Retry;
                    uxMessageCancel.Text        = Resources.Cancel;
                    uxMessageCancel.Visible     = true;
                    uxMessageOk.Location        = uxButtonPasswordOk.Location;
                    break;
                case MessageBoxButtons.YesNo:
                    uxMessageOk.Text            = Resources.Yes;
                    uxMessageCancel.Text        = Resources.No;
                    uxMessageCancel.Visible     = true;
                    uxMessageOk.Location        = uxButtonPasswordOk.Location;
                    break;
            }
            ShowForm(Screens.Message);
        }

        private void uxMessageOk_Click(object sender, EventArgs e)
        {
            // Yes, Ok and Retry all arrive here; the action depends only on the message type
            // ShowMessage stored.
            switch (_messageType)
            {
                case MessageType.SuccessfullyDone:
                case MessageType.TimeoutExpired:
                    Hide();
                    break;
                case MessageType.WarningNoFound:
                case MessageType.WarningNotValid:
                    SetScreen(Screens.UserDecide);
                    break;
                case MessageType.WarningNotValidated:
                    Hide();
                    break;
                case MessageType.WarningCreate:
                    GenerateUserToken();
                    break;
                case MessageType.WarningDelete:
                    OffMsgManager.Instance.PttCore.DeleteToken();
                    Hide();
                    break;
                case MessageType.WarningImport:
                    // Same handling as the Import button: a dismissed dialog returns to the
                    // previous screen and a chosen file hides the form.
                    if (!ImportUserToken())
                    {
                        SetScreen(_previousScreen);
                    }
                    else
                    {
                        Hide();
                    }
                    break;
                case MessageType.WarningManageError:
                    SetScreen(_previousScreen);
                    break;
                case MessageType.WarningHwTokenNotFound:
                    OffMsgManager.Instance.PttCore.FindHwToken();
                    // After a retry the message panel stays up with a busy cursor; the next
                    // SetScreen call, e.g. from a later notification, disposes it.
                    waitcursor = new WaitCursor(this);
                    break;
                case MessageType.WarningHwTokenNotValid:
                    OffMsgManager.Instance.PttCore.CancelTokenInit();
                    Hide();
                    break;
                case MessageType.WarningHwTokenBadPIN:
                    SetScreen(Screens.EnterPIN);
                    break;
                case MessageType.WarningHwTokenBlocked:
                    // The unlock request is followed by the PIN panel so the user can enter a PIN
                    // again.
                    MainForm.Instance.LoginControlModule.UnlockCard();
                    SetScreen(Screens.EnterPIN);
                    break;
                case MessageType.WarningCaCommunicationProblem:
                case MessageType.GeneralError:
                    SetScreen(_previousScreen);
                    break;
            }
        }

        private void uxMessageCancel_Click(object sender, EventArgs e)
        {
            // For the three hardware token problems, Cancel abandons token initialisation and
            // hides. Every other message, including Yes/No warnings answered No, just returns to
            // the previous screen.
            switch (_messageType)
            {
                case MessageType.WarningHwTokenNotFound:
                case MessageType.WarningHwTokenBadPIN:
                case MessageType.WarningHwTokenBlocked:
                    OffMsgManager.Instance.PttCore.CancelTokenInit();
                    Hide();
                    break;
                default:
                    SetScreen(_previousScreen);
                    break;
            }
        }
#endregion

#region Control
        /// <summary>
        /// Hides all six panels before showing one, so exactly one panel is visible for any listed
        /// screen. The old wait cursor is disposed first, so the progress cases can create a fresh
        /// one without two existing at once.
        /// </summary>
        private void SetScreen(Screens screen)
        {
            _actualScreen                       = screen;
            if (waitcursor != null)
            {
                waitcursor.Dispose();
                waitcursor = null;
            }
            uxPanelManageToken.Visible          = false;
            uxPanelUserDecide.Visible           = false;
            uxPanelGenerating.Visible           = false;
            uxPanelPassword.Visible             = false;
            uxPanelMessage.Visible              = false;
            uxPanelPIN.Visible                  = false;
            switch (screen)
            {
                case Screens.Message:
                    uxPanelMessage.Visible      = true;
                    uxPanelMessage.BringToFront();
                    break;
                case Screens.ManageToken:
                    uxPanelManageToken.Visible  = true;
                    uxPanelManageToken.BringToFront();
                    _previousScreen             = Screens.ManageToken;
                    break;
                case Screens.UserDecide:
                    uxLabelTitle.Text           = Resources.Token_UserToken;
                    uxPanelUserDecide.Visible   = true;
                    uxPanelUserDecide.BringToFront();
                    _previousScreen             = Screens.UserDecide;
                    break;
                case Screens.GeneratingProgress:
                    uxLabelProgressMessage.Text = Resources.Token_CreatingTokenMessage;
                    // Cancel is allowed while generating but disabled while registering, the only
                    // difference between the two progress screens.
                    uxButtonCancelGenerate.Enabled = true;
                    uxPanelGenerating.Visible   = true;
                    uxPanelGenerating.BringToFront();
                    waitcursor = new WaitCursor(this);
                    break;
                case Screens.RegisteringProgress:
                    uxLabelProgressMessage.Text = Resources.Token_RegisteringTokenMessage;
                    uxButtonCancelGenerate.Enabled = false;
                    uxPanelGenerating.Visible   = true;
                    uxPanelGenerating.BringToFront();
                    waitcursor = new WaitCursor(this);
                    break;
                case Screens.EnterPassword:
                    // Clearing here, and setting ActiveControl, means every visit starts with an
                    // empty, focused box.
                    uxTextBoxPassword.Clear();
                    uxPanelPassword.Visible     = true;
                    uxPanelPassword.BringToFront();
                    ActiveControl = uxTextBoxPassword;
                    break;
                case Screens.EnterPIN:
                    uxTextBoxPIN.Clear();
                    uxPanelPIN.Visible          = true;
                    uxPanelPIN.BringToFront();
                    ActiveControl = uxTextBoxPIN;
                    break;
            }
        }

        private void CancelGeneratingTokenClick(object sender, EventArgs e)
        {
            OffMsgManager.Instance.PttCore.CancelTokenInit();
            // Returns to whichever screen started generation; any value other than UserDecide,
            // including the initial Message, leads to the manage panel.
            if (_previousScreen == Screens.UserDecide)
            {
                SetScreen(Screens.UserDecide);
            }
            else
            {
                SetScreen(Screens.ManageToken);
            }
        }

        private void IgnoreTokenServiceClick(object sender, EventArgs e)
        {
            // Used by both the UserDecide Ignore button and the PIN panel's Ignore button; either
            // one cancels token initialisation in the core before hiding.
            OffMsgManager.Instance.PttCore.CancelTokenInit();
            Hide();
        }
#endregion

#region Handle key events
         /// <summary>
         /// Runs before the focused control sees the key because the form has KeyPreview set.
         /// PerformClick goes through the buttons' own handlers, so disabled buttons, such as Ok
         /// with an empty password, ignore the key.
         /// </summary>
         public void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                switch (_actualScreen)
                {
                    case Screens.EnterPassword:
                        uxButtonPasswordOk.PerformClick();
                        break;
                    case Screens.EnterPIN:
                        uxButtonPINOk.PerformClick();
                        break;
                    case Screens.Message:
                        uxMessageOk.PerformClick();
                        break;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                switch (_actualScreen)
                {
                    case Screens.ManageToken:
                    case Screens.GeneratingProgress:
                    case Screens.RegisteringProgress:
                        // On these screens Escape has no effect.
                        return;
                    case Screens.EnterPassword:
                        uxButtonPasswordCancel.PerformClick();
                        break;
                    case Screens.EnterPIN:
                        uxButtonPINIgnore.PerformClick();
                        break;
                    case Screens.Message:
                        uxMessageCancel.PerformClick();
                        break;
                    case Screens.UserDecide:
                        uxButtonCancelGenerate.PerformClick();
                        break;
                }
            }
        }
#endregion
    }
}
