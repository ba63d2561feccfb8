using System;
using System.Drawing;
using System.Windows.Forms;

using SPttComLib;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Modal dialog that asks for the old PIN (or, with changeByPUK, the PUK that unlocks a locked
    /// card) and the new PIN twice, and calls the engine's ChangePin. It stays open until
    /// LoginControl passes on OnChangePin: on success it shows the message and closes, on failure it
    /// shows the cause and lets the user try again.
    /// </summary>
    public class ChangePINForm : Form
    {
        // The login PIN page accepts a PIN from four digits, so a new PIN must have at least as many.
        private const int MinPinLength = 4;
        private const int CountdownInterval = 1000;

        private readonly bool _changeByPUK;
        private TextBox uxOldPIN;
        private TextBox uxNewPIN;
        private TextBox uxConfirmPIN;
        private Button uxOk;
        private Button uxCancel;
        private ToolTip BadFormatTooltip = new ToolTip();

        public ChangePINForm(bool changeByPUK)
        {
            _changeByPUK = changeByPUK;
            this.Text = changeByPUK ? Resources.ChangePUK_Title : Resources.ChangePIN_Title;
            this.Icon = Resources.icon_calvitia;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 140);

            uxOldPIN = AddField(changeByPUK ? "PUK:" : "Old PIN:", 12);
            uxNewPIN = AddField("New PIN:", 40);
            uxConfirmPIN = AddField("Confirm new PIN:", 68);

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
            textBox.KeyPress += OnlyNumericFormatInput;
            textBox.TextChanged += ValidateInput;
            this.Controls.Add(textBox);
            return textBox;
        }

        private void OnlyNumericFormatInput(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                BadFormatTooltip.ToolTipTitle = Resources.WrongInputFormat;
                BadFormatTooltip.ToolTipIcon = ToolTipIcon.Warning;
                BadFormatTooltip.Show(Resources.OnlyNumbersAreAllowed, (Control)sender, new Point(0, 0), CountdownInterval);
            }
        }

        private void ValidateInput(object sender, EventArgs e)
        {
            // The new PIN has to be typed the same way twice.
            uxOk.Enabled = uxOldPIN.Text.Length > 0 && uxNewPIN.Text.Length >= MinPinLength &&
                           uxNewPIN.Text == uxConfirmPIN.Text;
        }

        private void uxOk_Click(object sender, EventArgs e)
        {
            SetWaiting(true);
            LoginControl.Instance.PttCore.ChangePin(uxOldPIN.Text, uxNewPIN.Text, _changeByPUK);
        }

        private void SetWaiting(bool waiting)
        {
            uxOldPIN.Enabled = uxNewPIN.Enabled = uxConfirmPIN.Enabled = !waiting;
            uxOk.Enabled = !waiting;
        }

        public void PINChangedConfirmation(EChangePinCnfResult result, EChangePinCnfCausality cause)
        {
            if (result == EChangePinCnfResult.eChangePinOk)
            {
                MsgBox.Show(this, Resources.ChangePIN_Sucess, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Info);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            string text;
            switch (cause)
            {
                case EChangePinCnfCausality.eChangePinErrBadPin:
                    text = _changeByPUK ? Resources.ChangePUK_WrongPUK : Resources.ChangePIN_WrongPIN;
                    break;
                case EChangePinCnfCausality.eChangePinErrCardLock:
                    text = _changeByPUK ? Resources.ChangePUK_CardIsLocked : Resources.ChangePIN_CardIsLocked;
                    break;
                case EChangePinCnfCausality.eChangePinErrCardError:
                    text = _changeByPUK ? string.Format(Resources.ChangePUK_Failed, Resources.ChangePIN_CardError) : Resources.ChangePIN_CardError;
                    break;
                default:
                    text = _changeByPUK ? string.Format(Resources.ChangePUK_Failed, cause) : Resources.ChangePIN_Failed;
                    break;
            }
            MsgBox.Show(this, text, this.Text, MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
            SetWaiting(false);
            ValidateInput(this, EventArgs.Empty);
            uxOldPIN.Focus();
            uxOldPIN.SelectAll();
        }
    }
}
