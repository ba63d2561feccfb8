using System;
using System.Windows.Forms;
using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    public partial class MessageList : Form
    {
        /// <summary>
        /// The list takes the engine's message, attachment and certificate events from
        /// OffMsgManager while it is open, and fills its lists in the view mode saved last time.
        /// </summary>
        private void MessageList_Load(object sender, EventArgs e)
        {
            OffMsgManager.Instance.MessageLoaded += OnMessageLoaded;
            OffMsgManager.Instance.MessageNotification += OnMessageNotification;
            OffMsgManager.Instance.AttachmentChanged += OnAttachmentChanged;
            OffMsgManager.Instance.CertificateByMsgIdReceived += OnGetCertificateByMsgId;

            // SwitchViewMode fills the inbox and sent lists; the unsent list is filled apart.
            SwitchViewMode((MsgViewMode)Settings.Default.OffMsgsViewMode);
            FillUnsendMessageList();
        }

        private void MessageList_FormClosed(object sender, FormClosedEventArgs e)
        {
            OffMsgManager.Instance.MessageLoaded -= OnMessageLoaded;
            OffMsgManager.Instance.MessageNotification -= OnMessageNotification;
            OffMsgManager.Instance.AttachmentChanged -= OnAttachmentChanged;
            OffMsgManager.Instance.CertificateByMsgIdReceived -= OnGetCertificateByMsgId;

            StopOpennedTimer();
            FillMessageListbackgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Asks the engine for the sender's certificate of the one selected message; it comes
        /// back through OnGetCertificateByMsgId. The button is enabled only for a single inbox
        /// message whose signature has not expired.
        /// </summary>
        private void uxTsButtonCertificate_Click(object sender, EventArgs e)
        {
            ListView activeListView = GetActiveMessageListView();
            if (activeListView.SelectedItems.Count == 1)
            {
                var selItem = (MessageListItem)activeListView.SelectedItems[0];
                OffMsgManager.Instance.PttCore.GetCertificateByMsgId(selItem.MsgRef, false);
            }
        }

        /// <summary>
        /// Only the sender's own certificate is shown; the CA and root certificates are not used.
        /// </summary>
        private void OnGetCertificateByMsgId(uint msgId, Array cert, Array caCert, Array rootCert)
        {
            ShowCertificate(cert);
        }
    }
}
