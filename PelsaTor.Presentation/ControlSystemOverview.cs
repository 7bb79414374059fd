/*
 * Hosts a system overview panel with a System Information link, security devices, network
 * connection and battery level. The constructor builds the designer layout, loads an optional
 * security-device plugin named in the registry, and then positions the link against the
 * security-devices box. The plugin is reached only by reflection. Its event is wired to
 * OnSecurityDevicesChanged through a generated adapter, so each status change pushes the
 * installed-devices string into the security-devices control. Clicking the link raises an open
 * System Information window or starts the tool from a registry path, and entering the control
 * refreshes the battery status.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using PelsaTor.Common;
using System.Reflection;
using System.Reflection.Emit;


namespace PelsaTor.Presentation
{
    /// <summary>
    /// Derives from TorritixControl_Level1, which supplies the torritixPanelMainItems panel and the
    /// errorProvider that the designer code and the layout math use.
    /// </summary>
    internal class ControlSystemOverview : TorritixControl_Level1
    {
        /// <summary>
        /// Standard SetWindowPos flags, which the link handler combines to show and raise a window
        /// without moving or resizing it.
        /// </summary>
        public const int SWP_SHOWWINDOW = 0x0040;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_NOREPOSITION = 0x0200;
        public const int SWP_NOSIZE = 0x0001;
        /// <summary>
        /// Pixel offset added beyond the security-devices padding when the link is placed
        /// horizontally, in both reading directions.
        /// </summary>
        const int groupBoxHeaderOffset = 6;
        static readonly string _idHash = "PASSWORDKEYHASH";
        readonly static int _systemTypeStartPos = 17;
        private IContainer components;
        private TorritixHyperlinkButton torritixButtonSystemInformation;
        private TorritixBatteryLevel torritixBatteryLevel1;
        private TorritixSecurityDevices torritixSecurityDevices;
        private ControlNetworkConnection controlNetworkConnection1;
        GetWindowPos GetDCPWindowPosition;
        private object securityDevices;
        private Assembly securityAssembly;
        /// <summary>
        /// Folder of the loaded security plugin. It stays empty when no plugin path is configured,
        /// and then the resolver declines every request.
        /// </summary>
        private string _secPath = string.Empty;

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(
           String lpClassName, // class name
           String lpWindowName // window name
        );

        /// <summary>
        /// hwnd2 is the insert-after handle; the link handler passes 0, which places the window at
        /// the top of the Z order.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern Boolean SetWindowPos(
                           IntPtr hwnd,
                           Int32 hwnd2,
                           Int32 x,
                           Int32 y,
                           Int32 cx,
                           Int32 cy,
                           Int32 uFlags);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the resources, so the constructor's own placement
        /// of the link must run after this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlSystemOverview));
            this.torritixButtonSystemInformation = new TorritixHyperlinkButton();
            this.torritixSecurityDevices = new TorritixSecurityDevices();
            this.controlNetworkConnection1 = new ControlNetworkConnection();
            this.torritixBatteryLevel1 = new TorritixBatteryLevel();
            this.torritixPanelMainItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // torritixPanelMainItems
            // 
            this.torritixPanelMainItems.AccessibleDescription = null;
            this.torritixPanelMainItems.AccessibleName = null;
            resources.ApplyResources(this.torritixPanelMainItems, "torritixPanelMainItems");
            this.torritixPanelMainItems.BackgroundImage = null;
            this.torritixPanelMainItems.Controls.Add(this.torritixButtonSystemInformation);
            this.torritixPanelMainItems.Controls.Add(this.torritixSecurityDevices);
            this.torritixPanelMainItems.Controls.Add(this.controlNetworkConnection1);
            this.torritixPanelMainItems.Controls.Add(this.torritixBatteryLevel1);
            this.errorProvider.SetError(this.torritixPanelMainItems, resources.GetString("torritixPanelMainItems.Error"));
            this.errorProvider.SetIconAlignment(this.torritixPanelMainItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("torritixPanelMainItems.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.torritixPanelMainItems, ((int)(resources.GetObject("torritixPanelMainItems.IconPadding"))));
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // torritixButtonSystemInformation
            // 
            this.torritixButtonSystemInformation.AccessibleDescription = null;
            this.torritixButtonSystemInformation.AccessibleName = null;
            resources.ApplyResources(this.torritixButtonSystemInformation, "torritixButtonSystemInformation");
            this.errorProvider.SetError(this.torritixButtonSystemInformation, resources.GetString("torritixButtonSystemInformation.Error"));
            this.errorProvider.SetIconAlignment(this.torritixButtonSystemInformation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("torritixButtonSystemInformation.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.torritixButtonSystemInformation, ((int)(resources.GetObject("torritixButtonSystemInformation.IconPadding"))));
            this.torritixButtonSystemInformation.Name = "torritixButtonSystemInformation";
            this.torritixButtonSystemInformation.TabStop = true;
            this.torritixButtonSystemInformation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.torritixButtonSystemInformation_LinkClicked);
            // 
            // torritixSecurityDevices
            // 
            this.torritixSecurityDevices.AccessibleDescription = null;
            this.torritixSecurityDevices.AccessibleName = null;
            resources.ApplyResources(this.torritixSecurityDevices, "torritixSecurityDevices");
            this.torritixSecurityDevices.BackColor = System.Drawing.Color.Transparent;
            this.torritixSecurityDevices.BackgroundImage = null;
            this.errorProvider.SetError(this.torritixSecurityDevices, resources.GetString("torritixSecurityDevices.Error"));
            this.torritixSecurityDevices.Font = null;
            this.errorProvider.SetIconAlignment(this.torritixSecurityDevices, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("torritixSecurityDevices.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.torritixSecurityDevices, ((int)(resources.GetObject("torritixSecurityDevices.IconPadding"))));
            this.torritixSecurityDevices.Name = "torritixSecurityDevices";
            // 
            // controlNetworkConnection1
            // 
            this.controlNetworkConnection1.AccessibleDescription = null;
            this.controlNetworkConnection1.AccessibleName = null;
            resources.ApplyResources(this.controlNetworkConnection1, "controlNetworkConnection1");
            this.controlNetworkConnection1.BackgroundImage = null;
            this.errorProvider.SetError(this.controlNetworkConnection1, resources.GetString("controlNetworkConnection1.Error"));
            this.controlNetworkConnection1.Font = null;
            this.errorProvider.SetIconAlignment(this.controlNetworkConnection1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("controlNetworkConnection1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.controlNetworkConnection1, ((int)(resources.GetObject("controlNetworkConnection1.IconPadding"))));
            this.controlNetworkConnection1.Name = "controlNetworkConnection1";
            // 
            // torritixBatteryLevel1
            // 
            this.torritixBatteryLevel1.AccessibleDescription = null;
            this.torritixBatteryLevel1.AccessibleName = null;
            resources.ApplyResources(this.torritixBatteryLevel1, "torritixBatteryLevel1");
            this.torritixBatteryLevel1.BackColor = System.Drawing.Color.Transparent;
            this.torritixBatteryLevel1.BackgroundImage = null;
            this.errorProvider.SetError(this.torritixBatteryLevel1, resources.GetString("torritixBatteryLevel1.Error"));
            this.errorProvider.SetIconAlignment(this.torritixBatteryLevel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("torritixBatteryLevel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.torritixBatteryLevel1, ((int)(resources.GetObject("torritixBatteryLevel1.IconPadding"))));
            this.torritixBatteryLevel1.IsDesktop = false;
            this.torritixBatteryLevel1.Name = "torritixBatteryLevel1";
            this.torritixBatteryLevel1.PowerScheme = "Balanced";
            // 
            // ControlSystemOverview
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "ControlSystemOverview";
            this.Enter += new System.EventHandler(this.ControlSystemOverview_Enter);
            this.torritixPanelMainItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Write-only; it only stores the callback in GetDCPWindowPosition.
        /// </summary>
        public GetWindowPos GetDCPWindowPos
        {
            set { this.GetDCPWindowPosition = value; }
        }

        public TorritixBatteryLevel BatteryLevel
        {
            get { return torritixBatteryLevel1; }
        }

        public ControlSystemOverview()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the plugin's event handler writes to
            // torritixSecurityDevices, which must already exist.
            InitializeSecurityDevices();
            torritixBatteryLevel1.IsDesktop = PelsaTor.Common.SystemInfo.IsDesktop;
            int x;
            int y;

            // Centres the link vertically in the gap below the security-devices box. Example:
            // panel height 200, bottom padding 4, box top 20, box height 150, link height 16 gives
            // a gap of 30, so y = 200 - 4 - 15 - 8 = 173.
            y = this.torritixPanelMainItems.Size.Height - torritixPanelMainItems.Padding.Bottom - (torritixPanelMainItems.Size.Height - torritixSecurityDevices.Top - torritixSecurityDevices.Size.Height) / 2 - torritixButtonSystemInformation.Height / 2;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                // Docking is turned off so that the explicit Location set below takes effect.
                torritixButtonSystemInformation.Dock = DockStyle.None;
                // Mirrors the left-to-right offset from the right edge. Example: panel width 300,
                // box right 290, right padding 3 gives x = 300 - 290 - 3 - 6 = 1.
                x = torritixPanelMainItems.Size.Width - torritixSecurityDevices.Right - torritixSecurityDevices.Padding.Right - groupBoxHeaderOffset;
            }
            else
            {
                x = torritixSecurityDevices.Left + torritixSecurityDevices.Padding.Left + groupBoxHeaderOffset;
            } 
            
            torritixButtonSystemInformation.Location = new System.Drawing.Point(x, y);
        }

        private void InitializeSecurityDevices()
        {
            // Registered before Assembly.LoadFrom so that dependencies the plugin needs, while
            // loading and during the reflective calls below, are looked up in the plugin's folder.
            // The finally block detaches it again.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            // A missing key skips plugin loading entirely, and torritixSecurityDevices keeps what
            // the designer gave it.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(Properties.Settings.Default.PluginsRegKey + @"\USC");
            try
            {
                if (key != null)
                {
                    string path = key.GetValue("SecurityDeviceInfo", "").ToString();
                    SMTraceUtility.Info((int)SMTraceLevel.Level1, string.Format("[SOW] : Security Devices assembly path = '{0}'",path));
                    if (!string.IsNullOrEmpty(path))
                    {
                        // Appends the plugin folder to this process's PATH, adding a semicolon
                        // only when PATH already has content, so native libraries beside the
                        // plugin can be found.
                        string envPath = Environment.GetEnvironmentVariable("PATH");
                        if (!string.IsNullOrEmpty(envPath))
                        { 
                            envPath += ";";
                        }
                        _secPath = new FileInfo(path).Directory.FullName;
                         envPath += _secPath;
                        Environment.SetEnvironmentVariable("PATH", envPath, EnvironmentVariableTarget.Process);
                        securityAssembly = Assembly.LoadFrom(path);
                        Type type = securityAssembly.GetType("SecurityDeviceInfoNS.SecurityDevices");
                        if (type == null)
                        {
                            SMTraceUtility.Info((int)SMTraceLevel.Level1, "[SOW]: Could not find SecurityDeviceInfoNS.SecurityDevices type. Security devices initialization skipped.");
                            return;
                        }
                        // Needs a public parameterless constructor; Invoke with an empty array
                        // passes no arguments.
                        securityDevices = type.GetConstructor(Type.EmptyTypes).Invoke(Type.EmptyTypes);
                        if (securityDevices != null)
                        {
                            SMTraceUtility.Info((int)SMTraceLevel.Level1, "[SOW]: Created SecurityDeviceInfoNS.SecurityDevices object");
                            EventInfo eventInfo = type.GetEvent("OnDeviceStatusChanged");
                            if (eventInfo != null)
                            {
                                Type eventHandlerType = eventInfo.EventHandlerType;
                                // The adapter's parameter list is this control's type followed by
                                // the event delegate's parameters. For a handler (sender, args)
                                // that gives (ControlSystemOverview, sender, args).
                                ParameterInfo[] p = eventHandlerType.GetMethod("Invoke").GetParameters();

                                Type[] parameters = new Type[p.Length + 1];
                                parameters[0] = GetType();
                                for (int i = 0; i < p.Length; i++)
                                {
                                    parameters[i + 1] = p[i].ParameterType;
                                }

                                System.Reflection.MethodInfo onSecurityDeviceChanged = GetType().GetMethod("OnSecurityDevicesChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(object), typeof(object) }, null);
                                // The last argument skips visibility checks so the generated
                                // method can call the private OnSecurityDevicesChanged.
                                DynamicMethod m = new DynamicMethod("OnSecurityDevicesChanged_Adapter", typeof(void), parameters, GetType(), true);
                                ILGenerator il = m.GetILGenerator();
                                // Loads the bound control and the event's two arguments and
                                // forwards them. This needs the event delegate to have exactly two
                                // reference-type parameters that fit (object, object).
                                il.Emit(OpCodes.Ldarg_0);
                                il.Emit(OpCodes.Ldarg_1);
                                il.Emit(OpCodes.Ldarg_2);
                                il.Emit(OpCodes.Call, onSecurityDeviceChanged);
                                il.Emit(OpCodes.Ret);
                                // Binding the delegate to this fills the adapter's first
                                // parameter, which leaves a delegate of the event's own type.
                                Delegate d = m.CreateDelegate(eventHandlerType, this);
                                eventInfo.AddEventHandler(securityDevices, d);
                            }
                            else
                            {
                                SMTraceUtility.Info((int)SMTraceLevel.Level1, "[SOW]: Could not find event OnDeviceStatusChanged in SecurityDeviceInfoNS.SecurityDevices object");

                            }
                            MethodInfo requestInstalledDevices = type.GetMethod("RequestInstalledDevices");
                            if (requestInstalledDevices == null)
                            {
                                SMTraceUtility.Info((int)SMTraceLevel.Level1, "[SOW]: Could not find method RequestInstalledDevices() in SecurityDeviceInfoNS.SecurityDevices object");
                                return;
                            }

                            // Called after the handler is attached, so any status event this
                            // request raises reaches this control.
                            requestInstalledDevices.Invoke(securityDevices, Type.EmptyTypes);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A component that fails to load is skipped like one that lacks its type.
                SMTraceUtility.Info((int)SMTraceLevel.Level1, "[SOW]: Could not load the security devices assembly: " + ex.Message);
            }
            finally
            {
                // Also reached on the early returns above, so the key is closed and the resolver
                // detached on every path.
                if (key != null)
                {
                    key.Close();
                }
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            }
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (string.IsNullOrEmpty(_secPath))
            {
                return null;
            }
            // args.Name is the full display name; the file is named after its simple name.
            var assemblyPath = Path.Combine(_secPath, new AssemblyName(args.Name).Name + ".dll");
            if (File.Exists(assemblyPath))
            {
                // LoadFile loads exactly this path. A missing file returns null, leaving the
                // request to other resolvers or to the default failure.
                return Assembly.LoadFile(assemblyPath);
            }
            return null;
        }

        public void ReleaseResources()
        {
        }

        /// <summary>
        /// Receives the plugin's event through the adapter. deviceServer is not read, and
        /// DeviceInfo must be an instance of the plugin's DeviceInfoEventArgs for the property read
        /// to succeed.
        /// </summary>
        private void OnSecurityDevicesChanged(object deviceServer, object DeviceInfo)
        {
            if (securityAssembly != null)
            {
                Type type = securityAssembly.GetType("SecurityDeviceInfoNS.DeviceInfoEventArgs");
                if (type == null)
                {
                    SMTraceUtility.Info((int)SMTraceLevel.Level1, "Could not find SecurityDeviceInfoNS.DeviceInfoEventArgs type in SecurityDevice assembly");
                    return;
                }

                // InstalledDevices property
                PropertyInfo info = type.GetProperty("InstalledDevices");
                if (info == null)
                {
                    SMTraceUtility.Info((int)SMTraceLevel.Level1, "Could not find InstalledDevices property in the class SecurityDeviceInfoNS.DeviceInfoEventArgs");
                    return;
                }
                // Convert.ToString turns a null property value into an empty string, so the
                // control is never given null here.
                string installedDevices = Convert.ToString(info.GetGetMethod().Invoke(DeviceInfo, Type.EmptyTypes));
                if (string.IsNullOrEmpty(installedDevices))
                {
                    SMTraceUtility.Info((int)SMTraceLevel.Level3, "Installed devices is null or empty string");
                }
                else
                {
                    SMTraceUtility.Info((int)SMTraceLevel.Level4, string.Format("Show Installed devices string: '{0}'", installedDevices));
                }
                // Empty strings are passed on to the control as well, not only logged.
                torritixSecurityDevices.InstalledDevices = installedDevices;
            }
        }
  
        /// <summary>
        /// Brings the System Information window to front or starts it.
        /// </summary>
        private void torritixButtonSystemInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
                // Looks for an open System Information window first under one window class, then
                // under the standard dialog class with the same title.
                IntPtr hWnd = FindWindow(@"PCHShell Window", @"System Information");
                if (hWnd == IntPtr.Zero)
                    hWnd = FindWindow(@"#32770", @"System Information");

            if (hWnd != IntPtr.Zero)
            {
                SetWindowPos(hWnd, 0, 0, 0, 0, 0, (SWP_SHOWWINDOW | SWP_NOSIZE | SWP_NOREPOSITION) | SWP_NOMOVE);
            }
            else
            {

                // The first source is the Path value under MSInfo. The Shared Tools Location
                // folder, with MSInfo32.exe appended, is tried only when that key is absent.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Shared Tools\MSInfo");

                string msinfoPath = string.Empty;
                if (key != null)
                {
                    msinfoPath = key.GetValue("Path", "").ToString();
                }
                else
                { 
                    key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Shared Tools Location");
                    if (key != null)
                    {
                        object toolPath = key.GetValue("MSInfo");
                        if (toolPath != null)
                        {
                            msinfoPath = System.IO.Path.Combine(toolPath.ToString(), "MSInfo32.exe");
                        }
                    }
                }
                // key holds whichever key was opened last, so one Close covers both branches.
                if (key != null)
                {
                    key.Close();
                }

                // When no path is found, the click does nothing.
                if (!string.IsNullOrEmpty(msinfoPath))
                {
                    Process.Start(msinfoPath);
                }
            }
        }

        private void ControlSystemOverview_Enter(object sender, EventArgs e)
        {
             // Refreshes the battery display each time focus enters this control.
             torritixBatteryLevel1.UpdateBatteryStatus();
        }
    }
}
