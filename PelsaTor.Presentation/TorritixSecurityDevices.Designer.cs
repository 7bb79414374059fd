using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTor.Presentation
{
	partial class TorritixSecurityDevices : System.Windows.Forms.UserControl 
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{	
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorritixSecurityDevices));
			this.torritixGroupSecurityDevices = new PelsaTor.Presentation.TorritixGroupBox(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.torritixInstalledDevicesLabel = new PelsaTor.Presentation.TorritixLabel(this.components);
			this.torritixGroupSecurityDevices.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// torritixGroupSecurityDevices
			// 
			this.torritixGroupSecurityDevices.AccessibleDescription = null;
			this.torritixGroupSecurityDevices.AccessibleName = null;
			resources.ApplyResources(this.torritixGroupSecurityDevices, "torritixGroupSecurityDevices");
			this.torritixGroupSecurityDevices.BackColor = System.Drawing.Color.Transparent;
			this.torritixGroupSecurityDevices.BackgroundImage = null;
			this.torritixGroupSecurityDevices.Controls.Add(this.pictureBox1);
			this.torritixGroupSecurityDevices.Controls.Add(this.panel4);
			this.torritixGroupSecurityDevices.Controls.Add(this.panel1);
			this.torritixGroupSecurityDevices.Controls.Add(this.torritixInstalledDevicesLabel);
			this.torritixGroupSecurityDevices.Name = "torritixGroupSecurityDevices";
			this.torritixGroupSecurityDevices.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.pictureBox1.Font = null;
			this.pictureBox1.Image = PelsaTor.Presentation.Properties.Resources.icondia_shield_32;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.AccessibleDescription = null;
			this.panel4.AccessibleName = null;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.BackColor = System.Drawing.Color.Navy;
			this.panel4.BackgroundImage = null;
			this.panel4.Font = null;
			this.panel4.Name = "panel4";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.DarkRed;
			this.panel1.BackgroundImage = null;
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// torritixInstalledDevicesLabel
			// 
			this.torritixInstalledDevicesLabel.AccessibleDescription = null;
			this.torritixInstalledDevicesLabel.AccessibleName = null;
			resources.ApplyResources(this.torritixInstalledDevicesLabel, "torritixInstalledDevicesLabel");
			this.torritixInstalledDevicesLabel.AutoEllipsis = true;
			this.torritixInstalledDevicesLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.torritixInstalledDevicesLabel.Name = "torritixInstalledDevicesLabel";
			this.torritixInstalledDevicesLabel.ShadowColor = System.Drawing.Color.DarkGray;
			this.torritixInstalledDevicesLabel.UseMnemonic = false;
			// 
			// TorritixSecurityDevices
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImage = null;
			this.Controls.Add(this.torritixGroupSecurityDevices);
			this.Font = null;
			this.Name = "TorritixSecurityDevices";
			this.torritixGroupSecurityDevices.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private PelsaTor.Presentation.TorritixGroupBox torritixGroupSecurityDevices;
		private PelsaTor.Presentation.TorritixLabel torritixInstalledDevicesLabel;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel1;
	}
}
