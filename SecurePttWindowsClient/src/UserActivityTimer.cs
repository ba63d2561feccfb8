using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Tells when the user stops and starts using the application. Inactive comes after
    /// IdleThreshold milliseconds without keyboard or mouse input to the application's own windows
    /// (the application cannot see other programs' input under Mono, so it watches its own), Locked
    /// when the workstation is locked (as far as SystemEvents.SessionSwitch reports it), and Active
    /// on the next input or unlock. The event fires only on a change, and only while Enabled; it is
    /// raised on SynchronizingObject's thread when one is set.
    /// </summary>
    public class UserActivityTimer : Component, IMessageFilter
    {
        public enum UserActivityState
        {
            Active,
            Inactive,
            Locked
        }

        public delegate void UserActivityStatusEventHandler(UserActivityState userActivityState);

        public event UserActivityStatusEventHandler UserActivityStateChanged;

        private const int WM_KEYFIRST = 0x0100;
        private const int WM_KEYLAST = 0x0109;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_MOUSELAST = 0x020E;
        private const int WM_NCMOUSEMOVE = 0x00A0;
        private const int WM_NCMBUTTONDBLCLK = 0x00A9;
        private const int CheckIntervalInMilliseconds = 1000;

        private readonly System.Timers.Timer _timer = new System.Timers.Timer(CheckIntervalInMilliseconds);
        private long _idleThreshold = 60000;
        // Environment.TickCount of the last input; ints are read and written whole on any thread.
        private int _lastInputTick = Environment.TickCount;
        private System.Drawing.Point _lastMousePosition = Control.MousePosition;
        private volatile bool _locked;
        private UserActivityState _state = UserActivityState.Active;

        public UserActivityTimer()
        {
            _timer.AutoReset = true;
            _timer.Elapsed += delegate { CheckState(); };
            Application.AddMessageFilter(this);
            SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
        }

        [Category("Behavior"), Description("Milliseconds without input after which the user is inactive")]
        public long IdleThreshold
        {
            get { return _idleThreshold; }
            set { _idleThreshold = value; }
        }

        [Category("Behavior"), Description("Where UserActivityStateChanged is raised"), DefaultValue(null)]
        public ISynchronizeInvoke SynchronizingObject
        {
            get { return _timer.SynchronizingObject; }
            set { _timer.SynchronizingObject = value; }
        }

        /// <summary>
        /// Enabling starts from Active, counting idle time from this moment.
        /// </summary>
        [Category("Behavior"), DefaultValue(false)]
        public bool Enabled
        {
            get { return _timer.Enabled; }
            set
            {
                if (value && !_timer.Enabled)
                {
                    _lastInputTick = Environment.TickCount;
                    _state = UserActivityState.Active;
                }
                _timer.Enabled = value;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            bool isInput = (m.Msg >= WM_KEYFIRST && m.Msg <= WM_KEYLAST)
                || (m.Msg > WM_MOUSEMOVE && m.Msg <= WM_MOUSELAST)
                || (m.Msg > WM_NCMOUSEMOVE && m.Msg <= WM_NCMBUTTONDBLCLK);

            // A move message also comes when a window appears under a still pointer; only a real
            // move counts.
            if (m.Msg == WM_MOUSEMOVE || m.Msg == WM_NCMOUSEMOVE)
            {
                System.Drawing.Point position = Control.MousePosition;
                isInput = position != _lastMousePosition;
                _lastMousePosition = position;
            }

            if (isInput)
                _lastInputTick = Environment.TickCount;
            return false;
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            if (e.Reason == SessionSwitchReason.SessionLock)
            {
                _locked = true;
            }
            else if (e.Reason == SessionSwitchReason.SessionUnlock)
            {
                _locked = false;
                _lastInputTick = Environment.TickCount;
            }
        }

        private void CheckState()
        {
            if (!_timer.Enabled)
                return;

            long idle = unchecked(Environment.TickCount - _lastInputTick);
            UserActivityState state = _locked ? UserActivityState.Locked
                : idle >= _idleThreshold ? UserActivityState.Inactive
                : UserActivityState.Active;

            if (state == _state)
                return;

            _state = state;
            if (UserActivityStateChanged != null)
                UserActivityStateChanged(state);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
                Application.RemoveMessageFilter(this);
                SystemEvents.SessionSwitch -= SystemEvents_SessionSwitch;
            }
            base.Dispose(disposing);
        }
    }
}
