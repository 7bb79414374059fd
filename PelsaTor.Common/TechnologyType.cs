namespace PelsaTor.Common
{
    /// <summary>
    /// Network technologies. SupportedDevices.xml gives them as these integers.
    /// </summary>
    public enum TechnologyType
    {
        NoTechType = 0,
        WLAN = 1,
        WWAN = 2,
        Bluetooth = 4,
        GPS = 8,
        WAN = 16,
        Ethernet = 32,
        AdapterTypeNone = 64,
        AdapterTypeRasModem = 128
    }
}
