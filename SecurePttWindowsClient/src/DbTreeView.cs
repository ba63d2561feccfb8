using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// A TreeView that paints through a back buffer, so the owner-drawn contact list does not
    /// flicker while it is updated.
    /// </summary>
    public class DbTreeView : TreeView
    {
        private const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        private const int TVS_EX_DOUBLEBUFFER = 0x0004;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public DbTreeView()
        {
            // The Windows tree control buffers itself once asked in OnHandleCreated; elsewhere
            // (Mono draws the tree itself) the control style does the buffering.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                DoubleBuffered = true;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SendMessage(Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
            base.OnHandleCreated(e);
        }
    }
}
