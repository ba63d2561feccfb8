using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// What the client tells the server about this computer at InitializeServices. Built on a
    /// background worker, because reading the machine's ids may take a while.
    /// SystemID is the machine's own id (Windows: MachineGuid; Linux: /etc/machine-id), ModelID its
    /// maker and model as the firmware names them, and PcIdentityHash the SHA-256 of the computer
    /// name, SystemID and ModelID in hex. A value the system does not give stays empty.
    /// </summary>
    public class PcData
    {
        public string PcIdentityHash { get; private set; }
        public string ModelID { get; private set; }
        public string SystemID { get; private set; }

        public PcData()
        {
            SystemID = FirstOf(
                ReadRegistry(@"SOFTWARE\Microsoft\Cryptography", "MachineGuid"),
                ReadFile("/etc/machine-id"),
                ReadFile("/var/lib/dbus/machine-id"));

            ModelID = FirstOf(
                Join(ReadRegistry(@"HARDWARE\DESCRIPTION\System\BIOS", "SystemManufacturer"),
                     ReadRegistry(@"HARDWARE\DESCRIPTION\System\BIOS", "SystemProductName")),
                Join(ReadFile("/sys/class/dmi/id/sys_vendor"), ReadFile("/sys/class/dmi/id/product_name")));

            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + SystemID + "|" + ModelID));
                PcIdentityHash = BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }

        private static string ReadRegistry(string keyPath, string valueName)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
                {
                    return key == null ? string.Empty : Convert.ToString(key.GetValue(valueName)).Trim();
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string ReadFile(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string Join(string maker, string model)
        {
            return (maker + " " + model).Trim();
        }

        private static string FirstOf(params string[] values)
        {
            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(value))
                    return value;
            }
            return string.Empty;
        }
    }
}
