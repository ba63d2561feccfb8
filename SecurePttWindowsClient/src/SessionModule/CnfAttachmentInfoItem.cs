/*
 * A row control that shows one offline-message attachment: its icon, name, size, progress, a
 * status line and one action button. UpdateState maps the attachment state to the button image, a
 * Tag string and a tooltip, and decides which parts are visible. Click, double-click, drag and
 * Ctrl+C all branch on that Tag string. "DOWNLOAD" and "DOWNLOAD_RETRY" ask the session to
 * download into its temp folder, "CANCEL" asks it to delete the attachment, and "OPEN" opens the
 * local file, which is also the only Tag that allows dragging or copying it. Failure states become
 * a title and reason pair, shown as a balloon on the row or as a tray notification.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SPttComLib;
using Utils;
using System.ComponentModel;
using System.Threading;
using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient.SessionModule
{
    /// <summary>
    /// User Control for Attachment Info
    /// </summary>
    public class CnfAttachmentInfoItem : UserControl
    {
        public enum Dir
        {
            Received = 0,
            Send = 1
        }

        /// <summary>
        /// Attachment id. It is also copied into Name as a decimal string, so Id 42 gives the
        /// control the Name "42".
        /// </summary>
        public uint Id;

        public string FileName;
        public string FilePath;
        public Int64 FileSize;
        /// <summary>
        /// Percent value that UpdateState casts to int for ProgressBar.Value. That setter throws if
        /// the value lies outside the bar's Minimum..Maximum range, which is 0 to 100 unless the
        /// resources change it.
        /// </summary>
        public UInt32 Progress;
        public string From;
        public DateTime Timestamp;
        public EAttachmentState State;
        public EAttachmentFailedCausality Causality;
        /// <summary>
        /// Session that receives download and delete requests and supplies TempStorageFolder. The
        /// parameterless constructor leaves it null, so it must be assigned before the action
        /// handlers run.
        /// </summary>
        public ChatConfSession Session;

        /// <summary>
        /// When false, UpdateState hides the action button after its switch, whatever the state.
        /// </summary>
        public bool EnabledActionButton;

        private IContainer components = null;
        /// <summary>
        /// Normal and hover backgrounds, swapped by the MouseEnter and MouseLeave handlers. The
        /// attachment constructor replaces the designer's 244 grey with _backColor.
        /// </summary>
        private Color _backColor = Color.FromArgb(242, 242, 242);
        private Color _backColorOver = Color.FromArgb(232, 232, 232);
        private ProgressBar uxProgressBar;
        private Label uxLabelProgress;
        private PictureBox uxFileIcon;
        private Label uxLabelFileSize;
        private Label uxLabelFileName;
        private PictureBox uxActionButton;
        private Label uxLabelStatus;
        private ToolTip toolTip;
        /// <summary>
        /// System drag threshold. dragBounds is the box around the last left press; Rectangle.Empty
        /// means no drag is pending.
        /// </summary>
        private Size dragSize = SystemInformation.DragSize;
        private Rectangle dragBounds = Rectangle.Empty;
        private ToolTip uxMessageToolTip;

        /// <summary>
        /// Builds the controls only. No attachment data is loaded, so UpdateState must be called
        /// before the fields or the button Tag are relied on.
        /// </summary>
        public CnfAttachmentInfoItem()
        {
            InitializeComponent();
            Dock = DockStyle.Top;
        }

        public CnfAttachmentInfoItem(PttAttachment attachment, ChatConfSession session)
        {
            InitializeComponent();

            Dock = DockStyle.Top;

            Id = attachment.Id;
            FileName = attachment.FileName;
            FilePath = attachment.FilePath;
            FileSize = attachment.FileSize;
            Progress = attachment.Progress;

            Name = Id.ToString();

            Session = session;
            // Evaluated once here. A later change of the token type does not affect this row.
            EnabledActionButton = OffMsgManager.Instance.UsedToken != EOffMsgsTokenType.eUnknownOffMsgsTokenType;

            uxFileIcon.BackgroundImage = FileIcon.GetLargeIcon(FileName, true).ToBitmap();
            uxLabelFileName.Text = FileName;
            // The size label is set only here; UpdateState refreshes the name, path and progress
            // but not the size.
            uxLabelFileSize.Text = FormatByteSize.Format(FileSize);
            BackColor = _backColor;

            // Called last, after the labels are filled, so the state-dependent button, Tag and
            // visibility are applied over the designer defaults.
            UpdateState(attachment);
        }

        /// <summary>
        /// Change State(Preview, Upload, Download), Text
        /// </summary>
        public void UpdateState(PttAttachment attachment)
        {
            this.Id = attachment.Id;
            Name = Id.ToString();
            this.Progress = attachment.Progress;
            FileName = attachment.FileName;
            FilePath = attachment.FilePath;
            State = attachment.State;
            Causality = attachment.Causality;

            uxLabelFileName.Text = FileName;
            uxProgressBar.Value = (int)Progress;
            uxLabelProgress.Text = string.Format("{0}%", Progress);

            // Visibility, status colour and bar style are reset before the switch, so nothing from
            // the previous state's branch carries over. States not listed in the switch keep the
            // earlier image, Tag and tooltip.
            uxActionButton.Visible = true;
            uxLabelStatus.ForeColor = Color.Black;
            uxProgressBar.Style = ProgressBarStyle.Continuous;

            switch (State)
            {
                case EAttachmentState.eOffMsgAttachmentStateNotProcessed: //Download
                    uxActionButton.BackgroundImage = Resources.file_transfer_download;
                    uxActionButton.Tag = "DOWNLOAD";
                    uxLabelStatus.Text = string.Empty;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Download);

                    uxProgressBar.Visible = false;
                    uxLabelProgress.Visible = false;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateInQueueForUpload: //cancel
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag = "CANCEL";
                    uxLabelStatus.Text = Resources.OffMsgAtt_SWaiting;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);

                    uxProgressBar.Visible = false;
                    uxLabelProgress.Visible = false;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateUploading: //Cancel
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag = "CANCEL";
                    uxLabelStatus.Text = Resources.OffMsgAtt_SUploading;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);

                    uxProgressBar.Visible = true;
                    uxLabelProgress.Visible = true;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateProcessedOnServer: //cancel
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag = "CANCEL";
                    uxLabelStatus.Text = Resources.OffMsgAtt_SWaiting;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);

                    uxProgressBar.Visible = false;
                    uxLabelProgress.Visible = false;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateDownloading: //Cancel
                    uxActionButton.BackgroundImage = Resources.file_transfer_cancel;
                    uxActionButton.Tag = "CANCEL";
                    uxLabelStatus.Text = Resources.OffMsgAtt_SDownloading;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Cancel);

                    uxProgressBar.Visible = true;
                    uxLabelProgress.Visible = true;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateProcessedForDownload:
                    // The calling thread blocks for 100 ms before the local file is checked.
                    Thread.Sleep(100);

                    // With no path, or no file at that path, this jumps to the not-processed
                    // branch. The row then offers Download again instead of Open.
                    if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
                        goto case EAttachmentState.eOffMsgAttachmentStateNotProcessed;

                    uxActionButton.BackgroundImage = Resources.file_transfer_open;
                    uxActionButton.Tag = "OPEN";
                    uxLabelStatus.ForeColor = Color.DarkRed;
                    // Apart from this status text resource, this branch matches the
                    // download-completed branch.
                    uxLabelStatus.Text = Resources.OffMsgAtt_SUploadCompleted;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Open);

                    uxProgressBar.Visible = true;
                    uxLabelProgress.Visible = true;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateDownloadCompleted:
                    Thread.Sleep(100);

                    if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
                        goto case EAttachmentState.eOffMsgAttachmentStateNotProcessed;

                    uxActionButton.BackgroundImage = Resources.file_transfer_open;
                    uxActionButton.Tag = "OPEN";
                    uxLabelStatus.ForeColor = Color.DarkRed;
                    uxLabelStatus.Text = Resources.OffMsgAtt_SDownloadCompleted;
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Open);

                    uxProgressBar.Visible = true;
                    uxLabelProgress.Visible = true;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateCanceled:
                    // The Tag is cleared, so click, double-click, drag and Ctrl+C all fall through
                    // and do nothing.
                    uxActionButton.Visible = false;
                    uxActionButton.Tag = string.Empty;
                    uxLabelStatus.Text = Resources.OffMsgAtt_SUploadCanceled;
                    uxProgressBar.Visible = false;
                    uxLabelProgress.Visible = false;

                    break;

                case EAttachmentState.eOffMsgAttachmentStateProcessingFailedOnUpload:
                    // Upload failure offers no action. The reason balloon is shown immediately,
                    // and again on each hover.
                    uxActionButton.Visible = false;
                    uxActionButton.Tag = string.Empty;
                    uxLabelStatus.ForeColor = Color.Black;
                    uxLabelStatus.Text = Resources.OffMsgAtt_SUploadFailed;
                    ShowFailedReasonToolTip(State, Causality);
                    break;

                case EAttachmentState.eOffMsgAttachmentStateProcessingFailedOnDownload:
                    // Retry uses the same StartDownload path as a first download.
                    uxActionButton.BackgroundImage = Resources.file_transfer_retry;
                    uxActionButton.Visible = true;
                    uxActionButton.Tag = "DOWNLOAD_RETRY";
                    toolTip.SetToolTip(uxActionButton, Resources.OffMsgAtt_Retry);
                    uxLabelStatus.ForeColor = Color.Black;
                    uxLabelStatus.Text = Resources.OffMsgAtt_SDownloadFailed;
                    ShowFailedReasonToolTip(State, Causality);
                    break;
            }

            // Placed after the switch so it overrides every branch, including the retry button.
            if (EnabledActionButton == false)
            {
                uxActionButton.Visible = false;
            }
        }

        /// <summary>
        /// returns failure reason text
        /// </summary>
        public static string[] GetFailedReasonText(EAttachmentState state, EAttachmentFailedCausality causality)
        {
            // Slot 0 is the title and slot 1 the reason. For any state other than the two failure
            // states, both stay null. Example: a download failure with QuotaReachedUser gives
            // {OffMsgAtt_SDownloadFailed, OffMsgAtt_CQuotaReachedUser}.
            string[] reasonText = new string[2];

            if (state == EAttachmentState.eOffMsgAttachmentStateProcessingFailedOnUpload)
                reasonText[0] = Resources.OffMsgAtt_SUploadFailed;
            else if (state == EAttachmentState.eOffMsgAttachmentStateProcessingFailedOnDownload)
                reasonText[0] = Resources.OffMsgAtt_SDownloadFailed;
            else
                return reasonText;

            switch (causality)
            {
                case EAttachmentFailedCausality.eAttachmentFailedCausality_CantOpenInputFile:
                    reasonText[1] = Resources.OffMsgAtt_CCantOpenInputFile;
                    break;

                case EAttachmentFailedCausality.eAttachmentFailedCausality_CantOpenOutputFile:
                    reasonText[1] = Resources.OffMsgAtt_CCantOpenOutputFile;
                    break;

                case EAttachmentFailedCausality.eAttachmentFailedCausality_QuotaReachedServer:
                    reasonText[1] = Resources.OffMsgAtt_CQuotaReachedServer;
                    break;

                case EAttachmentFailedCausality.eAttachmentFailedCausality_QuotaReachedUser:
                    reasonText[1] = Resources.OffMsgAtt_CQuotaReachedUser;
                    break;

                default:
                    // Causes without their own text get the FailureReason prefix followed by the
                    // enum member name, or the number if the value is not a defined member.
                    reasonText[1] = Resources.FailureReason + causality.ToString();
                    break;
            }

            return reasonText;
        }

        /// <summary>
        /// show failed reason tooltip
        /// </summary>
        public void ShowFailedReasonToolTip(EAttachmentState state, EAttachmentFailedCausality causality)
        {
            // The callers in this class pass only failure states, so both slots are filled here.
            string[] reasonText = GetFailedReasonText(state, causality);

            ShowTooltip(reasonText[0], reasonText[1]);
        }

        /// <summary>
        /// show failed reason tray notification
        /// </summary>
        public static void ShowFailedReasonTrayNotification(EAttachmentState state, EAttachmentFailedCausality causality)
        {
            // Static, so a failure can be reported through the main form's tray icon without a row
            // instance.
            string[] reasonText = GetFailedReasonText(state, causality);

            MainForm.Instance.ShowSystemTrayNotification(reasonText[0], reasonText[1], ToolTipIcon.Info);
        }

        #region Event Handlers

        /// <summary>
        /// Attachment info item: MouseEnter event handler
        /// </summary>
        private void AttachmentInfoItem_MouseEnter(object sender, EventArgs e)
        {
            BackColor = _backColorOver;
            // Focus gives this control keyboard input, which the Ctrl+C handler needs, because
            // KeyDown is wired only on the row itself.
            Focus();

            switch (State)
            {
                case EAttachmentState.eOffMsgAttachmentStateProcessingFailedOnUpload: // upload failed
                case EAttachmentState.eOffMsgAttachmentStateProcessingFailedOnDownload: //download failed
                    ShowFailedReasonToolTip(State, Causality);
                    break;
            }
        }

        /// <summary>
        /// Attachment info item: MouseLeave event handler
        /// </summary>
        private void AttachmentInfoItem_MouseLeave(object sender, EventArgs e)
        {
            BackColor = _backColor;
        }

        /// <summary>
        /// Action button on the Attachment item: Click event handler
        /// </summary>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            // The Tag is set as a string by UpdateState. An empty Tag matches no case, so the
            // click is ignored.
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

        private void TryOpenFile(string filePath)
        {
            // When no program is associated with the file, the user is asked Yes/No whether to
            // save a copy through FileUtils.SaveToFile. Otherwise the file is passed to
            // ExplorerFolderView.Launch.
            if (string.IsNullOrEmpty(FileUtils.FindExecutable(filePath)))
            {
                if (MsgBox.Show(this, Resources.CantOpenFileNotAssociated, "Calvitia 6",
                                    MsgBox.Buttons.YesNo, MsgBox.Icon.Info) == DialogResult.Yes)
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
        /// Issue download command to OffMsgManager
        /// </summary>
        private void StartDownload()
        {
            // Only the last path segment of the name is kept, so "a/b/report.pdf" becomes
            // "report.pdf". A trailing separator yields "", which is rejected along with "." and
            // "..", and the download is then skipped.
            string localName = Path.GetFileName(FileName);

            if (string.IsNullOrEmpty(localName) || localName == "." || localName == "..")
                return;

            // A unique name in the session temp folder avoids overwriting an existing file. An
            // empty result aborts the download.
            string finalName = FileUtils.GetUniqueFileName(Path.Combine(Session.TempStorageFolder, localName));

            if (!string.IsNullOrEmpty(finalName))
            {
                Session.DownloadAttachment(Id, finalName);
            }
        }

        /// <summary>
        /// cancel file transfer
        /// Issue cancel command to OffMsgManager
        /// </summary>
        private void CancelFileTransfer()
        {
            // The same delete request serves every CANCEL state: queued, uploading, processed on
            // server and downloading.
            Session.DeleteAttachment(Id);
        }

        private void ShowTooltip(string title, string message)
        {
            // The title is set before Show so it applies to this balloon. The balloon is anchored
            // to the progress bar and closes after 3000 ms.
            uxMessageToolTip.ToolTipTitle = title;
            uxMessageToolTip.Show(message, uxProgressBar, 3000);
        }

        private void AttachmentInfoItem_DoubleClick(object sender, EventArgs e)
        {
            if (uxActionButton.Tag.ToString() == "OPEN")
            {
                // Reuses the click handler, which ignores its EventArgs, so passing null is
                // harmless.
                ActionButton_Click(this, null);
            }
        }

        private void AttachmentInfoItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Builds a box of the system drag size centred on the press. With a 4x4 drag size
                // and a press at (10,20), the box is (8,18,4,4). Coordinates are relative to
                // whichever child raised the event, and the same child then receives the moves
                // that follow.
                dragBounds = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                                                e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            {
                dragBounds = Rectangle.Empty;
            }
        }

        private void CnfAttachmentInfoItem_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only in the OPEN state, with the left button held, after a press has
            // set the box, and once the pointer leaves that box.
            if ((uxActionButton.Tag.ToString() == "OPEN") &&
                (e.Button == MouseButtons.Left) &&
                (dragBounds != Rectangle.Empty) && (!dragBounds.Contains(e.X, e.Y)))
            {
                DataObject data = new DataObject();
                string[] files = new string[] { FilePath };

                data.SetData(DataFormats.FileDrop, files);

                // DoDragDrop returns when the drop ends. Clearing the box afterwards limits each
                // press to at most one drag.
                this.DoDragDrop(data, DragDropEffects.Copy);

                dragBounds = Rectangle.Empty;
            }
        }

        private void AttachmentInfoItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (uxActionButton.Tag.ToString() != "OPEN")
                return;

            if (e.Control && e.KeyCode == Keys.C)
            {
                DataObject data = new DataObject();
                string[] files = new string[] { FilePath };

                data.SetData(DataFormats.FileDrop, files);

                // Puts the file path on the clipboard in FileDrop format, the same data object the
                // drag uses.
                Clipboard.SetDataObject(data);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components holds the two ToolTips, so they are disposed here together with the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The progress value 66 is overwritten by UpdateState. The action button
        /// gets no MouseDown or MouseMove handlers, so drags cannot start from it. Double-click is
        /// wired only on the row, the icon and the name, size and status labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CnfAttachmentInfoItem));
            this.uxProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxLabelProgress = new System.Windows.Forms.Label();
            this.uxFileIcon = new System.Windows.Forms.PictureBox();
            this.uxLabelFileSize = new System.Windows.Forms.Label();
            this.uxLabelFileName = new System.Windows.Forms.Label();
            this.uxActionButton = new System.Windows.Forms.PictureBox();
            this.uxLabelStatus = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.uxMessageToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uxFileIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxActionButton)).BeginInit();
            this.SuspendLayout();
            // 
            // uxProgressBar
            // 
            resources.ApplyResources(this.uxProgressBar, "uxProgressBar");
            this.uxProgressBar.Name = "uxProgressBar";
            this.uxProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.uxProgressBar.Value = 66;
            this.uxProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxProgressBar.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxProgressBar.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxProgressBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            // 
            // uxLabelProgress
            // 
            resources.ApplyResources(this.uxLabelProgress, "uxLabelProgress");
            this.uxLabelProgress.ForeColor = System.Drawing.Color.Black;
            this.uxLabelProgress.Name = "uxLabelProgress";
            this.uxLabelProgress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelProgress.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelProgress.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelProgress.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            // 
            // uxFileIcon
            // 
            this.uxFileIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxFileIcon, "uxFileIcon");
            this.uxFileIcon.Name = "uxFileIcon";
            this.uxFileIcon.TabStop = false;
            this.uxFileIcon.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxFileIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxFileIcon.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxFileIcon.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxFileIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            // 
            // uxLabelFileSize
            // 
            resources.ApplyResources(this.uxLabelFileSize, "uxLabelFileSize");
            this.uxLabelFileSize.BackColor = System.Drawing.Color.Transparent;
            this.uxLabelFileSize.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelFileSize.Name = "uxLabelFileSize";
            this.uxLabelFileSize.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxLabelFileSize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelFileSize.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelFileSize.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelFileSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            // 
            // uxLabelFileName
            // 
            this.uxLabelFileName.AutoEllipsis = true;
            this.uxLabelFileName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.uxLabelFileName, "uxLabelFileName");
            this.uxLabelFileName.ForeColor = System.Drawing.Color.Black;
            this.uxLabelFileName.Name = "uxLabelFileName";
            this.uxLabelFileName.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxLabelFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelFileName.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelFileName.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelFileName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            // 
            // uxActionButton
            // 
            resources.ApplyResources(this.uxActionButton, "uxActionButton");
            this.uxActionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uxActionButton.Name = "uxActionButton";
            this.uxActionButton.TabStop = false;
            this.toolTip.SetToolTip(this.uxActionButton, resources.GetString("uxActionButton.ToolTip"));
            this.uxActionButton.Click += new System.EventHandler(this.ActionButton_Click);
            this.uxActionButton.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxActionButton.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            // 
            // uxLabelStatus
            // 
            resources.ApplyResources(this.uxLabelStatus, "uxLabelStatus");
            this.uxLabelStatus.ForeColor = System.Drawing.Color.DimGray;
            this.uxLabelStatus.Name = "uxLabelStatus";
            this.uxLabelStatus.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.uxLabelStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.uxLabelStatus.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.uxLabelStatus.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.uxLabelStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            // 
            // uxMessageToolTip
            // 
            this.uxMessageToolTip.AutoPopDelay = 5000;
            this.uxMessageToolTip.InitialDelay = 500;
            this.uxMessageToolTip.ReshowDelay = 0;
            this.uxMessageToolTip.ShowAlways = true;
            this.uxMessageToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // CnfAttachmentInfoItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.uxProgressBar);
            this.Controls.Add(this.uxLabelStatus);
            this.Controls.Add(this.uxActionButton);
            this.Controls.Add(this.uxLabelFileName);
            this.Controls.Add(this.uxLabelFileSize);
            this.Controls.Add(this.uxFileIcon);
            this.Controls.Add(this.uxLabelProgress);
            this.MinimumSize = new System.Drawing.Size(2, 36);
            this.Name = "CnfAttachmentInfoItem";
            this.DoubleClick += new System.EventHandler(this.AttachmentInfoItem_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AttachmentInfoItem_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AttachmentInfoItem_MouseDown);
            this.MouseEnter += new System.EventHandler(this.AttachmentInfoItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.AttachmentInfoItem_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CnfAttachmentInfoItem_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.uxFileIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uxActionButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
