using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Starts the application with the operating system by a value under the Run key: the value is
    /// named after the executable's file name and holds its quoted path.
    /// </summary>
    public static class WindowsStart
    {
        public enum RegistrySections
        {
            CurrentUser,
        }

        private const string RunKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public static void SetStartupApplication(RegistrySections section, string entireFileNameAndPath)
        {
            using (RegistryKey runKey = GetHive(section).CreateSubKey(RunKeyPath))
            {
                runKey.SetValue(GetValueName(entireFileNameAndPath), "\"" + entireFileNameAndPath + "\"");
            }
        }

        public static void RemoveStartupApplication(RegistrySections section, string entireFileNameAndPath)
        {
            using (RegistryKey runKey = GetHive(section).OpenSubKey(RunKeyPath, true))
            {
                if (runKey != null)
                    runKey.DeleteValue(GetValueName(entireFileNameAndPath), false);
            }
        }

        /// <summary>
        /// True when the current user's start entry for this executable exists.
        /// </summary>
        public static bool ExistStartupShortcutLink()
        {
            using (RegistryKey runKey = Registry.CurrentUser.OpenSubKey(RunKeyPath))
            {
                return runKey != null && runKey.GetValue(GetValueName(Application.ExecutablePath)) != null;
            }
        }

        private static RegistryKey GetHive(RegistrySections section)
        {
            switch (section)
            {
                case RegistrySections.CurrentUser:
                    return Registry.CurrentUser;
                default:
                    throw new ArgumentOutOfRangeException("section");
            }
        }

        private static string GetValueName(string entireFileNameAndPath)
        {
            return Path.GetFileNameWithoutExtension(entireFileNameAndPath);
        }
    }
}
