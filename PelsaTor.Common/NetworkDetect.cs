using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace PelsaTor.Common.NetworkDetect
{
    /// <summary>
    /// One row of the IPv4 route table (MIB_IPFORWARDROW).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IpForwardRow
    {
        public uint dwForwardDest;
        public uint dwForwardMask;
        public uint dwForwardPolicy;
        public uint dwForwardNextHop;
        public int dwForwardIfIndex;
        public uint dwForwardType;
        public uint dwForwardProto;
        public uint dwForwardAge;
        public uint dwForwardNextHopAS;
        public int dwForwardMetric1;
        public int dwForwardMetric2;
        public int dwForwardMetric3;
        public int dwForwardMetric4;
        public int dwForwardMetric5;
    }

    /// <summary>
    /// The IPv4 route table.
    /// </summary>
    public class IpForwardTable
    {
        public IpForwardRow[] Table;
    }

    /// <summary>
    /// Finds the connected network adapters and their hardware IDs. Hardware IDs are read where
    /// Windows keeps them: the network and modem device classes under
    /// HKLM\SYSTEM\CurrentControlSet\Control\Class (values NetCfgInstanceId, MatchingDeviceId,
    /// DriverDesc and DeviceInstanceID), and for the parent device HKLM\SYSTEM\CurrentControlSet\Enum,
    /// where the adapter's instance names its Parent and the parent's instance holds its HardwareID.
    /// </summary>
    public static class NetworkDetect
    {
        private const string NetworkClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}";
        private const string ModemClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E96D-E325-11CE-BFC1-08002BE10318}";
        private const string EnumKey = @"SYSTEM\CurrentControlSet\Enum";
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        [DllImport("iphlpapi.dll")]
        private static extern int GetIpForwardTable(IntPtr pIpForwardTable, ref int pdwSize, bool bOrder);

        /// <summary>
        /// The adapters that are up, loopback left out.
        /// </summary>
        public static List<NetworkInterface> GetConnectedAdaptersNET()
        {
            List<NetworkInterface> adapters = new List<NetworkInterface>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    adapters.Add(adapter);
                }
            }
            return adapters;
        }

        /// <summary>
        /// The descriptions of the connected dial-up (PPP) links.
        /// </summary>
        public static List<string> GetConnectedWanAdapters()
        {
            List<string> links = new List<string>();
            foreach (NetworkInterface adapter in GetConnectedAdaptersNET())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ppp)
                {
                    links.Add(adapter.Description);
                }
            }
            return links;
        }

        /// <summary>
        /// The hardware ID of the network adapter with this configuration ID, or null.
        /// </summary>
        public static string GetHardwareID(string netCfgId)
        {
            return ReadAdapterValue("NetCfgInstanceId", netCfgId, "MatchingDeviceId");
        }

        /// <summary>
        /// The hardware ID of the network adapter with this driver description, or null.
        /// </summary>
        public static string GetHardwareIDFromDescription(string description)
        {
            return ReadAdapterValue("DriverDesc", description, "MatchingDeviceId");
        }

        /// <summary>
        /// The hardware ID of the parent device of the adapter with this configuration ID, or null.
        /// </summary>
        public static string GetParentHardwareID(string netCfgId)
        {
            return GetParentHardwareIDOfInstance(ReadAdapterValue("NetCfgInstanceId", netCfgId, "DeviceInstanceID"));
        }

        /// <summary>
        /// The hardware ID of the parent device of the adapter with this driver description, or null.
        /// </summary>
        public static string GetParentHardwareIDFromDescription(string description)
        {
            return GetParentHardwareIDOfInstance(ReadAdapterValue("DriverDesc", description, "DeviceInstanceID"));
        }

        /// <summary>
        /// The hardware IDs of the installed modems.
        /// </summary>
        public static string[] GetRASModemsID()
        {
            List<string> ids = new List<string>();
            using (RegistryKey modems = Registry.LocalMachine.OpenSubKey(ModemClassKey))
            {
                if (modems != null)
                {
                    foreach (string name in modems.GetSubKeyNames())
                    {
                        using (RegistryKey modem = modems.OpenSubKey(name))
                        {
                            string id = modem == null ? null : modem.GetValue("MatchingDeviceId") as string;
                            if (!String.IsNullOrEmpty(id))
                            {
                                ids.Add(id);
                            }
                        }
                    }
                }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// The technology an adapter's interface type stands for.
        /// </summary>
        public static TechnologyType GetAdapterTechnologyType(NetworkInterface adapter)
        {
            switch (adapter.NetworkInterfaceType)
            {
                case NetworkInterfaceType.Ethernet:
                case NetworkInterfaceType.Ethernet3Megabit:
                case NetworkInterfaceType.FastEthernetT:
                case NetworkInterfaceType.FastEthernetFx:
                case NetworkInterfaceType.GigabitEthernet:
                    return TechnologyType.Ethernet;
                case NetworkInterfaceType.Wireless80211:
                    return TechnologyType.WLAN;
                case NetworkInterfaceType.Wwanpp:
                case NetworkInterfaceType.Wwanpp2:
                    return TechnologyType.WWAN;
                case NetworkInterfaceType.Ppp:
                case NetworkInterfaceType.GenericModem:
                    return TechnologyType.AdapterTypeRasModem;
                default:
                    return TechnologyType.AdapterTypeNone;
            }
        }

        /// <summary>
        /// True when <paramref name="text"/> contains <paramref name="value"/>, compared ordinally
        /// without regard to case, so neither culture nor encoding changes the answer.
        /// </summary>
        public static bool StringContains_CultureAndCaseInsensitive(string text, string value)
        {
            return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The IPv4 route table, from GetIpForwardTable; empty when it cannot be read.
        /// </summary>
        public static IpForwardTable GetRouteTable()
        {
            IpForwardTable table = new IpForwardTable();
            table.Table = new IpForwardRow[0];
            int size = 0;
            if (GetIpForwardTable(IntPtr.Zero, ref size, true) != ERROR_INSUFFICIENT_BUFFER)
            {
                return table;
            }
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                if (GetIpForwardTable(buffer, ref size, true) == 0)
                {
                    int rowSize = Marshal.SizeOf(typeof(IpForwardRow));
                    table.Table = new IpForwardRow[Marshal.ReadInt32(buffer)];
                    for (int i = 0; i < table.Table.Length; i++)
                    {
                        table.Table[i] = (IpForwardRow)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + 4 + i * rowSize), typeof(IpForwardRow));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return table;
        }

        /// <summary>
        /// Reads <paramref name="valueName"/> of the network class entry whose
        /// <paramref name="keyName"/> value equals <paramref name="key"/>, or null.
        /// </summary>
        private static string ReadAdapterValue(string keyName, string key, string valueName)
        {
            if (String.IsNullOrEmpty(key))
            {
                return null;
            }
            using (RegistryKey adapters = Registry.LocalMachine.OpenSubKey(NetworkClassKey))
            {
                if (adapters == null)
                {
                    return null;
                }
                foreach (string name in adapters.GetSubKeyNames())
                {
                    using (RegistryKey adapter = adapters.OpenSubKey(name))
                    {
                        if (adapter != null && String.Equals(adapter.GetValue(keyName) as string, key, StringComparison.OrdinalIgnoreCase))
                        {
                            return adapter.GetValue(valueName) as string;
                        }
                    }
                }
            }
            return null;
        }

        private static string GetParentHardwareIDOfInstance(string deviceInstanceId)
        {
            if (String.IsNullOrEmpty(deviceInstanceId))
            {
                return null;
            }
            string parent = ReadEnumValue(deviceInstanceId, "Parent") as string;
            string[] hardwareIds = String.IsNullOrEmpty(parent) ? null : ReadEnumValue(parent, "HardwareID") as string[];
            return (hardwareIds == null || hardwareIds.Length == 0) ? null : hardwareIds[0];
        }

        private static object ReadEnumValue(string deviceInstanceId, string valueName)
        {
            using (RegistryKey device = Registry.LocalMachine.OpenSubKey(EnumKey + @"\" + deviceInstanceId))
            {
                return device == null ? null : device.GetValue(valueName);
            }
        }
    }
}
