using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Utils
{
    /// <summary>
    /// Sends the mouse wheel to the attached control under the pointer rather than to the focused
    /// control, within the same window. The message is handed to the control's own WndProc, so each
    /// control scrolls the way it scrolls for its own wheel messages.
    /// </summary>
    public class MouseWheelRedirector : IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;

        private static readonly MouseWheelRedirector instance = new MouseWheelRedirector();
        private static readonly List<Control> controls = new List<Control>();
        private static readonly MethodInfo wndProc =
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        private MouseWheelRedirector()
        {
        }

        public static void Attach(Control control)
        {
            if (controls.Contains(control))
                return;
            // One filter serves all attached controls; it is installed with the first.
            if (controls.Count == 0)
                Application.AddMessageFilter(instance);
            controls.Add(control);
            control.Disposed += ControlDisposed;
        }

        public static void Detach(Control control)
        {
            control.Disposed -= ControlDisposed;
            if (controls.Remove(control) && controls.Count == 0)
                Application.RemoveMessageFilter(instance);
        }

        private static void ControlDisposed(object sender, EventArgs e)
        {
            Detach((Control)sender);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL)
                return false;
            Control source = Control.FromChildHandle(m.HWnd);
            if (source == null)
                return false;
            foreach (Control control in controls)
            {
                // A control that already gets the wheel keeps it.
                if (control != source && control.Visible && control.IsHandleCreated
                    && control.TopLevelControl == source.TopLevelControl
                    && control.RectangleToScreen(control.ClientRectangle).Contains(Control.MousePosition))
                {
                    Message redirected = Message.Create(control.Handle, m.Msg, m.WParam, m.LParam);
                    wndProc.Invoke(control, new object[] { redirected });
                    return true;
                }
            }
            return false;
        }
    }
}
