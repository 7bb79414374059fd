using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Win32;
using PelsaTor.Common;
using PelsaTor.Common.NetworkDetect;
using PelsaTor.Presentation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The active supported adapter, found through NetworkMonitor and NetworkDevice, and the
    /// System Overview page's network widget.
    /// </summary>
    public class NetworkTests
    {
        /// <summary>
        /// One entry under the network adapter class; every test writes the same 0000 entry.
        /// </summary>
        private const string Adapters = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}\0000";
        private const string Devices = @"SYSTEM\CurrentControlSet\Enum\";

        /// <summary>
        /// Read once for the class, so the machine needs at least one connected adapter.
        /// </summary>
        private static readonly NetworkInterface Adapter = NetworkDetect.GetConnectedAdaptersNET()[0];

        /// <summary>
        /// A host whose default route goes through the machine's first connected adapter.
        /// </summary>
        private static Host RoutedHost()
        {
            Host host = new Host();
            // A zero destination and zero mask make this the default route. The metric column, 25,
            // is what the Metric asserts below expect.
            host.Write("proc/net/route", "Iface\tDestination\tGateway\tFlags\tRefCnt\tUse\tMetric\tMask\n" +
                Adapter.Id + "\t00000000\t010200C0\t0003\t0\t0\t25\t00000000");
            return host;
        }

        private static void RegisterAdapter(string netCfgId, string driverDesc, string hardwareId, string deviceInstanceId)
        {
            using (RegistryKey key = Host.Key(Adapters))
            {
                key.SetValue("NetCfgInstanceId", netCfgId);
                key.SetValue("DriverDesc", driverDesc);
                key.SetValue("MatchingDeviceId", hardwareId);
                // With no DeviceInstanceID there is no parent device to look up.
                if (deviceInstanceId != null)
                {
                    key.SetValue("DeviceInstanceID", deviceInstanceId);
                }
            }
        }

        [Fact]
        public void AnAdapterWhoseHardwareIdIsListedIsTheActiveSupportedDevice()
        {
            using (RoutedHost())
            {
                // The NetCfgInstanceId matches the routed adapter and the description does not, so
                // the hardware ID makes the match.
                RegisterAdapter(Adapter.Id, "other", @"PCI\VEN_8086&DEV_10EA&SUBSYS_00001028", @"PCI\X\1");
                NetworkDevice device = NetworkMonitor.Instance.ActiveSupportedDevice;
                Assert.Equal(Adapter.Id, device.NetCfgId);
                Assert.Equal(TechnologyType.Ethernet, device.Technology);
                Assert.Equal(25, device.Metric);
            }
        }

        [Fact]
        public void TheParentDeviceFoundByDescriptionGivesTheTechnologyWhenTheAdapterIsNotListed()
        {
            using (RoutedHost())
            {
                // The NetCfgInstanceId differs from the adapter's Id, so this entry is found only
                // through its description.
                RegisterAdapter("{not-this-adapter}", Adapter.Description, @"USB\VID_0000&PID_0000", @"USB\CHILD\1");
                Host.Key(Devices + @"USB\CHILD\1").SetValue("Parent", @"USB\MODEM\1");
                // The first string of the parent's HardwareID is the one reported as HardwareId.
                Host.Key(Devices + @"USB\MODEM\1").SetValue("HardwareID", new[] { @"USB\VID_413C&PID_8186&REV_0001", @"USB\VID_413C&PID_8186" });
                NetworkDevice device = NetworkMonitor.Instance.ActiveSupportedDevice;
                Assert.Equal(@"USB\VID_413C&PID_8186&REV_0001", device.HardwareId);
                Assert.Equal(TechnologyType.WWAN, device.Technology);
            }
        }

        [Fact]
        public void WithoutAListedAdapterThereIsNoActiveSupportedDevice()
        {
            using (RoutedHost())
            {
                // With the hardware ID unlisted there is no supported device, yet the routed
                // adapter is still the active device.
                RegisterAdapter(Adapter.Id, Adapter.Description, @"PCI\VEN_1234&DEV_0001", null);
                Assert.Null(NetworkMonitor.Instance.ActiveSupportedDevice);
                Assert.Equal(Adapter.Id, NetworkMonitor.Instance.ActiveDevice.NetCfgId);
            }
        }

        private class Modem : NetworkInterface
        {
            public override string Id { get { return "{modem}"; } }
            public override string Description { get { return "Modem"; } }
            public override NetworkInterfaceType NetworkInterfaceType { get { return NetworkInterfaceType.GenericModem; } }
        }

        [Fact]
        public void ARasModemWhoseOwnIdIsNotListedTakesTheTechnologyOfAListedModem()
        {
            // No route is needed, because the modem is passed straight to NetworkDevice.
            using (new Host())
            {
                RegisterAdapter("{modem}", "Modem", @"MDM\UNLISTED", null);
                // Only the modem class entry holds a listed ID, and that ID gives WWAN.
                Host.Key(@"SYSTEM\CurrentControlSet\Control\Class\{4D36E96D-E325-11CE-BFC1-08002BE10318}\0000").SetValue("MatchingDeviceId", @"USB\VID_413C&PID_8186");
                NetworkDevice device = new NetworkDevice(new Modem());
                Assert.True(device.IsSupported);
                Assert.Equal(TechnologyType.WWAN, device.Technology);
            }
        }

        [Fact]
        public void ReadersWaitWhileAnAddressChangeRebuildsTheDeviceList()
        {
            using (RoutedHost())
            {
                NetworkMonitor monitor = NetworkMonitor.Instance;
                // Twenty rebuilds run on another thread; every read on this thread must still see
                // the routed adapter.
                Thread changes = new Thread(() =>
                {
                    for (int i = 0; i < 20; i++)
                    {
                        Host.Call(monitor, "OnNetworkAddressChanged", null, EventArgs.Empty);
                    }
                });
                changes.Start();
                while (changes.IsAlive)
                {
                    Assert.Equal(Adapter.Id, monitor.ActiveDevice.NetCfgId);
                }
            }
        }

        [Fact]
        public void TheWidgetShowsTheSupportedAdapterOrNoAvailableNetworks()
        {
            using (RoutedHost())
            {
                ControlNetworkConnection none = new ControlNetworkConnection();
                Assert.Equal("No Available Networks", Host.Text(none, "torritixLabelTechnology"));

                RegisterAdapter(Adapter.Id, "other", @"PCI\VEN_8086&DEV_10EA", null);
                // Drops the monitor built for the first widget, so the next one reads the entry
                // registered above.
                Host.SetNetworkMonitor(null);
                ControlNetworkConnection connected = new ControlNetworkConnection();
                Assert.Equal("Ethernet", Host.Text(connected, "torritixLabelTechnology"));
                Assert.Equal("Connected", Host.Text(connected, "torritixLabelConnected"));
            }
        }

        [Fact]
        public void ATechnologyWithoutTextThrows()
        {
            Assert.Throws<ApplicationException>(() => TechnologyTypeText.MapTechnologyEnumToText(TechnologyType.NoTechType));
        }
    }

    public class TraceTests
    {
        private class Recorder : TraceListener
        {
            public readonly List<string> Lines = new List<string>();

            /// <summary>
            /// Only WriteLine calls are counted.
            /// </summary>
            public override void Write(string message)
            {
            }

            public override void WriteLine(string message)
            {
                this.Lines.Add(message);
            }
        }

        [Fact]
        public void OnlyMessagesBelowTheSwitchLevelAreWritten()
        {
            Recorder recorder = new Recorder();
            Trace.Listeners.Add(recorder);
            // The switch is static, so its level is restored in finally for other tests.
            TraceLevel level = SMTraceUtility.Switch.Level;
            try
            {
                // At Warning, the Level1 message and the Critical event are written, and the
                // Level3 and Information ones are not. Each written line ends with its level in
                // brackets.
                SMTraceUtility.Switch.Level = TraceLevel.Warning;
                SMTraceUtility.Info((int)SMTraceLevel.Level1, "kept");
                SMTraceUtility.Trace((int)SMTraceLevel.Level3, "dropped");
                SMTraceUtility.Trace(TraceEventType.Critical, "critical");
                SMTraceUtility.Trace(TraceEventType.Information, "information");
                Assert.Equal(2, recorder.Lines.Count);
                Assert.EndsWith("[1] kept", recorder.Lines[0]);
                Assert.EndsWith("[0] critical", recorder.Lines[1]);
            }
            finally
            {
                SMTraceUtility.Switch.Level = level;
                Trace.Listeners.Remove(recorder);
            }
        }
    }
}
