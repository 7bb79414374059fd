/*
 * Adds the system overview panel to the host as a button with its own title and icons. A single
 * ControlSystemOverview is built in the constructor and reused for the plugin's lifetime. The
 * host's lifecycle calls reach that panel: selection refreshes its battery status, closing
 * releases its resources and allows the close, and the window-position callback is passed on to
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelsaTor.Common;

namespace PelsaTor.Presentation
{
    public class SystemOverviewPlugin : IUccPlugin
    {
        private readonly ControlSystemOverview contentPanel;

        public SystemOverviewPlugin ()
        {
            contentPanel = new ControlSystemOverview();
        }

        #region IUccPlugin Members
        public string ButtonText
        {
            get
            {
                return Properties.Resources.SystemOverviewPluginTitle;
            }
        }

        public Icon ButtonIcon
        {
            get { return Properties.Resources.iconapp_so; }
        }
        public Icon SelectedButtonIcon
        {
            get { return Properties.Resources.iconapp_so_act; }
        }
        
        public UserControl ContentPanel
        {
            get { return contentPanel; }
        }

        public string Version
        {
            // This MUST match the main DCP application's version.
            get { return "A8"; }
        }

        public int HelpContext
        {
            get { return -1; }
        }

        public bool PreInitialize
        {
            get { return false; }
        }
        public void OnInitialize() {}

        public void OnSelected()
        {
            // Battery status is refreshed on every selection, not only once.
            contentPanel.BatteryLevel.UpdateBatteryStatus();
        }

        public void OnLostFocus() {}

        public bool OnClosing()
        {
            if (contentPanel != null)
            {
                contentPanel.ReleaseResources();
            }
            return true;
        }

        /// <summary>
        /// Set-only: the host supplies the delegate and the panel stores it.
        /// </summary>
        public GetWindowPos GetMainWindowCoordinates
        {
            set { contentPanel.GetDCPWindowPos = value; }
        }
        #endregion
    }
}
