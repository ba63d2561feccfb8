using System;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Shows the wait cursor over a control from construction until Dispose, which puts back the
    /// cursor the control had before.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private Control _control;
        private readonly Cursor _previousCursor;

        public WaitCursor(Control control)
        {
            _control = control;
            _previousCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            // A second Dispose, or one after the control is gone, changes nothing.
            if (_control != null && !_control.IsDisposed)
                _control.Cursor = _previousCursor;
            _control = null;
        }
    }
}
