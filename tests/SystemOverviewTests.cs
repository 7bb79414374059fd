/*
 * xUnit tests that build the System Overview page through SystemOverviewPlugin and check its
 * battery, ADBM, security-device and System Information behaviour. They also check how
 * SupportedDevices reads its device list. Each test opens a Host in a using block and sets it up
 * before the page is created, so the page reads the prepared battery state, files and registry
 * values. CreatePage is the single way the page is built, and WaitFor polls for effects that
 * happen later.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PelsaTor.Common;
using PelsaTor.Presentation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The System Overview page as SystemOverviewPlugin creates it.
    /// </summary>
    public class SystemOverviewTests
    {
        /// <summary>
        /// Reads ContentPanel only after OnSelected has run, then casts it, so a panel of another
        /// type fails here with InvalidCastException.
        /// </summary>
        private static ControlSystemOverview CreatePage()
        {
            SystemOverviewPlugin plugin = new SystemOverviewPlugin();
            plugin.OnSelected();
            return (ControlSystemOverview)plugin.ContentPanel;
        }

        [Fact]
        public void OnBatteryTheChargeShowsHoursAndMinutesLeftWithTheSchemeAndState()
        {
            // The expected times match the fourth argument divided by the fifth: 30000000 /
            // 12000000 = 2.5, shown as "2:30".
            using (Host host = new Host().Battery(57, "Discharging", false, 30000000, 12000000))
            {
                host.Write("sys/firmware/acpi/platform_profile", "performance");
                TorritixBatteryLevel level = CreatePage().BatteryLevel;
                Assert.Equal("57% remaining (2:30)", Host.Text(level, "torritixLabelCharge"));
                Assert.Equal("Battery Mode", Host.Text(level, "torritixLabelBatteryUse"));
                Assert.Equal("High performance", level.PowerScheme);
            }
        }

        [Fact]
        public void UnderAnHourOnlyMinutesAreShownAndALowBatteryIsNamed()
        {
            // Here 6000000 / 12000000 = 0.5, which is under an hour, so the expected text is "30
            // min" rather than "0:30".
            using (Host host = new Host().Battery(20, "Discharging", false, 6000000, 12000000))
            {
                TorritixBatteryLevel level = CreatePage().BatteryLevel;
                Assert.Equal("20% remaining (30 min)", Host.Text(level, "torritixLabelCharge"));
                Assert.Equal("Low Battery", Host.Text(level, "torritixLabelBatteryUse"));
            }
        }

        [Fact]
        public void OnACOnlyThePercentageIsShown()
        {
            using (Host host = new Host().Battery(80, "Charging", true))
            {
                TorritixBatteryLevel level = CreatePage().BatteryLevel;
                Assert.Equal("AC Power", Host.Text(level, "torritixLabelBatteryUse"));
                // Builds the expected text with the current culture's P0 format, so the check
                // holds whatever percent layout that culture uses.
                Assert.Equal(0.8f.ToString("P0", Thread.CurrentThread.CurrentCulture), Host.Text(level, "torritixLabelCharge"));
            }
        }

        [Fact]
        public void ADesktopHidesTheChargeTexts()
        {
            // No Battery call is made on this Host, and the test expects SystemInfo.IsDesktop to
            // be true.
            using (Host host = new Host())
            {
                ControlSystemOverview page = CreatePage();
                using (Host.Show(page))
                {
                    Assert.True(SystemInfo.IsDesktop);
                    Assert.False(Host.Get<Control>(page.BatteryLevel, "torritixLabelCharge").Visible);
                    Assert.False(Host.Get<Control>(page.BatteryLevel, "torritixLabelBatteryUse").Visible);
                }
            }
        }

        [Fact]
        public void AnAdbmMessageIsSplitOverTheAdbmLinesInPlaceOfTheCharge()
        {
            using (Host host = new Host().Battery(57, "Discharging", false))
            {
                // Points the PWR SupportDLL value at the built native PwrSupport.dll before the
                // page is created, so the page can read the ADBM text.
                Host.Key(@"Software\Torritix\TorritixControlPoint\PWR").SetValue("SupportDLL", Path.Combine(Host.Repo, "out", "native", "PwrSupport.dll"));
                host.Write("dcp/adbm", "The attached AC adapter is not supported and the battery will not be charged by it");
                ControlSystemOverview page = CreatePage();
                using (Host.Show(page))
                {
                    // The expected break falls after "and", so the message is split across the
                    // ADBM2 and ADBM3 labels.
                    Assert.Equal("The attached AC adapter is not supported and", Host.Text(page.BatteryLevel, "torritixLabelADBM2"));
                    Assert.Equal("the battery will not be charged by it", Host.Text(page.BatteryLevel, "torritixLabelADBM3"));
                    Assert.False(Host.Get<Control>(page.BatteryLevel, "torritixLabelCharge").Visible);
                }
            }
        }

        [Fact]
        public void TheSecurityDevicesComponentReportsTheInstalledDevices()
        {
            using (Host host = new Host())
            {
                Host.Key(@"Software\Torritix\TorritixControlPoint\USC").SetValue("SecurityDeviceInfo", Path.Combine(Host.Repo, "out", "stubs", "SecurityDeviceInfo.dll"));
                // The newline-separated names written here are expected back joined with ", ".
                host.Write("dcp/security_devices", "Fingerprint Reader\nSmart Card Reader");
                ControlSystemOverview page = CreatePage();
                TorritixSecurityDevices widget = Host.Get<TorritixSecurityDevices>(page, "torritixSecurityDevices");
                Assert.Equal("Fingerprint Reader, Smart Card Reader", widget.InstalledDevices);

                // A status without a device text empties the list.
                Type status = Host.Get<Assembly>(page, "securityAssembly").GetType("SecurityDeviceInfoNS.DeviceInfoEventArgs");
                // Wraps null in a one-element array so Activator picks the constructor with one
                // parameter; a bare null would mean no arguments at all.
                Host.Call(page, "OnSecurityDevicesChanged", null, Activator.CreateInstance(status, new object[] { null }));
                Assert.Equal(string.Empty, widget.InstalledDevices);

                // A component that does not load is left out, and the page still opens.
                Host.Key(@"Software\Torritix\TorritixControlPoint\USC").SetValue("SecurityDeviceInfo", Path.Combine(host.Root, "SecurityDeviceInfo.dll"));
                // Builds a fresh page after the registry value changes, so the new path is the one
                // used when the component is loaded.
                Assert.Equal(string.Empty, Host.Get<TorritixSecurityDevices>(CreatePage(), "torritixSecurityDevices").InstalledDevices);
            }
        }

        [Fact]
        public void TheSystemInformationLinkRaisesTheOpenWindowOrStartsTheProgram()
        {
            using (Host host = new Host())
            {
                ControlSystemOverview page = CreatePage();
                Host.Key(@"Software\Microsoft\Shared Tools Location").SetValue("MSInfo", Path.Combine(Host.Repo, "stubs", "bin"));
                // Calls the private link handler through reflection with null sender and event
                // args, as a click would.
                Host.Call(page, "torritixButtonSystemInformation_LinkClicked", null, null);
                // The launch shows up later, so the test polls for the record instead of reading
                // it once.
                Assert.True(WaitFor(() => host.Read("dcp/launched").Contains("MSInfo32.exe")));

                // The started program opened its window, so the link now raises it.
                Host.Call(page, "torritixButtonSystemInformation_LinkClicked", null, null);
                Assert.StartsWith("raise 4096 ", host.Read("dcp/posted"));
                // Exactly one launch line must remain, so the second click raised the open window
                // and did not start another copy.
                Assert.Single(host.Read("dcp/launched").Trim().Split('\n'));
            }
        }

        /// <summary>
        /// Polls up to 50 times with 100 ms sleeps, about five seconds, then checks one last time,
        /// so a condition that turns true during the final sleep still passes.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 50 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }
    }

    /// <summary>
    /// The supported devices list: a SupportedDevices.xml beside the exe, else the built-in one.
    /// </summary>
    public class SupportedDevicesTests : IDisposable
    {
        /// <summary>
        /// Places the file beside the assembly that holds SupportedDevices, where the list looks
        /// for an override.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetDirectoryName(typeof(SupportedDevices).Assembly.Location), "SupportedDevices.xml");
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own Host.
        /// </summary>
        private readonly Host host = new Host();

        public void Dispose()
        {
            // Removes the override after each test so later tests see the built-in list;
            // File.Delete does not throw when the file is missing.
            File.Delete(this.file);
            this.host.Dispose();
        }

        [Fact]
        public void AFileBesideTheExeIsReadByTheRulesOfReadXml()
        {
            // A appears twice but is expected once in HardwareIDs, and its expected type is WLAN.
            // B shows that attribute order does not matter. C uses lower-case element and
            // attribute names, is still listed, and gets NoTechType.
            File.WriteAllText(this.file, "<SupportedDevices>" +
                "<Device HardwareID=\"A\" TechnologyType=\"1\" />" +
                "<Device TechnologyType=\"2\" HardwareID=\"B\" />" +
                "<Device HardwareID=\"A\" TechnologyType=\"4\" />" +
                "<device hardwareid=\"C\" /></SupportedDevices>");
            Assert.Equal(new[] { "A", "B", "C" }, SupportedDevices.HardwareIDs);
            Assert.Equal(TechnologyType.WLAN, SupportedDevices.Devices["A"]);
            Assert.Equal(TechnologyType.NoTechType, SupportedDevices.Devices["B"]);
            Assert.Equal(TechnologyType.NoTechType, SupportedDevices.Devices["C"]);
        }

        [Fact]
        public void AFileThatDoesNotParseFallsBackToTheBuiltInList()
        {
            // "x" is not a valid TechnologyType, so the file does not parse and the built-in list
            // is expected instead.
            File.WriteAllText(this.file, "<SupportedDevices><Device HardwareID=\"A\" TechnologyType=\"x\" /></SupportedDevices>");
            Assert.Contains(@"ROOT\WANARP", SupportedDevices.HardwareIDs);
            Assert.Equal(TechnologyType.WAN, SupportedDevices.Devices[@"ROOT\WANARP"]);
        }
    }
}
