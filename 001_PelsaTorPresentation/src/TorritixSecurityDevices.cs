namespace PelsaTor.Presentation
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Resources;
    using System.Windows.Forms;

    public class TorritixSecurityDevices : UserControl
    {
        // Fields
        private System.ComponentModel.IContainer components;
        private PelsaTor.Controls.TorritixGroupBox torritixGroupSecurityDevices;
        private PelsaTor.Controls.TorritixLabel torritixInstalledDevicesLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;

        // Methods
        public TorritixSecurityDevices()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The group box and label were created with this container, so disposing it releases
            // them too.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = 
                new System.ComponentModel.ComponentResourceManager(typeof(TorritixSecurityDevices));
            this.torritixGroupSecurityDevices = new PelsaTor.Controls.TorritixGroupBox(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.torritixInstalledDevicesLabel = new PelsaTor.Controls.TorritixLabel(this.components);
            this.torritixGroupSecurityDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // torritixGroupSecurityDevices
            // 
            this.torritixGroupSecurityDevices.AccessibleDescription = null;
            this.torritixGroupSecurityDevices.AccessibleName = null;
            manager.ApplyResources(this.torritixGroupSecurityDevices, "torritixGroupSecurityDevices");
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
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::PelsaTor.Presentation.Properties.Resources.icondia_shield_32;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            manager.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.Navy;
            this.panel4.BackgroundImage = null;
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            manager.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.DarkRed;
            this.panel1.BackgroundImage = null;
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // torritixInstalledDevicesLabel
            // 
            this.torritixInstalledDevicesLabel.AccessibleDescription = null;
            this.torritixInstalledDevicesLabel.AccessibleName = null;
            manager.ApplyResources(this.torritixInstalledDevicesLabel, "torritixInstalledDevicesLabel");
            this.torritixInstalledDevicesLabel.AutoEllipsis = true;
            this.torritixInstalledDevicesLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.torritixInstalledDevicesLabel.Name = "torritixInstalledDevicesLabel";
            this.torritixInstalledDevicesLabel.ShadowColor = System.Drawing.Color.DarkGray;
            this.torritixInstalledDevicesLabel.UseMnemonic = false;
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = null;
            this.Controls.Add(this.torritixGroupSecurityDevices);
            this.Font = null;
            this.Name = "TorritixSecurityDevices";
            this.torritixGroupSecurityDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        // Properties
        [Browsable(false)]
        public string InstalledDevices
        {
            get
            {
                return this.torritixInstalledDevicesLabel.Text;
            }
            set
            {
                // The label shows '&' as typed and ends overlong text with an ellipsis, so device
                // names need no escaping or trimming.
                this.torritixInstalledDevicesLabel.Text = value;
            }
        }
    }
}
