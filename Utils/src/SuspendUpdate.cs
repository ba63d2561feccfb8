/*
 * Switches a control's repainting off and back on by passing WM_SETREDRAW to its default window
 * procedure. Suspend and Resume bracket a batch of changes.
 */
using System;
using System.Windows.Forms;

namespace Utils
{
    static public class SuspendUpdate
    {
        const int WM_SETREDRAW = 0x0b;


        static public void Suspend(Control control)
        {
                       
            // A zero wParam tells the window to stop redrawing itself.
            var msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero,
                IntPtr.Zero);

            var window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgSuspendUpdate);
        }

        static public void Resume(Control control)
        {
            // Create a C "true" boolean as an IntPtr        
            IntPtr wparam = new IntPtr(1);
            var msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam,
                IntPtr.Zero);

            var window = NativeWindow.FromHandle(control.Handle);
            window.DefWndProc(ref msgResumeUpdate);
            // This queues a repaint so changes made while redrawing was off appear.
            control.Invalidate();
        }


    }
}
