/*
 * Shows the network monitor's active supported device in a group box. The constructor builds the
 * icon and two labels, subscribes to the monitor's state-change event and fills the labels once.
 * Each later change refreshes them through UpdateNetworkState on the control's own thread. The
 * monitor is a shared singleton, so the subscription made in the constructor has to be removed
 * again in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PelsaTor.Common;
using PelsaTor.Presentation.Properties;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// The network widget of the System Overview page: the active supported adapter's technology,
    /// "Connected" and the technology's icon, or "No Available Networks". The group box title is
    /// the control's Text.
    /// </summary>
    public class ControlNetworkConnection : TorritixUserControl
    {
        private IContainer components;
        private TorritixGroupBox torritixGroupNetwork;
        private PictureBox pictureBoxNetwork;
        private TorritixLabel torritixLabelTechnology;
        private TorritixLabel torritixLabelConnected;

        public ControlNetworkConnection()
        {
            this.components = new Container();
            this.torritixGroupNetwork = new TorritixGroupBox(this.components);
            this.pictureBoxNetwork = new PictureBox();
            this.torritixLabelTechnology = new TorritixLabel(this.components);
            this.torritixLabelConnected = new TorritixLabel(this.components);

            this.pictureBoxNetwork.Location = new Point(12, 26);
            this.pictureBoxNetwork.Size = new Size(32, 32);
            this.torritixLabelTechnology.Location = new Point(54, 26);
            this.torritixLabelTechnology.Size = new Size(300, 16);
            this.torritixLabelTechnology.Font = TorritixStyles.ValueLabelFont;
            this.torritixLabelConnected.Location = new Point(54, 44);
            this.torritixLabelConnected.Size = new Size(300, 16);
            this.torritixLabelConnected.Font = TorritixStyles.ValueLabelFont;
            // Fill makes the group box cover the whole widget, while the icon and labels keep
            // fixed pixel positions inside it, the labels starting at x 54, right of the 32-pixel
            // icon placed at x 12.
            this.torritixGroupNetwork.Dock = DockStyle.Fill;
            this.torritixGroupNetwork.Font = TorritixStyles.SectionTitleFont;
            this.torritixGroupNetwork.Controls.Add(this.pictureBoxNetwork);
            this.torritixGroupNetwork.Controls.Add(this.torritixLabelTechnology);
            this.torritixGroupNetwork.Controls.Add(this.torritixLabelConnected);
            this.Controls.Add(this.torritixGroupNetwork);

            // Subscribing before the first UpdateNetworkState means a change raised in between
            // still reaches the widget, and the first call shows the state without waiting for an
            // event.
            NetworkMonitor.Instance.NetworkStateChanged += new NetworkStateChangedEventHandler(this.NetworkMonitor_NetworkStateChanged);
            this.UpdateNetworkState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The monitor outlives the widget, so a handler left attached would keep this
                // control reachable and keep queuing refreshes into a disposed control. A new
                // delegate removes the old one because delegates compare equal by target and
                // method.
                NetworkMonitor.Instance.NetworkStateChanged -= new NetworkStateChangedEventHandler(this.NetworkMonitor_NetworkStateChanged);
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Copied on every change, so the group box title always follows the control's Text.
            this.torritixGroupNetwork.Text = this.Text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Shows the active supported adapter, or that there is none.
        /// </summary>
        private void UpdateNetworkState()
        {
            // The device is read afresh instead of taken from the event argument, so a refresh
            // queued by BeginInvoke shows the state at the moment it runs.
            NetworkDevice device = NetworkMonitor.Instance.ActiveSupportedDevice;
            if (device == null)
            {
                this.torritixLabelTechnology.Text = SR.GetString("NoAvailableNetworks");
                this.torritixLabelConnected.Text = string.Empty;
                this.pictureBoxNetwork.Image = Resources.icondia_nonetwork_32;
            }
            else
            {
                this.torritixLabelTechnology.Text = TechnologyTypeText.MapTechnologyEnumToText(device.Technology);
                this.torritixLabelConnected.Text = SR.GetString("ControlNetworkConnection_Connected");
                this.pictureBoxNetwork.Image = GetTechnologyIcon(device.Technology);
            }
        }

        /// <summary>
        /// WLAN and Bluetooth share the router icon. NoTechType, AdapterTypeNone and
        /// AdapterTypeRasModem fall through to the no-network icon.
        /// </summary>
        private static Image GetTechnologyIcon(TechnologyType technology)
        {
            switch (technology)
            {
                case TechnologyType.Ethernet:
                    return Resources.icondia_ethernet_32;
                case TechnologyType.WLAN:
                case TechnologyType.Bluetooth:
                    return Resources.icondia_router_32;
                case TechnologyType.WWAN:
                    return Resources.icondia_mobilebroad_32;
                case TechnologyType.WAN:
                    return Resources.icondia_dialup_32;
                case TechnologyType.GPS:
                    return Resources.icondia_network_sat_32;
                default:
                    return Resources.icondia_nonetwork_32;
            }
        }

        /// <summary>
        /// Raised on a network thread; the widget is updated on its own thread.
        /// </summary>
        private void NetworkMonitor_NetworkStateChanged(NetworkDevice activeDevice)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the refresh on the thread that created the control without
                // blocking the network thread, since labels and picture boxes must only be changed
                // on that thread.
                this.BeginInvoke(new VoidDelegate(this.UpdateNetworkState));
            }
            else
            {
                this.UpdateNetworkState();
            }
        }
    }
}
