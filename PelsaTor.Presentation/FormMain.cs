/*
 * Builds the main window and drives its plug-ins. The constructor lays out the banner, button
 * panel, content panel and tray icon, loads the built-in System Overview plug-in and those
 * registered per PlugInType, then selects the first plug-in that has a page. Three collections
 * share the plug-in state: loadedPlugins holds every accepted plug-in by type, pluginButtons only
 * those with a page, and initializedPlugins lets each plug-in's OnInitialize run once, at load or
 * at first selection. The startVisible flag gates showing, so a hidden start keeps only the tray
 * icon until a tray double-click or SHOW_DCP_WINDOW shows the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PelsaTor.Common;
using PelsaTor.Presentation.Properties;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// The Control Point's main window: the banner on top, one button per loaded plug-in on the
    /// left and the chosen plug-in's page beside them, with a tray icon that outlives the window.
    /// </summary>
    public class FormMain : TorritixForm
    {
        private IContainer components;
        private TorritixBannerPane0 torritixBanner;
        private Panel panelButtons;
        private Panel panelContent;
        private NotifyIcon notifyIcon;
        private bool startVisible;
        private IUccPlugin selectedPlugin;
        private readonly Dictionary<PlugInType, IUccPlugin> loadedPlugins = new Dictionary<PlugInType, IUccPlugin>();
        private readonly List<IUccPlugin> initializedPlugins = new List<IUccPlugin>();
        private readonly Dictionary<IUccPlugin, Button> pluginButtons = new Dictionary<IUccPlugin, Button>();

        /// <summary>
        /// Raised when a plug-in throws while it is loaded.
        /// </summary>
        internal event PluginExceptionFiredEventHandler<IUccPlugin> PluginExceptionFired;

        /// <summary>
        /// Creates the window and loads the plug-ins; the System Overview page is chosen.
        /// </summary>
        /// <param name="startVisible">false starts with only the tray icon.</param>
        public FormMain(bool startVisible)
        {
            this.startVisible = startVisible;
            this.InitializeComponent();
            // Must be attached before LoadPlugins, which raises the event only when it has
            // subscribers; otherwise load failures would be skipped without a message or trace.
            this.PluginExceptionFired += new PluginExceptionFiredEventHandler<IUccPlugin>(this.FormMain_PluginExceptionFired);
            this.LoadPlugins();
            // Selects only the first plug-in the button dictionary yields. When no plug-in has a
            // page, nothing is selected and the content panel stays empty.
            foreach (IUccPlugin plugin in this.pluginButtons.Keys)
            {
                this.SelectPlugin(plugin);
                break;
            }
        }

        #region Initialization

        private void InitializeComponent()
        {
            this.components = new Container();
            this.torritixBanner = new TorritixBannerPane0();
            this.panelButtons = new Panel();
            this.panelContent = new Panel();
            this.notifyIcon = new NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // torritixBanner
            // 
            this.torritixBanner.Dock = DockStyle.Top;
            this.torritixBanner.AppCaption = Application.ProductName;
            this.torritixBanner.HelpMenuItemClicked += new EventHandler(this.torritixBanner_HelpMenuItemClicked);
            this.torritixBanner.AboutMenuItemClicked += new EventHandler(this.torritixBanner_AboutMenuItemClicked);
            this.torritixBanner.HideTrayIconMenuItemClicked += new EventHandler(this.torritixBanner_HideTrayIconMenuItemClicked);
            // 
            // panelButtons
            // 
            this.panelButtons.Dock = DockStyle.Left;
            this.panelButtons.Width = 190;
            this.panelButtons.BackColor = Color.Gainsboro;
            // 
            // panelContent
            // 
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.BackColor = Color.White;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = Resources.iconapp_so;
            this.notifyIcon.Text = Application.ProductName;
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new EventHandler(this.notifyIcon_DoubleClick);
            // 
            // FormMain
            // 
            this.ClientSize = new Size(660, 610);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.torritixBanner);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Icon = Resources.iconapp_so;
            this.Name = "FormMain";
            this.Text = Application.ProductName;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the System Overview plug-in and then, in PlugInType order, each plug-in
        /// registered under HKLM\{PluginsRegKey}\{type} with its Assembly path and Class name.
        /// </summary>
        private void LoadPlugins()
        {
            // Enum.GetValues returns the values sorted by their numeric value, which sets both the
            // load order and the order of the buttons.
            foreach (PlugInType type in Enum.GetValues(typeof(PlugInType)))
            {
                IUccPlugin plugin = null;
                try
                {
                    // System Overview is built in and needs no registry entry.
                    if (type == PlugInType.SOW)
                    {
                        plugin = new SystemOverviewPlugin();
                    }
                    else
                    {
                        // The subkey is the enum member's name, e.g. HKLM\{PluginsRegKey}\UCM for
                        // PlugInType.UCM.
                        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Settings.Default.PluginsRegKey + @"\" + type))
                        {
                            string assemblyPath = (key == null) ? null : key.GetValue("Assembly") as string;
                            string className = (key == null) ? null : key.GetValue("Class") as string;
                            if (string.IsNullOrEmpty(assemblyPath) || string.IsNullOrEmpty(className))
                            {
                                // A missing key or value skips the type without a message, so it
                                // gets no button and its About row is hidden.
                                continue;
                            }
                            // When the class is not found CreateInstance yields null, and the
                            // first member access in AddPlugin throws into the catch below. A
                            // failed cast also lands there, with plugin still null.
                            plugin = (IUccPlugin)Assembly.LoadFrom(assemblyPath).CreateInstance(className);
                        }
                    }
                    this.AddPlugin(type, plugin);
                }
                catch (Exception ex)
                {
                    // One plug-in's failure is reported and the loop goes on with the next type.
                    if (this.PluginExceptionFired != null)
                    {
                        this.PluginExceptionFired(this, new PluginExceptionFiredArgs<IUccPlugin>(plugin, ex));
                    }
                }
            }
        }

        /// <summary>
        /// Refuses a plug-in of another version; otherwise hands it the window position, initializes
        /// it when it asks for that at load and gives it a button when it has a page.
        /// </summary>
        private void AddPlugin(PlugInType type, IUccPlugin plugin)
        {
            // The versions must match exactly. A refused plug-in is not stored, so it gets no
            // button and its About row is hidden.
            if (plugin.Version != DcpPlugins.Version)
            {
                MessageBox.Show(SR.GetString("Pillar_Incompatible"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Lets the plug-in ask for the main window's current location later, at any time.
            plugin.GetMainWindowCoordinates = new GetWindowPos(this.GetWindowPosition);
            // Plug-ins without PreInitialize are initialized on first selection instead. One that
            // also has no page is never initialized, since only buttons lead to SelectPlugin.
            if (plugin.PreInitialize)
            {
                this.InitializePlugin(plugin);
            }
            // Each type is visited once by LoadPlugins, so Add never meets a duplicate key.
            this.loadedPlugins.Add(type, plugin);
            if (plugin.ContentPanel != null)
            {
                Button button = new Button();
                button.Dock = DockStyle.Top;
                button.Height = 48;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.Font = TorritixStyles.ValueLabelFont;
                button.Text = plugin.ButtonText;
                button.Image = plugin.ButtonIcon.ToBitmap();
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
                button.BackgroundImageLayout = ImageLayout.Stretch;
                // The Tag carries the plug-in so the shared click handler can tell which button
                // was pressed.
                button.Tag = plugin;
                button.Click += new EventHandler(this.pluginButton_Click);
                this.panelButtons.Controls.Add(button);
                // Docking lays controls out from the back of the z-order, so bringing each new
                // button to the front places it below the earlier ones, and the buttons read top
                // to bottom in load order.
                button.BringToFront();
                this.pluginButtons.Add(plugin, button);
            }
        }

        private void InitializePlugin(IUccPlugin plugin)
        {
            if (!this.initializedPlugins.Contains(plugin))
            {
                // The plug-in is marked before OnInitialize runs, so one whose OnInitialize throws
                // is not tried again.
                this.initializedPlugins.Add(plugin);
                plugin.OnInitialize();
            }
        }

        #endregion

        #region Pages

        /// <summary>
        /// Shows the plug-in's page in place of the one shown before.
        /// </summary>
        private void SelectPlugin(IUccPlugin plugin)
        {
            // Clicking the selected button again does nothing, so OnSelected is not repeated.
            if (plugin == this.selectedPlugin)
            {
                return;
            }
            this.InitializePlugin(plugin);
            IUccPlugin previous = this.selectedPlugin;
            this.selectedPlugin = plugin;
            if (previous != null)
            {
                // The previous button gets its plain icon back and loses the highlight, and its
                // plug-in hears OnLostFocus before the new one hears OnSelected.
                this.pluginButtons[previous].Image = previous.ButtonIcon.ToBitmap();
                this.pluginButtons[previous].BackgroundImage = null;
                previous.OnLostFocus();
            }
            // Only plug-ins with a button reach here, from the constructor or a button click; any
            // other would throw KeyNotFoundException.
            this.pluginButtons[plugin].Image = plugin.SelectedButtonIcon.ToBitmap();
            this.pluginButtons[plugin].BackgroundImage = Resources.leftnav3_active;
            // Clear only removes the previous panel without disposing it, so it can be added again
            // when its button is clicked.
            this.panelContent.Controls.Clear();
            this.panelContent.Controls.Add(plugin.ContentPanel);
            plugin.OnSelected();
        }

        private void pluginButton_Click(object sender, EventArgs e)
        {
            this.SelectPlugin((IUccPlugin)((Button)sender).Tag);
        }

        private Point GetWindowPosition()
        {
            return this.Location;
        }

        #endregion

        #region Window and tray icon

        /// <summary>
        /// Shows the window on SHOW_DCP_WINDOW, which another start of the program sends.
        /// </summary>
        public void WndProcessor(ref Message m)
        {
            if (m.Msg == (int)ServiceMessages.SHOW_DCP_WINDOW)
            {
                this.ShowWindow();
            }
        }

        private void ShowWindow()
        {
            // Set before Show, because SetVisibleCore would otherwise turn the Show into a hidden
            // window again.
            this.startVisible = true;
            this.Show();
            // Restores a minimized window before bringing it forward.
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// Keeps the window hidden until it is first asked to show when it started hidden.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // Example: started with false, Application.Run asks for true, and true && false keeps
            // the window hidden; after ShowWindow, true && true lets it show.
            base.SetVisibleCore(value && this.startVisible);
        }

        /// <summary>
        /// Asks every plug-in; when one answers false the window hides to the tray instead.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // &= does not short-circuit, so every plug-in's OnClosing runs even after one has
            // answered false.
            bool close = true;
            foreach (IUccPlugin plugin in this.loadedPlugins.Values)
            {
                close &= plugin.OnClosing();
            }
            if (!close)
            {
                // Cancelling and hiding keeps the program running with its tray icon.
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.ShowWindow();
        }

        #endregion

        #region Banner

        private void torritixBanner_HelpMenuItemClicked(object sender, EventArgs e)
        {
            string help = Resources.DCPHelp;
            if (string.IsNullOrEmpty(help))
            {
                MessageBox.Show(SR.GetString("Error_CantFindPillarHelp"), SR.GetString("Error_DCP_Help_Window_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TorritixHelpForm helpForm = new TorritixHelpForm();
            helpForm.Content = help;
            // Opened modeless and owned by the main window, so the main window stays usable while
            // help is shown.
            helpForm.Show(this);
        }

        private void torritixBanner_AboutMenuItemClicked(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so using releases it.
            using (AboutDCPForm about = this.CreateAboutForm())
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// The About dialog, each row's version from the loaded plug-in of its type; a type not
        /// loaded hides its row.
        /// </summary>
        internal AboutDCPForm CreateAboutForm()
        {
            AboutDCPForm about = new AboutDCPForm(DcpPlugins.Version);
            about.DCPVersion = SR.GetString("AboutDCP_Version", Application.ProductVersion);
            about.SystemOverviewVersion = this.GetPluginVersion(PlugInType.SOW);
            about.ConnectionManagerVersion = this.GetPluginVersion(PlugInType.UCM);
            about.TabletSettingsVersion = this.GetPluginVersion(PlugInType.TAB);
            about.PowerSettingsVersion = this.GetPluginVersion(PlugInType.PWR);
            about.DisplayAndDevicesVersion = this.GetPluginVersion(PlugInType.DIS);
            about.SecurityCenterVersion = this.GetPluginVersion(PlugInType.USC);
            about.ControlPointFrameworkVersion = DcpPlugins.Version;
            return about;
        }

        private string GetPluginVersion(PlugInType type)
        {
            IUccPlugin plugin;
            return this.loadedPlugins.TryGetValue(type, out plugin) ? plugin.Version : null;
        }

        private void torritixBanner_HideTrayIconMenuItemClicked(object sender, EventArgs e)
        {
            // Toggles the tray icon and tells the banner whether the icon is now hidden, so its
            // menu item matches.
            this.notifyIcon.Visible = !this.notifyIcon.Visible;
            this.torritixBanner.SwitchTrayIconMenuItem(!this.notifyIcon.Visible);
        }

        private void FormMain_PluginExceptionFired(object sender, PluginExceptionFiredArgs<IUccPlugin> args)
        {
            // Level1 passes the default Warning switch, whose level is 2, so the exception and its
            // inner exceptions are logged. The message box that follows shows only the outer
            // message.
            SMTraceUtility.Trace((int)SMTraceLevel.Level1, args.Exception);
            MessageBox.Show(SR.GetString("Plugin_ExceptionMessage", args.Exception.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
