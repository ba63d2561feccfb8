using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    public partial class UserTokenForm : Form
    {
        /// <summary>
        /// OffMsgManager creates the one instance and keeps it for the application's lifetime: the
        /// screens only hide the form, and FormClosing refuses to close it until CloseForm.
        /// </summary>
        public UserTokenForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The only way to close the form, used by OffMsgManager when the application ends.
        /// </summary>
        public void CloseForm()
        {
            _canCloseForm = true;
            Close();
        }
    }
}
