/*
 * Shows an overview panel with the model, service tag, asset tag, CPU and memory figures, plus
 * rows for keyboard backlight, ambient light sensor and privacy screen that appear only when the
 * native support library reports support. The constructor builds nothing: the first Refresh
 * creates the designer controls, calls InitGlobals, applies right-to-left mirroring, fills the
 * text and feature rows, then sizes the feature group box to the rows left visible. Button clicks
 * read the current device state natively, write its opposite and update the labels only when the
 * write succeeds. Display status messages passed to PreFilterMessage update the same labels
 * without touching the device, and Dispose calls ReleaseGlobals.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Management;
using DisplayPluginDLL.Properties;
using Torritix.SystemSoftware;


namespace DisplayPluginDLL
{  
    public partial class NotebookDisplayUserControl1 : UserControl, IMessageFilter
    {
        /// <summary>
        /// RegisterWindowMessage returns the same id for the same string in every process of a
        /// session, so a message posted elsewhere under this string compares equal here;
        /// PreFilterMessage matches only this first id.
        /// </summary>
        public uint wm_dcp_display_status_notify = RegisterWindowMessage("UWM_DISP_STATUS_CHANGED-{92499550-C8E4-4714-8BB5-4E2DBE4C21DD}");
        public uint wm_presentation_status_changed = RegisterWindowMessage("UWM_PRESENTATION_STATUS_CHANGED-{28C113A1-E632-4b36-B194-C8E6F701A102}");
        public uint wm_DCP_SystemTimers = RegisterWindowMessage("UWM_DCP_SYSTEMTIMERS-{14CCA336-E229-4128-A6DA-32C83A4C4202}");

        /// <summary>
        /// Created on first use by ShowSystemInformation and then reused; it supplies the model,
        /// tag, CPU and RAM strings.
        /// </summary>
        Torritix.SystemSoftware.SystemInfo _sysInfo = null; //object for SystemInfo.dll
        /// <summary>
        /// Set by InitializePlugin only after both build steps return, so Refresh builds the
        /// controls once.
        /// </summary>
        Boolean _initialized = false; // state of the control
        const string DCP_DISreg = "Software\\Torritix\\TorritixControlPoint\\DIS\\"; 
        /// <summary>
        /// Keyboard backlight byte values: 1 is the only value read as off, any other value read
        /// back is shown as on, and the button writes 8 when switching from off.
        /// </summary>
        const int KBD_ILL_OFF = 1;
        const int KBD_ILL_AUTO_ALSACTON_ACTOFF = 8;
        /// <summary>
        /// Extended window styles added in CreateParams for right-to-left languages; they are cast
        /// to int when OR-ed into ExStyle.
        /// </summary>
        const long WS_EX_LAYOUTRTL = 0x00400000L;
        const long WS_EX_RTLREADING = 0x00002000L;
        const long WS_EX_NOINHERITLAYOUT = 0x00100000L;
        /// <summary>
        /// The pointer forms write into a caller's stack local and return whether the call
        /// succeeded, and every caller here checks that result before using the value.
        /// </summary>
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ReleaseGlobals();
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool InitGlobals();
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern bool GetKbdLightState(byte* State);
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern bool GetALSStatus(bool* State);
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool HasAlsSupport();
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public unsafe static extern bool SetKbdLightState(byte* State);
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool KbdBacklightSupport();
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool SetALSStatus(bool bStatus);
        /// <summary>
        /// Returns int rather than bool; callers treat only 1 as success.
        /// </summary>
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetPrivacyPanel(bool bStatus);
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsPrivacySupported();
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsPrivacyEnabled();
        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern int PostMessage(int hWnd, uint Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern uint RegisterWindowMessage(string lpString);
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool HasM09HotkeySupport();

        /// <summary>
        /// Handles only the display status message, where WParam picks the feature and LParam its
        /// state; a true result stops further dispatch. WParam 22 shows the keyboard row on unless
        /// LParam is 481, WParam 21 shows the sensor row on unless LParam is 391, and WParam 33
        /// shows privacy on only for LParam 1; for example WParam 21 with LParam 0 shows the sensor
        /// as enabled. Other WParam values and other messages return false and pass through.
        /// </summary>
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == wm_dcp_display_status_notify)
            {
                switch (msg.WParam.ToInt32())
                {
                    case 22:
                        SetKbdControls(msg.LParam.ToInt32() != 481);
                        return true;
                    case 21:
                        SetALSControls(msg.LParam.ToInt32() != 391);
                        return true;
                    case 33:
                        PPToggleState(msg.LParam.ToInt32() == 1);
                        return true;
                    default:
                        break;
                }
            }            
            return false;
        }

        /// <summary>
        /// Builds nothing; the designer controls are created on the first Refresh through
        /// InitializePlugin, so the label and button fields are null until then.
        /// </summary>
        public NotebookDisplayUserControl1()
        {            
        }

        /// <summary>
        /// The base refresh runs first, then the one-time build; later calls only repaint.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (!_initialized)
            {
                InitializePlugin();            
            }
        }

        /// <summary>
        /// Builds the control and its elements on the first refresh.
        /// </summary>
        private void InitializePlugin()
        {            
            // The designer controls must exist before InitializeDCPcontrols sets their text,
            // visibility and positions.
            InitializeComponent();
            InitializeDCPcontrols(); //initialize control elements
            _initialized = true;
        }

        /// <summary>
        /// Read when the window handle is created; under an RTL culture it adds layout mirroring
        /// and RTL reading order, and WS_EX_NOINHERITLAYOUT keeps child windows from inheriting the
        /// mirrored layout.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;

                if (Util.IsRTL())
                {
                    createParams.ExStyle = (createParams.ExStyle | (int)WS_EX_LAYOUTRTL | (int)WS_EX_RTLREADING);
                    createParams.ExStyle |= (int)WS_EX_NOINHERITLAYOUT;
                }
                return createParams;
            }
        }
        /// <summary>
        /// Release resouces
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the field is set, while
            // ReleaseGlobals runs on every Dispose call regardless of disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            ReleaseGlobals();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Method to allow the Display Torritix Control Point plugin to work in Arabic languages
        /// </summary>
        private void SettoRTL()
        {
            this.RightToLeft = RightToLeft.Yes;
            // Walks the whole control tree, so nested controls also get RightToLeft.Yes, not only
            // direct children.
            IterateControlsForRTL(this.Controls);
        }

        /// <summary>
        /// Recursive method for RTL method
        /// </summary>
        /// <param name="a_oControlCollection"></param>
        private void IterateControlsForRTL(Control.ControlCollection a_oControlCollection)
        {
            foreach (Control c in a_oControlCollection)
            {
                c.RightToLeft = RightToLeft.Yes;
                // Containers are recursed into and keep their own position; only leaf controls are
                // moved, each within its immediate parent.
                if (c.Controls.Count > 0)
                {
                    IterateControlsForRTL(c.Controls);
                }
                else
                {
                    SwapControlsRTL(c);
                }

            }
        }

        /// <summary>
        /// Swap the controls when RTL the id flag is set
        /// </summary>
        /// <param name="MyControl"></param>
        private void SwapControlsRTL(Control MyControl)
        {
            // The open button keeps its designer position, which is anchored top right.
            if( MyControl.Name == "D_D_Open_Button" )
                return;
            // Mirrors the left edge inside the parent: in panel1, 370 wide, KbdBackLightLabel at
            // Left 3 and Width 252 moves to 370 - 252 - 3 = 115.
            MyControl.Left = MyControl.Parent.Width - MyControl.Width - MyControl.Left;
            
        }

        /// <summary>
        /// Initialize all the Controls on the UserControl
        /// </summary>
        private void InitializeDCPcontrols()
        {
            // Native globals are set up before the setup methods call into the native library.
            HandleGlobals();
            // Mirroring runs before text is filled and before MakeGroupbox, so positions are
            // swapped from designer values and the group box is then placed relative to the system
            // info box.
            if (Util.IsRTL())
            {
                SettoRTL();
            }
                    
            SetStaticControls();
            SetupOtherControls();
            // Runs last because it reads the visibility that the setup methods set.
            MakeGroupbox();
        }
        /// <summary>
        /// check for the DPI setting in the Display Properties of the OS was set to above 100%
        /// if it's set above 100%, some UI corrections are amde to place the label text in the right spot
        /// </summary>
        /// <returns></returns>
        private bool Is96DPI()
        {
             // Graphics from this control report the current screen DPI; any value other than
             // exactly 96 on either axis gives false.
             Graphics g = this.CreateGraphics();//create object of graphics with current context
             float dpiX = g.DpiX;
             float dpiY = g.DpiY;
             g.Dispose();
            if (dpiX == 96 && dpiY == 96)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// initialize the globals handle
        /// </summary>
        private void HandleGlobals()
        {
            // Any exception from InitGlobals, such as a missing native library, is swallowed, and
            // its bool result is not read.
            try
            {
               InitGlobals();
            }
            catch  {}
        }

        private void SetStaticControls()
        {
            // At a non-96 DPI the open button moves left by a quarter of its Left and widens by
            // the same amount, keeping its right edge fixed: from the designer's Left 386 and
            // Width 28, diff is 96 (386 × 0.25 = 96.5 truncated), giving Left 290 and Width 124,
            // still ending at 414.
            if (!Is96DPI())
            {
                int diff = ((int)(D_D_Open_Button.Left * 0.25));
                D_D_Open_Button.Left = D_D_Open_Button.Left - diff;
                int width = D_D_Open_Button.Width + diff;
                int height = D_D_Open_Button.Height;
                this.D_D_Open_Button.Size = new System.Drawing.Size(width, height);
            }
            // The designer text is replaced here with localized strings from Resource1.
            this.CPUUsageLink.Text = Resource1.IDS_CPUUsageLinkText;
            this.DisplayPageTitle.Text = Resource1.IDS_Display_Title;
            this.D_D_Open_Button.Text = Resource1.IDS_ManageDisplayDevices;
            this.AdjustKBDLink.Text = Resource1.IDS_LaunchKbdBackLight;
        }
        /// <summary>
        /// Setup models Specific features PrivacyPanel/Auto-ALS/Keyboard backlight
        /// </summary>
        private void SetupOtherControls()
        {          
            // System info is filled first; each feature setup hides its own row when support is
            // absent, and MakeGroupbox later reads that visibility.
            ShowSystemInformation();
            SetupALSControls();
            SetupKbdControls();          
            SetupPrivacyPanel();
        }
        /// <summary>
        /// Handle the DFS Feature UI
        /// </summary>
        public void MakeGroupbox()
        {
            // The height is 30 plus each visible row: with all three rows it is 30 + 48 + 36 + 41
            // = 155, and with only the keyboard row 78; with no visible feature label the box is
            // hidden.
            if (ALSlabel.Visible || KbdBackLightLabel.Visible || PrivacyPanelLabel.Visible)
            {
                // Placed 10 pixels under the system info box regardless of its designer position.
                KCGroupbox.Left = SystemInfoGroupBox.Left;
                KCGroupbox.Top = SystemInfoGroupBox.Bottom + 10;
                KCGroupbox.Text = Resource1.IDS_IFGB;
                KCGroupbox.SuspendLayout();
                KCGroupbox.Height = 30;
                if (panel1.Visible) { KCGroupbox.Height += panel1.Height; }
                if (panel2.Visible) { KCGroupbox.Height += panel2.Height; }
                if (panel3.Visible) { KCGroupbox.Height += panel3.Height; }
                KCGroupbox.ResumeLayout();
            }
            else
            {
                KCGroupbox.Hide();
            }
        }

        /// <summary>
        /// Main method for fetching system info. Make sure we can instantiate the object. This object is
        /// coded in another DLL that has some SMBIOS calls. 
        /// </summary>
        private void ShowSystemInformation()
        {
            if(_sysInfo == null)
            {
                _sysInfo = new Torritix.SystemSoftware.SystemInfo();
            }
         
            // All three readers use _sysInfo, so it must be set first.
            ShowSupportInfo();
            ShowCPUInfo();
            ShowMemoryInfo();
        }

        private void SetupPrivacyPanel()
        {
            // The label, row and button all follow one support check, and the current state is
            // read only when supported.
            bool PrivacyCapable = IsPrivacySupported();
            PrivacyPanelLabel.Visible = PrivacyCapable;
            panel2.Visible            = PrivacyCapable;
            PPButton.Visible          = PrivacyCapable;
            if (PrivacyCapable)
            {
                GetInitPPState();
            }
        }
                
        private void ShowSupportInfo()
        {
            // Under RTL the icon becomes a horizontally flipped clone of the resource image rather
            // than the image itself.
            SystemInfoIcon.Image = Resource1.LaptopIcon;
            if (Util.IsRTL()) 
            {
                Bitmap img2Mirror = (Bitmap)Resource1.LaptopIcon.Clone();
                img2Mirror.RotateFlip(RotateFlipType.RotateNoneFlipX);
                SystemInfoIcon.Image = img2Mirror;
            }
            SystemInfoGroupBox.Text = _sysInfo.ModelString;
            ServiceTagLabel.Text = Resource1.IDS_ServiceTagLabelText + ": ";
            
            String ST = _sysInfo.ServiceTagString;
            // A null or empty tag shows the localized not-available text after the label and
            // colon.
            if (  String.IsNullOrEmpty( ST)  )
            {
                ServiceTagLabel.Text += Resource1.IDS_NA;
            }
            else
            {
                ServiceTagLabel.Text += ST;
            } 
            
            AssetTagLabel.Text = Resource1.IDS_AssetTagLabelText + ": ";
            String AT = _sysInfo.AssetTagString;
            if ( String.IsNullOrEmpty(AT)  )
            {
                AssetTagLabel.Text += Resource1.IDS_NA;
            }
            else
            {
                AssetTagLabel.Text += AT;
            }
        }

        private void ShowMemoryInfo()
        {
            // Builds the label and colon, the total with the unit and installed word, six spaces,
            // then the available figure with the unit and free word.
            String TotalmemInGB = _sysInfo.TotalRAM_InGB + " " + Resource1.IDS_GigaByte;
            String FreememInGB = _sysInfo.AvailableRAM_InGB + " " + Resource1.IDS_GigaByte;
            MemoryLabel.Text = Resource1.IDS_RAMLabelText + ": ";
            MemoryLabel.Text += TotalmemInGB +" "+ Resource1.IDS_InstalledString;
            MemoryLabel.Text += "      " + FreememInGB+" "+Resource1.IDS_FreeString;
        }

        private void ShowCPUInfo()
        {
            CPULabel.Text = Resource1.IDS_CPU +": ";
            CPULabel.Text += _sysInfo.CPUNameString;
        }

        private void GetInitPPState()
        {
            // Reads the native state once at setup; later changes arrive through PPButtonPress or
            // PPToggleState.
            bool IsPPOn = IsPrivacyEnabled();
            if ( IsPPOn ) 
            {
                PrivacyPanelLabel.Text = Resource1.IDS_PRIVACY_SCREEN_ENABLE;
                PPButton.Text = Resource1.IDS_Disable;
            }
            else 
            {
                PrivacyPanelLabel.Text = Resource1.IDS_PRIVACY_SCREEN_DISABLE;
                PPButton.Text = Resource1.IDS_Enable;
            }
        }

        private void PPButtonPress()
        {
            // The state is read fresh on each click rather than taken from the button text, so the
            // write inverts the device's current value; the UI changes only when SetPrivacyPanel
            // returns 1.
            bool IsPPOn = IsPrivacyEnabled();
            if ( IsPPOn )
            {
                if (SetPrivacyPanel(false) == 1)
                {
                    PrivacyPanelLabel.Text = Resource1.IDS_PRIVACY_SCREEN_DISABLE;
                    PPButton.Text = Resource1.IDS_Enable;
                }
            }
            else
            {
                if (SetPrivacyPanel(true) == 1)
                {
                    PrivacyPanelLabel.Text = Resource1.IDS_PRIVACY_SCREEN_ENABLE;
                    PPButton.Text = Resource1.IDS_Disable;
                }
            }
        }

        private void PPToggleState(bool bEnable)
        {
            // Updates the UI only, with no native call, for state pushed by the display status
            // message.
            if (bEnable)
            {
                PrivacyPanelLabel.Text = Resource1.IDS_PRIVACY_SCREEN_ENABLE;
                PPButton.Text = Resource1.IDS_Disable;
            }
            else
            {
                PrivacyPanelLabel.Text = Resource1.IDS_PRIVACY_SCREEN_DISABLE;
                PPButton.Text = Resource1.IDS_Enable;
            }
        }

        private bool SetupALSControls()
        {
            // Without sensor support the whole panel3 row is hidden, and MakeGroupbox then leaves
            // it out of the height.
            if ( HasAlsSupport())
            {
                GetALSState();  
                return true;
            }
            else
            {
                HideALSControls();
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the PresentationMode value under the key reads "1"; a missing key
        /// or value throws inside the try and yields false.
        /// </summary>
        private bool  GetStatusOfPM()
        {
            String valueString = "0";
            try
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(DCP_DISreg);
                valueString = rk.GetValue("PresentationMode").ToString();
                rk.Close();
            }
            catch
            {
                return false;
            }
            if (valueString.ToUpper() == "1") return true;
            else return false;
        }

        private unsafe void GetALSState()
        {
            bool ok = false;
            bool ALSState;
            // When the read fails the label keeps its designer text.
            ok = GetALSStatus( &ALSState );
            if ( ok )
            {
                SetALSControls( ALSState );
            }
        }

        private unsafe bool SetupKbdControls()
        {
            // Unsupported hardware hides the keyboard controls and panel1, so the row adds no
            // height.
            if (!KbdBacklightSupport())
            {
                HideKBDControls();
                panel1.Visible = false;
                return false;
            }
            byte State;
            if ( GetKbdLightState( &State ) )
            {
                // Any state other than 1 is shown as on; a failed read keeps the designer text and
                // returns false.
                SetKbdControls( State != KBD_ILL_OFF ); 
                return true;
            }
            return false;
        }

        /// <summary>
        /// The label is rebuilt from scratch as the feature label, a space and the enabled or
        /// disabled word, while the button offers the opposite action.
        /// </summary>
        private void SetALSControls( bool ALSState )
        {
            //Update label
            ALSlabel.Text = Resource1.IDS_Display_ALS_Label;
            ALSlabel.Text += " ";
            //Update states
            if ( ALSState )
            {
                ALS_Enable_button.Text = Resource1.IDS_Disable;
                ALSlabel.Text += Resource1.IDS_Enabled;
            }
            else
            {
                ALS_Enable_button.Text = Resource1.IDS_Enable;
                ALSlabel.Text += Resource1.IDS_Disabled;
            }
        }

        /// <summary>
        /// Same pattern as SetALSControls, and the settings link is shown only while the backlight
        /// is on.
        /// </summary>
        private void SetKbdControls( bool KBDState )
        {
            //Update label
            KbdBackLightLabel.Text = Resource1.IDS_Display_KBD_Label;
            KbdBackLightLabel.Text += " ";
            //Update states
            if ( KBDState )
            {
                KBD_Backlight_Button.Text = Resource1.IDS_Disable;
                KbdBackLightLabel.Text += Resource1.IDS_Enabled;
                AdjustKBDLink.Show();
            }
            else
            {
                KBD_Backlight_Button.Text = Resource1.IDS_Enable;
                KbdBackLightLabel.Text += Resource1.IDS_Disabled;
                AdjustKBDLink.Hide();
            }
        }

        private void HideALSControls()
        {
            ALSlabel.Hide();
            ALS_Enable_button.Hide();
            panel3.Hide();
        }
        
        private void HideKBDControls()
        {
            KbdBackLightLabel.Hide();
            KBD_Backlight_Button.Hide();
            AdjustKBDLink.Hide();
        }

        private unsafe void ALS_Enable_button_Click_1(object sender, EventArgs e)
        {
            bool isAutoBrightEnabled;
            // A failed read or write leaves the device and the UI as they are.
            if ( GetALSStatus( &isAutoBrightEnabled ) )
            {
                // The new state inverts a fresh read, so each click flips whatever the device
                // currently reports.
                isAutoBrightEnabled = !isAutoBrightEnabled;

                if ( SetALSStatus(isAutoBrightEnabled ) )
                {
                    SetALSControls( isAutoBrightEnabled );
                }
            }
        }

        /// <summary>
        /// Switch the keyboard backlight from off to auto, otherwise to off
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void KBD_Backlight_Button_Click(object sender, EventArgs e)
        {
            byte State;
            if ( GetKbdLightState(&State) )
            {
                // Off (1) becomes 8, and any other value, including 8 or an unlisted byte, becomes
                // 1; for example reading 8 writes 1, after which the label shows disabled and the
                // link is hidden.
                if ( State == KBD_ILL_OFF )
                {
                    State = KBD_ILL_AUTO_ALSACTON_ACTOFF;
                }
                else
                {
                    State = KBD_ILL_OFF;
                }
                // The label follows the value written, not a fresh read from the device, and
                // only when the write succeeded.
                if ( SetKbdLightState( &State ) )
                {
                    SetKbdControls( State != KBD_ILL_OFF ); 
                }
            }
         }
        /// <summary>
        /// Button hook to call the DCP_Display.exe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Open_Button_Click(object sender, EventArgs e)
        {                                                       
            // Starts the display application with no arguments; the keyboard link passes /KBD
            // instead.
            Util.SysManagerAppsLauncher( "DCP_Display.exe", "" );                     
        }
        /// <summary>
        /// Open the DCP_Display.exe and goto the keyboard tab on click of the link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KBD_Settings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Util.SysManagerAppsLauncher("DCP_Display.exe", "/KBD");
        }

        private void CustomizeHotkeys_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The native hotkey check picks the target: the display application with /HK when
            // true, otherwise a separate hotkeys program.
            if (HasM09HotkeySupport())
            {
                Util.SysManagerAppsLauncher("DCP_Display.exe", "/HK");
            }
            else
            {
                Util.SysManagerAppsLauncher("Hotkeys.exe", "");
            }
        }

        private void PPButton_Click_1(object sender, EventArgs e)
        {
            PPButtonPress();
        }

        private void CPUUsageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The performance tab call is made before taskmgr.exe is started.
            ExternalAppsInfo.SetTaskMgrToPerformanceTab();
            Process.Start("taskmgr.exe");
        }
    }
}
