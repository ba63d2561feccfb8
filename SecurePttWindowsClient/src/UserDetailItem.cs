using System;
using System.Drawing;
using System.Windows.Forms;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// The head of the contact and recent context menus: the status icon and name of a contact or
    /// conversation, what it is doing (Status), and one or two detail lines. A line with no text
    /// takes no space. Name is shown as the title; UserPttAddr only records whom the item shows.
    /// </summary>
    public class UserDetailItem : UserControl
    {
        private readonly PictureBox uxStatusIcon = new PictureBox();
        private readonly Label uxLabelName = new Label();
        private readonly Label uxLabelStatus = new Label();
        private readonly Label uxLabelDetailLarge = new Label();
        private readonly Label uxLabelDetailSmall = new Label();
        private readonly FlowLayoutPanel uxLines = new FlowLayoutPanel();
        private string _statusIconKey = string.Empty;
        private const int MinimumWidth = 180;

        public UserDetailItem()
        {
            BackColor = Color.White;
            Padding = new Padding(8, 6, 8, 6);

            uxStatusIcon.Size = new Size(16, 16);
            uxStatusIcon.SizeMode = PictureBoxSizeMode.Zoom;
            uxStatusIcon.Location = new Point(Padding.Left, Padding.Top + 2);

            uxLabelName.Font = new Font("Segoe UI Semibold", 10F);
            uxLabelStatus.Font = new Font("Segoe UI", 8.25F);
            uxLabelStatus.ForeColor = Color.DarkRed;
            uxLabelDetailLarge.Font = new Font("Segoe UI", 9F);
            uxLabelDetailSmall.Font = new Font("Segoe UI", 8.25F);
            uxLabelDetailSmall.ForeColor = Color.DimGray;

            uxLines.FlowDirection = FlowDirection.TopDown;
            uxLines.WrapContents = false;
            uxLines.Location = new Point(Padding.Left + 22, Padding.Top);
            uxLines.Margin = Padding.Empty;
            foreach (Label label in new[] { uxLabelName, uxLabelStatus, uxLabelDetailLarge, uxLabelDetailSmall })
            {
                label.AutoSize = true;
                label.Margin = new Padding(0, 0, 0, 1);
                label.Visible = false;
                uxLines.Controls.Add(label);
            }

            Controls.Add(uxStatusIcon);
            Controls.Add(uxLines);
            FitToLines();
        }

        public string UserPttAddr { get; set; }

        /// <summary>
        /// The name of a MainForm.ContactIcon value; the icon follows it.
        /// </summary>
        public string StatusIconKey
        {
            get { return _statusIconKey; }
            set
            {
                _statusIconKey = value ?? string.Empty;
                uxStatusIcon.Image = GetStatusIcon(_statusIconKey);
            }
        }

        public new string Name
        {
            get { return uxLabelName.Text; }
            set { SetLine(uxLabelName, value); }
        }

        public string Status
        {
            get { return uxLabelStatus.Text; }
            set { SetLine(uxLabelStatus, value); }
        }

        public string DetailLarge
        {
            get { return uxLabelDetailLarge.Text; }
            set { SetLine(uxLabelDetailLarge, value); }
        }

        public string DetailSmall
        {
            get { return uxLabelDetailSmall.Text; }
            set { SetLine(uxLabelDetailSmall, value); }
        }

        private void SetLine(Label label, string text)
        {
            label.Text = text ?? string.Empty;
            label.Visible = label.Text.Length > 0;
            FitToLines();
        }

        /// <summary>
        /// The item grows or shrinks with its lines at once, also while its menu is open.
        /// </summary>
        private void FitToLines()
        {
            uxLines.Size = uxLines.GetPreferredSize(Size.Empty);
            Size = new Size(Math.Max(MinimumWidth, uxLines.Right + Padding.Right), Math.Max(uxStatusIcon.Bottom, uxLines.Bottom) + Padding.Bottom);
        }

        /// <summary>
        /// The same pictures as MainForm's contact image list, in ContactIcon order.
        /// </summary>
        private static Image GetStatusIcon(string key)
        {
            switch (key)
            {
                case "Group":    return Resources.ic_contact_status_group;
                case "Offline":  return Resources.ic_contact_status_offline;
                case "OnlineUN": return Resources.ic_contact_status_unknown;
                case "OnlinePC": return Resources.ic_contact_status_pc_online;
                case "OnlineMP": return Resources.ic_contact_status_mobile_online;
                case "AwayPC":   return Resources.ic_contact_status_pc_away;
                case "AwayMP":   return Resources.ic_contact_status_mobile_away;
                case "BusyPC":
                case "BusyMP":   return Resources.ic_contact_status_busy;
                default:         return Resources.blank_16x16;
            }
        }
    }

    /// <summary>
    /// Hosts a UserDetailItem as the first entry of a context menu.
    /// </summary>
    public class ToolStripUserDetailItem : ToolStripControlHost
    {
        public ToolStripUserDetailItem()
            : base(new UserDetailItem())
        {
            AutoSize = true;
            Margin = Padding.Empty;
            Padding = Padding.Empty;
        }

        public UserDetailItem UserDetailItemControl
        {
            get { return Control as UserDetailItem; }
        }
    }
}
