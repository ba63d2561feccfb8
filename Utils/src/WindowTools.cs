/*
 * Thin wrappers over user32 queries on a window handle: whether it is visible, minimized or the
 * foreground window.
 */
using System;
using System.Runtime.InteropServices;

namespace Utils
{
    public static class WindowTools
    {
        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hwnd);

        [DllImport("User32.dll")]
        static extern IntPtr GetForegroundWindow();


        public static bool IsParentActive(IntPtr hwnd)
        {
            // Only the window's visibility state is returned; activation and focus are not
            // checked.
            return IsWindowVisible(hwnd);
        }

        public static bool IsMinimized(IntPtr hwnd)
        {
            return IsIconic(hwnd);
        }

        public static bool IsForegroundWindow(IntPtr hwnd)
        {
            // This is true only when hwnd is exactly the handle reported for the foreground
            // window.
            return GetForegroundWindow() == hwnd;
        }

    }
}
