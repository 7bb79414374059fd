using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaTor.Presentation
{
    /// <summary>
    /// The fonts the Control Point's pages share.
    /// </summary>
    public static class TorritixStyles
    {
        /// <summary>
        /// The font of section (group box) titles.
        /// </summary>
        public static readonly Font SectionTitleFont = new Font("Arial", 16F, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// The font of values and their labels.
        /// </summary>
        public static readonly Font ValueLabelFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
    }

    /// <summary>
    /// The base of the Control Point's windows.
    /// </summary>
    public class TorritixForm : Form
    {
    }

    /// <summary>
    /// A user control with the error provider its designer code uses.
    /// </summary>
    public class SMUserControl : UserControl
    {
        protected ErrorProvider errorProvider;

        public SMUserControl()
        {
            this.errorProvider = new ErrorProvider(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The base of the Control Point's user controls.
    /// </summary>
    public class TorritixUserControl : SMUserControl
    {
    }

    /// <summary>
    /// A first-level page: its widgets are laid out in <see cref="torritixPanelMainItems"/>.
    /// </summary>
    public class TorritixControl_Level1 : TorritixUserControl
    {
        protected TorritixPanel torritixPanelMainItems;

        public TorritixControl_Level1()
        {
            this.torritixPanelMainItems = new TorritixPanel();
            this.torritixPanelMainItems.Name = "torritixPanelMainItems";
            this.Controls.Add(this.torritixPanelMainItems);
        }
    }

    /// <summary>
    /// A panel.
    /// </summary>
    public class TorritixPanel : Panel
    {
    }

    /// <summary>
    /// A group box that belongs to its designer's container.
    /// </summary>
    public class TorritixGroupBox : GroupBox
    {
        public TorritixGroupBox(IContainer container)
        {
            container.Add(this);
        }
    }

    /// <summary>
    /// A label whose text is drawn over a shadow one pixel down and right.
    /// </summary>
    public class TorritixLabel : Label
    {
        private Color shadowColor = Color.Transparent;

        public TorritixLabel(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The shadow's colour; Transparent draws no shadow.
        /// </summary>
        public Color ShadowColor
        {
            get { return this.shadowColor; }
            set
            {
                this.shadowColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.shadowColor.A != 0)
            {
                Rectangle bounds = this.ClientRectangle;
                bounds.Offset(1, 1);
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, bounds, this.shadowColor, TextFormatFlags.WordBreak);
            }
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// A picture box with the images its designer code sets for its enabled and disabled states.
    /// </summary>
    public class TorritixPictureBox : PictureBox
    {
        public TorritixPictureBox(IContainer container)
        {
            container.Add(this);
        }

        public Image ImageEnabled { get; set; }

        public Image ImageDisabled { get; set; }
    }

    /// <summary>
    /// A link that acts as a button.
    /// </summary>
    public class TorritixHyperlinkButton : LinkLabel
    {
    }
}
