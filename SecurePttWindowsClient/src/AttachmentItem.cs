using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using SPttComLib;
using Utils;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// One attachment of a message being written: file icon, name and size. NewMessage reads
    /// Name and Tag: a forwarded attachment ("FWDATT_" names) carries its attachment Id (uint) in
    /// Tag, a local file ("ATT_" names) its FileInfo.
    /// </summary>
    public class AttachmentItem : Label
    {
        private readonly Bitmap _icon;

        public AttachmentItem(PttAttachment attachment, string name, ContextMenuStrip contextMenu)
            : this(attachment.FileName, attachment.FileSize, name, contextMenu)
        {
            Tag = attachment.Id;
        }

        public AttachmentItem(FileInfo fileInfo, string name, ContextMenuStrip contextMenu)
            : this(fileInfo.Name, fileInfo.Length, name, contextMenu)
        {
            Tag = fileInfo;
        }

        private AttachmentItem(string fileName, long fileSize, string name, ContextMenuStrip contextMenu)
        {
            Name = name;
            Text = string.Format("{0} ({1})", fileName, FormatByteSize.Format(fileSize));
            ContextMenuStrip = contextMenu;

            AutoSize = true;
            Margin = new Padding(0, 0, 6, 0);
            TextAlign = ContentAlignment.MiddleLeft;
            // The text starts after the 16x16 icon, which OnPaint draws in the padding.
            Padding = new Padding(18, 2, 0, 2);
            using (Bitmap large = FileIcon.GetLargeIcon(fileName, true).ToBitmap())
            {
                _icon = new Bitmap(large, new Size(16, 16));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawImage(_icon, 0, (Height - _icon.Height) / 2, _icon.Width, _icon.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _icon.Dispose();
            base.Dispose(disposing);
        }
    }
}
