// Stand-in for SeriousBit.Licensing's MachineInfoReader: builds a machine ID from the hardware
// items asked for, read from what this machine exposes (DMI board serial or machine-id, disk IDs,
// network adapter MAC addresses), hashed into a short ID.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace SeriousBit.Licensing
{
    /// <summary>
    /// Reads a stable ID for this machine.
    /// </summary>
    public class MachineInfoReader
    {
        /// <summary>
        /// Hashes the requested items, in the order given, into an ID such as "1A2B-3C4D-5E6F-7A8B".
        /// When none of them can be read, the host name is used instead.
        /// </summary>
        public static string ReadMachineID(MachineInfo[] items)
        {
            StringBuilder source = new StringBuilder();
            foreach (MachineInfo item in items)
            {
                source.Append(ReadItem(item)).Append('|');
            }

            if (source.ToString().Trim('|').Length == 0)
            {
                source.Append(Environment.MachineName);
            }

            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source.ToString()));
            }

            string hex = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            return $"{hex.Substring(0, 4)}-{hex.Substring(4, 4)}-{hex.Substring(8, 4)}-{hex.Substring(12, 4)}";
        }

        private static string ReadItem(MachineInfo item)
        {
            switch (item)
            {
                case MachineInfo.MotherboardSerialNumber:
                    return ReadFirstFile("/sys/class/dmi/id/board_serial", "/etc/machine-id");
                case MachineInfo.HDDSerialNubmer:
                    // Disk IDs carry the model and serial of each drive.
                    return Directory.Exists("/dev/disk/by-id")
                        ? string.Join(",", Directory.GetFileSystemEntries("/dev/disk/by-id").Select(Path.GetFileName).OrderBy(n => n))
                        : "";
                case MachineInfo.PhysicalAdapterMacAddress:
                    return string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .Select(n => n.GetPhysicalAddress().ToString())
                        .Where(a => a.Length > 0 && a.Any(c => c != '0'))
                        .OrderBy(a => a));
                default:
                    return "";
            }
        }

        /// <summary>
        /// The trimmed text of the first of the files that can be read and is not empty, else "".
        /// </summary>
        private static string ReadFirstFile(params string[] paths)
        {
            foreach (string path in paths)
            {
                try
                {
                    string text = File.ReadAllText(path).Trim();
                    if (text.Length > 0)
                    {
                        return text;
                    }
                }
                catch (Exception)
                {
                    // Missing or unreadable (board_serial needs root): try the next one.
                }
            }

            return "";
        }
    }
}
