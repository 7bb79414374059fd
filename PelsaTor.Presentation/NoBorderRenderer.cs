/*
 * Renders tool strips in the professional style, but without a border and with gray arrows.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PelsaTor.Presentation
{
    class NoBorderRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Set before the base call, which paints the arrow in this color.
            e.ArrowColor = Color.Gray;
            base.OnRenderArrow(e);
        }
    }
}
