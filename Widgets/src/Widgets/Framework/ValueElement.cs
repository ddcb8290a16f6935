/*
 * Base for elements that show a single value from GetValue, leaving the drawing and measuring of
 * that value to the resolved BrushFactory context.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Widgets.Framework
{
    internal abstract class ValueElement : VisualElement
    {
        public abstract object GetValue();
        public ValueElement(BrushFactory context) : base(context)
        {
        }
        public ValueElement() : this((BrushFactory)null)
        {
        }
        public override void PaintSelf(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds)
        {
            this.ResolvedContext().RenderValue(graphics, this, this.GetValue(), bounds);
        }
        public override void Paint(System.Drawing.Graphics graphics)
        {
            if (this.IsLayoutPending())
            {
                if (this.HasFixedSize())
                {
                    BrushFactory context = this.ResolvedContext();
                    System.Drawing.Rectangle bounds = this.ClippedBounds();
                    // Measuring happens only when layout is pending and HasFixedSize() is true.
                    // The call passes -1 in place of the width when HasFixedWidth() is true, and
                    // the current clipped width otherwise. Padding is applied to the measured size
                    // before it is stored.
                    bounds.Size = context.MeasureValue(this, graphics, this.GetValue(), this.HasFixedWidth() ? -1 : bounds.Width);
                    bounds = context.ApplyPadding(bounds);
                    this.ApplySizeValue(bounds.Size);
                }
                this.SetLayoutDirty(false);
            }
        }
        public override string ToString()
        {
            // Gives the runtime type and the current value in brackets, so a value of 5 yields the
            // type name followed by : [5].
            return string.Format("{0}: [{1}]", GetType(), this.GetValue());
        }
    }
}
