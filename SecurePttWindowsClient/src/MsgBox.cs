/*
 * Shows a modal message box that fades in, builds a new form for each call, and returns the button
 * that closed it. Each Show overload creates the form in a static field, fills in title, text,
 * size, buttons and optionally an icon, hooks the fade timer and the button clicks, and then
 * blocks in ShowDialog. ButtonClick turns the clicked button's Tag string into a DialogResult in a
 * second static field and closes the form, after which Show returns that field. Because both
 * fields are static, a second Show while one box is open replaces the box that the helpers and
 * handlers act on.
 */
using System.Windows.Forms;
using System;
using System.Security.Cryptography;
using System.Drawing;

namespace SecurePttWindowsClient
{
    public partial class MsgBox : Form
    {
        /// <summary>
        /// Chooses which captions go on the three buttons, as mapped in InitButtons. A value with
        /// no case there leaves the designer's captions in place.
        /// </summary>
        public enum Buttons
        {
            AbortRetryIgnore = 1,
            OK = 2,
            OKCancel = 3,
            RetryCancel = 4,
            YesNo = 5,
            YesNoCancel = 6
        }

        /// <summary>
        /// Selects the system icon that InitIcon shows. Search has no case there, so it keeps
        /// whatever image the picture box already has.
        /// </summary>
        public enum Icon
        {
            Application = 1,
            Exclamation = 2,
            Error = 3,
            Warning = 4,
            Info = 5,
            Question = 6,
            Shield = 7,
            Search = 8
        }

        /// <summary>
        /// The box of the current Show call. The static tick and click handlers and the size and
        /// init helpers all read this field rather than the sender's form.
        /// </summary>
        private static MsgBox _msgBox;
        /// <summary>
        /// Each Show resets this to None and only ButtonClick sets it, so Show returns None when
        /// the box closes without a recognised button.
        /// </summary>
        private static DialogResult _buttonResult;

        /// <summary>
        /// Plays a system sound; Show calls it with 0 just before the box opens.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool MessageBeep(uint type);

        /// <summary>
        /// Form_MouseDown sends these together so that Windows treats a press on the body as a
        /// press on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The designer hooks this to the body panel, the message label, the checkbox and the
        /// button panel, so the box can be dragged by its body and not only by its title bar.
        /// ReleaseCapture first gives up the capture the control took on the press, so the window's
        /// own move loop can track the mouse.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Fades the box in. The designer sets Opacity to 0 and the timer interval to 20 ms, so
        /// steps of 0.1 reach full opacity after about ten ticks (about 200 ms). The timer then
        /// turns itself off. It acts on _msgBox, not on the sender.
        /// </summary>
        private static void FadingTimer_Tick(object sender, EventArgs e)
        {
            if (_msgBox.Opacity < 1)
                _msgBox.Opacity += 0.1;
            else
                _msgBox.m_fadeInOutTimer.Enabled = false;
        }

