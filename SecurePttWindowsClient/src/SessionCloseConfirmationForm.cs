/*
 * Asks the user to confirm closing a session window. Yes sets the dialog result to Yes and closes,
 * No closes without setting Yes, and the bound checkbox updates the WarnBeforeSessionWindowClose
 * setting directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Selnoria.SecurePtt;

using SecurePttWindowsClient.Properties;
using System.Drawing.Drawing2D;

namespace SecurePttWindowsClient
{
    public partial class SessionCloseConfirmationForm : Form
    {
        public SessionCloseConfirmationForm()
        {
            InitializeComponent();
            this.Icon = Resources.icon_calvitia;

            this.DialogResult = DialogResult.No;
        }

        private void uxYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void uxNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
