/*
 * Gives a StackPanel fixed to horizontal layout by passing true as its horizontal flag, with an
 * optional BrushFactory.
 */
using System.Windows.Forms;
namespace Widgets.Framework
{
    internal class HorizontalStackPanel : StackPanel
    {
        public HorizontalStackPanel(BrushFactory context) : base(context, true)
        {
        }
        public HorizontalStackPanel() : this((BrushFactory)null)
        {
        }
    }
}
