using System;
using System.IO;
using System.Windows.Forms;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// The user's private folder for decrypted message content: downloaded attachments, scans and
    /// dropped files (MessagesFolder) and one temporary folder per session. The engine writes the
    /// files and other programs open them, so they stay plain files; the folder is marked for the
    /// file system's own encryption where the system has it (EFS on Windows), and everything in it
    /// is deleted at sign-out and when the application closes.
    /// </summary>
    public class CCalvitiaEncryptedStorage : IDisposable
    {
        private readonly string _storageFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.CompanyName, Application.ProductName, "Storage");

        public string MessagesFolder
        {
            get { return CreateFolder(Path.Combine(_storageFolder, "Messages")); }
        }

        /// <summary>
        /// Returns the path of a new, empty folder for one session.
        /// </summary>
        public string CreateSessionTempDirectory()
        {
            return CreateFolder(Path.Combine(_storageFolder, "Sessions", Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// Deletes a folder made by CreateSessionTempDirectory. Any other path is left alone.
        /// </summary>
        public void DeleteSessionTempDirectory(string sessionTempDirectory)
        {
            if (string.IsNullOrEmpty(sessionTempDirectory))
                return;

            string sessions = Path.GetFullPath(Path.Combine(_storageFolder, "Sessions")) + Path.DirectorySeparatorChar;
            string folder = Path.GetFullPath(sessionTempDirectory);
            if (folder.StartsWith(sessions, StringComparison.OrdinalIgnoreCase) && folder.Length > sessions.Length)
                DeleteFolder(folder);
        }

        public void DeleteStorage()
        {
            DeleteFolder(_storageFolder);
        }

        public void Dispose()
        {
            DeleteStorage();
        }

        private string CreateFolder(string folder)
        {
            if (!Directory.Exists(_storageFolder))
            {
                Directory.CreateDirectory(_storageFolder);
                try
                {
                    // Files made in the folder afterwards are encrypted for this user.
                    File.Encrypt(_storageFolder);
                }
                catch (Exception ex) when (ex is IOException || ex is NotSupportedException || ex is PlatformNotSupportedException || ex is UnauthorizedAccessException)
                {
                }
            }

            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A file still open in another program stays, and so does its folder; the rest goes.
        /// </summary>
        private static void DeleteFolder(string folder)
        {
            if (!Directory.Exists(folder))
                return;

            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                try
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                }
            }

            try
            {
                Directory.Delete(folder, true);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
            }
        }
    }
}
