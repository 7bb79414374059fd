/*
 * An about dialog that shows one version row per component plus an overall version. The
 * constructor builds the controls, and the caller then sets the Version and Caption properties. A
 * null version hides that component's row, while an empty caption keeps the designer's text. The
 * OK button closes the dialog, and on Load a tooltip on the overall version label shows a build id
 * read from the entry assembly's attributes.
 */
using System;
using System.Windows.Forms;

namespace PelsaTor.Presentation
{
    public partial class AboutDCPForm : Form
    {
		/// <summary>
		/// Assigned once in the constructor from its argument.
		/// </summary>
		private readonly string PluginsVersion;

		public string AssemblyBuildID
		{
			get
			{
				// Looks the attribute up on the process entry assembly rather than this library,
				// without inherited attributes, and uses the first match.
				object[] attributes = System.Reflection.Assembly.GetEntryAssembly().GetCustomAttributes(typeof(Common.AssemblyBuildIdAttribute), false);
				// With no attribute the result is an empty string, so the tooltip then reads just
				// "Build ".
				if (attributes.Length == 0)
				{
					return String.Empty;
				}
				return ((Common.AssemblyBuildIdAttribute)attributes[0]).BuildId;
			}
		}

        public AboutDCPForm(string Version)
        {
            // Must come first, because every property setter below writes to labels and panels
            // that this call creates.
            this.InitializeComponent();
            this.PluginsVersion = Version;
        }

        /// <summary>
        /// Hides the row, fills in the label, then shows the row again. If formatting throws, the
        /// exception is swallowed and the row stays hidden. A null panel is allowed; only the label
        /// is then updated. The value fills the {0} placeholder of the AboutDCP_Version resource
        /// template.
        /// </summary>
        private void SetVersion(Label versionLabel, TorritixPanel versionPanel, string value)
        {
            try
            {
                if (versionPanel != null)
                    versionPanel.Visible = false;
                versionLabel.Text = string.Format(SR.GetString("AboutDCP_Version"), value);
                if (versionPanel != null)
                    versionPanel.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// All Version setters follow this pattern. Null hides the row, while an empty string still
        /// shows the row with an empty value in the template.
        /// </summary>
        public string DisplayAndDevicesVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.displayAndDevicesVersionLabel, this.displayAndDevicesPanel, value);
                else
                    this.displayAndDevicesPanel.Visible = false;
            }
        }

        /// <summary>
        /// All Caption setters follow this pattern. Null or empty leaves the caption loaded from
        /// resources.
        /// </summary>
        public string DisplayAndDevicesCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.displayAndDevicesLabel.Text = value;
            }
        }

        public string PowerSettingsVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.powerSettingsVersionLabel, this.powerSettingsPanel, value);
                else
                    this.powerSettingsPanel.Visible = false;
            }
        }

        public string PowerSettingsCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.powerSettingsLabel.Text = value;
            }
        }

        public string ConnectionManagerVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.connectionManagerVersionLabel, this.connectionManagerPanel, value);
                else
                    this.connectionManagerPanel.Visible = false;
            }
        }

        public string ConnectionManagerCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.connectionManagerLabel.Text = value;
            }
        }

        public string SecurityCenterVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.securityCenterVersionLabel, this.securityCenterPanel, value);
                else
                    this.securityCenterPanel.Visible = false;
            }
        }

        public string SecurityCenterCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.securityCenterLabel.Text = value;
            }
        }

        public string TabletSettingsVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.tabletSettingsVersionLabel, this.tabletSettingsPanel, value);
                else
                    this.tabletSettingsPanel.Visible = false;
            }
        }

        public string TabletSettingsCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.tabletSettingsLabel.Text = value;
            }
        }

        public string ControlPointFrameworkVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.controlPointFrameworkVersionLabel, this.controlPointFrameworkPanel, value);
                else
                    this.controlPointFrameworkPanel.Visible = false;
            }
        }

        public string ControlPointFrameworkCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.controlPointFrameworkLabel.Text = value;
            }
        }

        public string SystemOverviewVersion
        {
            set
            {
                if (value != null)
                    this.SetVersion(this.systemOverviewVersionLabel, this.systemOverviewPanel, value);
                else
                    this.systemOverviewPanel.Visible = false;
            }
        }

        public string SystemOverviewCaption
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                    this.systemOverviewLabel.Text = value;
            }
        }

		/// <summary>
		/// Unlike the other setters, there is no null check and no template; the value becomes the
		/// label text directly.
		/// </summary>
		public string DCPVersion
		{
			set
			{
				DCPVersionLabel.Text = value;
			}
		}
        /// <summary>
        /// The designer also makes this button both the accept and the cancel button, with
        /// DialogResult.Cancel, so Enter and Esc close the dialog too.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

		private void AboutDCPForm_Load(object sender, EventArgs e)
		{
			// A new tooltip is attached each time the form loads, so the build id appears when
			// hovering over the overall version label.
			ToolTip tooltipDCP = new ToolTip();
			tooltipDCP.SetToolTip(DCPVersionLabel, "Build " + this.AssemblyBuildID);
		}
    }
}
