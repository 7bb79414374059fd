namespace PelsaTor.Presentation
{
    partial class SMBatteryLevel
    {
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // SMBatteryLevel
            // 
            this.Name = "SMBatteryLevel";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
