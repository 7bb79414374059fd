using System;
using System.Runtime.InteropServices;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// ACLineStatus
    /// </summary>
    public enum ACLineStatus : byte
    {
        /// <summary>
        /// Offline mode – not plugged in
        /// </summary>
        Offline = 0,
        /// <summary>
        /// Online mode – plugged in
        /// </summary>
        Online = 1,
        /// <summary>
        /// Unknown mode
        /// </summary>
        Unknown = 255
    }

    /// <summary>
    /// BatteryFlag
    /// </summary>
    [Flags]
    public enum BatteryFlag : byte
    {
        /// <summary>
        /// MEDIUM = between 33% and 66%
        /// </summary>
        Medium = 0,
        /// <summary>
        /// HIGH = more than 66%
        /// </summary>
        High = 1,
        /// <summary>
        /// LOW = less than 33%
        /// </summary>
        Low = 2,
        /// <summary>
        /// CRITICAL = less than 5%
        /// </summary>
        Critical = 4,
        /// <summary>
        /// Charging
        /// </summary>
        Charging = 8,
        /// <summary>
        /// No Battery
        /// </summary>
        NoSystemBattery = 128,
        /// <summary>
        /// Unknown status - unable to read the battery flag information
        /// </summary>
        Unknown = 255
    }

    /// <summary>
    /// SYSTEM_POWER_STATUS, as GetSystemPowerStatus fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class SystemPowerStatus
    {
        public ACLineStatus _ACLineStatus;
        public BatteryFlag _BatteryFlag;
        public byte _BatteryLifePercent;
        public byte _Reserved1;
        public int _BatteryLifeTime;
        public int _BatteryFullLifeTime;
    }
}
