using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;


using PelsaTor.Common;
using PelsaTor.Common.NetworkDetect;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// Sorted by Metric, lowest first. A device whose Metric was never set keeps Int32.MaxValue and
    /// sorts last.
    /// </summary>
    internal class NetworkDevice: IComparable<NetworkDevice>
    {
        internal NetworkDevice()
        {
        }

        internal NetworkDevice(TechnologyType technology)
        {
            _technology = technology;
        }

        internal NetworkDevice(NetworkInterface networkInterface)
        {
            this.NetworkInterface = networkInterface;
        }

        //For any wireless and Cellular returning the description.
        public string Description
        {
            get { return _description; }
            set 
            {
                // Once a NetworkInterface is set, the description comes from it and assignments
                // here are ignored.
                if (_networkInterface == null)
                {
                    _description = value;
                    //Finding the hardware id using description name.
                    HardwareId = NetworkDetect.GetHardwareIDFromDescription(_description);
                }
            }
        }
        
        public int CompareTo(NetworkDevice other)
        {
            // other must not be null.
            return this._metric.CompareTo(other.Metric);
        }

        public string HardwareId
        {
            get { return _hardwareId; }
            private set
            {
                _hardwareId = value;
                // Every change of ID recomputes IsSupported. The check may set this property again
                // to a parent ID; that inner call matches at once, so it stops one level down.
                _isSupported = IsDeviceSupported();
            }
        }

        public int Metric
        {
            set { _metric = value; }
            get { return _metric; }
        }

        

        public NetworkInterface NetworkInterface
        {
            get { return _networkInterface; }
            internal set 
            { 
                _networkInterface = value;

                if (_networkInterface != null)
                {
                    _description = _networkInterface.Description;

                    // NetCfgId is read from the interface just stored, so that assignment must
                    // come first. The ID from the configuration ID is preferred and the
                    // description is only a fallback.
                    if (!String.IsNullOrEmpty(this.NetCfgId))
                    {
                        HardwareId = NetworkDetect.GetHardwareID(this.NetCfgId);
                    }

                    if (String.IsNullOrEmpty(HardwareId))
                    {
                        HardwareId = NetworkDetect.GetHardwareIDFromDescription(_networkInterface.Description);
                    }

                    // IsSupported has already been refreshed by the HardwareId assignments above,
                    // so it reflects the final ID, possibly a parent's.
                    if (IsSupported && !String.IsNullOrEmpty(HardwareId))
                    {
                        _technology = GetSupportedAdapterTechnologyType(HardwareId);
                    }
                    else
                    {
                        _technology = NetworkDetect.GetAdapterTechnologyType(_networkInterface);
                    }
                }
                else
                {
                    _description = null;
                    HardwareId = null;
                    _technology = TechnologyType.AdapterTypeNone;
                }
            }
        }

        /// <summary>
        /// The first entry in HardwareIDs order that occurs inside the ID wins, so order matters
        /// when one entry contains another. Devices needs a key for every entry.
        /// </summary>
        private TechnologyType GetSupportedAdapterTechnologyType(string hardwareId)
        {
            //Find the index of the supported adapter in the hardwareId.
            foreach (String supportedAdapter in SupportedDevices.HardwareIDs)
            {
                if (NetworkDetect.StringContains_CultureAndCaseInsensitive(hardwareId, supportedAdapter))
                {
                    return SupportedDevices.Devices[supportedAdapter];
                }
            }

            return TechnologyType.AdapterTypeNone;
        }
        
        public string NetCfgId
        {
            get
            {
                if (this.NetworkInterface != null)
                {
                    return this.NetworkInterface.Id;
                }
                else
                {
                    return null;
                }
            }
        }

        public TechnologyType Technology
        {
            get { return _technology; }
        }

        public bool IsSupported
        {
            get { return _isSupported; }
        }

        private bool IsDeviceSupported()
        {
            return IsDeviceSupported(SupportedDevices.HardwareIDs);
        }

        /// <summary>
        /// Tries the device's own ID first, then the parent by configuration ID, then the parent by
        /// description, and for RAS modems the list of modem IDs.
        /// </summary>
        private bool IsDeviceSupported(List<string> supportedIds)
        {
            if (IsDeviceSupported(HardwareId, supportedIds))
            {
                return true;
            }

            //Get the parent hardware id for the network device 
            string parentHardwareID = NetworkDetect.GetParentHardwareID(this.NetCfgId);

            //If parentHardwareID is null and the networkInterface of the networkDevice is not null then
            //NETCFG_INSTANCE_ID is not set for the device and pass the network interface to the API to fetch 
            //NETCFG_INSTANCE_ID associated with the device and then get the parent hardware id.
            if (String.IsNullOrEmpty(parentHardwareID) && this._networkInterface != null)
            {
                parentHardwareID = NetworkDetect.GetParentHardwareIDFromDescription(NetworkInterface.Description);
            }

            //If the Parent Hardware ID is still not found and the network interface described type is RAS modem then get the list of RAS modems and then find the parent hardware id.
            if (String.IsNullOrEmpty(parentHardwareID) && this._networkInterface != null &&
                NetworkDetect.GetAdapterTechnologyType(NetworkInterface) == TechnologyType.AdapterTypeRasModem)
            {
                // A match on any listed modem ID counts, and that ID replaces HardwareId, as a
                // parent's does below, so the technology lookup uses it.
                string[] rasModemsID = NetworkDetect.GetRASModemsID();
                foreach (String rasModemID in rasModemsID)
                {
                    //Find the RAS Hardware ID with Parent Hardware ID
                    if (IsDeviceSupported(rasModemID, supportedIds))
                    {
                        HardwareId = rasModemID;
                        return true;
                    }
                }

                return false;
            }

            bool retVal = IsDeviceSupported(parentHardwareID, supportedIds);
            if (retVal)
            {
                // The matching parent ID replaces HardwareId, so the technology lookup uses it.
                HardwareId = parentHardwareID;
            }
            return retVal;
        }

        private static bool IsDeviceSupported(string hardwareID, List<string> supportedIds)
        {
            //A hardwareID may not be defined.  
            //This occurs if there is no associated adapter on the machine.
            if (String.IsNullOrEmpty(hardwareID))
                return false;

            if (supportedIds == null)
                return false;

            // This is a substring test: the ID only has to contain a supported ID somewhere.
            foreach (string supportedId in supportedIds)
            {
                //Look for a case insensitive match that is both 
                //culture and text encoding independent.
                if (NetworkDetect.StringContains_CultureAndCaseInsensitive(hardwareID, supportedId))
                    return true;
            }

            return false;
        }

        private NetworkInterface _networkInterface;
        private TechnologyType _technology;
        private string _hardwareId;
        private string _description;
        private Int32 _metric = Int32.MaxValue;
        private bool _isSupported;

    }
    
}
