using System;
using System.Drawing;
using System.IO;

namespace SecurePttWindowsClient
{
    public static class FileIcon
    {
        /// <summary>
        /// The 32x32 icon the system shows for a file. With byExtension the file need not exist:
        /// the icon is the one associated with the name's extension (an attachment not yet
        /// downloaded has only a name). Where the system has no icon for it, a generic one.
        /// </summary>
        public static Icon GetLargeIcon(string fileName, bool byExtension)
        {
            try
            {
                if (!byExtension && File.Exists(fileName))
                    return Icon.ExtractAssociatedIcon(fileName) ?? SystemIcons.WinLogo;

                // An empty file with the same extension carries the same association.
                string sample = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(fileName));
                File.WriteAllBytes(sample, new byte[0]);
                try
                {
                    return Icon.ExtractAssociatedIcon(sample) ?? SystemIcons.WinLogo;
                }
                finally
                {
                    File.Delete(sample);
                }
            }
            catch (Exception)
            {
                return SystemIcons.WinLogo;
            }
        }
    }
}
