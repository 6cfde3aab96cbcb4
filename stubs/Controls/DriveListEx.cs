// Stand-in for IOEx.DriveListEx (a native device query for the hard disks' serial numbers, not served
// by any registry). It lists the machine's whole disks from /dev/disk/by-id, where udev names each
// one "<bus>-<model>_<serial>"; the list is empty when the folder does not exist.
using System;
using System.Collections.Generic;
using System.IO;

namespace IOEx
{
    public class DriveInfoEx
    {
        public string SerialNumber;

        public DriveInfoEx(string serialNumber)
        {
            SerialNumber = serialNumber;
        }
    }

    public class DriveListEx
    {
        private readonly List<DriveInfoEx> drives = new List<DriveInfoEx>();

        public int Count
        {
            get { return drives.Count; }
        }

        public DriveInfoEx this[int index]
        {
            get { return drives[index]; }
        }

        /// <summary>Reads the disks again; partitions and WWN/EUI aliases are skipped.</summary>
        public void Load()
        {
            drives.Clear();
            const string folder = "/dev/disk/by-id";
            if (!Directory.Exists(folder))
                return;
            string[] names = Directory.GetFileSystemEntries(folder);
            Array.Sort(names, StringComparer.Ordinal);
            foreach (string path in names)
            {
                string name = Path.GetFileName(path);
                int dash = name.IndexOf('-');
                int underscore = name.LastIndexOf('_');
                if (dash <= 0 || underscore <= dash || name.Contains("-part")
                    || name.StartsWith("wwn-") || name.StartsWith("nvme-eui.") || name.StartsWith("dm-"))
                    continue;
                drives.Add(new DriveInfoEx(name.Substring(underscore + 1)));
            }
        }
    }
}
