using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PowerPluginDLL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Power page as PowerImplementation1 hosts it.
    /// </summary>
    public class PowerTests
    {
        private static VistaPowerUserControl1 Page()
        {
            // The plugin is called in host order before its ContentPanel is read.
            PowerImplementation1 plugin = new PowerImplementation1();
            plugin.OnInitialize();
            plugin.OnSelected();
            return (VistaPowerUserControl1)plugin.ContentPanel;
        }

        [Fact]
        public void OnBatteryThePageShowsChargeTimeMakerAndProfile()
        {
            // 30000000 energy / 12000000 power = 2.5 hours, shown as "2 hours and 30 minutes".
            using (Host host = new Host().Battery(57, "Discharging", false, 30000000, 12000000))
            {
                host.Write("sys/class/power_supply/BAT0/manufacturer", "Torritix");
                host.Write("sys/firmware/acpi/platform_profile", "low-power");
                VistaPowerUserControl1 page = Page();
                Assert.Equal("On battery", Host.Text(page, "PowerType"));
                Assert.Equal("57% (2 hours and 30 minutes remaining)", Host.Text(page, "BatteryCharge"));
                Assert.Equal("Battery Manufacturer: Torritix", Host.Text(page, "BattMfgLabel"));
                Assert.Equal("Current Power Profile: Power saver", Host.Text(page, "CurrentPowerProfileLabel"));
            }
        }

        [Fact]
        public void OnACWithChargingDisabledThePowerTypeSaysSo()
        {
            using (Host host = new Host().Battery(80, "Not charging", true))
            {
                // The bracketed word is the selected behaviour, and here it disables charging.
                host.Write("sys/class/power_supply/BAT0/charge_behaviour", "auto [inhibit-charge]");
                VistaPowerUserControl1 page = Page();
                Assert.Equal("AC in use (Battery charging disabled)", Host.Text(page, "PowerType"));
                Assert.Equal("80%", Host.Text(page, "BatteryCharge"));
            }
        }

        [Fact]
        public void WithoutABatteryTheChargeIsHidden()
        {
            using (Host host = new Host())
            {
                // AC files only, with no BAT0 folder.
                host.Write("sys/class/power_supply/AC/type", "Mains").Write("sys/class/power_supply/AC/online", "1");
                VistaPowerUserControl1 page = Page();
                using (Host.Show(page))
                {
                    Assert.Equal("No battery", Host.Text(page, "PowerType"));
                    Assert.False(Host.Get<Control>(page, "BatteryCharge").Visible);
                }
            }
        }

        [Fact]
        public void TheBatteryMessagesUpdateThePage()
        {
            using (Host host = new Host().Battery(80, "Not charging", true))
            {
                host.Write("sys/class/power_supply/BAT0/manufacturer", "Torritix");
                VistaPowerUserControl1 page = Page();
                Assert.Equal("AC in use", Host.Text(page, "PowerType"));

                // The message ID comes from the page itself; PreFilterMessage returning true means
                // the page handled it.
                Message chargeDisabled = Message.Create(IntPtr.Zero, (int)page.wm_battery_charge_disable_change, new IntPtr(1), IntPtr.Zero);
                Assert.True(page.PreFilterMessage(ref chargeDisabled));
                Assert.Equal("AC in use (Battery charging disabled)", Host.Text(page, "PowerType"));

                // The maker file changes before the insertion message, and the label is checked
                // only after it.
                host.Write("sys/class/power_supply/BAT0/manufacturer", "Other");
                Message inserted = Message.Create(IntPtr.Zero, (int)page.wm_battery_insertion_removal, new IntPtr(1), IntPtr.Zero);
                Assert.True(page.PreFilterMessage(ref inserted));
                Assert.Equal("Battery Manufacturer: Unknown", Host.Text(page, "BattMfgLabel"));
            }
        }

        [Fact]
        public void TheChargeDisabledImageLoadsWhoeverFirstUsesThePage()
        {
            // The class constructor has already run in this domain, so a fresh domain is what
            // makes it run again.
            AppDomain domain = AppDomain.CreateDomain("host", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack takes a static method, so no object has to cross into the other
                // domain.
                domain.DoCallBack(InitializePage);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void InitializePage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(VistaPowerUserControl1).TypeHandle);
        }
    }
}
