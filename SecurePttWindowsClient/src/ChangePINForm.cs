/*
 * Lets the user change the card PIN, or set a new one with the PUK when changeByPUK is true. The
 * constructor picks the PUK or PIN captions for the base dialog, keeps its three fields under PIN
 * names and adds a digit-only filter to each. When OK is pressed, SendChange hands the old value,
 * the new value and the flag to the engine's ChangePin. The engine's answer comes back through
 * PINChangedConfirmation, which turns the result and cause into the success text or a failure text
 * suited to the mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SPttComLib;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Modal dialog that asks for the old PIN (or, with changeByPUK, the PUK that unlocks a locked
    /// card) and the new PIN twice, and calls the engine's ChangePin; LoginControl passes on
    /// OnChangePin.
    /// </summary>
    public class ChangePINForm : ChangeCredentialForm
    {
        // The login PIN page accepts a PIN from four digits, so a new PIN must have at least as many.
        private const int MinPinLength = 4;
        /// <summary>
        /// How long the wrong-format tooltip stays up, in milliseconds, as ToolTip.Show takes it.
        /// </summary>
        private const int CountdownInterval = 1000;

        private readonly bool _changeByPUK;
        private readonly TextBox uxOldPIN;
        private readonly TextBox uxNewPIN;
        private readonly TextBox uxConfirmPIN;
        /// <summary>
        /// One tooltip is shared by all three fields, so each rejected key shows it again on the
        /// field that got the key.
        /// </summary>
        private ToolTip BadFormatTooltip = new ToolTip();

        public ChangePINForm(bool changeByPUK)
            : base(changeByPUK ? Resources.ChangePUK_Title : Resources.ChangePIN_Title,
                   changeByPUK ? "PUK:" : "Old PIN:", "New PIN:", "Confirm new PIN:")
        {
            _changeByPUK = changeByPUK;
            uxOldPIN = OldField;
            uxNewPIN = NewField;
            uxConfirmPIN = ConfirmField;
            foreach (TextBox textBox in new[] { uxOldPIN, uxNewPIN, uxConfirmPIN })
            {
                textBox.KeyPress += OnlyNumericFormatInput;
            }
        }

        protected override int MinNewLength
        {
            get { return MinPinLength; }
        }

        private void OnlyNumericFormatInput(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace are let through, so editing keys still work.
            // Marking the event handled drops the typed character.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                BadFormatTooltip.ToolTipTitle = Resources.WrongInputFormat;
                BadFormatTooltip.ToolTipIcon = ToolTipIcon.Warning;
                BadFormatTooltip.Show(Resources.OnlyNumbersAreAllowed, (Control)sender, new Point(0, 0), CountdownInterval);
            }
        }

        protected override void SendChange()
        {
            LoginControl.Instance.PttCore.ChangePin(uxOldPIN.Text, uxNewPIN.Text, _changeByPUK);
        }

        public void PINChangedConfirmation(EChangePinCnfResult result, EChangePinCnfCausality cause)
        {
            // Every result other than eChangePinOk counts as a failure, and the cause alone picks
            // the text.
            if (result == EChangePinCnfResult.eChangePinOk)
            {
                ShowSuccess(Resources.ChangePIN_Sucess);
                return;
            }

            switch (cause)
            {
                case EChangePinCnfCausality.eChangePinErrBadPin:
                    ShowFailure(_changeByPUK ? Resources.ChangePUK_WrongPUK : Resources.ChangePIN_WrongPIN);
                    break;
                case EChangePinCnfCausality.eChangePinErrCardLock:
                    ShowFailure(_changeByPUK ? Resources.ChangePUK_CardIsLocked : Resources.ChangePIN_CardIsLocked);
                    break;
                case EChangePinCnfCausality.eChangePinErrCardError:
                    // In PUK mode the card-error text is set into the ChangePUK_Failed template,
                    // so the user sees that the PUK change failed and why.
                    ShowFailure(_changeByPUK ? string.Format(Resources.ChangePUK_Failed, Resources.ChangePIN_CardError) : Resources.ChangePIN_CardError);
                    break;
                default:
                    // In PUK mode the cause enum value itself is written into the failure text. In
                    // PIN mode a fixed text is used.
                    ShowFailure(_changeByPUK ? string.Format(Resources.ChangePUK_Failed, cause) : Resources.ChangePIN_Failed);
                    break;
            }
        }
    }
}
