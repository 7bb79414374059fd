using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DisplayPluginDLL;
using Microsoft.Win32;
using PelsaTor.Common;
using PelsaTor.Presentation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A Power plug-in built for another version of the Control Point.
    /// </summary>
    public class OldPowerPlugin : IUccPlugin
    {
        public string ButtonText { get { return "Old Power"; } }
        public Icon ButtonIcon { get { return SystemIcons.Application; } }
        public Icon SelectedButtonIcon { get { return SystemIcons.Application; } }
        public UserControl ContentPanel { get { return new UserControl(); } }
        public string Version { get { return "A7"; } }
        public int HelpContext { get { return 0; } }
        public bool PreInitialize { get { return false; } }
        public void OnInitialize() { }
        public void OnSelected() { }
        public void OnLostFocus() { }
        public bool OnClosing() { return true; }
        public GetWindowPos GetMainWindowCoordinates { set { } }
    }

    /// <summary>
    /// The main window as Program creates it.
    /// </summary>
    public class FormMainTests
    {
        private const string Plugins = @"Software\Torritix\TorritixControlPoint\";

        private static void Register(string type, string assembly, string className)
        {
            using (RegistryKey key = Host.Key(Plugins + type))
            {
                key.SetValue("Assembly", assembly);
                key.SetValue("Class", className);
            }
        }

        private static List<string> ButtonTexts(FormMain form)
        {
            List<string> texts = new List<string>();
            foreach (Button button in Host.Get<Dictionary<IUccPlugin, Button>>(form, "pluginButtons").Values)
            {
                texts.Add(button.Text);
            }
            return texts;
        }

        [Fact]
        public void RegisteredPluginsGetPagesAndAnIncompatibleOrBrokenOneIsReportedAndLeftOut()
        {
            using (Host host = new Host())
            {
                host.Write("sys/class/dmi/id/chassis_type", "10");
                Register("DIS", typeof(DisplayImplementation1).Assembly.Location, typeof(DisplayImplementation1).FullName);
                Register("PWR", typeof(OldPowerPlugin).Assembly.Location, typeof(OldPowerPlugin).FullName);
                Register("TAB", typeof(OldPowerPlugin).Assembly.Location, "Tests.NoSuchPlugin");
                FormMain form = null;
                List<string> messages = Host.ClosingMessageBoxes(() => form = new FormMain(true));

                Assert.Equal(new[] { "System Overview", "Display" }, ButtonTexts(form));
                Assert.Contains("Incompatible version of DCP with the currently installed Pillar.", messages);
                Assert.Contains(messages, m => m.StartsWith("An error occurred while loading the system overview plugin : "));
                form.Show();
                Panel content = Host.Get<Panel>(form, "panelContent");
                Assert.IsType<ControlSystemOverview>(content.Controls[0]);

                Host.Get<Dictionary<IUccPlugin, Button>>(form, "pluginButtons")[Host.Get<Dictionary<PlugInType, IUccPlugin>>(form, "loadedPlugins")[PlugInType.DIS]].PerformClick();
                Assert.IsType<NotebookDisplayUserControl1>(content.Controls[0]);
                form.Dispose();
            }
        }

        [Fact]
        public void TheAboutDialogHidesTheRowsOfPluginsNotLoaded()
        {
            using (Host host = new Host())
            using (FormMain form = new FormMain(true))
            using (AboutDCPForm about = form.CreateAboutForm())
            {
                about.Show();
                Assert.True(Host.Get<Control>(about, "systemOverviewPanel").Visible);
                Assert.Equal("Version: A8", Host.Text(about, "controlPointFrameworkVersionLabel"));
                Assert.False(Host.Get<Control>(about, "powerSettingsPanel").Visible);
                Assert.False(Host.Get<Control>(about, "displayAndDevicesPanel").Visible);
                about.Close();
                Application.DoEvents();
            }
        }

        [Fact]
        public void HidingTheTrayIconSwitchesTheMenuToShowIt()
        {
            using (Host host = new Host())
            using (FormMain form = new FormMain(true))
            {
                NotifyIcon icon = Host.Get<NotifyIcon>(form, "notifyIcon");
                ToolStripMenuItem item = Host.Get<ToolStripMenuItem>(Host.Get<TorritixBannerPane0>(form, "torritixBanner"), "hideTrayIconToolStripMenuItem");
                item.PerformClick();
                Assert.False(icon.Visible);
                Assert.Equal("Show tray icon", item.Text);
                item.PerformClick();
                Assert.True(icon.Visible);
                Assert.Equal("Hide tray icon", item.Text);
            }
        }

        [Fact]
        public void ShowDcpWindowShowsAWindowStartedHidden()
        {
            using (Host host = new Host())
            using (FormMain form = new FormMain(false))
            {
                form.Show();
                Assert.False(form.Visible);
                Message message = Message.Create(IntPtr.Zero, (int)ServiceMessages.SHOW_DCP_WINDOW, IntPtr.Zero, IntPtr.Zero);
                form.WndProcessor(ref message);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void AboutRowsFollowTheirVersionAndCaption()
        {
            using (AboutDCPForm about = new AboutDCPForm("A8"))
            {
                about.DisplayAndDevicesVersion = null;
                about.PowerSettingsVersion = string.Empty;
                about.PowerSettingsCaption = null;
                about.SecurityCenterCaption = "Security";
                about.Show();
                Assert.False(Host.Get<Control>(about, "displayAndDevicesPanel").Visible);
                Assert.True(Host.Get<Control>(about, "powerSettingsPanel").Visible);
                Assert.Equal("Version: ", Host.Text(about, "powerSettingsVersionLabel"));
                Assert.Equal("Power Settings", Host.Text(about, "powerSettingsLabel"));
                Assert.Equal("Security", Host.Text(about, "securityCenterLabel"));
                about.Close();
                Application.DoEvents();
            }

            // Controls nested in panels and group boxes take their resources from the form's.
            using (AboutDCPForm about = new AboutDCPForm("A8"))
            {
                about.SecurityCenterCaption = "Security";
                SR.ApplyResources(about.Controls, typeof(AboutDCPForm));
                Assert.Equal("Security Center", Host.Text(about, "securityCenterLabel"));
            }
        }
    }
}
