/*
 * Opens a Windows Explorer window on the folder of an existing file, with that file selected when
 * asked. It returns true once the explorer process has started.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace Utils
{
    static public class ExplorerFolderView
    {
        static public bool Launch(string p_Filename, bool selectFile)
        {
            // This stays false when the file or its folder is missing, so absent paths give false
            // rather than an exception.
            bool retVal = false;
            // Make sure the file exists.
            if (File.Exists(p_Filename))
            {
                // Make sure its directory exists.
                string fullDir = Path.GetDirectoryName(p_Filename);
                if (Directory.Exists(fullDir))
                {
                    try
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = "explorer";
                        // The quotes keep paths with spaces as single arguments. For example,
                        // C:\My Docs\a.txt gives /root,"C:\My Docs" /select,"C:\My Docs\a.txt".
                        if (selectFile)
                            startInfo.Arguments = string.Format("/root,\"{0}\" /select,\"{1}\"", fullDir, p_Filename);
                        else
                            startInfo.Arguments = string.Format("/root,\"{0}\"", fullDir);
                        startInfo.UseShellExecute = true;
                        Process proc = new Process();
                        proc.StartInfo = startInfo;
                        proc.Start();
                        retVal = true;
                    }
                    catch (Exception ex)
                    {
                        // A failure to start the process is rethrown with the original as the
                        // inner exception, so it never surfaces as a false return.
                        throw new Exception("Error in 'LaunchFolderView'.", ex);
                    }
                }
            }

            return retVal;
        }
    }
}
