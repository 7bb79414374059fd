/*
 * Builds its child controls lazily: the constructor does nothing, and the first Refresh creates
 * the controls, localizes their text, mirrors the layout for right-to-left if needed, creates a
 * SystemInfo and fills the labels from it. Later refreshes only repaint. The volume pop-up state
 * is read from a current-user registry value, and changes are posted as a registered window
 * message to a window found by class and title. Buttons and links start outside programs through
 * Process.Start or Util.SysManagerAppsLauncher. The _sysInfo object is shared by the display
 * methods and handlers, and the designer Dispose disposes it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using Microsoft.Win32;
using Torritix.SystemSoftware;

namespace DisplayPluginDLL
{
    public partial class DesktopDisplayUserControl1 : UserControl
    {
        //Volume pop-up related variables.
        private const int SHOW_VOLUME_POPUP_PARAM = 2;
        /// <summary>
        /// FindWindow in VolumePopupButton_Click_1 needs this class name and the title below to
        /// match the receiving window exactly; otherwise it returns 0.
        /// </summary>
        private const string sysMgrClassNameString = "DCPSysMgrClass";
        private const string sysMgrWndTitleString = "DCPSysMgr";
        /// <summary>
        /// Opened read-only under HKEY_CURRENT_USER by GetVolumePopupState.
        /// </summary>
        private const string dcpDisplayRegistryString = "SOFTWARE\\Torritix\\TorritixControlPoint\\DIS";
        /// <summary>
        /// GetVolumePopupState treats the value 1 as enabled and anything else as disabled.
        /// </summary>
        private const string volumePopupRegQueryKey = "DlgDisablerVOL";
        /// <summary>
        /// Registered when the instance is constructed. RegisterWindowMessage returns the same id
        /// to every process that registers the same string, so the receiving window can recognize
        /// the posted message.
        /// </summary>
        private UInt32 wm_PopupEnableDisableMessage = RegisterWindowMessage("UWM_DCP_ENDIS_POPUPS-{92499550-C8E4-4714-8BB5-4E2DBE4C21DD}");

        [DllImport("user32.dll", EntryPoint = "FindWindow", CallingConvention = CallingConvention.StdCall)]
        private static extern Int32 FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "PostMessage", CallingConvention = CallingConvention.StdCall)]
        private static extern Int32 PostMessage(Int32 hWnd, UInt32 Msg, Int32 wParam, Int32 lParam);

        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage", CallingConvention = CallingConvention.StdCall)]
        private static extern UInt32 RegisterWindowMessage(String lpString);

        //Thermal Sensor DLL Import
        [DllImport("DCPPluginSupportDLL.dll", EntryPoint = "IsThermalSensorSupported", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint IsThermalSensorSupported();

        /// <summary>
        /// No child controls exist until the first Refresh. Calling MakeGroupbox or raising a
        /// handler before then hits null control fields.
        /// </summary>
        public DesktopDisplayUserControl1()
        {
        }

        /// <summary>
        /// Initializes the plugin on the first refresh
        /// </summary>
        public override void Refresh()
        {
            // Runs before the one-time setup, so on the first call the repaint happens while the
            // control is still empty.
            base.Refresh();

            // Initialize only once
            if (false != _initialized)
                return;

            // _initialized is set only at the end of InitializePlugin, so every Refresh before
            // that point enters here.
            InitializePlugin();
        }

        #region Main methods

        private void InitializePlugin()
        {
            // Initialize the controls and resources
            InitializeComponent();
            // InitResourceStrings must follow InitializeComponent because it writes to the
            // controls created there. It also calls into the native DLL, and a load failure would
            // propagate out of Refresh before _initialized is set.
            InitResourceStrings();
            // Mirroring runs before the SystemInfo texts are set, so auto-sized labels are placed
            // using the widths of their designer or resource text.
            InitializeDCPcontrols();

            // Created only after the controls exist. Every Show* method below reads from it.
            _sysInfo = new SystemInfo();

            // Show system information
            ShowSystemInformation();

            _initialized = true;
        }

        private void ShowSystemInformation()
        {
            //Displaying system information
            ShowSupportInfo();
            ShowMemoryInfo();
            ShowCPUInfo();

            ShowHideExtAppControls();
            // The label and button text reflect the registry value as it is at load time.
            SetVolumePopupEnableStatus(GetVolumePopupState());
        }

        // Deals with controls that have been resource strings / internationalized  
        private void InitializeDCPcontrols()
        {
            // Check if we need to flip the screen to RTL or not
            if (true == Util.IsRTL())
            {   // Set the controls to RTL
                SettoRTL();
            }   
        }       
        
        /// <summary>
        /// This method gets the current state of the volume popup
        /// </summary>
        /// <returns>True if the volume popup is enabled</returns>
        private Boolean GetVolumePopupState()
        {
            // Declared outside the try so the finally block can close it on every path.
            RegistryKey pluginKey = null;
            try
            {
                pluginKey = Registry.CurrentUser.OpenSubKey(dcpDisplayRegistryString);

				// Get DCP_System registry key to see what the current setting is
				if (null == pluginKey)
                {
                    // A missing key is reported as disabled.
                    return false;               // Got error, what can we do?
                }

                // If the value is missing, GetValue returns null and ToString throws. A
                // non-numeric value throws FormatException. Both cases fall to the catch and
                // return false. For example, 1 gives true, while 0 or 2 give false.
                Int32 status = Convert.ToInt32(pluginKey.GetValue(volumePopupRegQueryKey).ToString());
                return status == 1;
            }
			catch (Exception)
			{
				return false;
			}
			finally
			{
				// Closed also when the conversion throws.
				if (null != pluginKey)
				{
					pluginKey.Close();
				}
			}
        }

        /// <summary>
        /// The button always offers the opposite of the current state. VolumePopupButton_Click_1
        /// compares the button text with IDS_Enable to decide what to send, so the two must stay in
        /// step.
        /// </summary>
        private void SetVolumePopupEnableStatus(Boolean bEnablePopup)
        {
            // Set status and change button text
            if (bEnablePopup)
            {
                VolumePopupLabel.Text = Resource1.IDS_VolumeControlLabelText + " " + Resource1.IDS_Enabled;
                VolumePopupButton.Text = Resource1.IDS_Disable;
            }
            else
            {
                VolumePopupLabel.Text = Resource1.IDS_VolumeControlLabelText + " " + Resource1.IDS_Disabled;
                VolumePopupButton.Text = Resource1.IDS_Enable; 
            }
        }

        /// <summary>
        /// Each panel's visibility follows the data. The top-down FlowLayoutPanel leaves out hidden
        /// panels, so the remaining rows move up. panel1, the volume row, is left visible.
        /// </summary>
        private void ShowHideExtAppControls()
        {
            
            // Show / Hide Display Settings 
            bool bDisplaySettingExists = _sysInfo.DisplaySettingStartInfo != null;
            DisplaySettingsLabel.Visible = bDisplaySettingExists;
            DisplaySettingsButton.Visible = bDisplaySettingExists;
            panel2.Visible = bDisplaySettingExists;

            // Show / Hide Storage
            bool bStorageExists = _sysInfo.StorageExists;
            RAIDLabel.Visible = bStorageExists;
            RAIDButton.Visible = bStorageExists;
            panel3.Visible = bStorageExists;
        }

        /// <summary>
        /// Height is 20 plus 36 for each visible panel: all three give 128, and panel1 alone gives
        /// 56. The box is placed 10 px below the info group. Control.Visible reads false while any
        /// parent is hidden, so calling this before the control is shown takes the hide branch. The
        /// text set here replaces the one set in InitResourceStrings.
        /// </summary>
        public void MakeGroupbox()
        {
            if (panel1.Visible || panel2.Visible || panel3.Visible)
            {
                SystemOptionsGroupBox.Left = SystemInfoGroupBox.Left;
                SystemOptionsGroupBox.Top = SystemInfoGroupBox.Bottom + 10;
                SystemOptionsGroupBox.Text = Resource1.IDS_IFGB;
                SystemOptionsGroupBox.SuspendLayout();
                SystemOptionsGroupBox.Height = 20;

                if(panel1.Visible) { SystemOptionsGroupBox.Height += panel1.Height; }
                if(panel2.Visible) { SystemOptionsGroupBox.Height += panel2.Height; }
                if(panel3.Visible) { SystemOptionsGroupBox.Height += panel3.Height; }
                
                SystemOptionsGroupBox.ResumeLayout();

            }
            else
            {
                SystemOptionsGroupBox.Hide();
            }

        }

        private void ShowSupportInfo()
        {
            //Showing the System information icon.
            SystemInfoIcon.Image = Resource1.SystemInfoIcon;
            // The group box caption shows the model string.
            SystemInfoGroupBox.Text = _sysInfo.ModelString;
            ServiceTagLabel.Text = Resource1.IDS_ServiceTagLabelText + ": ";

            string svcTagValue = _sysInfo.ServiceTagString;
            // A null or empty tag shows IDS_NA instead.
            if (String.IsNullOrEmpty(svcTagValue))
            {
                ServiceTagLabel.Text += Resource1.IDS_NA;
            }
            else
            {
                ServiceTagLabel.Text += svcTagValue;
            }

            AssetTagLabel.Text = Resource1.IDS_AssetTagLabelText + ": ";

            string asstTagValue = _sysInfo.AssetTagString;
            if (String.IsNullOrEmpty(asstTagValue))
            {
                AssetTagLabel.Text += Resource1.IDS_NA;
            }
            else
            {
                AssetTagLabel.Text += asstTagValue;
            }
        }

        private void ShowMemoryInfo()
        {
            // Values are appended exactly as SystemInfo gives them, with no formatting. For
            // example: "<RAM>: 8 <GB>    <Installed> 3 <GB> <Free>".
            string totalRAMGB = _sysInfo.TotalRAM_InGB + " " + Resource1.IDS_GigaByte;
            string availableRAMGB = _sysInfo.AvailableRAM_InGB + " " + Resource1.IDS_GigaByte;

            MemoryLabel.Text = Resource1.IDS_RAMLabelText + ": ";
            MemoryLabel.Text += totalRAMGB + "    " + Resource1.IDS_InstalledString;
            MemoryLabel.Text += " " + availableRAMGB + " " + Resource1.IDS_FreeString;
        }

        private void ShowCPUInfo()
        {
            CPULabel.Text = Resource1.IDS_CPU + ": ";
            CPULabel.Text += _sysInfo.CPUNameString;
        }

        //Method to setup all the resource strings
        private void InitResourceStrings()
        {
            SystemOptionsGroupBox.Text = Resource1.IDS_SystemOptionsGroupBoxText;
            // Support Information
            StorageAndHealth_Button.Text = Resource1.IDS_StorageDevicesText;
            CPUUsageLink.Text = Resource1.IDS_CPUUsageLinkText;

			// Show the hardware health link based on whether sensor is supported
			if(IsThermalSensorSupported() == 0)
			    DiagnosticLink.Hide();

            // The DiagnosticLink is hidden above when the native sensor check returns 0.
            DisplaySettingsLabel.Text = Resource1.IDS_DisplaySettingsLabelText;
            DisplaySettingsButton.Text = Resource1.IDS_DisplaySettingsButtonText;
            RAIDLabel.Text = Resource1.IDS_ConfigRAIDLabelText;
            RAIDButton.Text = Resource1.IDS_ConfigRAIDButtonText;
        }

        #endregion

        #region RTL methods
        
        /// <summary>
        /// Set RTL true to all controls and layout the matrix.
        /// </summary>
        private void SettoRTL()
        {
            // The control itself is flagged here. Each child is flagged one by one below.
            this.RightToLeft = RightToLeft.Yes;
            IterateControlsForRTL(this.Controls);
        }

        /// <summary>
        /// Iterates through the ControlCollection sets the RTL settings.
        /// </summary>
        /// <param name="a_oControlCollection"></param>
        private void IterateControlsForRTL(Control.ControlCollection a_oControlCollection)
        {
            // Recursive. Controls that have children (group boxes and panels) only get the
            // RightToLeft flag and keep their position. Only leaf controls are moved, relative to
            // their own parent.
            foreach (Control MyControl in a_oControlCollection)
            {
                MyControl.RightToLeft = RightToLeft.Yes;
                if (MyControl.Controls.Count > 0)
                {
                    IterateControlsForRTL(MyControl.Controls);
                }
                else
                {
                    SwapControlsRTL(MyControl);
                }
            }
        }
 
        /// <summary>
        /// Method to Toggle control left position according to the text alignment due to RTL.
        /// </summary>
        /// <param name="MyControl"></param>
        private void SwapControlsRTL(Control MyControl)
        {

            // This button is a leaf of the top-level control and is excluded by Name so it keeps
            // its place.
            if (MyControl.Name == "StorageAndHealth_Button")
                return;
            // Mirrors the left edge within the parent. For example, a label at Left 76 with Width
            // 86 in a 385-wide group box moves to 385 - 86 - 76 = 223.
            MyControl.Left = MyControl.Parent.Width - MyControl.Width - MyControl.Left;
        }

        #endregion

		#region External app related methods

        private void LaunchDisplaySettingsProcess()
        {

            // Null means no display settings program. In that case ShowHideExtAppControls has
            // already hidden the button.
            ProcessStartInfo displaySettingsInfo = _sysInfo.DisplaySettingStartInfo;

            // if not null then launch the display settings application
            if (null != displaySettingsInfo)
            {             
                try
                {
                    // Launch SD process
                    Process.Start(displaySettingsInfo);
                }
                catch (Exception e)
                {
                    // A failed start is reported with the exception's message and an empty
                    // caption.
                    MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }       


        }

        #endregion

        #region Event Handlers

        private void Storage_Button_Click(object sender, EventArgs e)
        {
            // Same launcher as the diagnostic link, with the /STORAGE argument added.
            Util.SysManagerAppsLauncher("DCP_Display.exe", "/STORAGE");
        }

        private void CPU_UsageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Task Manager needs to be configured to performance tab before launching
            ExternalAppsInfo.SetTaskMgrToPerformanceTab();
            // Exceptions from Process.Start are not caught here.
            Process.Start("taskmgr.exe");
        }

        private void DiagnosticLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty argument string is passed.
            Util.SysManagerAppsLauncher("DCP_Display.exe", "");
        }

        #endregion

        #region Control button event handlers
        private void DisplaySettingsButton_Click_1(object sender, EventArgs e)
        {
            LaunchDisplaySettingsProcess();
        }

        private void RAIDButton_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start is swallowed with no message to the user.
                Process.Start(_sysInfo.StorageAppString);
            }
            catch { }
        }
        
        private void VolumePopupButton_Click_1(object sender, EventArgs e)
        {
            int hWnd = FindWindow(sysMgrClassNameString, sysMgrWndTitleString);

            // Check if the window handle is invalid.
            if (hWnd == 0)
            {
                MessageBox.Show(Resource1.IDS_SysMgrErrorMsg, Resource1.IDS_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                int wParam = 0;
                // wParam 2 asks to enable, 0 to disable; lParam is always 1.
                if (VolumePopupButton.Text == Resource1.IDS_Enable)
                {
                    wParam = SHOW_VOLUME_POPUP_PARAM;
                }
                // PostMessage returns nonzero once the message is queued. It does not wait for the
                // window to act on it, so the text toggles on a successful post without re-reading
                // the registry.
                int iRetVal = PostMessage(hWnd, wm_PopupEnableDisableMessage, wParam, 1);

                // Check if we were able to successfully post the message to the System Manager
                if (iRetVal != 0)
                {
                    // Toggle text and button contents
                    SetVolumePopupEnableStatus(VolumePopupButton.Text == Resource1.IDS_Enable);
                }
            }
        }

        #endregion

        /// <summary>
        /// Guards Refresh so setup runs only once.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Null until the first Refresh. Disposed in Dispose in the designer part.
        /// </summary>
        private SystemInfo _sysInfo = null;
    }
}
