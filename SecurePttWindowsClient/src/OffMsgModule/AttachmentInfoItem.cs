/*
 * Shows one message attachment as a row that mirrors a PttAttachment. The constructor fills the
 * fixed file details, and UpdateState, called again on each change, copies id, progress, path,
 * state and failure cause, then sets the action button, status text, progress bar and tooltip. The
 * button Tag string chosen there (DOWNLOAD, DOWNLOAD_RETRY, CANCEL, OPEN or empty) drives click,
 * double-click, drag and Ctrl+C. Downloads and cancels go to the core's message box by Id. Failure
 * text comes from one static helper shared by the row balloon and the tray notification.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Utils;

using SPttComLib;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient.OffMsgModule
{
    public partial class AttachmentInfoItem : UserControl
    {
        /// <summary>
        /// Normal background, restored on mouse leave; _backColorOver is shown while the pointer is
        /// over the row or any child wired to the same handlers.
        /// </summary>
        private Color _backColor = Color.FromArgb(255, 255, 255);
        private Color _backColorOver  = Color.WhiteSmoke;

        /// <summary>
        /// System drag threshold. dragBounds is centred on the left-button press point, and
        /// Rectangle.Empty means no drag is armed.
        /// </summary>
        private Size dragSize = SystemInformation.DragSize;
        private Rectangle dragBounds = Rectangle.Empty;

        /// <summary>
        /// Public copies of the attachment's data; Id is also written to the control's Name as
        /// decimal text.
        /// </summary>
        public uint Id;
        public string FileName;
        public string FilePath;
        public Int64 FileSize;
        public uint Progress;

        /// <summary>
        /// Last state and failure cause from UpdateState; MouseEnter reads them to show the failure
        /// balloon again.
        /// </summary>
        public EAttachmentState State;
        public EAttachmentFailedCausality Causality;             


        /// <summary>
        /// Sets only layout; the fields keep their defaults until UpdateState is called.
        /// </summary>
        public AttachmentInfoItem()
        {
            InitializeComponent();
            Dock = DockStyle.Top;
        }


        /// <summary>
        /// FileSize, the file icon and the size label are set only here, because UpdateState does
        /// not touch them. The icon is looked up from FileName, and the rest of the display comes
        /// from UpdateState.
        /// </summary>
        public AttachmentInfoItem(PttAttachment attachment)
        {
            InitializeComponent();
            Dock = DockStyle.Top;

            Id        = attachment.Id;
            FileName  = attachment.FileName;
            FilePath  = attachment.FilePath;
            FileSize  = attachment.FileSize;
            Progress  = attachment.Progress;

            Name      = Id.ToString();

            uxFileIcon.BackgroundImage = FileIcon.GetLargeIcon(FileName, true).ToBitmap();
            uxLabelFileName.Text       = FileName;
            uxLabelFileSize.Text       = FormatByteSize.Format(FileSize);

            UpdateState(attachment);
        }
        

        /// <summary>
        /// Applies an attachment snapshot. Each call first makes the action button visible and the
        /// status text black, so each state's case sets only what differs.
        /// </summary>
        public void UpdateState(PttAttachment attachment)
        {
            Id       = attachment.Id;
            Name     = Id.ToString();

            Progress = attachment.Progress;
            FileName = attachment.FileName;
            FilePath = attachment.FilePath;

            State     = attachment.State;
            Causality = attachment.Causality; 

            uxLabelFileName.Text   = FileName;
            // ProgressBar.Value throws unless Progress lies within the bar's range, 0 to 100 by
            // default since no Minimum or Maximum is set; the label shows the same number, e.g. 42
            // gives "42%".
            uxProgressBar.Value    = (int)Progress;
            uxLabelProgress.Text   = String.Format("{0}%", Progress);

            uxActionButton.Visible = true;
            uxLabelStatus.ForeColor = Color.Black;

            // The Tag string set here selects what click, double-click, drag and Ctrl+C do. A
            // state with no case keeps the previous image, Tag and status text.
            switch (State)
            {
                // Idle means there is no usable local file: the row offers a download, with no
                // status text or progress.
                case EAttachmentState.eIdleAS:
                    uxActionButton.BackgroundImage = Resources.file_transfer_download;
                    uxActionButton.Tag             = "DOWNLOAD";
                    uxLabelStatus.Text             = String.Empty;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Download);
                    uxProgressBar.Visible          = false;
                    uxLabelProgress.Visible        = false;
                    break;

                case EAttachmentState.eUploadQueuedAS:
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag             = "CANCEL";
                    uxLabelStatus.Text             = Resources.OffMsgAtt_SWaiting;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);
                    uxProgressBar.Visible          = false;
                    uxLabelProgress.Visible        = false;
                    break;

                // Only the active transfer states show the progress bar and percentage; the queued
                // states show a waiting status instead.
                case EAttachmentState.eUploadingAS:
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag             = "CANCEL";
                    uxLabelStatus.Text             = Resources.OffMsgAtt_SUploading;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);
                    uxProgressBar.Visible          = true;
                    uxLabelProgress.Visible        = true;
                    break;

                case EAttachmentState.eDownloadQueuedAS:
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag             = "CANCEL";
                    uxLabelStatus.Text             = Resources.OffMsgAtt_SWaiting;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);
                    uxProgressBar.Visible          = false;
                    uxLabelProgress.Visible        = false;
                    break;

                case EAttachmentState.eDownloadingAS:
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag             = "CANCEL";
                    uxLabelStatus.Text             = Resources.OffMsgAtt_SDownloading;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);
                    uxProgressBar.Visible          = true;
                    uxLabelProgress.Visible        = true;
                    break;

                case EAttachmentState.eUploadCompleteAS:
                    // Blocks the calling thread for 100 ms before the file on disk is checked.
                    Thread.Sleep(100);
         
                    // If the local file is missing, the row falls back to the idle look and offers
                    // a download instead of Open.
                    if (String.IsNullOrEmpty(FilePath) || !System.IO.File.Exists(FilePath))
                    {
                        goto case EAttachmentState.eIdleAS;
                    } 
                    else
                    {
                        uxActionButton.BackgroundImage = Resources.file_transfer_open;
                        uxActionButton.Tag             = "OPEN";
                        uxLabelStatus.ForeColor        = Color.DarkRed;
                        uxLabelStatus.Text             = Resources.OffMsgAtt_SUploadCompleted;
                        toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Open);
                        uxProgressBar.Visible          = true;
                        uxLabelProgress.Visible        = true;
                    }
                    break;

                // Same check as a completed upload, but with the download-completed status.
                case EAttachmentState.eDownloadCompleteAS:
                    Thread.Sleep(100);

                    if (String.IsNullOrEmpty(FilePath) || !System.IO.File.Exists(FilePath))
                    {
                        goto case EAttachmentState.eIdleAS;
                    }
                    else
                    { 
                        uxActionButton.BackgroundImage = Resources.file_transfer_open;
                        uxActionButton.Tag             = "OPEN";
                        uxLabelStatus.ForeColor        = Color.DarkRed;
                        uxLabelStatus.Text             = Resources.OffMsgAtt_SDownloadCompleted;
                        toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Open);
                        uxProgressBar.Visible          = true;
                        uxLabelProgress.Visible        = true;
                    }
                    break;

                // Canceled and failed uploads hide the button and set an empty Tag, which no click
                // case matches.
                case EAttachmentState.eUploadCanceledAS:
                    uxActionButton.Visible         = false;
                    uxActionButton.Tag             = "";
                    uxLabelStatus.Text             = Resources.OffMsgAtt_SUploadCanceled;
                    uxProgressBar.Visible          = false;
                    uxLabelProgress.Visible        = false;
                    break;

                // Progress bar visibility stays as the previous state left it; the reason balloon
                // is shown at once.
                case EAttachmentState.eUploadFailedAS:
                    uxActionButton.Visible          = false;
                    uxActionButton.Tag              = "";
                    uxLabelStatus.ForeColor         = Color.Black;
                    uxLabelStatus.Text              = Resources.OffMsgAtt_SUploadFailed;
                    ShowFailedReasonToolTip(State, Causality);
                    break;
     
                // A failed download keeps a visible retry button, and DOWNLOAD_RETRY starts the
                // same download as DOWNLOAD.
                case EAttachmentState.eDownloadFailedAS:
                    uxActionButton.BackgroundImage  = Resources.file_transfer_retry;
                    uxActionButton.Visible          = true;
                    uxActionButton.Tag              = "DOWNLOAD_RETRY";

                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Retry);
  
                    uxLabelStatus.ForeColor         = Color.Black;
                    uxLabelStatus.Text              = Resources.OffMsgAtt_SDownloadFailed;
                    ShowFailedReasonToolTip(State, Causality);
                    break;                  
            }
        }

        /// <summary>
        /// Returns a two-element array, with the title at index 0 and the reason at index 1. For
        /// any state other than the two failed ones, both entries stay null.
        /// </summary>
        public static string[] GetFailedReasonText(EAttachmentState state, EAttachmentFailedCausality causality)
        {
            string[] reasonText = new string[2];

            if (state == EAttachmentState.eUploadFailedAS)
            {
                reasonText[0] = Resources.OffMsgAtt_SUploadFailed;
            }
            else if (state == EAttachmentState.eDownloadFailedAS)
            {
                reasonText[0] = Resources.OffMsgAtt_SDownloadFailed;
            }
            else
            {
                return reasonText;
            }

            switch (causality)
            {
                case EAttachmentFailedCausality.eCannotOpenInputFileEAFC:
                    reasonText[1] = Resources.OffMsgAtt_CCantOpenInputFile;
                    break;

                case EAttachmentFailedCausality.eCannotOpenOutputFileEAFC:
                    reasonText[1] = Resources.OffMsgAtt_CCantOpenOutputFile;
                    break;

                case EAttachmentFailedCausality.eQuotaReachedOnServerEAFC:
                    reasonText[1] = Resources.OffMsgAtt_CQuotaReachedServer;
                    break;

                case EAttachmentFailedCausality.eQuotaReachedOnUserEAFC:
                    reasonText[1] = Resources.OffMsgAtt_CQuotaReachedUser;
                    break;

                // Unlisted causes show the FailureReason prefix followed by the enum member's name
                // from ToString.
                default:
                    reasonText[1] = Resources.FailureReason + causality.ToString();
                    break;
            }

            return reasonText;
        }

        /// <summary>
        /// Shows the failure title and reason as a balloon over the progress bar; nothing appears
        /// while the row is on no form.
        /// </summary>
        public void ShowFailedReasonToolTip(EAttachmentState state, EAttachmentFailedCausality causality)
        {
            string[] reasonText = GetFailedReasonText(state, causality);
            ShowTooltip(reasonText[0], reasonText[1]);
        }

        /// <summary>
        /// Static, so callers without a row can report a failure. It sends the same title and
        /// reason to the main form's tray notification with an info icon.
        /// </summary>
        public static void ShowFailedReasonTrayNotification(EAttachmentState state, EAttachmentFailedCausality causality)
        {
            string[] reasonText = GetFailedReasonText(state, causality);
            MainForm.Instance.ShowSystemTrayNotification(reasonText[0], reasonText[1], ToolTipIcon.Info);
        }


        /// <summary>
        /// Highlights the row and takes focus so the row's KeyDown handler receives Ctrl+C.
        /// Hovering a failed row shows its reason again.
        /// </summary>
        private void AttachmentInfoItem_MouseEnter(object sender, EventArgs e)
        {
            BackColor = _backColorOver;
            Focus();

            switch (State)
            { 
                case EAttachmentState.eUploadFailedAS:
                case EAttachmentState.eDownloadFailedAS:
                    ShowFailedReasonToolTip(State, Causality);
                    break;
            }
        }

        private void AttachmentInfoItem_MouseLeave(object sender, EventArgs e)
        {
             BackColor = _backColor;   
        }
        
        /// <summary>
        /// Dispatches on the Tag set by UpdateState; the empty Tag of a canceled or failed upload
        /// matches no case.
        /// </summary>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            switch (uxActionButton.Tag.ToString())
            {
                case "DOWNLOAD":
                case "DOWNLOAD_RETRY":
                    StartDownload();
                    break;

                case "CANCEL":
                    CancelFileTransfer();
                    break;

                case "OPEN":
                    TryOpenFile(FilePath);
                    break;
            }            
        }

        // Try to open a file with default program, if not available - offer Save As dialog
        private void TryOpenFile(string filePath)
        {
            // An empty result from FindExecutable means no associated program. Only a Yes answer
            // saves a copy; No leaves the file alone.
            if (String.IsNullOrEmpty(FileUtils.FindExecutable(filePath)))
            {
                if (MsgBox.Show(this, Resources.CantOpenFileNotAssociated, Application.ProductName, MsgBox.Buttons.YesNo, MsgBox.Icon.Info) == DialogResult.Yes)
                {
                    FileUtils.SaveToFile(filePath);
                }
            }
            else
            {
                ExplorerFolderView.Launch(filePath, true);
            }
        }

        /// <summary>
        /// Builds a local target from the attachment name and asks the core to download this Id
        /// there; if either check fails, nothing happens.
        /// </summary>
        private void StartDownload()
        {
            string messagesFolder = MainForm.Instance.EncryptedStorage.MessagesFolder;
            // GetFileName drops any directory part of FileName, e.g. "sub\a.txt" becomes "a.txt".
            // A name ending in a separator gives an empty string and aborts.
            string fileName = System.IO.Path.GetFileName(FileName);
            if (String.IsNullOrEmpty(fileName))
            {
                return;
            }

            // GetUniqueFileName's result is checked again, so the download goes only under the
            // messages folder.
            string filePath = FileUtils.GetUniqueFileName(System.IO.Path.Combine(messagesFolder, fileName));      
            if (!String.IsNullOrEmpty(filePath) && IsInsideFolder(messagesFolder, filePath))
            {
                OffMsgManager.Instance.PttCore.MsgBox.DownloadAttachment(Id, filePath);
            }
        }

        /// <summary>
        /// Example: folder "C:\Msgs\" is trimmed to "C:\Msgs" and given one separator, "C:\Msgs\".
        /// "C:\Msgs\a.txt" is longer and starts with it, so the result is true. "C:\MsgsX\a.txt"
        /// fails on the added separator, and the folder itself fails the length test. An empty
        /// folder means the current directory, and case is ignored.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string fullFolder = System.IO.Path.GetFullPath(String.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)
                + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(path);
            return fullPath.Length > fullFolder.Length
                && fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Cancels by deleting the attachment with this Id in the core's message box.
        /// </summary>
        private void CancelFileTransfer()
        {
            MainForm.Instance.PttCore.MsgBox.DeleteAttachment(Id);
        }

        private void ShowTooltip(string title, string message)
        {
            // A row still being built (a failed upload's row made for the details pane) is on no
            // form yet and has nowhere to show the balloon; Mono's ToolTip.Show throws there.
            if (FindForm() == null)
                return;
            // The title is set before Show so the balloon carries it; the balloon points at the
            // progress bar and closes after 3000 ms.
            uxMessageToolTip.ToolTipTitle = title;
            uxMessageToolTip.Show(message, uxProgressBar, 3000);
        }

        /// <summary>
        /// Double-click acts only on a completed transfer whose file exists, and opens it like the
        /// Open button; the null EventArgs is not read.
        /// </summary>
        private void AttachmentInfoItem_DoubleClick(object sender, EventArgs e)
        {
            if (uxActionButton.Tag.ToString() == "OPEN")
            {
                ActionButton_Click(this, null);
            }
        }

        #region Drag and drop, copy to clipboard
        // This is a copy-to-clipboard and a drag&drop copy for the attachments row.
        private void AttachmentInfoItem_MouseDown(object sender, MouseEventArgs e)
        {       
            // Remember the point where the mouse down occurred. The DragSize indicates
            // the size that the mouse can move before a drag event should be started.                
            if (e.Button == MouseButtons.Left)
            {
                // The rectangle is centred on the press point, e.g. a 4x4 DragSize and a press at
                // (10,10) give (8,8,4,4); a move that leaves it starts the drag.
                dragBounds = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                     e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                // Reset the rectangle if the left mouse button is not pressed.
                dragBounds = Rectangle.Empty;
        }

        /// <summary>
        /// A drag is offered only for an openable file with the left button held. It carries
        /// FilePath as a one-item file-drop list and allows copy only.
        /// </summary>
        private void AttachmentInfoItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (uxActionButton.Tag.ToString() == "OPEN" && e.Button == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBounds != Rectangle.Empty && !dragBounds.Contains(e.X, e.Y))
                {
                    DataObject data = new DataObject();
                    string[] files = new string[] { FilePath };
                    data.SetData(DataFormats.FileDrop, files);

                    // The DoDragDrop method does not return until the operation is complete.
                    DoDragDrop(data, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Ctrl+C on an openable row puts FilePath on the clipboard in file-drop form, so it pastes
        /// as a file copy. The key reaches the row because MouseEnter focuses it.
        /// </summary>
        private void AttachmentInfoItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (uxActionButton.Tag.ToString() == "OPEN" && e.Control && e.KeyCode == Keys.C)
            {
                DataObject data = new DataObject();
                string[] files = new string[] { FilePath };
                data.SetData(DataFormats.FileDrop, files);

                Clipboard.SetDataObject(data);               
            }
        }
        #endregion
    }
}
