/*
 * Fills checked toolbar buttons with the system highlight color, then lets the professional
 * renderer draw its usual background on top.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.Taldero.VerifyData
{
    public class ToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(System.Windows.Forms.ToolStripItemRenderEventArgs e) {
            ToolStripButton tsBtn = e.Item as ToolStripButton;
            if (tsBtn != null)
            {
                // Unchecked buttons and items that are not buttons get only the base painting.
                if (tsBtn.Checked)
                {
                    using (Brush brush = new SolidBrush(this.ToolStripCheckedColor))
                    {
                        e.Graphics.FillRectangle(brush, new Rectangle(0, 0, e.Item.Width, e.Item.Height));
                    }
                }
            }
            // Runs for every item, so the base renderer's own painting is drawn over the fill.
            base.OnRenderButtonBackground(e);
        }
        private readonly Color ToolStripCheckedColor = SystemColors.Highlight;
    }
}