        /// <summary>
        /// Any exception while reading the AlwaysOnTop setting is swallowed, and TopMost keeps its
        /// default.
        /// </summary>
        public MsgBox()
        {
            InitializeComponent();

            try
            {
                TopMost = global::SecurePttWindowsClient.Properties.Settings.Default.AlwaysOnTop;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the message with only an OK button and no icon chosen by code. Everything is
        /// filled in before ShowDialog, because that call blocks until the box closes; the result
        /// is then read from _buttonResult.
        /// </summary>
        public static DialogResult Show(Control parent, string message, string title)
        {
            // A fresh form on each call, so the handlers added below never pile up on an earlier
            // box.
            _msgBox = new MsgBox();
            _buttonResult = DialogResult.None;
            _msgBox.labelMessage.Text = message;
            _msgBox.Text = title;
            // MessageSize reads _msgBox, so this must come after the assignment above.
            _msgBox.Size = MessageSize(message);
            InitButtons(Buttons.OK);
            MessageBeep(0);
            _msgBox.m_fadeInOutTimer.Tick += FadingTimer_Tick;
            _msgBox.m_fadeInOutTimer.Enabled = true;

            // Without an owner the box centres on the screen. With one, ShowDialog(parent) makes
            // the parent its owner, and the start position comes from the form's resources.
            if (parent == null)
            {
                _msgBox.StartPosition = FormStartPosition.CenterScreen;
                _msgBox.ShowDialog();
            }
            else
            {
                _msgBox.ShowDialog(parent);
            }

            return _buttonResult; // Returns button pressed;
        }

        /// <summary>
        /// Same as the OK-only overload, but with a button set chosen by the caller.
        /// </summary>
        public static DialogResult Show(Control parent, string message, string title, Buttons buttons)
        {

            _msgBox = new MsgBox();
            _buttonResult = DialogResult.None;
            _msgBox.labelMessage.Text = message;
            _msgBox.Text = title;
            _msgBox.Size = MessageSize(message);
            InitButtons(buttons);
            MessageBeep(0);
            _msgBox.m_fadeInOutTimer.Tick += FadingTimer_Tick;
            _msgBox.m_fadeInOutTimer.Enabled = true;

            if (parent == null)
            {
                _msgBox.StartPosition = FormStartPosition.CenterScreen;
                _msgBox.ShowDialog();
            }
            else
            {
                _msgBox.ShowDialog(parent);
            }
            return _buttonResult; // Returns button pressed

        }

        /// <summary>
        /// Adds an icon; InitIcon also makes the picture box visible.
        /// </summary>
        public static DialogResult Show(Control parent, string message, string title, Buttons buttons, Icon icon)
        {

            _msgBox = new MsgBox();
            _buttonResult = DialogResult.None;
            _msgBox.labelMessage.Text = message;
            _msgBox.Text = title;
            _msgBox.Size = MessageSize(message);
            InitButtons(buttons);
            InitIcon(icon);
            MessageBeep(0);
            _msgBox.m_fadeInOutTimer.Tick += FadingTimer_Tick;
            _msgBox.m_fadeInOutTimer.Enabled = true;

            if (parent == null)
            {
                _msgBox.StartPosition = FormStartPosition.CenterScreen;
                _msgBox.ShowDialog();
            }
            else
            {
                _msgBox.ShowDialog(parent);
            }
            return _buttonResult; // Returns button pressed

        }

        /// <summary>
        /// Sets the caption, Tag and visibility of each button. The Tag strings are the keys
        /// ButtonClick matches, so a new set must use the same spellings. Hidden buttons get an
        /// empty Tag, which matches no case. button1 is the form's AcceptButton, and button3 is its
        /// CancelButton with DialogResult Cancel.
        /// </summary>
        private static void InitButtons(Buttons buttons)
        {
            switch (buttons)
            {
                // Ignore goes on button3, the CancelButton, so pressing Escape here gives Ignore.
                case Buttons.AbortRetryIgnore:
                    _msgBox.button1.Text = Properties.Resources.bAbort;
                    _msgBox.button1.Tag = "Abort";
                    _msgBox.button1.Visible = true;
                    _msgBox.button2.Text = Properties.Resources.bRetry;
                    _msgBox.button2.Tag = "Retry";
                    _msgBox.button2.Visible = true;
                    _msgBox.button3.Text = Properties.Resources.bIgnore;
                    _msgBox.button3.Tag = "Ignore";
                    _msgBox.button3.Visible = true;
                    break;
                // Only button1 stays visible, so Enter picks OK.
                case Buttons.OK:
                    _msgBox.button1.Text = Properties.Resources.bOk;
                    _msgBox.button1.Tag = "Ok";
                    _msgBox.button1.Visible = true;
                    _msgBox.button2.Text = "";
                    _msgBox.button2.Tag = "";
                    _msgBox.button2.Visible = false;
                    _msgBox.button3.Text = "";
                    _msgBox.button3.Tag = "";
                    _msgBox.button3.Visible = false;
                    break;
                case Buttons.OKCancel:
                    _msgBox.button1.Text = Properties.Resources.bOk;
                    _msgBox.button1.Tag = "Ok";
                    _msgBox.button1.Visible = true;
                    _msgBox.button2.Text = Properties.Resources.bCancel;
                    _msgBox.button2.Tag = "Cancel";
                    _msgBox.button2.Visible = true;
                    _msgBox.button3.Text = "";
                    _msgBox.button3.Tag = "";
                    _msgBox.button3.Visible = false;
                    break;
                case Buttons.RetryCancel:
                    _msgBox.button1.Text = Properties.Resources.bRetry;
                    _msgBox.button1.Tag = "Retry";
                    _msgBox.button1.Visible = true;
                    _msgBox.button2.Text = Properties.Resources.bCancel;
                    _msgBox.button2.Tag = "Cancel";
                    _msgBox.button2.Visible = true;
                    _msgBox.button3.Text = "";
                    _msgBox.button3.Tag = "";
                    _msgBox.button3.Visible = false;
                    break;
                case Buttons.YesNo:
                    _msgBox.button1.Text = Properties.Resources.bYes;
                    _msgBox.button1.Tag = "Yes";
                    _msgBox.button1.Visible = true;
                    _msgBox.button2.Text = Properties.Resources.bNo;
                    _msgBox.button2.Tag = "No";
                    _msgBox.button2.Visible = true;
                    _msgBox.button3.Text = "";
                    _msgBox.button3.Tag = "";
                    _msgBox.button3.Visible = false;
                    break;
                case Buttons.YesNoCancel:
                    _msgBox.button1.Text = Properties.Resources.bYes;
                    _msgBox.button1.Tag = "Yes";
                    _msgBox.button1.Visible = true;
                    _msgBox.button2.Text = Properties.Resources.bNo;
                    _msgBox.button2.Tag = "No";
                    _msgBox.button2.Visible = true;
                    _msgBox.button3.Text = Properties.Resources.bCancel;
                    _msgBox.button3.Tag = "Cancel";
                    _msgBox.button3.Visible = true;
                    break;
            }
            // These are attached to a new form on each Show, so each button ends up with exactly
            // one handler.
            _msgBox.button1.Click += ButtonClick;
            _msgBox.button2.Click += ButtonClick;
            _msgBox.button3.Click += ButtonClick;
        }

        /// <summary>
        /// Converts the chosen system icon to a bitmap for the picture box. The default case and
        /// Search leave the image unchanged, but the box is still shown.
        /// </summary>
        private static void InitIcon(Icon icon)
        {
            switch (icon)
            {
                case Icon.Application:
                    _msgBox.picIcon.Image = SystemIcons.Application.ToBitmap();
                    break;
                case Icon.Exclamation:
                    _msgBox.picIcon.Image = SystemIcons.Exclamation.ToBitmap();
                    break;
                case Icon.Error:
                    _msgBox.picIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case Icon.Info:
                    _msgBox.picIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                case Icon.Question:
                    _msgBox.picIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                case Icon.Shield:
                    _msgBox.picIcon.Image = SystemIcons.Shield.ToBitmap();
                    break;
                case Icon.Warning:
                    _msgBox.picIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                default:
                    break;
            }
            _msgBox.picIcon.Visible = true;
        }

        /// <summary>
        /// Maps the Tag set by InitButtons back to a DialogResult; a Tag that matches nothing
        /// leaves _buttonResult at None. The cast to Button holds because only the three buttons
        /// are wired to this handler.
        /// </summary>
        private static void ButtonClick(object sender, EventArgs e)
        {
            switch (((Button)sender).Tag.ToString())
            {
                case "Abort":
                    _buttonResult = DialogResult.Abort;
                    break;
                case "Retry":
                    _buttonResult = DialogResult.Retry;
                    break;
                case "Ignore":
                    _buttonResult = DialogResult.Ignore;
                    break;
                case "Ok":
                    _buttonResult = DialogResult.OK;
                    break;
                case "Cancel":
                    _buttonResult = DialogResult.Cancel;
                    break;
                case "Yes":
                    _buttonResult = DialogResult.Yes;
                    break;
                case "No":
                    _buttonResult = DialogResult.No;
                    break;
            }
            // Closing the modal form ends ShowDialog in Show. (Mono's modal loop waits on for a
            // form disposed inside it, leaving its owner disabled.)
            _msgBox.Close();
        }

        /// <summary>
        /// Where the system has no certificate dialog (Mono), the certificate's main fields are
        /// shown in a message box.
        /// </summary>
        public static DialogResult ShowCertificate(Control parent, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, string title)
        {
            // One field per line: subject, issuer, validity as "start - end", then the thumbprint.
            string text = string.Join(Environment.NewLine, certificate.Subject, certificate.Issuer,
                certificate.NotBefore + " - " + certificate.NotAfter, certificate.Thumbprint);
            return Show(parent, text, title, Buttons.OK, Icon.Info);
        }

        /// <summary>
        /// Grows or shrinks the form by the difference between the measured message and the label's
        /// designed size, plus 8 px. Messages under 150 characters are measured within the label
        /// width and four label heights. Longer ones are measured within double the width and three
        /// heights, so they widen the box. Example: a 300×20 label and a short text measuring
        /// 300×40 give +0 width and 40 − 20 + 8 = +28 height.
        /// </summary>
        private static Size MessageSize(string message)
        {
            SizeF size = new SizeF(0, 0);
            Graphics g = _msgBox.CreateGraphics();
            if (message.Length < 150)
            {
                Size sizeMax = new Size(_msgBox.labelMessage.Width, _msgBox.labelMessage.Height * 4);
                size = g.MeasureString(message,
                    _msgBox.labelMessage.Font, sizeMax);
            }
            else
            {
                Size sizeMax = new Size(_msgBox.labelMessage.Width * 2, (_msgBox.labelMessage.Height * 3));
                size = g.MeasureString(message,
                    _msgBox.labelMessage.Font, sizeMax);
            }

            // This is negative when the text is narrower than the label, which narrows the form.
            int calcWidth = (int)(size.Width - _msgBox.labelMessage.Width);

            int calcHeight = (int)(size.Height - _msgBox.labelMessage.Height) + 8;

            return new Size(_msgBox.Width + calcWidth, _msgBox.Height + calcHeight);

        }

    }
}
