/*
 * Shows a power overview panel with the power source, battery charge and time left, the battery
 * maker and the active power scheme, plus a button and a link that start DCP_Power.exe. Nothing is
 * built in the constructor: the first Refresh runs InitializePlugin, which creates the designer
 * controls, the battery provider and listener, the native globals and the BCD flag, then localizes
 * the text and mirrors the layout for right-to-left. After that, Refresh, battery listener events
 * and two registered window messages all go through SetBattery. SetBattery reads
 * BatteryInfoProvider and lets the BCD step overwrite the icon and status text last. The fields
 * acInUse and m_bBCDStatus carry state between these paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Torritix.SystemSoftware.InfoBase;
using Torritix.SystemSoftware.EventHandling;
using System.Security.Permissions;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using System.Windows;
using System.Text;
using System.Resources;



namespace PowerPluginDLL
{

    /// <summary>
    /// Power settings overview control for Windows Vista.
    /// </summary>
    public partial class VistaPowerUserControl1 : System.Windows.Forms.UserControl, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Called once during InitializeMemberVars; a failure here, including a missing native DLL,
        /// is swallowed there.
        /// </summary>
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]

        public static extern bool InitGlobals();

        /// <summary>
        /// The return value reports whether the query worked; only then is the value written
        /// through Answer meaningful.
        /// </summary>
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        //  Answer is false means this is not an original adapter Battery. 
        unsafe public static extern bool ThisIsTorritixBattery(bool * Answer, UInt64 battIndex);

        /// <summary>
        /// Read once at startup into m_bBCDStatus; later changes arrive through the charge-disable
        /// window message.
        /// </summary>
        [DllImport("DCPPluginSupportDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        //  Returns true when BCD is enabled 
        unsafe public static extern bool IsBCDEnable();



        /// <summary>
        /// Guards Refresh so that the controls and member objects are created only on the first
        /// call.
        /// </summary>
        private bool _bInitialized = false;
        private BatteryInfoProvider _batteryInfo = null;
        private BatteryEventListener _batteryEventListener = null;
        /// <summary>
        /// Holds the last known power source; it is kept unchanged when RefreshPowerStatus fails,
        /// and the BCD check reads it.
        /// </summary>
        private bool acInUse = false;
        /// <summary>
        /// Set from IsBCDEnable at startup and then from PreFilterMessage; it is true when charging
        /// is reported disabled.
        /// </summary>
        private bool m_bBCDStatus = false;


        /// <summary>
        /// Static, so the image is loaded from the embedded resource once for the type and shared
        /// by every instance.
        /// </summary>
        private static Bitmap BCDBitmap = new Bitmap(typeof(VistaPowerUserControl1).Assembly.GetManifestResourceStream("PowerPluginDLL.Resources.Battery_ChargeDisable.png"));



        public Button OpenPowerSettingsButton;
        private GroupBox PrimaryBatteryGroupbox;
        private PictureBox BatteryIcon;

        private Label PowerSettingsOverviewLabel;
        private GroupBox PowerProfileBox;
        private PictureBox PowerProfileImage;
        private Label CurrentPowerProfileLabel;
        private LinkLabel DEPPLink;




        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label PowerType;
        private Label BatteryCharge;
        private Label BattMfgLabel;
        private System.ComponentModel.IContainer components = null;






        /// <summary>
        /// GetString returns null for a missing key, which concatenates as empty text, so a missing
        /// string shows as a blank and does not throw.
        /// </summary>
        public ResourceManager LocRM = new System.Resources.ResourceManager("PowerPluginDLL.Resource1", Assembly.GetExecutingAssembly());


        /// <summary>
        /// RegisterWindowMessage gives the same id for the same string in every process, which lets
        /// another program post these messages to this control.
        /// </summary>
        public uint wm_battery_charge_disable_change = RegisterWindowMessage("UWM_BATTERY_CHARGE_DISABLE_CHANGE-{128D9106-895D-411b-880D-C25CC49D3666}");
        public uint wm_battery_insertion_removal = RegisterWindowMessage("UWM_BATTERY_INSERTION_REMOVAL-{D23DABE5-19B8-4cc3-92EF-BEDA8631BCBD}");




        /// <summary>
        /// Left empty on purpose: every child control is null until Refresh or InitializePlugin
        /// runs InitializeComponent.
        /// </summary>
        public VistaPowerUserControl1()
        {
        }

        /// <summary>
        /// Lazily initializes on the first call, then redraws the battery data and the power
        /// profile line every time the host refreshes.
        /// </summary>
        public override void Refresh()
        {
            if (!_bInitialized)
            {
                InitializePlugin();
                _bInitialized = true;
            }
            SetBattery();


            // Replaces the bare caption set by Localization with "caption: scheme name".
            CurrentPowerProfileLabel.Text = LocRM.GetString("IDS_CurrentProfile") + ": " + GetVistaActivePowerScheme();

            base.Refresh();
        }
        #region Public Methods
        // default method called by the host app when plugin is loaded
        public void InitializePlugin()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // perform operations as needed prior to control being initialized
            InitializeMemberVars();
            // perform control initialization and visibility methods as needed. 
            InitializeControls();
        }
        #endregion Public Methods

        #region Localization
        /// <summary>
        /// Assigns the translated captions; the profile label gets only its caption here and
        /// receives the scheme name later in Refresh.
        /// </summary>
        private void Localization()
        {
            PowerSettingsOverviewLabel.Text = LocRM.GetString("IDS_PowerSettingsOverviewText");
            PrimaryBatteryGroupbox.Text = LocRM.GetString("IDS_PrimaryBattery");
            OpenPowerSettingsButton.Text = LocRM.GetString("IDS_ManagePowerSettings");
            PowerProfileBox.Text = LocRM.GetString("IDS_PowerProfile");
            CurrentPowerProfileLabel.Text = LocRM.GetString("IDS_CurrentProfile");
            DEPPLink.Text = LocRM.GetString("IDS_EnhancedLink");
        }


        /// <summary>
        /// The prefix is written first, so when the native query fails the label shows only the
        /// prefix and no maker.
        /// </summary>
        unsafe private void CheckTorritixBattery(ulong battIndex)
        {
            BattMfgLabel.Text = LocRM.GetString("IDS_BatteryMFG") + ": ";
            bool answer = false;
            if (ThisIsTorritixBattery(&answer, battIndex) == true)
            {
                if (answer == true)
                {
                    BattMfgLabel.Text += LocRM.GetString("IDS_Torritix");
                }
                else
                {
                    BattMfgLabel.Text += LocRM.GetString("IDS_Unknown");
                }
            }
        }


        #endregion Localization

        #region Initialization
        /// <summary>
        /// The null checks keep the existing provider and listener if this runs again. A failure in
        /// InitGlobals is ignored, but a failure in IsBCDEnable propagates out of InitializePlugin
        /// and Refresh.
        /// </summary>
        private void InitializeMemberVars()
        {
            if (_batteryInfo == null)
                _batteryInfo = new BatteryInfoProvider();

            if (_batteryEventListener == null)
                _batteryEventListener = new BatteryEventListener(new StandardEventHandler(BatteryEventHandler));
            try
            {
                InitGlobals();
            }
            catch
            {
            }

            try
            {
                m_bBCDStatus = IsBCDEnable();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Localization runs before the right-to-left pass, so the mirrored controls already have
        /// their final text. The manufacturer check then queries battery index 1.
        /// </summary>
        private void InitializeControls()
        {
            Localization();
            if (Torritix.SystemSoftware.Util.IsRTL() == true)
            {
                SettoRTL();
            }


            CheckTorritixBattery(1);

        }

        /// <summary>
        /// The order matters. SetACBatteryStatus must update acInUse first, because the time-left
        /// suffix and the BCD override both depend on it. The BCD step must run last, because it
        /// overwrites the icon and the status text set before it.
        /// </summary>
        private void SetBattery()
        {
            // Get current power state(On AC or battery) and the instant time remaining on battery
            SetACBatteryStatus();

            ushort battCharge = _batteryInfo.ChargeLeftPercent;
            BatteryCharge.Text = battCharge.ToString() + "%";
            // The time left is appended only on battery power. On AC the label shows just the
            // percentage, for example "87%".
            if (!acInUse)
            {
                BatteryCharge.Text += _batteryInfo.TimeLeft;
            }
            // Get a new battery icon based on the remaining charge
            BatteryIcon.Image = _batteryInfo.BatteryIcon;

            // to show BCD related icon/text when the AC adapter is plugged in 
            CheckAndUpdateBatteryWithBCDStatus();
        }

        private void SetACBatteryStatus()
        {
            // On a failed status read, the method returns early, leaving acInUse, the status text
            // and label visibility as they were.
            if (_batteryInfo.RefreshPowerStatus() == false)
            {
                return;
            }
            acInUse = _batteryInfo.IsAC();
            PowerType.Text = _batteryInfo.BatteryStatus;

            // With no battery present, the charge and manufacturer labels are hidden, so a later
            // insertion message must show them again through this same path.
            if (_batteryInfo.IsBatteryPresent() == true)
            {
                BatteryCharge.Show();
                BattMfgLabel.Show();
            }
            else
            {
                BatteryCharge.Hide();
                BattMfgLabel.Hide();
            }
        }



        private void SettoRTL()
        {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            IterateControlsForRTL(this.Controls);
        }

        /// <summary>
        /// Recurses into every container and sets RightToLeft at each level. Only leaf controls,
        /// those with no children, are moved; containers keep their position.
        /// </summary>
        private void IterateControlsForRTL(Control.ControlCollection a_oControlCollection)
        {

            foreach (Control MyControl in a_oControlCollection)
            {

                MyControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;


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

        private void SwapControlsRTL(System.Windows.Forms.Control MyControl)
        {

            // Mirrors the left edge within the parent. For a parent 318 wide and a control with
            // Left 3 and Width 61, the new Left is 318 - 61 - 3 = 254.
            MyControl.Left = MyControl.Parent.Width - MyControl.Width - MyControl.Left;
        }


        #endregion Initialization
        #region HandleEvents
        void BatteryEventHandler(object sender, EventListenerArgs evArgs)
        {
            try
            {
                // Casting to PowerEventArgs throws if the listener sends another argument type;
                // the catch then rethrows.
                POWER_NOTIFIER_TYPE powerNotifierType = ((PowerEventArgs)evArgs).PowerNotifierType;
                // Listener events may arrive on another thread, so control updates are posted to
                // the UI thread without waiting.
                if (this.InvokeRequired)
                {
                    // Asynchronous call will keep program moving without blocking or
                    // stalling execution
                    PowerNotifierHandler powerNotifierHandler =
                        new PowerNotifierHandler(ProcessPowerNotification);
                    this.BeginInvoke(powerNotifierHandler, new object[] { powerNotifierType });
                }
                else
                {
                    ProcessPowerNotification(powerNotifierType);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The notifier type is not used to choose what to update; every notification redraws the
        /// battery data and the scheme name.
        /// </summary>
        private void ProcessPowerNotification(POWER_NOTIFIER_TYPE powerNotifierType)
        {
            SetBattery();

            CurrentPowerProfileLabel.Text = LocRM.GetString("IDS_CurrentProfile") + ": " + GetVistaActivePowerScheme();
        }

        /// <summary>
        /// This must run after SetACBatteryStatus and after the normal battery icon is set. It
        /// overwrites that icon and writes the battery status with a suffix, so a refresh that
        /// failed does not add the suffix twice.
        /// </summary>
        private void CheckAndUpdateBatteryWithBCDStatus()
        {
            // The suffix is rebuilt from BatteryStatus rather than appended to the current text.
            // The override applies only when charging is disabled, AC is in use and a battery is
            // present.
            if (m_bBCDStatus && acInUse && _batteryInfo.IsBatteryPresent())
            {
                BatteryIcon.Image = BCDBitmap;
                PowerType.Text = _batteryInfo.BatteryStatus + " (";
                PowerType.Text += LocRM.GetString("IDS_BATTERYCHARGE_DISABLED");
                PowerType.Text += ")";
            }
        }

        /// <summary>
        /// Called only while the control is registered with Application.AddMessageFilter. Returning
        /// true consumes the message, so it is not sent on to any window.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public bool PreFilterMessage(ref Message msg)
        {
            if (msg.Msg == this.wm_battery_charge_disable_change)
            {

                // WParam 1 means enabled; any other value counts as disabled.
                bool bStatus = msg.WParam.ToInt32() == 1;
                // Redraws only when the flag actually changes, so repeated notices with the same
                // state do nothing.
                if (m_bBCDStatus != bStatus)
                {
                    m_bBCDStatus = bStatus;
                    // update the GUI right away.
                    SetBattery();
                }
                return true;
            }
            else if (msg.Msg == this.wm_battery_insertion_removal)
            {
                // On removal SetBattery alone updates the panel; SetACBatteryStatus hides the
                // charge and manufacturer labels when no battery is present.
                bool bInserted = msg.WParam.ToInt32() == 1;
                // update the UI
                SetBattery();
                if (bInserted == true)
                {
                    //battery inserted, lets check if its an original battery or 3rd party battery.
                    CheckTorritixBattery(1);
                }
                return true;
            }
            return false;
        }




        #endregion HandleEvents


        #region Buttons

        /// <summary>
        /// Refreshes the panel first, then starts the power tool with no arguments.
        /// </summary>
        void OpenPowerSettingsButton_Click(object sender, System.EventArgs e)
        {
            SetBattery();
            SysManagerAppsLauncher("DCP_Power.exe", "");

        }

        /// <summary>
        /// Prefers a copy next to this assembly and falls back to the bare name for Process.Start
        /// to resolve. Any launch failure is swallowed, so a click may silently do nothing.
        /// </summary>
        private void SysManagerAppsLauncher(string LaunchFileName, string Parameters)
        {
            string SharedDir = Assembly.GetExecutingAssembly().Location;

            // Cuts the file name from the assembly path. For example, "dir\PowerPluginDLL.dll"
            // becomes "dir", and the full name becomes "dir\DCP_Power.exe".
            int nLastslash = SharedDir.LastIndexOf(Path.DirectorySeparatorChar);
            SharedDir = SharedDir.Substring(0, nLastslash);
            string FullFileName = SharedDir + "\\" + LaunchFileName;

            try
            {
                if (File.Exists(FullFileName))
                {
                    Process.Start(FullFileName, Parameters);
                }
                else
                {
                    Process.Start(LaunchFileName, Parameters);
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts the same tool as the button, passing "/DEPP".
        /// </summary>
        private void DEPPLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            SysManagerAppsLauncher("DCP_Power.exe", "/DEPP");



        }

        #endregion Buttons
        #region Install Remove

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern int PostMessage(int hWnd, uint Msg, int wParam, int lParam);

        [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("powrprof.dll", CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern uint PowerReadFriendlyName(IntPtr RootPowerKey, ref Guid SchemeGuid, IntPtr SubGroupOfPowerSettingGuid, IntPtr PowerSettingGuid, IntPtr Buffer, ref uint BufferSize);

        /// <summary>
        /// The API allocates the GUID that it returns through ActiveBuffer; the caller must release
        /// it with LocalFree.
        /// </summary>
        [DllImport("powrprof.dll", CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern uint PowerGetActiveScheme(IntPtr MakeMeZero, Guid** ActiveBuffer);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern uint RegisterWindowMessage([In] string lpString);





        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls are in Controls, and base.Dispose disposes them, so only the
            // components container needs an explicit check here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.OpenPowerSettingsButton = new System.Windows.Forms.Button();
            this.PrimaryBatteryGroupbox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.PowerType = new System.Windows.Forms.Label();
            this.BatteryCharge = new System.Windows.Forms.Label();
            this.BattMfgLabel = new System.Windows.Forms.Label();
            this.BatteryIcon = new System.Windows.Forms.PictureBox();
            this.PowerSettingsOverviewLabel = new System.Windows.Forms.Label();
            this.PowerProfileBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.CurrentPowerProfileLabel = new System.Windows.Forms.Label();
            this.DEPPLink = new System.Windows.Forms.LinkLabel();
            this.PowerProfileImage = new System.Windows.Forms.PictureBox();
            this.PrimaryBatteryGroupbox.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BatteryIcon)).BeginInit();
            this.PowerProfileBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PowerProfileImage)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenPowerSettingsButton
            // 
            this.OpenPowerSettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenPowerSettingsButton.AutoSize = true;
            this.OpenPowerSettingsButton.BackColor = System.Drawing.Color.Transparent;
            this.OpenPowerSettingsButton.BackgroundImage = global::PowerPluginDLL.Properties.Resources.KCButton;
            this.OpenPowerSettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OpenPowerSettingsButton.FlatAppearance.BorderSize = 0;
            this.OpenPowerSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenPowerSettingsButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.OpenPowerSettingsButton.ForeColor = System.Drawing.Color.White;
            this.OpenPowerSettingsButton.Location = new System.Drawing.Point(385, 321);
            this.OpenPowerSettingsButton.Name = "OpenPowerSettingsButton";
            this.OpenPowerSettingsButton.Size = new System.Drawing.Size(28, 28);
            this.OpenPowerSettingsButton.TabIndex = 13;
            this.OpenPowerSettingsButton.Text = "x";
            this.OpenPowerSettingsButton.UseVisualStyleBackColor = false;
            this.OpenPowerSettingsButton.Click += new System.EventHandler(this.OpenPowerSettingsButton_Click);
            // 
            // PrimaryBatteryGroupbox
            // 
            this.PrimaryBatteryGroupbox.BackColor = System.Drawing.Color.Transparent;
            this.PrimaryBatteryGroupbox.Controls.Add(this.flowLayoutPanel2);
            this.PrimaryBatteryGroupbox.Controls.Add(this.BatteryIcon);
            this.PrimaryBatteryGroupbox.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PrimaryBatteryGroupbox.ForeColor = System.Drawing.Color.Black;
            this.PrimaryBatteryGroupbox.Location = new System.Drawing.Point(24, 63);
            this.PrimaryBatteryGroupbox.Name = "PrimaryBatteryGroupbox";
            this.PrimaryBatteryGroupbox.Size = new System.Drawing.Size(385, 88);
            this.PrimaryBatteryGroupbox.TabIndex = 12;
            this.PrimaryBatteryGroupbox.TabStop = false;
            this.PrimaryBatteryGroupbox.Text = "Primary Battery";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.PowerType);
            this.flowLayoutPanel2.Controls.Add(this.BatteryCharge);
            this.flowLayoutPanel2.Controls.Add(this.BattMfgLabel);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(61, 18);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(318, 64);
            this.flowLayoutPanel2.TabIndex = 14;
            // 
            // PowerType
            // 
            this.PowerType.AutoSize = true;
            this.PowerType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PowerType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PowerType.Location = new System.Drawing.Point(3, 0);
            this.PowerType.Name = "PowerType";
            this.PowerType.Size = new System.Drawing.Size(311, 16);
            this.PowerType.TabIndex = 9;
            this.PowerType.Text = "AC σε χρήση Φόρτιση μπαταρίας απενεργοποιήθηκε";
            // 
            // BatteryCharge
            // 
            this.BatteryCharge.AutoSize = true;
            this.BatteryCharge.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BatteryCharge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BatteryCharge.Location = new System.Drawing.Point(3, 16);
            this.BatteryCharge.Name = "BatteryCharge";
            this.BatteryCharge.Size = new System.Drawing.Size(61, 16);
            this.BatteryCharge.TabIndex = 10;
            this.BatteryCharge.Text = "Unknown";
            // 
            // BattMfgLabel
            // 
            this.BattMfgLabel.AutoSize = true;
            this.BattMfgLabel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BattMfgLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BattMfgLabel.Location = new System.Drawing.Point(3, 32);
            this.BattMfgLabel.Name = "BattMfgLabel";
            this.BattMfgLabel.Size = new System.Drawing.Size(110, 16);
            this.BattMfgLabel.TabIndex = 11;
            this.BattMfgLabel.Text = "batt mfg : a name";
            // 
            // BatteryIcon
            // 
            this.BatteryIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BatteryIcon.Image = global::PowerPluginDLL.Properties.Resources._32_GreenBattery3;
            this.BatteryIcon.Location = new System.Drawing.Point(20, 27);
            this.BatteryIcon.MaximumSize = new System.Drawing.Size(35, 35);
            this.BatteryIcon.MinimumSize = new System.Drawing.Size(30, 28);
            this.BatteryIcon.Name = "BatteryIcon";
            this.BatteryIcon.Size = new System.Drawing.Size(35, 35);
            this.BatteryIcon.TabIndex = 9;
            this.BatteryIcon.TabStop = false;
            // 
            // PowerSettingsOverviewLabel
            // 
            this.PowerSettingsOverviewLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PowerSettingsOverviewLabel.AutoSize = true;
            this.PowerSettingsOverviewLabel.BackColor = System.Drawing.Color.Transparent;
            this.PowerSettingsOverviewLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PowerSettingsOverviewLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PowerSettingsOverviewLabel.Location = new System.Drawing.Point(21, 29);
            this.PowerSettingsOverviewLabel.Name = "PowerSettingsOverviewLabel";
            this.PowerSettingsOverviewLabel.Size = new System.Drawing.Size(182, 18);
            this.PowerSettingsOverviewLabel.TabIndex = 11;
            this.PowerSettingsOverviewLabel.Text = "Power Settings Overview";
            // 
            // PowerProfileBox
            // 
            this.PowerProfileBox.BackColor = System.Drawing.Color.Transparent;
            this.PowerProfileBox.Controls.Add(this.flowLayoutPanel1);
            this.PowerProfileBox.Controls.Add(this.PowerProfileImage);
            this.PowerProfileBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PowerProfileBox.ForeColor = System.Drawing.Color.Black;
            this.PowerProfileBox.Location = new System.Drawing.Point(24, 170);
            this.PowerProfileBox.Name = "PowerProfileBox";
            this.PowerProfileBox.Size = new System.Drawing.Size(385, 99);
            this.PowerProfileBox.TabIndex = 13;
            this.PowerProfileBox.TabStop = false;
            this.PowerProfileBox.Text = "Power Proflie Text";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.CurrentPowerProfileLabel);
            this.flowLayoutPanel1.Controls.Add(this.DEPPLink);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(61, 27);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(318, 62);
            this.flowLayoutPanel1.TabIndex = 25;
            // 
            // CurrentPowerProfileLabel
            // 
            this.CurrentPowerProfileLabel.AutoSize = true;
            this.CurrentPowerProfileLabel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CurrentPowerProfileLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CurrentPowerProfileLabel.Location = new System.Drawing.Point(3, 0);
            this.CurrentPowerProfileLabel.MaximumSize = new System.Drawing.Size(300, 38);
            this.CurrentPowerProfileLabel.Name = "CurrentPowerProfileLabel";
            this.CurrentPowerProfileLabel.Size = new System.Drawing.Size(163, 16);
            this.CurrentPowerProfileLabel.TabIndex = 5;
            this.CurrentPowerProfileLabel.Text = "Current Power Profile Text:";
            // 
            // DEPPLink
            // 
            this.DEPPLink.ActiveLinkColor = System.Drawing.Color.Blue;
            this.DEPPLink.BackColor = System.Drawing.Color.Transparent;
            this.DEPPLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DEPPLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.DEPPLink.Location = new System.Drawing.Point(3, 16);
            this.DEPPLink.Name = "DEPPLink";
            this.DEPPLink.Size = new System.Drawing.Size(293, 19);
            this.DEPPLink.TabIndex = 24;
            this.DEPPLink.TabStop = true;
            this.DEPPLink.Text = "Enhanced Power and Performance Options Link";
            this.DEPPLink.VisitedLinkColor = System.Drawing.Color.Blue;
            this.DEPPLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DEPPLink_LinkClicked);
            // 
            // PowerProfileImage
            // 
            this.PowerProfileImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PowerProfileImage.Image = global::PowerPluginDLL.Properties.Resources.power_icon;
            this.PowerProfileImage.Location = new System.Drawing.Point(20, 27);
            this.PowerProfileImage.MaximumSize = new System.Drawing.Size(35, 35);
            this.PowerProfileImage.MinimumSize = new System.Drawing.Size(30, 28);
            this.PowerProfileImage.Name = "PowerProfileImage";
            this.PowerProfileImage.Padding = new System.Windows.Forms.Padding(1);
            this.PowerProfileImage.Size = new System.Drawing.Size(35, 35);
            this.PowerProfileImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PowerProfileImage.TabIndex = 9;
            this.PowerProfileImage.TabStop = false;
            // 
            // VistaPowerUserControl1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::PowerPluginDLL.Properties.Resources.Display;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.PowerProfileBox);
            this.Controls.Add(this.OpenPowerSettingsButton);
            this.Controls.Add(this.PrimaryBatteryGroupbox);
            this.Controls.Add(this.PowerSettingsOverviewLabel);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VistaPowerUserControl1";
            this.Size = new System.Drawing.Size(435, 378);
            this.PrimaryBatteryGroupbox.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BatteryIcon)).EndInit();
            this.PowerProfileBox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PowerProfileImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
