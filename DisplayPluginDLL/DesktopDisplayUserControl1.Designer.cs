namespace DisplayPluginDLL
{
    partial class DesktopDisplayUserControl1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_sysInfo != null))
            {
                _sysInfo.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayPluginDLL.DesktopDisplayUserControl1));
            this.DiagnosticLink = new System.Windows.Forms.LinkLabel();
            this.StorageAndHealth_Button = new System.Windows.Forms.Button();
            this.SystemInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.CPULabel = new System.Windows.Forms.Label();
            this.MemoryLabel = new System.Windows.Forms.Label();
            this.seperatorLabel = new System.Windows.Forms.Label();
            this.AssetTagLabel = new System.Windows.Forms.Label();
            this.ServiceTagLabel = new System.Windows.Forms.Label();
            this.SystemInfoIcon = new System.Windows.Forms.PictureBox();
            this.SystemOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.DisplaySettingsButton = new System.Windows.Forms.Button();
            this.DisplaySettingsLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.VolumePopupButton = new System.Windows.Forms.Button();
            this.VolumePopupLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RAIDButton = new System.Windows.Forms.Button();
            this.RAIDLabel = new System.Windows.Forms.Label();
            this.CPUUsageLink = new System.Windows.Forms.LinkLabel();
            this.SystemInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfoIcon)).BeginInit();
            this.SystemOptionsGroupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // DiagnosticLink
            // 
            this.DiagnosticLink.BackColor = System.Drawing.Color.Transparent;
            this.DiagnosticLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DiagnosticLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.DiagnosticLink.Location = new System.Drawing.Point(59, 126);
            this.DiagnosticLink.Name = "DiagnosticLink";
            this.DiagnosticLink.Size = new System.Drawing.Size(312, 18);
            this.DiagnosticLink.TabIndex = 43;
            this.DiagnosticLink.TabStop = true;
            this.DiagnosticLink.Text = "View Hardware Health";
            this.DiagnosticLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DiagnosticLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DiagnosticLink_LinkClicked);
            // 
            // StorageAndHealth_Button
            // 
            this.StorageAndHealth_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StorageAndHealth_Button.AutoSize = true;
            this.StorageAndHealth_Button.BackColor = System.Drawing.Color.Transparent;
            this.StorageAndHealth_Button.BackgroundImage = global::DisplayPluginDLL.Properties.Resources.KCButton;
            this.StorageAndHealth_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StorageAndHealth_Button.FlatAppearance.BorderSize = 0;
            this.StorageAndHealth_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StorageAndHealth_Button.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.StorageAndHealth_Button.ForeColor = System.Drawing.Color.White;
            this.StorageAndHealth_Button.Location = new System.Drawing.Point(386, 325);
            this.StorageAndHealth_Button.MaximumSize = new System.Drawing.Size(264, 28);
            this.StorageAndHealth_Button.Name = "StorageAndHealth_Button";
            this.StorageAndHealth_Button.Size = new System.Drawing.Size(28, 28);
            this.StorageAndHealth_Button.TabIndex = 39;
            this.StorageAndHealth_Button.Text = " x";
            this.StorageAndHealth_Button.UseVisualStyleBackColor = false;
            this.StorageAndHealth_Button.Click += new System.EventHandler(this.Storage_Button_Click);
            // 
            // SystemInfoGroupBox
            // 
            this.SystemInfoGroupBox.Controls.Add(this.CPULabel);
            this.SystemInfoGroupBox.Controls.Add(this.MemoryLabel);
            this.SystemInfoGroupBox.Controls.Add(this.seperatorLabel);
            this.SystemInfoGroupBox.Controls.Add(this.AssetTagLabel);
            this.SystemInfoGroupBox.Controls.Add(this.ServiceTagLabel);
            this.SystemInfoGroupBox.Controls.Add(this.DiagnosticLink);
            this.SystemInfoGroupBox.Controls.Add(this.SystemInfoIcon);
            this.SystemInfoGroupBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SystemInfoGroupBox.ForeColor = System.Drawing.Color.Black;
            this.SystemInfoGroupBox.Location = new System.Drawing.Point(25, 23);
            this.SystemInfoGroupBox.Name = "SystemInfoGroupBox";
            this.SystemInfoGroupBox.Size = new System.Drawing.Size(385, 154);
            this.SystemInfoGroupBox.TabIndex = 47;
            this.SystemInfoGroupBox.TabStop = false;
            this.SystemInfoGroupBox.Text = "OptiPlex";
            // 
            // CPULabel
            // 
            this.CPULabel.AutoSize = true;
            this.CPULabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CPULabel.Location = new System.Drawing.Point(76, 83);
            this.CPULabel.MaximumSize = new System.Drawing.Size(315, 20);
            this.CPULabel.Name = "CPULabel";
            this.CPULabel.Size = new System.Drawing.Size(33, 15);
            this.CPULabel.TabIndex = 5;
            this.CPULabel.Text = "CPU";
            // 
            // MemoryLabel
            // 
            this.MemoryLabel.AutoSize = true;
            this.MemoryLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MemoryLabel.Location = new System.Drawing.Point(76, 66);
            this.MemoryLabel.Name = "MemoryLabel";
            this.MemoryLabel.Size = new System.Drawing.Size(86, 15);
            this.MemoryLabel.TabIndex = 4;
            this.MemoryLabel.Text = "Memory (RAM)";
            // 
            // seperatorLabel
            // 
            this.seperatorLabel.Font = new System.Drawing.Font("Arial", 2F);
            this.seperatorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.seperatorLabel.Location = new System.Drawing.Point(81, 57);
            this.seperatorLabel.Name = "seperatorLabel";
            this.seperatorLabel.Size = new System.Drawing.Size(289, 11);
            this.seperatorLabel.TabIndex = 3;
            this.seperatorLabel.Text = "___________________________________________________________________________________________________________________________________________\r\n";
            // 
            // AssetTagLabel
            // 
            this.AssetTagLabel.AutoSize = true;
            this.AssetTagLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AssetTagLabel.Location = new System.Drawing.Point(76, 38);
            this.AssetTagLabel.Name = "AssetTagLabel";
            this.AssetTagLabel.Size = new System.Drawing.Size(62, 15);
            this.AssetTagLabel.TabIndex = 2;
            this.AssetTagLabel.Text = "Asset Tag";
            // 
            // ServiceTagLabel
            // 
            this.ServiceTagLabel.AutoSize = true;
            this.ServiceTagLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ServiceTagLabel.Location = new System.Drawing.Point(76, 21);
            this.ServiceTagLabel.Name = "ServiceTagLabel";
            this.ServiceTagLabel.Size = new System.Drawing.Size(71, 15);
            this.ServiceTagLabel.TabIndex = 1;
            this.ServiceTagLabel.Text = "Service Tag";
            // 
            // SystemInfoIcon
            // 
            this.SystemInfoIcon.Location = new System.Drawing.Point(21, 45);
            this.SystemInfoIcon.Name = "SystemInfoIcon";
            this.SystemInfoIcon.Size = new System.Drawing.Size(48, 48);
            this.SystemInfoIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SystemInfoIcon.TabIndex = 0;
            this.SystemInfoIcon.TabStop = false;
            // 
            // SystemOptionsGroupBox
            // 
            this.SystemOptionsGroupBox.Controls.Add(this.flowLayoutPanel1);
            this.SystemOptionsGroupBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SystemOptionsGroupBox.ForeColor = System.Drawing.Color.Black;
            this.SystemOptionsGroupBox.Location = new System.Drawing.Point(25, 186);
            this.SystemOptionsGroupBox.Name = "SystemOptionsGroupBox";
            this.SystemOptionsGroupBox.Size = new System.Drawing.Size(385, 135);
            this.SystemOptionsGroupBox.TabIndex = 48;
            this.SystemOptionsGroupBox.TabStop = false;
            this.SystemOptionsGroupBox.Text = "System Options";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(372, 110);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.DisplaySettingsButton);
            this.panel2.Controls.Add(this.DisplaySettingsLabel);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(364, 36);
            this.panel2.TabIndex = 50;
            // 
            // DisplaySettingsButton
            // 
            this.DisplaySettingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DisplaySettingsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DisplaySettingsButton.BackgroundImage")));
            this.DisplaySettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DisplaySettingsButton.FlatAppearance.BorderSize = 0;
            this.DisplaySettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplaySettingsButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DisplaySettingsButton.Location = new System.Drawing.Point(261, 6);
            this.DisplaySettingsButton.Name = "DisplaySettingsButton";
            this.DisplaySettingsButton.Size = new System.Drawing.Size(90, 23);
            this.DisplaySettingsButton.TabIndex = 49;
            this.DisplaySettingsButton.Text = "Setup";
            this.DisplaySettingsButton.UseVisualStyleBackColor = true;
            this.DisplaySettingsButton.Click += new System.EventHandler(this.DisplaySettingsButton_Click_1);
            // 
            // DisplaySettingsLabel
            // 
            this.DisplaySettingsLabel.AutoSize = true;
            this.DisplaySettingsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DisplaySettingsLabel.Location = new System.Drawing.Point(11, 10);
            this.DisplaySettingsLabel.MaximumSize = new System.Drawing.Size(252, 32);
            this.DisplaySettingsLabel.Name = "DisplaySettingsLabel";
            this.DisplaySettingsLabel.Size = new System.Drawing.Size(133, 15);
            this.DisplaySettingsLabel.TabIndex = 48;
            this.DisplaySettingsLabel.Text = "Adjust Display Settings";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.VolumePopupButton);
            this.panel1.Controls.Add(this.VolumePopupLabel);
            this.panel1.Location = new System.Drawing.Point(0, 36);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 36);
            this.panel1.TabIndex = 44;
            // 
            // VolumePopupButton
            // 
            this.VolumePopupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VolumePopupButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VolumePopupButton.BackgroundImage")));
            this.VolumePopupButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VolumePopupButton.FlatAppearance.BorderSize = 0;
            this.VolumePopupButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VolumePopupButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.VolumePopupButton.Location = new System.Drawing.Point(261, 6);
            this.VolumePopupButton.Name = "VolumePopupButton";
            this.VolumePopupButton.Size = new System.Drawing.Size(90, 23);
            this.VolumePopupButton.TabIndex = 47;
            this.VolumePopupButton.Text = "Disable";
            this.VolumePopupButton.UseVisualStyleBackColor = true;
            this.VolumePopupButton.Click += new System.EventHandler(this.VolumePopupButton_Click_1);
            // 
            // VolumePopupLabel
            // 
            this.VolumePopupLabel.AutoSize = true;
            this.VolumePopupLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.VolumePopupLabel.Location = new System.Drawing.Point(11, 4);
            this.VolumePopupLabel.MaximumSize = new System.Drawing.Size(252, 32);
            this.VolumePopupLabel.Name = "VolumePopupLabel";
            this.VolumePopupLabel.Size = new System.Drawing.Size(247, 30);
            this.VolumePopupLabel.TabIndex = 46;
            this.VolumePopupLabel.Text = "Volume Control Pop-up is Enabled and this is a two line test";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RAIDButton);
            this.panel3.Controls.Add(this.RAIDLabel);
            this.panel3.Location = new System.Drawing.Point(0, 72);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(364, 36);
            this.panel3.TabIndex = 50;
            // 
            // RAIDButton
            // 
            this.RAIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RAIDButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RAIDButton.BackgroundImage")));
            this.RAIDButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RAIDButton.FlatAppearance.BorderSize = 0;
            this.RAIDButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RAIDButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RAIDButton.Location = new System.Drawing.Point(261, 6);
            this.RAIDButton.Name = "RAIDButton";
            this.RAIDButton.Size = new System.Drawing.Size(90, 23);
            this.RAIDButton.TabIndex = 51;
            this.RAIDButton.Text = "Launch";
            this.RAIDButton.UseVisualStyleBackColor = true;
            this.RAIDButton.Click += new System.EventHandler(this.RAIDButton_Click_1);
            // 
            // RAIDLabel
            // 
            this.RAIDLabel.AutoSize = true;
            this.RAIDLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RAIDLabel.Location = new System.Drawing.Point(11, 10);
            this.RAIDLabel.MaximumSize = new System.Drawing.Size(252, 32);
            this.RAIDLabel.Name = "RAIDLabel";
            this.RAIDLabel.Size = new System.Drawing.Size(92, 15);
            this.RAIDLabel.TabIndex = 50;
            this.RAIDLabel.Text = "Configure RAID";
            // 
            // CPUUsageLink
            // 
            this.CPUUsageLink.BackColor = System.Drawing.Color.Transparent;
            this.CPUUsageLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CPUUsageLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.CPUUsageLink.Location = new System.Drawing.Point(100, 125);
            this.CPUUsageLink.Name = "CPUUsageLink";
            this.CPUUsageLink.Size = new System.Drawing.Size(295, 15);
            this.CPUUsageLink.TabIndex = 49;
            this.CPUUsageLink.TabStop = true;
            this.CPUUsageLink.Text = "View CPU Usage";
            this.CPUUsageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CPU_UsageLink_LinkClicked);
            // 
            // DesktopDisplayUserControl1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.CPUUsageLink);
            this.Controls.Add(this.SystemOptionsGroupBox);
            this.Controls.Add(this.SystemInfoGroupBox);
            this.Controls.Add(this.StorageAndHealth_Button);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DesktopDisplayUserControl1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(435, 378);
            this.SystemInfoGroupBox.ResumeLayout(false);
            this.SystemInfoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfoIcon)).EndInit();
            this.SystemOptionsGroupBox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel DiagnosticLink;
        private System.Windows.Forms.Button StorageAndHealth_Button;
        private System.Windows.Forms.GroupBox SystemInfoGroupBox;
        private System.Windows.Forms.PictureBox SystemInfoIcon;
        private System.Windows.Forms.GroupBox SystemOptionsGroupBox;
        private System.Windows.Forms.Label ServiceTagLabel;
        private System.Windows.Forms.Label AssetTagLabel;
        private System.Windows.Forms.Label seperatorLabel;
        private System.Windows.Forms.Label CPULabel;
        private System.Windows.Forms.Label MemoryLabel;
        private System.Windows.Forms.LinkLabel CPUUsageLink;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button DisplaySettingsButton;
        private System.Windows.Forms.Label DisplaySettingsLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button VolumePopupButton;
        private System.Windows.Forms.Label VolumePopupLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button RAIDButton;
        private System.Windows.Forms.Label RAIDLabel;
    }
}
