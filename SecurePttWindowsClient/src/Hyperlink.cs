using System;
using System.Diagnostics;

namespace SecurePttWindowsClient
{
    public static class Hyperlink
    {
        /// <summary>
        /// Opens a link or a file with the program the system has for it. An address given as
        /// "www.example.com/..." is opened as http. Returns false when nothing could be started.
        /// </summary>
        public static bool TryOpenHyperlink(string link)
        {
            if (string.IsNullOrEmpty(link))
                return false;

            if (link.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                link = "http://" + link;

            try
            {
                Process.Start(link);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
