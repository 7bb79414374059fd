namespace DisplayPluginDLL
{
    partial class NotebookDisplayUserControl1
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotebookDisplayUserControl1));
            this.D_D_Open_Button = new System.Windows.Forms.Button();
            this.DisplayPageTitle = new System.Windows.Forms.Label();
            this.CPULabel = new System.Windows.Forms.Label();
            this.MemoryLabel = new System.Windows.Forms.Label();
            this.CPUUsageLink = new System.Windows.Forms.LinkLabel();
            this.seperatorLabel = new System.Windows.Forms.Label();
            this.AssetTagLabel = new System.Windows.Forms.Label();
            this.ServiceTagLabel = new System.Windows.Forms.Label();
            this.SystemInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.SystemInfoIcon = new System.Windows.Forms.PictureBox();
            this.KCGroupbox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.KBD_Backlight_Button = new System.Windows.Forms.Button();
            this.KbdBackLightLabel = new System.Windows.Forms.Label();
            this.AdjustKBDLink = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.PPButton = new System.Windows.Forms.Button();
            this.PrivacyPanelLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ALSlabel = new System.Windows.Forms.Label();
            this.ALS_Enable_button = new System.Windows.Forms.Button();
            this.SystemInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfoIcon)).BeginInit();
            this.KCGroupbox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // D_D_Open_Button
            // 
            this.D_D_Open_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.D_D_Open_Button.AutoSize = true;
            this.D_D_Open_Button.BackColor = System.Drawing.Color.Transparent;
            this.D_D_Open_Button.BackgroundImage = global::DisplayPluginDLL.Properties.Resources.KCButton;
            this.D_D_Open_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.D_D_Open_Button.FlatAppearance.BorderSize = 0;
            this.D_D_Open_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D_D_Open_Button.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.D_D_Open_Button.ForeColor = System.Drawing.Color.White;
            this.D_D_Open_Button.Location = new System.Drawing.Point(386, 325);
            this.D_D_Open_Button.Name = "D_D_Open_Button";
            this.D_D_Open_Button.Size = new System.Drawing.Size(28, 28);
            this.D_D_Open_Button.TabIndex = 24;
            this.D_D_Open_Button.Text = "x";
            this.D_D_Open_Button.UseVisualStyleBackColor = false;
            this.D_D_Open_Button.Click += new System.EventHandler(this.Open_Button_Click);
            // 
            // DisplayPageTitle
            // 
            this.DisplayPageTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DisplayPageTitle.BackColor = System.Drawing.Color.Transparent;
            this.DisplayPageTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DisplayPageTitle.ForeColor = System.Drawing.Color.Black;
            this.DisplayPageTitle.Location = new System.Drawing.Point(22, 21);
            this.DisplayPageTitle.Name = "DisplayPageTitle";
            this.DisplayPageTitle.Size = new System.Drawing.Size(390, 18);
            this.DisplayPageTitle.TabIndex = 19;
            this.DisplayPageTitle.Text = "Display and Devices Overview";
            // 
            // CPULabel
            // 
            this.CPULabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CPULabel.AutoEllipsis = true;
            this.CPULabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CPULabel.Location = new System.Drawing.Point(74, 81);
            this.CPULabel.MaximumSize = new System.Drawing.Size(315, 20);
            this.CPULabel.Name = "CPULabel";
            this.CPULabel.Size = new System.Drawing.Size(309, 20);
            this.CPULabel.TabIndex = 5;
            this.CPULabel.Text = "CPU";
            // 
            // MemoryLabel
            // 
            this.MemoryLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.MemoryLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.MemoryLabel.Location = new System.Drawing.Point(74, 63);
            this.MemoryLabel.Name = "MemoryLabel";
            this.MemoryLabel.Size = new System.Drawing.Size(294, 15);
            this.MemoryLabel.TabIndex = 4;
            this.MemoryLabel.Text = "Memory (RAM)";
            // 
            // CPUUsageLink
            // 
            this.CPUUsageLink.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CPUUsageLink.BackColor = System.Drawing.Color.Transparent;
            this.CPUUsageLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CPUUsageLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.CPUUsageLink.Location = new System.Drawing.Point(100, 145);
            this.CPUUsageLink.Name = "CPUUsageLink";
            this.CPUUsageLink.Size = new System.Drawing.Size(294, 15);
            this.CPUUsageLink.TabIndex = 51;
            this.CPUUsageLink.TabStop = true;
            this.CPUUsageLink.Text = "View CPU Usage";
            this.CPUUsageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CPUUsageLink_LinkClicked);
            // 
            // seperatorLabel
            // 
            this.seperatorLabel.Font = new System.Drawing.Font("Arial", 2F);
            this.seperatorLabel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.seperatorLabel.Location = new System.Drawing.Point(80, 54);
            this.seperatorLabel.Name = "seperatorLabel";
            this.seperatorLabel.Size = new System.Drawing.Size(289, 11);
            this.seperatorLabel.TabIndex = 3;
            this.seperatorLabel.Text = "___________________________________________________________________________________________________________________________________________\r\n";
            // 
            // AssetTagLabel
            // 
            this.AssetTagLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.AssetTagLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AssetTagLabel.Location = new System.Drawing.Point(74, 35);
            this.AssetTagLabel.Name = "AssetTagLabel";
            this.AssetTagLabel.Size = new System.Drawing.Size(302, 15);
            this.AssetTagLabel.TabIndex = 2;
            this.AssetTagLabel.Text = "Asset Tag";
            // 
            // ServiceTagLabel
            // 
            this.ServiceTagLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ServiceTagLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ServiceTagLabel.Location = new System.Drawing.Point(74, 18);
            this.ServiceTagLabel.Name = "ServiceTagLabel";
            this.ServiceTagLabel.Size = new System.Drawing.Size(302, 15);
            this.ServiceTagLabel.TabIndex = 1;
            this.ServiceTagLabel.Text = "Service Tag";
            // 
            // SystemInfoGroupBox
            // 
            this.SystemInfoGroupBox.Controls.Add(this.CPULabel);
            this.SystemInfoGroupBox.Controls.Add(this.MemoryLabel);
            this.SystemInfoGroupBox.Controls.Add(this.seperatorLabel);
            this.SystemInfoGroupBox.Controls.Add(this.AssetTagLabel);
            this.SystemInfoGroupBox.Controls.Add(this.ServiceTagLabel);
            this.SystemInfoGroupBox.Controls.Add(this.SystemInfoIcon);
            this.SystemInfoGroupBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.SystemInfoGroupBox.ForeColor = System.Drawing.Color.Black;
            this.SystemInfoGroupBox.Location = new System.Drawing.Point(25, 44);
            this.SystemInfoGroupBox.Name = "SystemInfoGroupBox";
            this.SystemInfoGroupBox.Size = new System.Drawing.Size(385, 120);
            this.SystemInfoGroupBox.TabIndex = 50;
            this.SystemInfoGroupBox.TabStop = false;
            this.SystemInfoGroupBox.Text = "OptiPlex";
            // 
            // SystemInfoIcon
            // 
            this.SystemInfoIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SystemInfoIcon.InitialImage = null;
            this.SystemInfoIcon.Location = new System.Drawing.Point(20, 37);
            this.SystemInfoIcon.Name = "SystemInfoIcon";
            this.SystemInfoIcon.Size = new System.Drawing.Size(48, 48);
            this.SystemInfoIcon.TabIndex = 0;
            this.SystemInfoIcon.TabStop = false;
            // 
            // KCGroupbox
            // 
            this.KCGroupbox.BackColor = System.Drawing.Color.Transparent;
            this.KCGroupbox.Controls.Add(this.flowLayoutPanel1);
            this.KCGroupbox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KCGroupbox.ForeColor = System.Drawing.Color.Black;
            this.KCGroupbox.Location = new System.Drawing.Point(25, 167);
            this.KCGroupbox.Name = "KCGroupbox";
            this.KCGroupbox.Size = new System.Drawing.Size(385, 155);
            this.KCGroupbox.TabIndex = 53;
            this.KCGroupbox.TabStop = false;
            this.KCGroupbox.Text = "KCGroupbox";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 17);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(376, 129);
            this.flowLayoutPanel1.TabIndex = 53;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.KBD_Backlight_Button);
            this.panel1.Controls.Add(this.KbdBackLightLabel);
            this.panel1.Controls.Add(this.AdjustKBDLink);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.MinimumSize = new System.Drawing.Size(370, 48);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(370, 48);
            this.panel1.TabIndex = 54;
            // 
            // KBD_Backlight_Button
            // 
            this.KBD_Backlight_Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.KBD_Backlight_Button.AutoSize = true;
            this.KBD_Backlight_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("KBD_Backlight_Button.BackgroundImage")));
            this.KBD_Backlight_Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.KBD_Backlight_Button.FlatAppearance.BorderSize = 0;
            this.KBD_Backlight_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.KBD_Backlight_Button.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KBD_Backlight_Button.ForeColor = System.Drawing.SystemColors.ControlText;
            this.KBD_Backlight_Button.Location = new System.Drawing.Point(255, 5);
            this.KBD_Backlight_Button.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.KBD_Backlight_Button.MinimumSize = new System.Drawing.Size(90, 23);
            this.KBD_Backlight_Button.Name = "KBD_Backlight_Button";
            this.KBD_Backlight_Button.Size = new System.Drawing.Size(105, 25);
            this.KBD_Backlight_Button.TabIndex = 44;
            this.KBD_Backlight_Button.Text = "Απενεργοποίηση";
            this.KBD_Backlight_Button.UseVisualStyleBackColor = true;
            this.KBD_Backlight_Button.Click += new System.EventHandler(this.KBD_Backlight_Button_Click);
            // 
            // KbdBackLightLabel
            // 
            this.KbdBackLightLabel.BackColor = System.Drawing.Color.Transparent;
            this.KbdBackLightLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KbdBackLightLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.KbdBackLightLabel.Location = new System.Drawing.Point(3, 5);
            this.KbdBackLightLabel.MaximumSize = new System.Drawing.Size(252, 32);
            this.KbdBackLightLabel.Name = "KbdBackLightLabel";
            this.KbdBackLightLabel.Size = new System.Drawing.Size(252, 30);
            this.KbdBackLightLabel.TabIndex = 43;
            this.KbdBackLightLabel.Text = "Keyboard Backlight is set to auto";
            // 
            // AdjustKBDLink
            // 
            this.AdjustKBDLink.AutoSize = true;
            this.AdjustKBDLink.BackColor = System.Drawing.Color.Transparent;
            this.AdjustKBDLink.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AdjustKBDLink.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.AdjustKBDLink.Location = new System.Drawing.Point(21, 34);
            this.AdjustKBDLink.Name = "AdjustKBDLink";
            this.AdjustKBDLink.Size = new System.Drawing.Size(193, 15);
            this.AdjustKBDLink.TabIndex = 45;
            this.AdjustKBDLink.TabStop = true;
            this.AdjustKBDLink.Text = "Adjust keyboard backlight settings";
            this.AdjustKBDLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.KBD_Settings_LinkClicked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.PPButton);
            this.panel2.Controls.Add(this.PrivacyPanelLabel);
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.MinimumSize = new System.Drawing.Size(370, 36);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(370, 36);
            this.panel2.TabIndex = 55;
            // 
            // PPButton
            // 
            this.PPButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.PPButton.AutoSize = true;
            this.PPButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PPButton.BackgroundImage")));
            this.PPButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PPButton.FlatAppearance.BorderSize = 0;
            this.PPButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PPButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PPButton.Location = new System.Drawing.Point(255, 7);
            this.PPButton.MinimumSize = new System.Drawing.Size(90, 23);
            this.PPButton.Name = "PPButton";
            this.PPButton.Size = new System.Drawing.Size(105, 25);
            this.PPButton.TabIndex = 3;
            this.PPButton.Text = "PrivacyPanel";
            this.PPButton.UseVisualStyleBackColor = true;
            this.PPButton.Visible = false;
            this.PPButton.Click += new System.EventHandler(this.PPButton_Click_1);
            // 
            // PrivacyPanelLabel
            // 
            this.PrivacyPanelLabel.BackColor = System.Drawing.Color.White;
            this.PrivacyPanelLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.PrivacyPanelLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PrivacyPanelLabel.Location = new System.Drawing.Point(3, 12);
            this.PrivacyPanelLabel.MaximumSize = new System.Drawing.Size(252, 32);
            this.PrivacyPanelLabel.Name = "PrivacyPanelLabel";
            this.PrivacyPanelLabel.Size = new System.Drawing.Size(252, 16);
            this.PrivacyPanelLabel.TabIndex = 2;
            this.PrivacyPanelLabel.Text = "Privacy Panel Text";
            this.PrivacyPanelLabel.Visible = false;
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ALSlabel);
            this.panel3.Controls.Add(this.ALS_Enable_button);
            this.panel3.Location = new System.Drawing.Point(0, 84);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.MaximumSize = new System.Drawing.Size(370, 41);
            this.panel3.MinimumSize = new System.Drawing.Size(370, 20);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(370, 41);
            this.panel3.TabIndex = 56;
            // 
            // ALSlabel
            // 
            this.ALSlabel.AutoSize = true;
            this.ALSlabel.BackColor = System.Drawing.Color.Transparent;
            this.ALSlabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ALSlabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ALSlabel.Location = new System.Drawing.Point(3, 8);
            this.ALSlabel.MaximumSize = new System.Drawing.Size(252, 32);
            this.ALSlabel.MinimumSize = new System.Drawing.Size(252, 16);
            this.ALSlabel.Name = "ALSlabel";
            this.ALSlabel.Size = new System.Drawing.Size(252, 30);
            this.ALSlabel.TabIndex = 35;
            this.ALSlabel.Text = "Senzorul de lumină ambiantă este Dezactivate";
            // 
            // ALS_Enable_button
            // 
            this.ALS_Enable_button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ALS_Enable_button.AutoSize = true;
            this.ALS_Enable_button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ALS_Enable_button.BackgroundImage")));
            this.ALS_Enable_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ALS_Enable_button.FlatAppearance.BorderSize = 0;
            this.ALS_Enable_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ALS_Enable_button.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ALS_Enable_button.Location = new System.Drawing.Point(255, 8);
            this.ALS_Enable_button.MinimumSize = new System.Drawing.Size(90, 23);
            this.ALS_Enable_button.Name = "ALS_Enable_button";
            this.ALS_Enable_button.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ALS_Enable_button.Size = new System.Drawing.Size(105, 25);
            this.ALS_Enable_button.TabIndex = 36;
            this.ALS_Enable_button.Text = "Ενεργοποιημένο";
            this.ALS_Enable_button.UseVisualStyleBackColor = true;
            this.ALS_Enable_button.Click += new System.EventHandler(this.ALS_Enable_button_Click_1);
            // 
            // NotebookDisplayUserControl1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.D_D_Open_Button);
            this.Controls.Add(this.CPUUsageLink);
            this.Controls.Add(this.SystemInfoGroupBox);
            this.Controls.Add(this.DisplayPageTitle);
            this.Controls.Add(this.KCGroupbox);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NotebookDisplayUserControl1";
            this.Size = new System.Drawing.Size(435, 378);
            this.SystemInfoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SystemInfoIcon)).EndInit();
            this.KCGroupbox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label DisplayPageTitle;
        private System.Windows.Forms.Label CPULabel;
        private System.Windows.Forms.Label MemoryLabel;
        private System.Windows.Forms.LinkLabel CPUUsageLink;
        private System.Windows.Forms.Label seperatorLabel;
        private System.Windows.Forms.Label AssetTagLabel;
        private System.Windows.Forms.Label ServiceTagLabel;
        private System.Windows.Forms.GroupBox SystemInfoGroupBox;
        private System.Windows.Forms.PictureBox SystemInfoIcon;
        public System.Windows.Forms.Button D_D_Open_Button;
        private System.Windows.Forms.GroupBox KCGroupbox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button KBD_Backlight_Button;
        private System.Windows.Forms.Label KbdBackLightLabel;
        private System.Windows.Forms.LinkLabel AdjustKBDLink;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button PPButton;
        private System.Windows.Forms.Label PrivacyPanelLabel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label ALSlabel;
        private System.Windows.Forms.Button ALS_Enable_button;
    }
}
