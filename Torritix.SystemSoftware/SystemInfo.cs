using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace Torritix.SystemSoftware
{
    /// <summary>
    /// The machine's model, service tag, asset tag and processor, read from its SMBIOS tables
    /// (the system, enclosure and processor structures), its memory, and the tools the Display
    /// page starts. The tools' paths are looked up under
    /// HKLM\Software\Torritix\TorritixControlPoint\DIS, values DisplaySettingsApp and StorageApp.
    /// </summary>
    public class SystemInfo : IDisposable
    {
        private const uint RSMB = 0x52534D42;
        private const int RawSMBIOSDataHeaderSize = 8;
        private const string ToolsRegistryKey = @"Software\Torritix\TorritixControlPoint\DIS";
        private const double BytesPerGB = 1024d * 1024d * 1024d;

        [StructLayout(LayoutKind.Sequential)]
        private class MEMORYSTATUSEX
        {
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("Kernel32", EntryPoint = "GetSystemFirmwareTable")]
        private static extern uint GetSystemFirmwareTable(uint FirmwareTableProviderSignature, uint FirmwareTableID, byte[] pFirmwareTableBuffer, uint BufferSize);

        [DllImport("Kernel32", EntryPoint = "GlobalMemoryStatusEx")]
        private static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX lpBuffer);

        private readonly byte[] smbios;

        /// <summary>
        /// Reads the SMBIOS tables once.
        /// </summary>
        public SystemInfo()
        {
            uint size = GetSystemFirmwareTable(RSMB, 0, null, 0);
            this.smbios = new byte[size];
            if (size > RawSMBIOSDataHeaderSize)
            {
                GetSystemFirmwareTable(RSMB, 0, this.smbios, size);
            }
        }

        /// <summary>
        /// The product name of the system structure (type 1).
        /// </summary>
        public string ModelString
        {
            get { return this.ReadString(1, 0x05); }
        }

        /// <summary>
        /// The serial number of the system structure (type 1).
        /// </summary>
        public string ServiceTagString
        {
            get { return this.ReadString(1, 0x07); }
        }

        /// <summary>
        /// The asset tag of the enclosure structure (type 3).
        /// </summary>
        public string AssetTagString
        {
            get { return this.ReadString(3, 0x08); }
        }

        /// <summary>
        /// The version of the processor structure (type 4), which names the processor.
        /// </summary>
        public string CPUNameString
        {
            get { return this.ReadString(4, 0x10); }
        }

        /// <summary>
        /// The installed memory in gigabytes, with two decimals.
        /// </summary>
        public string TotalRAM_InGB
        {
            get { return ToGB(ReadMemoryStatus().ullTotalPhys); }
        }

        /// <summary>
        /// The available memory in gigabytes, with two decimals.
        /// </summary>
        public string AvailableRAM_InGB
        {
            get { return ToGB(ReadMemoryStatus().ullAvailPhys); }
        }

        /// <summary>
        /// How to start the display settings tool; null when it is not installed.
        /// </summary>
        public ProcessStartInfo DisplaySettingStartInfo
        {
            get
            {
                string path = ReadToolPath("DisplaySettingsApp");
                return File.Exists(path) ? new ProcessStartInfo(path) : null;
            }
        }

        /// <summary>
        /// The storage tool's path, empty when none is registered.
        /// </summary>
        public string StorageAppString
        {
            get { return ReadToolPath("StorageApp"); }
        }

        /// <summary>
        /// True when the storage tool is installed.
        /// </summary>
        public bool StorageExists
        {
            get { return File.Exists(this.StorageAppString); }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The string that the byte at <paramref name="offset"/> of the first structure of
        /// <paramref name="type"/> numbers (from 1) among the strings that follow the structure.
        /// </summary>
        private string ReadString(byte type, int offset)
        {
            int position = RawSMBIOSDataHeaderSize;
            while (position + 4 <= this.smbios.Length)
            {
                int length = this.smbios[position + 1];
                int strings = position + length;
                if (this.smbios[position] == type)
                {
                    int number = (offset < length) ? this.smbios[position + offset] : 0;
                    for (int start = strings; number > 0 && start < this.smbios.Length && this.smbios[start] != 0; number--)
                    {
                        int end = Array.IndexOf(this.smbios, (byte)0, start);
                        if (number == 1)
                        {
                            return Encoding.ASCII.GetString(this.smbios, start, end - start).Trim();
                        }
                        start = end + 1;
                    }
                    return string.Empty;
                }
                // The strings end with two zero bytes; the next structure follows them.
                int next = strings;
                while (next + 1 < this.smbios.Length && (this.smbios[next] != 0 || this.smbios[next + 1] != 0))
                {
                    next++;
                }
                position = next + 2;
            }
            return string.Empty;
        }

        private static MEMORYSTATUSEX ReadMemoryStatus()
        {
            MEMORYSTATUSEX status = new MEMORYSTATUSEX();
            GlobalMemoryStatusEx(status);
            return status;
        }

        private static string ToGB(ulong bytes)
        {
            return (bytes / BytesPerGB).ToString("F2", CultureInfo.CurrentCulture);
        }

        private static string ReadToolPath(string valueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ToolsRegistryKey))
            {
                return (key == null) ? string.Empty : key.GetValue(valueName, string.Empty).ToString();
            }
        }
    }
}
