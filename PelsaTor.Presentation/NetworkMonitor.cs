/*
 * Keeps a list of connected network devices, rebuilt from the network adapters, WAN connections
 * and the routing table, and notifies subscribers when addresses change. A single lazily created
 * instance subscribes to NetworkChange.NetworkAddressChanged. Each notification rebuilds the list
 * under a lock on the list itself and then raises NetworkStateChanged with the highest-priority
 * device. Readers sort that same list in place to pick the active device, so the order seen
 * through ConnectedDevices follows the last sort.
 */
using System.Net.NetworkInformation;
using System.Collections.Generic;
using PelsaTor.Common;
using PelsaTor.Common.NetworkDetect;
using System;

namespace PelsaTor.Presentation
{
    class NetworkMonitor
    {
        private static NetworkMonitor _instance;

        internal event NetworkStateChangedEventHandler NetworkStateChanged;

        private readonly List<NetworkDevice> _connectedDevices;

        #region Properties

        /// <summary>
        /// Created on first access; the constructor builds the initial list before the instance is
        /// returned.
        /// </summary>
        public static NetworkMonitor Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NetworkMonitor();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Returns first network device from sorted by priority list of connected
        /// devices.
        /// </summary>
        public NetworkDevice ActiveDevice
        {
            get 
            {
                // Sorts the shared list in place using NetworkDevice's own ordering. This also
                // reorders ConnectedDevices for other readers. The lock keeps a rebuild on the
                // network thread from changing the list meanwhile.
                lock (_connectedDevices)
                {
                    _connectedDevices.Sort();

                    if(_connectedDevices.Count > 0)
                    {
                        return _connectedDevices[0];
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// Works like ActiveDevice but skips entries whose IsSupported is false; returns null when
        /// none qualifies.
        /// </summary>
        public NetworkDevice ActiveSupportedDevice
        {
            get
            {
                lock (_connectedDevices)
                {
                    _connectedDevices.Sort();
                    foreach(NetworkDevice device in _connectedDevices)
                    {
                        if(device.IsSupported)
                        {
                            return device;
                        }
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// Count of devices from the supported list that are connected.
        /// </summary>
        public int ConnectedSupportedDevicesCount
        {
            get
            {
                int count = 0;
                if (_connectedDevices != null)
                {
                    lock (_connectedDevices)
                    {
                        foreach (NetworkDevice device in _connectedDevices)
                        {
                            if (device.IsSupported)
                            {
                                count++;
                            }
                        }
                    }
                }

                return count;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. It is cleared and refilled under a lock on itself, so
        /// callers that enumerate it should hold the same lock.
        /// </summary>
        public List<NetworkDevice> ConnectedDevices
        {
            get { return _connectedDevices; }
        }
        #endregion

        private NetworkMonitor()
        {
            _connectedDevices = new List<NetworkDevice>();

            // Fills the list before subscribing, so the instance has data even if no address
            // change ever arrives.
            UpdateDevices();

            // If subscribing fails, the exception is swallowed and the list stays at its initial
            // snapshot.
            try
            {
                NetworkChange.NetworkAddressChanged += 
                        new NetworkAddressChangedEventHandler(OnNetworkAddressChanged);
            }
            catch (Exception)
            {
            }
        }

        private void OnNetworkAddressChanged(object sender, EventArgs e)
        {
            UpdateDevices();
            if (NetworkStateChanged != null)
            {
                NetworkStateChangedEventHandler handler = NetworkStateChanged;
                if (handler != null)
                {
                    // ActiveDevice sorts the freshly rebuilt list, so subscribers get its first
                    // entry, or null when nothing is connected.
                    handler.Invoke(ActiveDevice);
                }
            }
        }

        private void UpdateDevices()
        {
            lock (_connectedDevices)
            {
                // Rebuilt from scratch each time. WAN entries carry only a description and no
                // NetworkInterface.
                _connectedDevices.Clear();

                foreach (NetworkInterface net in NetworkDetect.GetConnectedAdaptersNET())
                {
                    _connectedDevices.Add(new NetworkDevice(net));
                }

                foreach (string wan in NetworkDetect.GetConnectedWanAdapters())
                {
                    _connectedDevices.Add(new NetworkDevice(TechnologyType.WAN) {Description = wan});
                }

                // Metrics are set before removal so that a PPP interface's route metric can be
                // copied to its WAN entry.
                SetConnectedDevicesMetric();

                RemoveVirtualWanInterfaces();
            }
        }

        /// <summary>
        /// WAN Virtual interfaces must be deleted to avoid duplication.
        /// </summary>
        private void RemoveVirtualWanInterfaces()
        {
            foreach (NetworkDevice device in _connectedDevices)
            {
                // The PPP interface and the matching WAN entry describe the same connection. Its
                // metric goes to the first WAN entry that has no NetworkInterface.
                if (device.NetworkInterface != null &&
                    device.NetworkInterface.NetworkInterfaceType == NetworkInterfaceType.Ppp)
                {
                    // Set metric for the new added WAN
                    foreach (NetworkDevice newDevice in _connectedDevices)
                    {
                        if (newDevice.NetworkInterface == null &&
                            newDevice.Technology == TechnologyType.WAN)
                        {
                            newDevice.Metric = device.Metric;
                            break;
                        }
                    }

                    // Remove virtual interface
                    _connectedDevices.Remove(device);
                    // Only the first PPP interface is handled per rebuild. Leaving the loop right
                    // after Remove also means the changed list is never enumerated further.
                    break;
                }
            }
        }

        // Sets metric of the first device with default routing path.
        private void SetConnectedDevicesMetric()
        {
            // Determine default routing path metric
            var table = NetworkDetect.GetRouteTable();

            foreach (var row in table.Table)
            {
                // A destination of 0 marks a default route. Example: a row with interface index 12
                // and metric 25 gives 25 to the first device whose IPv4 index is 12. Devices with
                // no default route keep the metric NetworkDevice gave them.
                if (row.dwForwardDest == 0)
                {
                    // Default route found
                    foreach (NetworkDevice device in _connectedDevices)
                    {
                        if (device.NetworkInterface != null &&
                            device.NetworkInterface.GetIPProperties().GetIPv4Properties().Index == row.dwForwardIfIndex)
                        {
                            device.Metric = row.dwForwardMetric1;
                            break;
                        }
                    }
                }
            }
        }
    }
}
