/*
 * Starts the client. Main lets only the first running instance continue, checks the embedded
 * signatures of every file in IntegrityFilesList, forces the user settings to load, and then runs
 * MainForm. A second instance brings the first one forward and exits. A failed signature check
 * shows the name of the offending file and exits. An unreadable settings file is deleted before
 * the process kills itself, so the next start reads no corrupt settings.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;

using Selnoria.SecurePtt;

using SecurePttWindowsClient.Common;
using Utils;
using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    static class Program
    {
        /// <summary>
        /// Relative paths of the executable, its satellite resource assemblies under sk, and the
        /// managed and native libraries whose embedded signatures are verified before the UI
        /// starts.
        /// </summary>
        static string[] IntegrityFilesList = new string[]
            {   @"Calvitia.exe" ,
                @"sk\Calvitia.resources.dll",
                @"sk\Utils.resources.dll",
                
                @"EmoticonsContextMenu.DLL",
                @"Utils.dll",
                @"WaveMixer.dll",
                @"Interop.SPttComLib.dll",
                @"Interop.WIA.dll",
                @"Interop.IWshRuntimeLibrary.dll",
                @"Spire.Pdf.dll",
                @"Spire.License.dll",
                                
                @"MCertificate.dll" ,
                @"MCMS.dll" ,
                @"MKeyToken.dll" ,
                @"ModuleAsn1.dll" ,
                @"ModuleAsym.dll" ,
                @"ModuleDataStorage.dll" ,
                @"ModuleHash.dll" ,
                @"ModuleNetwork.dll" ,
                @"ModuleRand.dll" ,
                @"ModuleSQL.dll" ,
                @"ModuleSym.dll" ,
                @"MSecurityFW.dll" ,
                @"MSignScheme.dll" ,
                @"MCalvitia.dll" ,
                @"MTT.dll" ,
                @"MsgFrm.dll" ,
                @"SymLib.dll" ,
                @"TTApplet.dll",
                
                @"libcrypto-1_1.dll",
                @"libspeex.dll",
                @"libspeexdsp.dll",
                @"AudioUtilities.dll",
                @"PttMng.dll",
                @"RtpDll.dll",
                @"SocketEngine.dll",
                @"SPttCom.dll",
                @"SPTTOM.dll",
                @"StSipStack.dll",
                @"TimerTask.dll"
            };                   

        [STAThread]
        static void Main()
        {
            if (!CheckInstance.IsFirstInstance())
            {
                CheckInstance.ShowFirstInstance();
                return;
            }

            string corruptedFileName = string.Empty;
            if (!CheckApplicationIntegrity(out corruptedFileName))
            {
                string message = String.Format(Resources.FileIntegrityFailed, corruptedFileName);
                MsgBox.Show(null, message, Application.ProductName,
                    MsgBox.Buttons.OK, MsgBox.Icon.Exclamation);
                return;
            }

            try
            {
                // The empty comparison only reads a setting, which makes the settings file load
                // here, so a corrupt file throws now rather than inside the running form.
                if (SecurePttWindowsClient.Properties.Settings.Default.Upgraded == false) { }
            }
            catch (ConfigurationErrorsException ex)
            {
                // .NET names the file in an inner ConfigurationErrorsException, Mono in ex itself
                // (its inner exception is the XmlException).
                string filename = (ex.InnerException as ConfigurationErrorsException ?? ex).Filename;
                MsgBox.Show(null, Resources.SettingsFileCorrupted,
                       Application.ProductName, MsgBox.Buttons.OK, MsgBox.Icon.Warning);
                File.Delete(filename);
                // Ends the process at once, so Application.Run is never reached after the settings
                // file is deleted.
                Process.GetCurrentProcess().Kill();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        public static bool CheckApplicationIntegrity(out string corruptedFile)
        {
            // load file names
            string[] dllFiles = IntegrityFilesList;

            // verify
            if (Utils.WinTrustWrapper.VerifyEmbeddedSignature(dllFiles, out corruptedFile))
                return true;

            // Keeps only the file name for the message, so "sk\Utils.resources.dll" becomes
            // "Utils.resources.dll"; with no backslash LastIndexOf gives -1, and +1 keeps the
            // whole string.
            corruptedFile = corruptedFile.Substring(corruptedFile.LastIndexOf("\\") + 1);
            return false;
        }
    }
}
