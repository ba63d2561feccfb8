/*
 * Shows a window that lists missed calls, conversations, expired messages and messages, one row
 * per event. FillEventList takes an array of PttMissedEvent, disposes the old rows, builds a
 * MissedEventItem from each event, sums the unread counts into the status label and enables Clear
 * when rows exist. Each row copies its event's values, goes bold when unread, and on right click
 * asks MainForm which actions suit the sender before opening a menu that calls, invites or
 * messages through MainForm. A change in missed events makes the window ask PttCore for the full
 * list again, and pressing the left button on the window's panels drags it.
 */
using SPttComLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// One row of the missed events list; it holds copies of the event's time, type, sender and
    /// unread count.
    /// </summary>
    public class MissedEventItem : UserControl
    {
        /// <summary>
        /// Set only by the event constructor, already in local time; the time label is derived from
        /// it.
        /// </summary>
        public DateTime eventTime;
        public EMissedEventType eventType;
        public string fromAddr;
        public string fromNick;
        /// <summary>
        /// A positive value bolds the row's labels and shows as "(n)" in the unread label.
        /// </summary>
        public int unreadCount;

        private IContainer components;
        private PictureBox uxIconType;
        private Label uxLabelName;
        private Label uxLabelType;
        private Label uxLabelTime;
        private Label uxLabelUnread;
        private Panel uxPanelLine;
        private ContextMenuStrip uxCallTypeContextMenu;
        private ToolStripMenuItem uxMenuItemSWcall;
        private ToolStripMenuItem uxMenuItemHWcall;
        private ToolStripMenuItem uxCalllMenuItem;
        /// <summary>
        /// Public so MainForm.UpdateLastSeenUserInfo can receive it; the event constructor adds a
        /// user detail entry to it, the parameterless one does not.
        /// </summary>
        public ContextMenuStrip popupMenuContactItem;
        private ToolStripMenuItem uxInviteMenuItem;
        private ToolStripMenuItem uxSendMessageMenuItem;

        /// <summary>
        /// Leaves the event fields at defaults and adds no user detail entry to the menu.
        /// </summary>
        public MissedEventItem()
        {
            InitializeComponent();
            Dock = DockStyle.Top;
        }

        /// <summary>
        /// Copies everything it needs out of missedEvent, so the caller may release the COM object
        /// once this returns.
        /// </summary>
        public MissedEventItem(PttMissedEvent missedEvent)
        {
            InitializeComponent();

            ToolStripUserDetailItem aUserDetailItem = new ToolStripUserDetailItem();
            // Index 0 puts the user detail entry above call, invite and message.
            popupMenuContactItem.Items.Insert(0, aUserDetailItem);

            Dock = DockStyle.Top;

            // Converted to local time so the check against DateTime.Now.Date below compares local
            // calendar days.
            eventTime = missedEvent.EventTime.ToLocalTime();
            eventType = missedEvent.MissedEventType;
            fromAddr = missedEvent.FromAddr;
            fromNick = missedEvent.FromNick;
            unreadCount = missedEvent.UnreadCount;

            // Any other event type leaves the icon and the type text empty.
            switch (eventType)
            {
                case EMissedEventType.METCall:
                    uxIconType.BackgroundImage = Properties.Resources.ic_notify_missed_call;
                    uxLabelType.Text = Properties.Resources.MissedEvents_MissedCall;
                    break;

                case EMissedEventType.METConversation:
                    uxIconType.BackgroundImage = Properties.Resources.ic_notify_missed_conversation;
                    uxLabelType.Text = Properties.Resources.MissedEvents_MissedConversation;
                    break;

                case EMissedEventType.METMessageExpired:
                    uxIconType.BackgroundImage = Properties.Resources.ic_notify_expired_message;
                    uxLabelType.Text = Properties.Resources.MissedEvents_ExpiredMessage;
                    break;

                case EMissedEventType.METMessage:
                    uxIconType.BackgroundImage = Properties.Resources.ic_notify_missed_message;
                    uxLabelType.Text = Properties.Resources.MissedEvents_MissedMessage;
                    break;
            }

            uxLabelName.Text = fromNick;

            // Zero or negative counts get regular fonts and an empty unread label.
            if (unreadCount > 0)
            {
                uxLabelUnread.Text = string.Format("({0})", unreadCount);
                uxLabelName.Font = new System.Drawing.Font(uxLabelName.Font, FontStyle.Bold);
                uxLabelType.Font = new System.Drawing.Font(uxLabelType.Font, FontStyle.Bold);
                uxLabelTime.Font = new System.Drawing.Font(uxLabelTime.Font, FontStyle.Bold);
            }
            else
            {
                uxLabelName.ForeColor = Color.Black;
                uxLabelName.Font = new System.Drawing.Font(uxLabelName.Font, FontStyle.Regular);
                uxLabelType.Font = new System.Drawing.Font(uxLabelType.Font, FontStyle.Regular);
                uxLabelTime.Font = new System.Drawing.Font(uxLabelTime.Font, FontStyle.Regular);
            }

            // Today shows only the time, such as 14:05; an earlier day shows the date without
            // leading zeros, such as 5.7.2023.
            if (eventTime.Date == DateTime.Now.Date)
            {
                uxLabelTime.Text = eventTime.ToString("HH:mm");
            }
            else
            {
                uxLabelTime.Text = eventTime.ToString("d.M.yyyy");
            }
        }

        /// <summary>
        /// Matches the white BackColor that InitializeComponent gives the row, so leaving restores
        /// the resting look.
        /// </summary>
        private Color _backColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// The same grey as the separator panel and the list window's background.
        /// </summary>
        private Color _backColorOver = Color.FromArgb(230, 231, 231);

        /// <summary>
        /// Wired to the row and to every child control, so hovering over the icon or any label also
        /// highlights the whole row and gives it focus.
        /// </summary>
        private void MissedEventItem_MouseEnter(object sender, EventArgs e)
        {
            BackColor = _backColorOver;
            Focus();
        }

        private void MissedEventItem_MouseLeave(object sender, EventArgs e)
        {
            BackColor = _backColor;
        }

        /// <summary>
        /// Wired to the row and all its children; only the right button does anything, and a left
        /// click is ignored.
        /// </summary>
        private void MissedEventItem_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool callPossible = false;
                bool mediaCallPossible = false;
                bool calvitiaCallPossible = false;
                bool textMessagePossible = false;
                // Each flag starts false, so any flag the call leaves unset hides its menu item.
                MainForm.Instance.CheckUserInvitePosibility(fromAddr, ref callPossible, ref mediaCallPossible, ref calvitiaCallPossible, ref textMessagePossible);

                uxInviteMenuItem.Visible = callPossible;
                // The call item and its software call sub item share the media flag.
                uxCalllMenuItem.Visible = mediaCallPossible;
                uxMenuItemSWcall.Visible = mediaCallPossible;
                uxMenuItemHWcall.Visible = calvitiaCallPossible;
                // With no hardware call the submenu is removed, so clicking the call item fires
                // its own Click and starts a media call directly.
                uxCalllMenuItem.DropDown = calvitiaCallPossible ? uxCallTypeContextMenu : null;

                uxSendMessageMenuItem.Visible = textMessagePossible;

                // The sender's contact list entry, looked up by address, goes with the menu to
                // UpdateLastSeenUserInfo, passing false as the last argument.
                GroupableList.Item item = MainForm.Instance.ContactListInstance.FindItem(fromAddr);
                MainForm.Instance.UpdateLastSeenUserInfo(popupMenuContactItem, item, false);

                // Show then Hide before the final Show likely lets the menu lay out with the
                // visibility just set, so it opens at the cursor at its new size.
                popupMenuContactItem.Show();
                popupMenuContactItem.Hide();
                popupMenuContactItem.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Reached only when the drop-down has been removed; with the submenu in place, the
        /// software and hardware items handle the choice.
        /// </summary>
        private void uxCalllMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.Instance.InviteUser(fromAddr, ESessionTypes.STMediaCall);
        }

        private void uxInviteMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.Instance.InviteUser(fromAddr, ESessionTypes.STConference);
        }

        private void uxSendMessageMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.Instance.NewMessageToUser(fromAddr);
        }

        /// <summary>
        /// Starts the same media call as the top call item, for use when the hardware choice is
        /// also offered.
        /// </summary>
        private void uxMenuItemSWcall_Click(object sender, EventArgs e)
        {
            MainForm.Instance.InviteUser(fromAddr, ESessionTypes.STMediaCall);
        }

        /// <summary>
        /// Visible only when MainForm reported a hardware call as possible.
        /// </summary>
        private void uxMenuItemHWcall_Click(object sender, EventArgs e)
        {
            MainForm.Instance.InviteUser(fromAddr, ESessionTypes.STHardwareCall);
        }

        /// <summary>
        /// Both context menus were created with components, so disposing components disposes them
        /// as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every child gets the row's click and hover handlers, so a click or hover anywhere on the
        /// row acts the same; sizes, positions and texts come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MissedEventItem));
            this.uxIconType = new PictureBox();
            this.uxLabelName = new Label();
            this.uxLabelType = new Label();
            this.uxLabelTime = new Label();
            this.uxLabelUnread = new Label();
            this.uxPanelLine = new Panel();
            this.uxCallTypeContextMenu = new ContextMenuStrip(this.components);
            this.uxMenuItemSWcall = new ToolStripMenuItem();
            this.uxMenuItemHWcall = new ToolStripMenuItem();
            this.uxCalllMenuItem = new ToolStripMenuItem();
            this.popupMenuContactItem = new ContextMenuStrip(this.components);
            this.uxInviteMenuItem = new ToolStripMenuItem();
            this.uxSendMessageMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)(this.uxIconType)).BeginInit();
            this.uxCallTypeContextMenu.SuspendLayout();
            this.popupMenuContactItem.SuspendLayout();
            this.SuspendLayout();
            //
            // uxIconType
            //
            this.uxIconType.BackColor = Color.Transparent;
            resources.ApplyResources(this.uxIconType, "uxIconType");
            this.uxIconType.Name = "uxIconType";
            this.uxIconType.TabStop = false;
            this.uxIconType.MouseClick += new MouseEventHandler(this.MissedEventItem_MouseClick);
            this.uxIconType.MouseEnter += new EventHandler(this.MissedEventItem_MouseEnter);
            this.uxIconType.MouseLeave += new EventHandler(this.MissedEventItem_MouseLeave);
            //
            // uxLabelName
            //
            resources.ApplyResources(this.uxLabelName, "uxLabelName");
            this.uxLabelName.BackColor = Color.Transparent;
            this.uxLabelName.ForeColor = Color.Black;
            this.uxLabelName.Name = "uxLabelName";
            this.uxLabelName.MouseClick += new MouseEventHandler(this.MissedEventItem_MouseClick);
            this.uxLabelName.MouseEnter += new EventHandler(this.MissedEventItem_MouseEnter);
            this.uxLabelName.MouseLeave += new EventHandler(this.MissedEventItem_MouseLeave);
            //
            // uxLabelType
            //
            resources.ApplyResources(this.uxLabelType, "uxLabelType");
            this.uxLabelType.ForeColor = Color.DimGray;
            this.uxLabelType.Name = "uxLabelType";
            this.uxLabelType.MouseClick += new MouseEventHandler(this.MissedEventItem_MouseClick);
            this.uxLabelType.MouseEnter += new EventHandler(this.MissedEventItem_MouseEnter);
            this.uxLabelType.MouseLeave += new EventHandler(this.MissedEventItem_MouseLeave);
            //
            // uxLabelTime
            //
            resources.ApplyResources(this.uxLabelTime, "uxLabelTime");
            this.uxLabelTime.ForeColor = Color.DimGray;
            this.uxLabelTime.Name = "uxLabelTime";
            this.uxLabelTime.MouseClick += new MouseEventHandler(this.MissedEventItem_MouseClick);
            this.uxLabelTime.MouseEnter += new EventHandler(this.MissedEventItem_MouseEnter);
            this.uxLabelTime.MouseLeave += new EventHandler(this.MissedEventItem_MouseLeave);
            //
            // uxLabelUnread
            //
            resources.ApplyResources(this.uxLabelUnread, "uxLabelUnread");
            this.uxLabelUnread.ForeColor = Color.DarkRed;
            this.uxLabelUnread.Name = "uxLabelUnread";
            this.uxLabelUnread.MouseClick += new MouseEventHandler(this.MissedEventItem_MouseClick);
            this.uxLabelUnread.MouseEnter += new EventHandler(this.MissedEventItem_MouseEnter);
            this.uxLabelUnread.MouseLeave += new EventHandler(this.MissedEventItem_MouseLeave);
            //
            // uxPanelLine
            //
            this.uxPanelLine.BackColor = Color.FromArgb(230, 231, 231);
            resources.ApplyResources(this.uxPanelLine, "uxPanelLine");
            this.uxPanelLine.ForeColor = Color.Black;
            this.uxPanelLine.Name = "uxPanelLine";
            //
            // uxCallTypeContextMenu
            //
            this.uxCallTypeContextMenu.Items.AddRange(new ToolStripItem[] {
                this.uxMenuItemSWcall,
                this.uxMenuItemHWcall});
            this.uxCallTypeContextMenu.LayoutStyle = ToolStripLayoutStyle.Table;
            this.uxCallTypeContextMenu.Name = "uxCallTypeContextMenu";
            resources.ApplyResources(this.uxCallTypeContextMenu, "uxCallTypeContextMenu");
            //
            // uxMenuItemSWcall
            //
            this.uxMenuItemSWcall.Name = "uxMenuItemSWcall";
            resources.ApplyResources(this.uxMenuItemSWcall, "uxMenuItemSWcall");
            this.uxMenuItemSWcall.Click += new EventHandler(this.uxMenuItemSWcall_Click);
            //
            // uxMenuItemHWcall
            //
            this.uxMenuItemHWcall.Name = "uxMenuItemHWcall";
            resources.ApplyResources(this.uxMenuItemHWcall, "uxMenuItemHWcall");
            this.uxMenuItemHWcall.Click += new EventHandler(this.uxMenuItemHWcall_Click);
            //
            // uxCalllMenuItem
            //
            this.uxCalllMenuItem.DropDown = this.uxCallTypeContextMenu;
            resources.ApplyResources(this.uxCalllMenuItem, "uxCalllMenuItem");
            this.uxCalllMenuItem.Margin = new Padding(10, 7, 0, 0);
            this.uxCalllMenuItem.Name = "uxCalllMenuItem";
            this.uxCalllMenuItem.Click += new EventHandler(this.uxCalllMenuItem_Click);
            //
            // popupMenuContactItem
            //
            resources.ApplyResources(this.popupMenuContactItem, "popupMenuContactItem");
            this.popupMenuContactItem.BackColor = Color.White;
            this.popupMenuContactItem.Items.AddRange(new ToolStripItem[] {
                this.uxCalllMenuItem,
                this.uxInviteMenuItem,
                this.uxSendMessageMenuItem});
            this.popupMenuContactItem.Name = "cmenuContactList";
            this.popupMenuContactItem.RenderMode = ToolStripRenderMode.System;
            //
            // uxInviteMenuItem
            //
            resources.ApplyResources(this.uxInviteMenuItem, "uxInviteMenuItem");
            this.uxInviteMenuItem.Margin = new Padding(10, 7, 0, 0);
            this.uxInviteMenuItem.Name = "uxInviteMenuItem";
            this.uxInviteMenuItem.Click += new EventHandler(this.uxInviteMenuItem_Click);
            //
            // uxSendMessageMenuItem
            //
            resources.ApplyResources(this.uxSendMessageMenuItem, "uxSendMessageMenuItem");
            this.uxSendMessageMenuItem.Margin = new Padding(10, 7, 0, 0);
            this.uxSendMessageMenuItem.Name = "uxSendMessageMenuItem";
            this.uxSendMessageMenuItem.Click += new EventHandler(this.uxSendMessageMenuItem_Click);
            //
            // MissedEventItem
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.uxLabelTime);
            this.Controls.Add(this.uxPanelLine);
            this.Controls.Add(this.uxLabelUnread);
            this.Controls.Add(this.uxLabelType);
            this.Controls.Add(this.uxLabelName);
            this.Controls.Add(this.uxIconType);
            this.Name = "MissedEventItem";
            this.MouseClick += new MouseEventHandler(this.MissedEventItem_MouseClick);
            this.MouseEnter += new EventHandler(this.MissedEventItem_MouseEnter);
            this.MouseLeave += new EventHandler(this.MissedEventItem_MouseLeave);
            ((ISupportInitialize)(this.uxIconType)).EndInit();
            this.uxCallTypeContextMenu.ResumeLayout(false);
            this.popupMenuContactItem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    public partial class MissedEventsList : Form
    {
        private IContainer components;
        private Label uxLabelStatus;
        private Panel panel9;
        private MyButton uxClose;
        private MyButton uxClear;
        private Panel BackFrame;
        private Label label5;
        private Panel uxEventList;

        /// <summary>
        /// The title is set after InitializeComponent, so it replaces any title text from the
        /// resources.
        /// </summary>
        public MissedEventsList()
        {
            InitializeComponent();
            Text = "Calvitia 6";
        }

        /// <summary>
        /// Passes the array through unchanged, so each result rebuilds the whole list.
        /// </summary>
        private void OnGetMissedEvents(Array aMissedEvents)
        {
            FillEventList(aMissedEvents);
        }

        private void OnMissedEventsChanged(int totalUnreadCount)
        {
            // The count is not used; the whole list is requested again instead.
            MissedEventsManager.Instance.PttCore.GetMissedEvents();
        }

        /// <summary>
        /// Always rebuilds from scratch; no row is kept or updated in place between calls.
        /// </summary>
        private void FillEventList(Array missedEvents)
        {
            int totalUnreadCount = 0;
            int totalCount = 0;

            uxEventList.SuspendLayout();
            // Disposing a child also removes it from Controls, so each pass finds the next row at
            // index 0; without the Dispose the loop would never end.
            while (uxEventList.Controls.Count > 0)
            {
                uxEventList.Controls[0].Dispose();
            }
            uxEventList.Controls.Clear();

            foreach (PttMissedEvent anEvent in missedEvents)
            {
                // Checked sums throw OverflowException, leaving the list half filled and its
                // layout still suspended.
                totalUnreadCount = checked(totalUnreadCount + anEvent.UnreadCount);
                totalCount = checked(totalCount + 1);

                // Items dock to the top, and the one added last sits first, so the window shows
                // the events in reverse array order.
                MissedEventItem item = new MissedEventItem(anEvent);
                uxEventList.Controls.Add(item);
                // Safe only after the item is built: the constructor copies plain values out of
                // the event and keeps no reference to it.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(anEvent);
            }

            // For example, events with unread counts 2, 0 and 3 give "(5)"; a total of zero leaves
            // the label empty.
            if (totalUnreadCount > 0)
            {
                uxLabelStatus.Text = string.Format("({0})", totalUnreadCount);
            }
            else
            {
                uxLabelStatus.Text = string.Empty;
            }

            uxEventList.Refresh();
            // Layout was suspended while rows were added, so the docking of all rows is applied
            // once here by PerformLayout.
            uxEventList.ResumeLayout(false);
            uxEventList.PerformLayout();

            // Clear is enabled only while at least one event is listed.
            uxClear.Enabled = uxEventList.Controls.Count > 0;
        }

        /// <summary>
        /// Close is called explicitly because the button's DialogResult only closes the form when
        /// it is shown modally.
        /// </summary>
        private void uxClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void uxClear_Click(object sender, EventArgs e)
        {
            // The list is not cleared here; it changes only when FillEventList next runs.
            MissedEventsManager.Instance.PttCore.ClearMissedEvents();
        }

        // For moving the window by mouse down handler
        public const int WM_NCLBUTTONDOWN = 0xA1;
        /// <summary>
        /// Hit test value for the caption; sent with WM_NCLBUTTONDOWN, it makes Windows treat the
        /// press as one on the title bar.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Wired to the form, the header panel, its two labels and the event list panel, but not to
        /// the rows, so a press on a row does not move the window.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mouse press captured the mouse to the control; releasing it first lets
                // Windows treat the next message as a title bar drag.
                ReleaseCapture();
                // Windows then runs its own move loop, and the window follows the mouse until the
                // button is released.
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BackFrame is added last, so it sits at the back of the z-order behind the buttons,
        /// header and list.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MissedEventsList));
            this.uxLabelStatus = new Label();
            this.panel9 = new Panel();
            this.label5 = new Label();
            this.uxClose = new MyButton();
            this.uxClear = new MyButton();
            this.BackFrame = new Panel();
            this.uxEventList = new Panel();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            //
            // uxLabelStatus
            //
            resources.ApplyResources(this.uxLabelStatus, "uxLabelStatus");
            this.uxLabelStatus.BackColor = Color.Transparent;
            this.uxLabelStatus.ForeColor = Color.DarkRed;
            this.uxLabelStatus.Name = "uxLabelStatus";
            this.uxLabelStatus.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            //
            // panel9
            //
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = Color.FromArgb(230, 231, 231);
            this.panel9.Controls.Add(this.uxLabelStatus);
            this.panel9.Controls.Add(this.label5);
            this.panel9.Name = "panel9";
            this.panel9.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.DarkRed;
            this.label5.Name = "label5";
            this.label5.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            //
            // uxClose
            //
            resources.ApplyResources(this.uxClose, "uxClose");
            this.uxClose.BackColor = Color.FromArgb(248, 248, 248);
            this.uxClose.BorderDefault = Color.DarkGray;
            this.uxClose.BorderMouseOver = Color.DarkRed;
            this.uxClose.BorderPushed = Color.LightGray;
            this.uxClose.DialogResult = DialogResult.Cancel;
            this.uxClose.FlatAppearance.BorderColor = Color.DarkGray;
            this.uxClose.ForeColor = Color.DarkRed;
            this.uxClose.MyBackColor = Color.FromArgb(248, 248, 248);
            this.uxClose.MyForeColor = Color.DarkRed;
            this.uxClose.Name = "uxClose";
            this.uxClose.UseVisualStyleBackColor = false;
            this.uxClose.Click += new EventHandler(this.uxClose_Click);
            //
            // uxClear
            //
            resources.ApplyResources(this.uxClear, "uxClear");
            this.uxClear.BackColor = Color.FromArgb(248, 248, 248);
            this.uxClear.BorderDefault = Color.DarkGray;
            this.uxClear.BorderMouseOver = Color.DarkRed;
            this.uxClear.BorderPushed = Color.LightGray;
            this.uxClear.FlatAppearance.BorderColor = Color.DarkGray;
            this.uxClear.ForeColor = Color.DarkRed;
            this.uxClear.MyBackColor = Color.FromArgb(248, 248, 248);
            this.uxClear.MyForeColor = Color.DarkRed;
            this.uxClear.Name = "uxClear";
            this.uxClear.UseVisualStyleBackColor = false;
            this.uxClear.Click += new EventHandler(this.uxClear_Click);
            //
            // BackFrame
            //
            this.BackFrame.BackColor = Color.Transparent;
            this.BackFrame.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.BackFrame, "BackFrame");
            this.BackFrame.Name = "BackFrame";
            //
            // uxEventList
            //
            resources.ApplyResources(this.uxEventList, "uxEventList");
            this.uxEventList.BackColor = Color.White;
            this.uxEventList.BorderStyle = BorderStyle.FixedSingle;
            this.uxEventList.Name = "uxEventList";
            this.uxEventList.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            //
            // MissedEventsList
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(230, 231, 231);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.uxClose);
            this.Controls.Add(this.uxClear);
            this.Controls.Add(this.uxEventList);
            this.Controls.Add(this.BackFrame);
            this.ForeColor = SystemColors.ControlText;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MissedEventsList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new FormClosedEventHandler(this.MissedEventsList_FormClosed);
            this.Load += new EventHandler(this.MissedEventsList_Load);
            this.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
