using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTor.Presentation {
	using System.ComponentModel;
    using PelsaTor.Presentation.Properties;

	public partial class AboutDCPForm : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Panel dataPanel;
		private TorritixGroupBox groupBox1;
		private TorritixGroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label DCPVersionLabel;
		private System.Windows.Forms.Label label3;
		protected System.Windows.Forms.Panel panel1;
		private TorritixPanel topEmptyPanel;
		private TorritixPanel connectionManagerPanel;
		private System.Windows.Forms.Label connectionManagerVersionLabel;
		private System.Windows.Forms.Label connectionManagerLabel;
		private TorritixPanel displayAndDevicesPanel;
		private System.Windows.Forms.Label displayAndDevicesVersionLabel;
		private System.Windows.Forms.Label displayAndDevicesLabel;
		private TorritixPanel powerSettingsPanel;
		private System.Windows.Forms.Label powerSettingsVersionLabel;
		private System.Windows.Forms.Label powerSettingsLabel;
		private TorritixPanel tabletSettingsPanel;
		private System.Windows.Forms.Label tabletSettingsVersionLabel;
		private System.Windows.Forms.Label tabletSettingsLabel;
		private TorritixPanel systemOverviewPanel;
		private System.Windows.Forms.Label systemOverviewVersionLabel;
		private System.Windows.Forms.Label systemOverviewLabel;
		private TorritixPanel controlPointFrameworkPanel;
		private System.Windows.Forms.Label controlPointFrameworkVersionLabel;
		private System.Windows.Forms.Label controlPointFrameworkLabel;
		private TorritixPanel securityCenterPanel;
		private System.Windows.Forms.Label securityCenterVersionLabel;
		private System.Windows.Forms.Label securityCenterLabel;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDCPForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.dataPanel = new System.Windows.Forms.Panel();
			this.groupBox1 = new TorritixGroupBox(this.components);
			this.securityCenterPanel = new TorritixPanel();
			this.securityCenterVersionLabel = new System.Windows.Forms.Label();
			this.securityCenterLabel = new System.Windows.Forms.Label();
			this.connectionManagerPanel = new TorritixPanel();
			this.connectionManagerVersionLabel = new System.Windows.Forms.Label();
			this.connectionManagerLabel = new System.Windows.Forms.Label();
			this.displayAndDevicesPanel = new TorritixPanel();
			this.displayAndDevicesVersionLabel = new System.Windows.Forms.Label();
			this.displayAndDevicesLabel = new System.Windows.Forms.Label();
			this.powerSettingsPanel = new TorritixPanel();
			this.powerSettingsVersionLabel = new System.Windows.Forms.Label();
			this.powerSettingsLabel = new System.Windows.Forms.Label();
			this.tabletSettingsPanel = new TorritixPanel();
			this.tabletSettingsVersionLabel = new System.Windows.Forms.Label();
			this.tabletSettingsLabel = new System.Windows.Forms.Label();
			this.systemOverviewPanel = new TorritixPanel();
			this.systemOverviewVersionLabel = new System.Windows.Forms.Label();
			this.systemOverviewLabel = new System.Windows.Forms.Label();
			this.controlPointFrameworkPanel = new TorritixPanel();
			this.controlPointFrameworkVersionLabel = new System.Windows.Forms.Label();
			this.controlPointFrameworkLabel = new System.Windows.Forms.Label();
			this.topEmptyPanel = new TorritixPanel();
			this.groupBox2 = new TorritixGroupBox(this.components);
			this.DCPVersionLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.securityCenterPanel.SuspendLayout();
			this.connectionManagerPanel.SuspendLayout();
			this.displayAndDevicesPanel.SuspendLayout();
			this.powerSettingsPanel.SuspendLayout();
			this.tabletSettingsPanel.SuspendLayout();
			this.systemOverviewPanel.SuspendLayout();
			this.controlPointFrameworkPanel.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = Resources.bkgrd_centered_610;
			this.panel1.Controls.Add(this.dataPanel);
			this.panel1.ForeColor = System.Drawing.Color.White;
			this.panel1.Name = "panel1";
			// 
			// dataPanel
			// 
			this.dataPanel.AccessibleDescription = null;
			this.dataPanel.AccessibleName = null;
			resources.ApplyResources(this.dataPanel, "dataPanel");
			this.dataPanel.BackColor = System.Drawing.Color.White;
			this.dataPanel.BackgroundImage = null;
			this.dataPanel.Controls.Add(this.groupBox1);
			this.dataPanel.Controls.Add(this.groupBox2);
			this.dataPanel.Controls.Add(this.buttonOK);
			this.dataPanel.Font = null;
			this.dataPanel.Name = "dataPanel";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.securityCenterPanel);
			this.groupBox1.Controls.Add(this.connectionManagerPanel);
			this.groupBox1.Controls.Add(this.displayAndDevicesPanel);
			this.groupBox1.Controls.Add(this.powerSettingsPanel);
			this.groupBox1.Controls.Add(this.tabletSettingsPanel);
			this.groupBox1.Controls.Add(this.systemOverviewPanel);
			this.groupBox1.Controls.Add(this.controlPointFrameworkPanel);
			this.groupBox1.Controls.Add(this.topEmptyPanel);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// securityCenterPanel
			// 
			this.securityCenterPanel.AccessibleDescription = null;
			this.securityCenterPanel.AccessibleName = null;
			resources.ApplyResources(this.securityCenterPanel, "securityCenterPanel");
			this.securityCenterPanel.BackgroundImage = null;
			this.securityCenterPanel.Controls.Add(this.securityCenterVersionLabel);
			this.securityCenterPanel.Controls.Add(this.securityCenterLabel);
			this.securityCenterPanel.Name = "securityCenterPanel";
			// 
			// securityCenterVersionLabel
			// 
			this.securityCenterVersionLabel.AccessibleDescription = null;
			this.securityCenterVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.securityCenterVersionLabel, "securityCenterVersionLabel");
			this.securityCenterVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.securityCenterVersionLabel.Name = "securityCenterVersionLabel";
			// 
			// securityCenterLabel
			// 
			this.securityCenterLabel.AccessibleDescription = null;
			this.securityCenterLabel.AccessibleName = null;
			resources.ApplyResources(this.securityCenterLabel, "securityCenterLabel");
			this.securityCenterLabel.ForeColor = System.Drawing.Color.Black;
			this.securityCenterLabel.Name = "securityCenterLabel";
			// 
			// connectionManagerPanel
			// 
			this.connectionManagerPanel.AccessibleDescription = null;
			this.connectionManagerPanel.AccessibleName = null;
			resources.ApplyResources(this.connectionManagerPanel, "connectionManagerPanel");
			this.connectionManagerPanel.BackgroundImage = null;
			this.connectionManagerPanel.Controls.Add(this.connectionManagerVersionLabel);
			this.connectionManagerPanel.Controls.Add(this.connectionManagerLabel);
			this.connectionManagerPanel.Name = "connectionManagerPanel";
			// 
			// connectionManagerVersionLabel
			// 
			this.connectionManagerVersionLabel.AccessibleDescription = null;
			this.connectionManagerVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.connectionManagerVersionLabel, "connectionManagerVersionLabel");
			this.connectionManagerVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.connectionManagerVersionLabel.Name = "connectionManagerVersionLabel";
			// 
			// connectionManagerLabel
			// 
			this.connectionManagerLabel.AccessibleDescription = null;
			this.connectionManagerLabel.AccessibleName = null;
			resources.ApplyResources(this.connectionManagerLabel, "connectionManagerLabel");
			this.connectionManagerLabel.ForeColor = System.Drawing.Color.Black;
			this.connectionManagerLabel.Name = "connectionManagerLabel";
			// 
			// displayAndDevicesPanel
			// 
			this.displayAndDevicesPanel.AccessibleDescription = null;
			this.displayAndDevicesPanel.AccessibleName = null;
			resources.ApplyResources(this.displayAndDevicesPanel, "displayAndDevicesPanel");
			this.displayAndDevicesPanel.BackgroundImage = null;
			this.displayAndDevicesPanel.Controls.Add(this.displayAndDevicesVersionLabel);
			this.displayAndDevicesPanel.Controls.Add(this.displayAndDevicesLabel);
			this.displayAndDevicesPanel.Name = "displayAndDevicesPanel";
			// 
			// displayAndDevicesVersionLabel
			// 
			this.displayAndDevicesVersionLabel.AccessibleDescription = null;
			this.displayAndDevicesVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.displayAndDevicesVersionLabel, "displayAndDevicesVersionLabel");
			this.displayAndDevicesVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.displayAndDevicesVersionLabel.Name = "displayAndDevicesVersionLabel";
			// 
			// displayAndDevicesLabel
			// 
			this.displayAndDevicesLabel.AccessibleDescription = null;
			this.displayAndDevicesLabel.AccessibleName = null;
			resources.ApplyResources(this.displayAndDevicesLabel, "displayAndDevicesLabel");
			this.displayAndDevicesLabel.ForeColor = System.Drawing.Color.Black;
			this.displayAndDevicesLabel.Name = "displayAndDevicesLabel";
			// 
			// powerSettingsPanel
			// 
			this.powerSettingsPanel.AccessibleDescription = null;
			this.powerSettingsPanel.AccessibleName = null;
			resources.ApplyResources(this.powerSettingsPanel, "powerSettingsPanel");
			this.powerSettingsPanel.BackgroundImage = null;
			this.powerSettingsPanel.Controls.Add(this.powerSettingsVersionLabel);
			this.powerSettingsPanel.Controls.Add(this.powerSettingsLabel);
			this.powerSettingsPanel.Name = "powerSettingsPanel";
			// 
			// powerSettingsVersionLabel
			// 
			this.powerSettingsVersionLabel.AccessibleDescription = null;
			this.powerSettingsVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.powerSettingsVersionLabel, "powerSettingsVersionLabel");
			this.powerSettingsVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.powerSettingsVersionLabel.Name = "powerSettingsVersionLabel";
			// 
			// powerSettingsLabel
			// 
			this.powerSettingsLabel.AccessibleDescription = null;
			this.powerSettingsLabel.AccessibleName = null;
			resources.ApplyResources(this.powerSettingsLabel, "powerSettingsLabel");
			this.powerSettingsLabel.ForeColor = System.Drawing.Color.Black;
			this.powerSettingsLabel.Name = "powerSettingsLabel";
			// 
			// tabletSettingsPanel
			// 
			this.tabletSettingsPanel.AccessibleDescription = null;
			this.tabletSettingsPanel.AccessibleName = null;
			resources.ApplyResources(this.tabletSettingsPanel, "tabletSettingsPanel");
			this.tabletSettingsPanel.BackgroundImage = null;
			this.tabletSettingsPanel.Controls.Add(this.tabletSettingsVersionLabel);
			this.tabletSettingsPanel.Controls.Add(this.tabletSettingsLabel);
			this.tabletSettingsPanel.Name = "tabletSettingsPanel";
			// 
			// tabletSettingsVersionLabel
			// 
			this.tabletSettingsVersionLabel.AccessibleDescription = null;
			this.tabletSettingsVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.tabletSettingsVersionLabel, "tabletSettingsVersionLabel");
			this.tabletSettingsVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.tabletSettingsVersionLabel.Name = "tabletSettingsVersionLabel";
			// 
			// tabletSettingsLabel
			// 
			this.tabletSettingsLabel.AccessibleDescription = null;
			this.tabletSettingsLabel.AccessibleName = null;
			resources.ApplyResources(this.tabletSettingsLabel, "tabletSettingsLabel");
			this.tabletSettingsLabel.ForeColor = System.Drawing.Color.Black;
			this.tabletSettingsLabel.Name = "tabletSettingsLabel";
			// 
			// systemOverviewPanel
			// 
			this.systemOverviewPanel.AccessibleDescription = null;
			this.systemOverviewPanel.AccessibleName = null;
			resources.ApplyResources(this.systemOverviewPanel, "systemOverviewPanel");
			this.systemOverviewPanel.BackgroundImage = null;
			this.systemOverviewPanel.Controls.Add(this.systemOverviewVersionLabel);
			this.systemOverviewPanel.Controls.Add(this.systemOverviewLabel);
			this.systemOverviewPanel.Name = "systemOverviewPanel";
			// 
			// systemOverviewVersionLabel
			// 
			this.systemOverviewVersionLabel.AccessibleDescription = null;
			this.systemOverviewVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.systemOverviewVersionLabel, "systemOverviewVersionLabel");
			this.systemOverviewVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.systemOverviewVersionLabel.Name = "systemOverviewVersionLabel";
			// 
			// systemOverviewLabel
			// 
			this.systemOverviewLabel.AccessibleDescription = null;
			this.systemOverviewLabel.AccessibleName = null;
			resources.ApplyResources(this.systemOverviewLabel, "systemOverviewLabel");
			this.systemOverviewLabel.ForeColor = System.Drawing.Color.Black;
			this.systemOverviewLabel.Name = "systemOverviewLabel";
			// 
			// controlPointFrameworkPanel
			// 
			this.controlPointFrameworkPanel.AccessibleDescription = null;
			this.controlPointFrameworkPanel.AccessibleName = null;
			resources.ApplyResources(this.controlPointFrameworkPanel, "controlPointFrameworkPanel");
			this.controlPointFrameworkPanel.BackgroundImage = null;
			this.controlPointFrameworkPanel.Controls.Add(this.controlPointFrameworkVersionLabel);
			this.controlPointFrameworkPanel.Controls.Add(this.controlPointFrameworkLabel);
			this.controlPointFrameworkPanel.Name = "controlPointFrameworkPanel";
			// 
			// controlPointFrameworkVersionLabel
			// 
			this.controlPointFrameworkVersionLabel.AccessibleDescription = null;
			this.controlPointFrameworkVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.controlPointFrameworkVersionLabel, "controlPointFrameworkVersionLabel");
			this.controlPointFrameworkVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.controlPointFrameworkVersionLabel.Name = "controlPointFrameworkVersionLabel";
			// 
			// controlPointFrameworkLabel
			// 
			this.controlPointFrameworkLabel.AccessibleDescription = null;
			this.controlPointFrameworkLabel.AccessibleName = null;
			resources.ApplyResources(this.controlPointFrameworkLabel, "controlPointFrameworkLabel");
			this.controlPointFrameworkLabel.ForeColor = System.Drawing.Color.Black;
			this.controlPointFrameworkLabel.Name = "controlPointFrameworkLabel";
			// 
			// topEmptyPanel
			// 
			this.topEmptyPanel.AccessibleDescription = null;
			this.topEmptyPanel.AccessibleName = null;
			resources.ApplyResources(this.topEmptyPanel, "topEmptyPanel");
			this.topEmptyPanel.BackgroundImage = null;
			this.topEmptyPanel.Name = "topEmptyPanel";
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.DCPVersionLabel);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// DCPVersionLabel
			// 
			this.DCPVersionLabel.AccessibleDescription = null;
			this.DCPVersionLabel.AccessibleName = null;
			resources.ApplyResources(this.DCPVersionLabel, "DCPVersionLabel");
			this.DCPVersionLabel.ForeColor = System.Drawing.Color.Black;
			this.DCPVersionLabel.Name = "DCPVersionLabel";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Name = "label3";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = PelsaTor.Presentation.Properties.Resources.graybutton_midsection37px;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.ForeColor = System.Drawing.Color.Black;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// AboutDCPForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDCPForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AboutDCPForm_Load);
			this.panel1.ResumeLayout(false);
			this.dataPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.securityCenterPanel.ResumeLayout(false);
			this.securityCenterPanel.PerformLayout();
			this.connectionManagerPanel.ResumeLayout(false);
			this.connectionManagerPanel.PerformLayout();
			this.displayAndDevicesPanel.ResumeLayout(false);
			this.displayAndDevicesPanel.PerformLayout();
			this.powerSettingsPanel.ResumeLayout(false);
			this.powerSettingsPanel.PerformLayout();
			this.tabletSettingsPanel.ResumeLayout(false);
			this.tabletSettingsPanel.PerformLayout();
			this.systemOverviewPanel.ResumeLayout(false);
			this.systemOverviewPanel.PerformLayout();
			this.controlPointFrameworkPanel.ResumeLayout(false);
			this.controlPointFrameworkPanel.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
