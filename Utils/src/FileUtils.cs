using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Utils
{
    public static class FileUtils
    {
        [DllImport("shell32.dll", CharSet = CharSet.Auto, EntryPoint = "FindExecutable")]
        private static extern IntPtr ShellFindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

        private const int MAX_PATH = 260;

        /// <summary>
        /// Returns the path unchanged while nothing exists there; otherwise the first free name of
        /// the form "name (1).ext", "name (2).ext" ... in the same folder.
        /// </summary>
        public static string GetUniqueFileName(string filePath)
        {
            string folder = Path.GetDirectoryName(filePath);
            string name = Path.GetFileNameWithoutExtension(filePath);
            string extension = Path.GetExtension(filePath);
            string uniquePath = filePath;
            for (int i = 1; File.Exists(uniquePath) || Directory.Exists(uniquePath); i++)
                uniquePath = Path.Combine(folder, string.Format("{0} ({1}){2}", name, i, extension));
            return uniquePath;
        }

        /// <summary>
        /// The program the shell would open the file with, or null when there is none. Where the
        /// shell's lookup does not exist (no shell32), no program is known either.
        /// </summary>
        public static string FindExecutable(string filePath)
        {
            StringBuilder executable = new StringBuilder(MAX_PATH);
            try
            {
                // Values above 32 mean success; smaller ones are error codes.
                if (ShellFindExecutable(filePath, null, executable).ToInt64() > 32)
                    return executable.ToString();
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            return null;
        }

        /// <summary>
        /// Offers a Save As dialog for the file and copies it where the user chose.
        /// </summary>
        public static void SaveToFile(string filePath)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = Path.GetFileName(filePath);
                if (dialog.ShowDialog() == DialogResult.OK
                    && !string.Equals(Path.GetFullPath(dialog.FileName), Path.GetFullPath(filePath), StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(filePath, dialog.FileName, true);
                }
            }
        }
    }
}
