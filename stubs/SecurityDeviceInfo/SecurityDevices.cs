// Stand-in for the security devices component (SecurityDeviceInfo.dll) that the System Overview
// page loads by the path in HKLM\Software\Torritix\TorritixControlPoint\USC, value
// SecurityDeviceInfo. It reports the devices listed, one a line, in
// $DCP_HOST_ROOT/dcp/security_devices.
using System;
using System.IO;

namespace SecurityDeviceInfoNS
{
    /// <summary>
    /// Receives the installed devices.
    /// </summary>
    public delegate void DeviceStatusChangedHandler(object sender, DeviceInfoEventArgs e);

    /// <summary>
    /// The installed devices, as one text.
    /// </summary>
    public class DeviceInfoEventArgs : EventArgs
    {
        private readonly string installedDevices;

        public DeviceInfoEventArgs(string installedDevices)
        {
            this.installedDevices = installedDevices;
        }

        public string InstalledDevices
        {
            get { return this.installedDevices; }
        }
    }

    /// <summary>
    /// Reports the installed security devices.
    /// </summary>
    public class SecurityDevices
    {
        public event DeviceStatusChangedHandler OnDeviceStatusChanged;

        /// <summary>
        /// Raises OnDeviceStatusChanged with the devices listed in the host folder, joined by ", ".
        /// </summary>
        public void RequestInstalledDevices()
        {
            string path = (Environment.GetEnvironmentVariable("DCP_HOST_ROOT") ?? string.Empty) + "/dcp/security_devices";
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            string devices = string.Join(", ", Array.FindAll(lines, line => line.Trim().Length > 0));
            if (this.OnDeviceStatusChanged != null)
            {
                this.OnDeviceStatusChanged(this, new DeviceInfoEventArgs(devices));
            }
        }
    }
}
