using System.Globalization;
using System.Runtime.InteropServices;
using PelsaTor.Presentation;

namespace PelsaTor.Common
{
    /// <summary>
    /// Facts about the machine and the user's culture that the pages adapt to.
    /// </summary>
    public static class SystemInfo
    {
        [DllImport("Kernel32", EntryPoint = "GetSystemPowerStatus")]
        private static extern bool GetSystemPowerStatus(SystemPowerStatus sps);

        /// <summary>
        /// True when the current UI culture is Arabic.
        /// </summary>
        public static bool IsArabic
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ar"; }
        }

        /// <summary>
        /// True when the machine has no system battery, read from the power status as
        /// <see cref="Battery"/> reads it.
        /// </summary>
        public static bool IsDesktop
        {
            get
            {
                SystemPowerStatus ps = new SystemPowerStatus();
                GetSystemPowerStatus(ps);
                return ps._BatteryFlag == BatteryFlag.NoSystemBattery;
            }
        }
    }
}
