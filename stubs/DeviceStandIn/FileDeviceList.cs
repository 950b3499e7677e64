// Stand-in for the HID devices of a real machine, which these machines don't have: the devices
// listed in a plain text file, one a line, "VID PID REV FEATURELENGTH" (three four-digit hex
// numbers, then a decimal length), for example "258A 2012 0100 65". No device can be opened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using HidSharp;

namespace DeviceStandIn
{
    public class FileDeviceList : DeviceList
    {
        private readonly string path;
        private string text;
        private Dictionary<string, FileHidDevice> devices = new Dictionary<string, FileHidDevice>();

        public FileDeviceList(string path)
        {
            this.path = path;
            Refresh();
        }

        public override bool AreDriversBeingInstalled
        {
            get { return false; }
        }

        public override IEnumerable<Device> GetAllDevices()
        {
            return new List<Device>(devices.Values);
        }

        /// <summary>
        /// DeviceList.Local has a private setter; the host sets it, so nothing in the program
        /// changes for the stand-in.
        /// </summary>
        public void UseAsLocal()
        {
            typeof(DeviceList).GetProperty("Local").GetSetMethod(true).Invoke(null, new object[] { this });
        }

        /// <summary>
        /// Reads the file again. When its text has changed, the devices are replaced and Changed
        /// is raised, as the system does on plug and unplug. A device whose line stays keeps its
        /// object and its DevicePath.
        /// </summary>
        public void Refresh()
        {
            string newText = File.ReadAllText(path);
            if (newText == text)
            {
                return;
            }
            text = newText;
            Dictionary<string, FileHidDevice> next = new Dictionary<string, FileHidDevice>();
            foreach (string rawLine in newText.Split('\n'))
            {
                string line = rawLine.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                string devicePath = "standin:" + line;
                for (int copy = 2; next.ContainsKey(devicePath); copy++)
                {
                    devicePath = "standin:" + line + "#" + copy;
                }
                FileHidDevice device;
                next[devicePath] = devices.TryGetValue(devicePath, out device) ? device : new FileHidDevice(devicePath, line);
            }
            devices = next;
            RaiseChanged();
        }
    }

    public class FileHidDevice : HidDevice
    {
        private readonly string path;
        private readonly string line;
        private readonly int[] values;

        public FileHidDevice(string path, string line)
        {
            this.path = path;
            this.line = line;
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            values = new int[4];
            for (int i = 0; i < 3; i++)
            {
                values[i] = int.Parse(parts[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            values[3] = int.Parse(parts[3], CultureInfo.InvariantCulture);
        }

        public override string DevicePath
        {
            get { return path; }
        }

        public override int VendorID
        {
            get { return values[0]; }
        }

        public override int ProductID
        {
            get { return values[1]; }
        }

        public override int ReleaseNumberBcd
        {
            get { return values[2]; }
        }

        public override int GetMaxFeatureReportLength()
        {
            return values[3];
        }

        public override int GetMaxInputReportLength()
        {
            return 0;
        }

        public override int GetMaxOutputReportLength()
        {
            return 0;
        }

        public override string GetFileSystemName()
        {
            return path;
        }

        public override string GetFriendlyName()
        {
            return line;
        }

        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
        {
            throw new NotSupportedException("A stand-in device cannot be opened.");
        }
    }
}
