using System;
using System.Runtime.InteropServices;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Keeps the computer from going to sleep while the user is signed in (when the options ask for
    /// it), and lets it sleep again.
    /// </summary>
    public static class PowerMng
    {
        [Flags]
        private enum EXECUTION_STATE : uint
        {
            ES_SYSTEM_REQUIRED = 0x00000001,
            ES_CONTINUOUS = 0x80000000,
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

        /// <summary>
        /// The request lasts until AllowSleep, because ES_CONTINUOUS keeps it in force.
        /// </summary>
        public static void PreventSleep()
        {
            SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_SYSTEM_REQUIRED);
        }

        /// <summary>
        /// ES_CONTINUOUS alone clears a request made by PreventSleep.
        /// </summary>
        public static void AllowSleep()
        {
            SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
        }
    }
}
