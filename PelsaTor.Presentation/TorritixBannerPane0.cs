/*
 * A banner control that shows a black title strip with a logo background and a right-aligned info
 * split button, whose drop-down holds help, tray-icon and about items. Clicks on these items are
 * passed on through public delegate fields that the hosting code assigns. Both the split button's
 * main face and the help item raise HelpMenuItemClicked. The host changes menu wording later
 * through SwitchTrayIconMenuItem and the write-only AppCaption property. The constructor builds
 * the layout first, then sets the renderer, the localized text and a locale-specific image.
 */
namespace PelsaTor.Presentation
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using PelsaTor.Presentation.Properties;

  /// <summary>
  /// Banner Pane
  /// </summary>
  public class TorritixBannerPane0 : TorritixUserControl
  {
    /// <summary>
    /// Control container
    /// </summary>
    private IContainer components;
    internal ToolStrip titleStrip;
    private ToolStripSplitButton infoSplitButton;
    private ToolStripMenuItem launchHelpToolStripMenuItem;
    private ToolStripMenuItem aboutToolStripMenuItem;
    private ToolStripMenuItem hideTrayIconToolStripMenuItem;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripSeparator toolStripMenuItem2;
    /// <summary>
    /// Plain delegate fields rather than events, so assigning with = replaces any earlier handler;
    /// each forwarding method checks for null, so leaving one unassigned just ignores the click.
    /// </summary>
    public EventHandler HelpMenuItemClicked;
    public EventHandler HideTrayIconMenuItemClicked;
    public EventHandler AboutMenuItemClicked;

    /// <summary>
    /// Disposes the resources used by this class.
    /// </summary>
    /// <param name="disposing">indicates if in the disposal process.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TorritixBannerPane0));
      this.titleStrip = new ToolStrip();
      this.infoSplitButton = new System.Windows.Forms.ToolStripSplitButton();
      this.launchHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.hideTrayIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.titleStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // errorProvider
      // 
      resources.ApplyResources(this.errorProvider, "errorProvider");
      // 
      // titleStrip
      // 
      this.titleStrip.AccessibleDescription = null;
      this.titleStrip.AccessibleName = null;
      resources.ApplyResources(this.titleStrip, "titleStrip");
      this.titleStrip.BackColor = System.Drawing.Color.Black;
      this.titleStrip.BackgroundImage = global::PelsaTor.Presentation.Properties.Resources.blkheader_logo_660;
      this.errorProvider.SetError(this.titleStrip, resources.GetString("titleStrip.Error"));
      this.titleStrip.Font = null;
      this.titleStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.errorProvider.SetIconAlignment(this.titleStrip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("titleStrip.IconAlignment"))));
      this.errorProvider.SetIconPadding(this.titleStrip, ((int)(resources.GetObject("titleStrip.IconPadding"))));
      this.titleStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoSplitButton});
      this.titleStrip.Name = "titleStrip";
      // 
      // infoSplitButton
      // 
      this.infoSplitButton.AccessibleDescription = null;
      this.infoSplitButton.AccessibleName = null;
      this.infoSplitButton.Alignment = ToolStripItemAlignment.Right;
      resources.ApplyResources(this.infoSplitButton, "infoSplitButton");
      this.infoSplitButton.AutoToolTip = false;
      this.infoSplitButton.BackgroundImage = null;
      this.infoSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.infoSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.launchHelpToolStripMenuItem,
            this.toolStripMenuItem1,
            this.hideTrayIconToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
      this.infoSplitButton.Image = global::PelsaTor.Presentation.Properties.Resources.info_static;
      this.infoSplitButton.Name = "infoSplitButton";
      this.infoSplitButton.ButtonClick += new System.EventHandler(this.infoSplitButton_ButtonClick);
      // 
      // launchHelpToolStripMenuItem
      // 
      this.launchHelpToolStripMenuItem.AccessibleDescription = null;
      this.launchHelpToolStripMenuItem.AccessibleName = null;
      resources.ApplyResources(this.launchHelpToolStripMenuItem, "launchHelpToolStripMenuItem");
      this.launchHelpToolStripMenuItem.BackgroundImage = null;
      this.launchHelpToolStripMenuItem.Name = "launchHelpToolStripMenuItem";
      this.launchHelpToolStripMenuItem.ShortcutKeyDisplayString = null;
      this.launchHelpToolStripMenuItem.Click += new System.EventHandler(this.launchHelpToolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.AccessibleDescription = null;
      this.toolStripMenuItem1.AccessibleName = null;
      resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      // 
      // hideTrayIconToolStripMenuItem
      // 
      this.hideTrayIconToolStripMenuItem.AccessibleDescription = null;
      this.hideTrayIconToolStripMenuItem.AccessibleName = null;
      resources.ApplyResources(this.hideTrayIconToolStripMenuItem, "hideTrayIconToolStripMenuItem");
      this.hideTrayIconToolStripMenuItem.BackgroundImage = null;
      this.hideTrayIconToolStripMenuItem.Name = "hideTrayIconToolStripMenuItem";
      this.hideTrayIconToolStripMenuItem.ShortcutKeyDisplayString = null;
      this.hideTrayIconToolStripMenuItem.Click += new System.EventHandler(this.hideTrayIconToolStripMenuItem_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.AccessibleDescription = null;
      this.toolStripMenuItem2.AccessibleName = null;
      resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.AccessibleDescription = null;
      this.aboutToolStripMenuItem.AccessibleName = null;
      resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
      this.aboutToolStripMenuItem.BackgroundImage = null;
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.ShortcutKeyDisplayString = null;
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // TorritixBannerPane0
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.titleStrip);
      this.errorProvider.SetError(this, resources.GetString("$this.Error"));
      this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
      this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
      this.Name = "TorritixBannerPane0";
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.titleStrip.ResumeLayout(false);
      this.titleStrip.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TorritixBannerPane0"/> class.
    /// </summary>
    public TorritixBannerPane0()
    {
      // Must run first: it creates titleStrip and the menu items that the following lines
      // dereference.
      this.InitializeComponent();

      this.titleStrip.Renderer = new NoBorderRenderer();
      // Sets the initial wording to the hide variant, the same text SwitchTrayIconMenuItem(false)
      // produces.
      this.hideTrayIconToolStripMenuItem.Text = SR.GetString("TorritixBannerPain_HideTrayIcon");

      // The else branch sets the same image InitializeComponent already assigned, so only the
      // Arabic case changes anything.
      if (PelsaTor.Common.SystemInfo.IsArabic)
      {
        this.infoSplitButton.Image = global::PelsaTor.Presentation.Properties.Resources.info_static_ar;
      }
      else
      {
        this.infoSplitButton.Image = global::PelsaTor.Presentation.Properties.Resources.info_static;
      }
    }

    /// <summary>
    /// Handles the Click event of the aboutToolStripMenuItem control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.AboutMenuItemClicked != null)
      {
        // Forwards the menu item as sender, while the help and tray handlers pass this banner
        // instead.
        this.AboutMenuItemClicked(sender, e);
      }
    }

    /// <summary>
    /// Handles the Click event of the launchHelpToolStripMenuItem control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void launchHelpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.HelpMenuItemClicked != null)
      {
        this.HelpMenuItemClicked(this, e);
      }
    }

    /// <summary>
    /// Handles the ButtonClick event of the infoSplitButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void infoSplitButton_ButtonClick(object sender, EventArgs e)
    {
      // Clicking the button face rather than its drop-down arrow behaves the same as choosing the
      // help item.
      if (this.HelpMenuItemClicked != null)
      {
        this.HelpMenuItemClicked(this, e);
      }
    }

    /// <summary>
    /// Switches the tray icon menu item.
    /// </summary>
    /// <param name="show">if set to <c>true</c> [show].</param>
    public void SwitchTrayIconMenuItem(bool show)
    {
      // true selects the show wording and false the hide wording.
      if (show)
      {
        this.hideTrayIconToolStripMenuItem.Text = SR.GetString("TorritixBannerPain_ShowTrayIcon");
      }
      else
      {
        this.hideTrayIconToolStripMenuItem.Text = SR.GetString("TorritixBannerPain_HideTrayIcon");
      }
    }

    /// <summary>
    /// Sets the app caption.
    /// </summary>
    /// <value>The app caption.</value>
    public string AppCaption
    {
      set
      {
        // The caption fills the localized format string's placeholder; a malformed format string
        // makes string.Format throw FormatException.
        this.aboutToolStripMenuItem.Text = string.Format(SR.GetString("TorritixBannerPain_About"), value);
      }
    }

    /// <summary>
    /// Handles the Click event of the hideTrayIconToolStripMenuItem control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void hideTrayIconToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (this.HideTrayIconMenuItemClicked != null)
      {
        // Sends EventArgs.Empty rather than the click's own arguments.
        this.HideTrayIconMenuItemClicked(this, EventArgs.Empty);
      }
    }

  }

}
