using System;

namespace PelsaTor.Presentation
{
    public enum ACLineStatus : byte
    {
        Offline = 0,
        Online = 1,
        Unknown = 255
    }

    [Flags]
    public enum BatteryFlag : byte
    {
        /// <summary>
        /// Medium is zero, so it cannot be tested as a bit. Unknown sets every bit and overlaps all
        /// other flags.
        /// </summary>
        Medium = 0,
        High = 1,
        Low = 2,
        Critical = 4,
        Charging = 8,
        NoSystemBattery = 128,
        Unknown = 255
    }
}
