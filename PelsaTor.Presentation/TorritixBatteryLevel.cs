namespace PelsaTor.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using PelsaTor.Presentation.Properties;
    using Microsoft.Win32;
    using System.IO;
    using System.Reflection;
    using System.Reflection.Emit;

    /// <summary>
    /// Power widget. It shows either the text from the support DLL's GetADBLString, spread over
    /// four labels, or the battery state and power scheme.
    /// </summary>
    public class TorritixBatteryLevel : SMBatteryLevel
    {
        private Container components = null;

        private TorritixGroupBox torritixGroupBattery;
        private TorritixPictureBox torritixBatteryIcon;
        private TorritixLabel torritixLabelBatteryUse;
        private TorritixLabel torritixLabelCharge;
        private TorritixLabel torritixLabelSchemeName;
        private TorritixLabel torritixLabelPowerScheme;
        private TorritixLabel torritixLabelADBM2;
        private Panel panel1;
        private Panel panel4;
        private TorritixLabel torritixLabelADBM3;
        private TorritixLabel torritixLabelADBM1;
        private TorritixLabel torritixLabelADBM4;
        private readonly Battery battery;
        private readonly WndProcDelegate wndProc;
        private readonly MethodInfo GetADBLString;
        private bool isDesktop = false;
        
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorritixBatteryLevel));
            this.torritixGroupBattery = new TorritixGroupBox(this.components);
            this.torritixBatteryIcon = new TorritixPictureBox(this.components);
            this.torritixLabelBatteryUse = new TorritixLabel(this.components);
            this.torritixLabelADBM4 = new TorritixLabel(this.components);
            this.torritixLabelADBM1 = new TorritixLabel(this.components);
            this.torritixLabelADBM3 = new TorritixLabel(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.torritixLabelSchemeName = new TorritixLabel(this.components);
            this.torritixLabelPowerScheme = new TorritixLabel(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.torritixLabelADBM2 = new TorritixLabel(this.components);
            this.torritixLabelCharge = new TorritixLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.torritixGroupBattery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.torritixBatteryIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // torritixGroupBattery
            // 
            this.torritixGroupBattery.BackColor = System.Drawing.Color.Transparent;
            this.torritixGroupBattery.Controls.Add(this.torritixBatteryIcon);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelBatteryUse);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelADBM4);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelADBM1);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelADBM3);
            this.torritixGroupBattery.Controls.Add(this.panel4);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelSchemeName);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelPowerScheme);
            this.torritixGroupBattery.Controls.Add(this.panel1);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelADBM2);
            this.torritixGroupBattery.Controls.Add(this.torritixLabelCharge);
            resources.ApplyResources(this.torritixGroupBattery, "torritixGroupBattery");
            this.torritixGroupBattery.Name = "torritixGroupBattery";
            this.torritixGroupBattery.TabStop = false;
            // 
            // torritixBatteryIcon
            // 
            this.torritixBatteryIcon.ImageDisabled = null;
            this.torritixBatteryIcon.ImageEnabled = null;
            resources.ApplyResources(this.torritixBatteryIcon, "torritixBatteryIcon");
            this.torritixBatteryIcon.Name = "torritixBatteryIcon";
            this.torritixBatteryIcon.TabStop = false;
            // 
            // torritixLabelBatteryUse
            // 
            this.torritixLabelBatteryUse.BackColor = System.Drawing.Color.Transparent;
            this.torritixLabelBatteryUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelBatteryUse, "torritixLabelBatteryUse");
            this.torritixLabelBatteryUse.Name = "torritixLabelBatteryUse";
            this.torritixLabelBatteryUse.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelBatteryUse.UseMnemonic = false;
            // 
            // torritixLabelADBM4
            // 
            this.torritixLabelADBM4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelADBM4, "torritixLabelADBM4");
            this.torritixLabelADBM4.Name = "torritixLabelADBM4";
            this.torritixLabelADBM4.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelADBM4.UseMnemonic = false;
            // 
            // torritixLabelADBM1
            // 
            this.torritixLabelADBM1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelADBM1, "torritixLabelADBM1");
            this.torritixLabelADBM1.Name = "torritixLabelADBM1";
            this.torritixLabelADBM1.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelADBM1.UseMnemonic = false;
            // 
            // torritixLabelADBM3
            // 
            this.torritixLabelADBM3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelADBM3, "torritixLabelADBM3");
            this.torritixLabelADBM3.Name = "torritixLabelADBM3";
            this.torritixLabelADBM3.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelADBM3.UseMnemonic = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // torritixLabelSchemeName
            // 
            this.torritixLabelSchemeName.AutoEllipsis = true;
            this.torritixLabelSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.torritixLabelSchemeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelSchemeName, "torritixLabelSchemeName");
            this.torritixLabelSchemeName.Name = "torritixLabelSchemeName";
            this.torritixLabelSchemeName.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelSchemeName.UseMnemonic = false;
            // 
            // torritixLabelPowerScheme
            // 
            resources.ApplyResources(this.torritixLabelPowerScheme, "torritixLabelPowerScheme");
            this.torritixLabelPowerScheme.BackColor = System.Drawing.Color.Transparent;
            this.torritixLabelPowerScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.torritixLabelPowerScheme.Name = "torritixLabelPowerScheme";
            this.torritixLabelPowerScheme.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelPowerScheme.UseMnemonic = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkRed;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // torritixLabelADBM2
            // 
            this.torritixLabelADBM2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelADBM2, "torritixLabelADBM2");
            this.torritixLabelADBM2.Name = "torritixLabelADBM2";
            this.torritixLabelADBM2.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixLabelADBM2.UseMnemonic = false;
            // 
            // torritixLabelCharge
            // 
            this.torritixLabelCharge.AutoEllipsis = true;
            this.torritixLabelCharge.BackColor = System.Drawing.Color.Transparent;
            this.torritixLabelCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.torritixLabelCharge, "torritixLabelCharge");
            this.torritixLabelCharge.Name = "torritixLabelCharge";
            this.torritixLabelCharge.ShadowColor = System.Drawing.Color.Transparent;
            this.torritixLabelCharge.UseMnemonic = false;
            // 
            // TorritixBatteryLevel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.torritixGroupBattery);
            this.Name = "TorritixBatteryLevel";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.torritixGroupBattery.ResumeLayout(false);
            this.torritixGroupBattery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.torritixBatteryIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Construction And Destruction
        /// <summary>
        /// Constructor.
        /// </summary>
        public TorritixBatteryLevel()
		{
            // initialize components.
            InitializeComponent();
            // null when no support DLL is registered; ADBM text is then never shown.
            this.GetADBLString = GetADBLStringMethod();
            this.torritixGroupBattery.Font                  = TorritixStyles.SectionTitleFont;
            
            this.torritixLabelBatteryUse.Font               = TorritixStyles.ValueLabelFont;
            this.torritixLabelCharge.Font                   = TorritixStyles.ValueLabelFont;
            this.torritixLabelPowerScheme.Font              = TorritixStyles.ValueLabelFont;
            this.torritixLabelSchemeName.Font               = TorritixStyles.ValueLabelFont;
            
            // create battery instance.
            battery = new Battery(Handle);
            // hook up battery event handler.
            this.wndProc += this.battery.WndProcDelegate;
            // Reading Handle above creates the window handle inside the constructor. Battery's
            // messages then reach it through WndProc and wndProc, which can only be assigned here
            // because it is readonly.
            battery.PowerModeChanged += new EventHandler(battery_PowerModeChanged);
            
            Font = TorritixStyles.ValueLabelFont;

            // update battery status UI.
            UpdateBatteryStatusUI();
		}
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether the hosting system is a desktop.
        /// </summary>
        public bool IsDesktop
        {
            get
            {
                return this.isDesktop;
            }
            set
            {
                // Re-reads the battery only when the value actually changes.
                if (this.isDesktop != value)
                {
                    this.isDesktop = value;
                    this.UpdateBatteryStatus();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the text representing the power scheme.
        /// </summary>
        public string PowerScheme
        {
            get
            {
                return torritixLabelSchemeName.Text;
            }
            set
            {
                torritixLabelSchemeName.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the text representing the charge percentage.
        /// </summary>
        public short ChargePercents
        {
            set
            {
                // P0 on value / 100: for example, 87 becomes 0.87, shown as "87%" in en-US.
                float percentage = (float)value / 100;
                torritixLabelCharge.Text = percentage.ToString("P0", Thread.CurrentThread.CurrentCulture);
            }
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Hidden from the designer and not serialized, since the constructor sets the font.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        #endregion
        
        #region Event Handlers
        private void battery_PowerModeChanged(object sender, EventArgs e)
        {
            UpdateBatteryStatusUI();
        }
        #endregion
        
        #region Public Methods
        public void UpdateBatteryStatus()
        {
            // The battery is re-read on the calling thread. Invoke blocks that thread until the
            // labels are updated.
            this.battery.UpdateBatteryStatus();
            if (!this.InvokeRequired)
            {
                this.UpdateBatteryStatusUI();
            }
            else
            {
                this.Invoke(new VoidDelegate(delegate { this.UpdateBatteryStatusUI(); }));
            }
        }
        #endregion
        
        #region Private Methods
        private void UpdateBatteryStatusUI()
        {
            // Both null (no DLL) and empty text fall back to the battery view.
            string strAdbm = this.GetADBMString();
            if (!string.IsNullOrEmpty(strAdbm))
            {
                SetADBMText(strAdbm);
                this.torritixBatteryIcon.Image = global::PelsaTor.Presentation.Properties.Resources.icondia_adb_32_1;
                SetAdbmMode(true);
            }
            else
            {
                // Must come before DisplayBatteryInfo, which hides the charge labels for a
                // desktop; the opposite order would show them again.
                SetAdbmMode(false);
                DisplayBatteryInfo();
            }
        }

        private void SetADBMText(string strADBM)
        {
            // Up to 44 characters per label, with four labels.
            List<string> lineList = SplitString(strADBM, 44);
            // One line goes in the second label and two lines in the second and third. Five or
            // more lines match no case and leave the labels as they were.
            switch(lineList.Count)
            {
                case 1:
                    torritixLabelADBM1.Text = string.Empty;
                    torritixLabelADBM2.Text = lineList[0];
                    torritixLabelADBM3.Text = string.Empty;
                    torritixLabelADBM4.Text = string.Empty;
                    break;
                case 2:
                    torritixLabelADBM1.Text = string.Empty;
                    torritixLabelADBM2.Text = lineList[0];
                    torritixLabelADBM3.Text = lineList[1];
                    torritixLabelADBM4.Text = string.Empty;
                    break;
                case 3:
                    torritixLabelADBM1.Text = lineList[0];
                    torritixLabelADBM2.Text = lineList[1];
                    torritixLabelADBM3.Text = lineList[2];
                    torritixLabelADBM4.Text = string.Empty;
                    break;
                case 4:
                    torritixLabelADBM1.Text = lineList[0];
                    torritixLabelADBM2.Text = lineList[1];
                    torritixLabelADBM3.Text = lineList[2];
                    torritixLabelADBM4.Text = lineList[3];
                    break;
            }
        }

        /// <summary>
        /// Word-wraps target into lines of at most stringLength characters. Words longer than that
        /// are cut into pieces. With length 6, "aaaa bbb cc" gives "aaaa" and "bbb cc".
        /// </summary>
        private static List<string> SplitString(string target, int stringLength)
        {
            List<string> lineList = new List<string>();
            if (target.Length <= stringLength)
            {
                lineList.Add(target);
                return lineList;
            }
            StringBuilder lineBuilder = new StringBuilder();
            string lineStr = string.Empty;
            foreach (string subStr in target.Split(' '))
            {
                // Taken before the space is added, so a line pushed out on overflow has no
                // trailing space.
                lineStr = lineBuilder.ToString();
                if (lineBuilder.Length > 0)
                {
                    lineBuilder.Append(" ");
                }

                if (subStr.Length <= stringLength)
                {
                    lineBuilder.Append(subStr);
                    if (lineBuilder.Length > stringLength)
                    {
                        if (!string.IsNullOrEmpty(lineStr))
                        {
                            lineList.Add(lineStr);
                        }
                        // The word that overflowed starts the next line on its own.
                        lineBuilder = new StringBuilder(subStr);
                    }
                }
                else
                { 
                    // The line built so far goes out before the long word's pieces.
                    if (!string.IsNullOrEmpty(lineStr))
                    {
                        lineList.Add(lineStr);
                    }
                    // Ceiling division. For example, 100 characters at 44 gives 2, plus 1 for the
                    // 12 left over, so 3 pieces.
                    int num = subStr.Length / stringLength;
                    if (subStr.Length - num * stringLength > 0)
                    {
                        num++;
                    }
                    for (int i = 0; i < num; i++)
                    {
                        int currentLength = subStr.Length - i * stringLength;
                        if (currentLength > stringLength)
                        {
                            lineList.Add(subStr.Substring(i * stringLength, stringLength));
                        }
                        else
                        {
                            // The last piece, of at most stringLength characters, is not added
                            // yet: it starts the next line, so following words can join it.
                            lineBuilder = new StringBuilder(subStr.Substring(i * stringLength, currentLength));
                        }
                    }
                }
            }
            // Adds the line still being built.
            if (!string.IsNullOrEmpty(lineBuilder.ToString()))
            {
                lineList.Add(lineBuilder.ToString());
            }
            return lineList;
        }

        private void SetAdbmMode(bool AdbmEnabled)
        {
            this.torritixLabelADBM1.Visible = AdbmEnabled;
            this.torritixLabelADBM2.Visible = AdbmEnabled;
            this.torritixLabelADBM3.Visible = AdbmEnabled;
            this.torritixLabelADBM4.Visible = AdbmEnabled;
            this.torritixLabelCharge.Visible = !AdbmEnabled;
            this.torritixLabelBatteryUse.Visible = !AdbmEnabled;
            this.torritixLabelPowerScheme.Visible = !AdbmEnabled;
            this.torritixLabelSchemeName.Visible = !AdbmEnabled;
        }

        /// <summary>
        /// Fills the charge label, status and icon from the battery. The scheme name is always set.
        /// </summary>
        private void DisplayBatteryInfo()
        {
            torritixLabelSchemeName.Text = this.battery.PowerScheme;

            // is it a desktop machine ?
            if (this.battery.PercentsRemain == 255 || this.isDesktop)
            {
                // A PercentsRemain of 255 is treated like IsDesktop: plugged-in icon, and no
                // status or charge.
                this.torritixBatteryIcon.Image = global::PelsaTor.Presentation.Properties.Resources.icondia_pluggedin_32_NoCharge;

                torritixLabelBatteryUse.Visible = false;
                torritixLabelCharge.Visible = false;
            }
            else
            {
                // is on AC ?
                if (this.battery.ACStatus == ACLineStatus.Online)
                {
                    torritixLabelBatteryUse.Text = SR.GetString("TorritixBatteryLevel_Status_ACInUse");

                    // is charging ?
                    if ((this.battery.BatteryFlag & BatteryFlag.Charging) == BatteryFlag.Charging)
                    {
                        this.torritixBatteryIcon.Image = global::PelsaTor.Presentation.Properties.Resources.icondia_pluggedin_32;
                    }
                    else
                    {
                        this.torritixBatteryIcon.Image = global::PelsaTor.Presentation.Properties.Resources.icondia_pluggedin_32_NoCharge;
                    }

                    // shows percentage only.
                    float percentage = (float)this.battery.PercentsRemain / 100;
                    torritixLabelCharge.Text = percentage.ToString("P0", Thread.CurrentThread.CurrentCulture);
                }
                else
                {
                    // update the icon
                    this.torritixBatteryIcon.Image = GetChargeLevelIcon(this.battery.PercentsRemain);

                    // A zero TimeRemain shows the percentage only.
                    if (this.battery.TimeRemain != TimeSpan.Zero)
                    {
                        TimeSpan time = this.battery.TimeRemain;
                        // The format takes percent and minutes, or percent, hours and minutes.
                        if (time.Hours == 0)
                        {
                            torritixLabelCharge.Text = string.Format(SR.GetString("TorritixBatteryLevel_TimeRemaining_NoHour"), this.battery.PercentsRemain, this.battery.TimeRemain.Minutes);                         
                        }
                        else
                        {
                            torritixLabelCharge.Text = string.Format(SR.GetString("TorritixBatteryLevel_TimeRemaining"), this.battery.PercentsRemain, this.battery.TimeRemain.Hours, this.battery.TimeRemain.Minutes); 
                        }
                    }
                    else
                    {
                        // shows percentage only.
                        float percentage = (float)this.battery.PercentsRemain / 100;
                        torritixLabelCharge.Text = percentage.ToString("P0", Thread.CurrentThread.CurrentCulture);
                    }

                    // based on last charge level, show different status text
                    switch (this.battery.BatteryFlag)
                    {
                        case BatteryFlag.Low:
                            torritixLabelBatteryUse.Text = SR.GetString("TorritixBatteryLevel_Status_DischargingAndLow");
                            break;
                        case BatteryFlag.Critical:
                            torritixLabelBatteryUse.Text = SR.GetString("TorritixBatteryLevel_Status_DischargingAndCritical");
                            break;
                        case BatteryFlag.High:
                            torritixLabelBatteryUse.Text = SR.GetString("TorritixBatteryLevel_Status_DischargingAndHigh");
                            break;
                        case BatteryFlag.Medium:
                            torritixLabelBatteryUse.Text = SR.GetString("TorritixBatteryLevel_Status_DischargingAndHigh");
                            break;
                    }
                }
            }
        }

        private static Image GetChargeLevelIcon(short chargeRemain)
        {
            // 25 and below share batt_1, 26 to 50 use batt_2, 51 to 75 use batt_3, and above 75
            // uses batt_4.
            if (chargeRemain <= 5)
            {
                return Resources.iconstat_batt_1_32;
            }
            else if (chargeRemain <= 25)
            {
                return Resources.iconstat_batt_1_32;
            }
            else if (chargeRemain <= 50)
            {
                return Resources.iconstat_batt_2_32;
            }
            else
                if (chargeRemain <= 75)
            {
                return Resources.iconstat_batt_3_32;
            }
            else
            {
                return Resources.iconstat_batt_4_32;
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // The battery hook sees every message before the base handling.
            if (this.wndProc != null)
            {
                this.wndProc(ref m);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds a dynamic P/Invoke "bool GetADBLString(IntPtr)" into the DLL named by SupportDLL
        /// under the PWR key. Returns null when the key or the file is missing.
        /// </summary>
        private static MethodInfo GetADBLStringMethod()
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"Software\Torritix\TorritixControlPoint\PWR"))
            {
                if (regKey == null)
                {
                    return null;
                }
                else
                {
                    // A missing value gives an empty path, which File.Exists rejects.
                    string strDLLPath = regKey.GetValue("SupportDLL", string.Empty).ToString();
                    if (File.Exists(strDLLPath))
                    {
                        FileInfo DLLInfo = new FileInfo(strDLLPath);
                        string strEnvPATH = Environment.GetEnvironmentVariable("PATH");
                        if (!string.IsNullOrEmpty(strEnvPATH))
                        {
                            strEnvPATH = strEnvPATH + @";";
                        }
                        // The DLL is bound by file name only, so its directory is appended to this
                        // process's PATH for the loader to find it.
                        strEnvPATH = strEnvPATH + DLLInfo.Directory.FullName;
                        Environment.SetEnvironmentVariable("PATH", strEnvPATH, EnvironmentVariableTarget.Process);
                        string strDLLName = DLLInfo.Name;
                        string methodName = @"GetADBLString";
                        AssemblyName assemblyName = new AssemblyName
                        {
                            Name = strDLLName
                        };
                        AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
                        ModuleBuilder dynamicModule = assemblyBuilder.DefineDynamicModule(strDLLName);
                        MethodBuilder methodBuilder = dynamicModule.DefinePInvokeMethod(methodName, strDLLName,
                                                                  MethodAttributes.Public | MethodAttributes.Static | MethodAttributes.PinvokeImpl,
                                                                  CallingConventions.Standard, typeof(bool), new Type[] { typeof(IntPtr) },
                                                                  CallingConvention.Winapi, CharSet.Auto);
                        // PreserveSig returns the native bool as it is, rather than treating it as
                        // an HRESULT.
                        methodBuilder.SetImplementationFlags(MethodImplAttributes.PreserveSig | methodBuilder.GetMethodImplementationFlags());
                        // Needed before GetMethod can find the global method.
                        dynamicModule.CreateGlobalFunctions();
                        return dynamicModule.GetMethod(methodName);
                    }
                }
            }
            return null;
        }

        private string GetADBMString()
        {
            if (this.GetADBLString != null)
            {
                // The native function writes a zero-terminated string here. PtrToStringAuto reads
                // UTF-16 on Unicode Windows, so 256 bytes hold at most 127 characters plus the
                // terminator.
                IntPtr stringtmp = Marshal.AllocHGlobal(256);
                try
                {
                    bool bSuccess = (bool)this.GetADBLString.Invoke(null, new object[] { stringtmp });
                    if (!bSuccess)
                    {
                        return string.Empty;
                    }
                    string AdbmValue = Marshal.PtrToStringAuto(stringtmp);
                    if (string.IsNullOrEmpty(AdbmValue))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return AdbmValue;
                    }
                }
                finally
                {
                    // Freed even when Invoke throws.
                    Marshal.FreeHGlobal(stringtmp);
                }
            }
            // null means no support DLL, as opposed to empty text; the caller treats both alike.
            return null;
        }
    }
}
