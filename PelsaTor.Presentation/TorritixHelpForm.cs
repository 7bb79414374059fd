using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// Summary description for TorritixHelpForm.
    /// </summary>
    public class TorritixHelpForm : TorritixForm 
    {
        public TorritixHelpForm() 
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set after InitializeComponent so it overrides any size ApplyResources loaded for the
            // form; the border is sizable, so this is only the starting size.
            this.Size = new Size(660, 610);
        }


        #region Navigate


        /// <summary>
        /// The Navigating event.  We have this since it is our handler that exposed as a public event
        /// </summary>
        public event WebBrowserNavigatingEventHandler Navigating;

        
        /// <summary>
        /// The actual Navigating handler
        /// </summary>
        /// <param name="sender">The object passers the message</param>
        /// <param name="e">Arguments for the event</param>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Null when nobody has subscribed. Subscribers get the browser as sender and the same
            // args, so setting e.Cancel stops the navigation.
            if (Navigating != null)
                Navigating(sender, e);
        }

        #endregion //Navigate

        /// <summary>
        /// Sets the HTML content shown in the browser
        /// </summary>
        public string Content
        {
            set
            {
                // Write-only: each assignment replaces the whole page.
                webBrowser1.DocumentText = value;
            }
        }


        #region Cleanup
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion // Cleanup

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TorritixHelpForm));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AccessibleDescription = null;
            this.webBrowser1.AccessibleName = null;
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            // 
            // TorritixHelpForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.webBrowser1);            
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "TorritixHelpForm";
            this.ShowInTaskbar = true;
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
