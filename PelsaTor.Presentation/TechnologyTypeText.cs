/*
 * Turns a TechnologyType value into display text by returning the string that SR.GetString finds
 * under a fixed key for that value, so callers get text rather than enum names.
 */
using System;
using System.Text;

using PelsaTor.Common;

namespace PelsaTor.Presentation
{
    public static class TechnologyTypeText
    {
        public static String MapTechnologyEnumToText(TechnologyType typeEnum)
        {
            switch (typeEnum)
            {
                case TechnologyType.Bluetooth:
                    return SR.GetString("TechnologyType_Bluetooth");

                case TechnologyType.GPS:
                    return SR.GetString("TechnologyType_GPS");

                case TechnologyType.Ethernet:
                    return SR.GetString("TechnologyType_Ethernet");

                case TechnologyType.WAN:
                    return SR.GetString("TechnologyType_WAN");

                case TechnologyType.WLAN:
                    return SR.GetString("TechnologyType_WLAN");

                case TechnologyType.WWAN:
                    return SR.GetString("TechnologyType_WWAN");

                // Any value without its own case, such as a new enum member or an integer cast to
                // the enum, throws instead of returning text.
                default:
                    throw new ApplicationException("TechnologyType " + typeEnum + " is not implemented");
            }
        }
    }
}
