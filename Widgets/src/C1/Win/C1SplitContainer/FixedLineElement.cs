/*
 * Draws a thin strip in the split container's fixed-line colour and sizes it from FixedLineWidth;
 * ApplyStyle must run before the strip has its colour and size.
 */
using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	internal class FixedLineElement : HorizontalStackPanel
	{
		private C1SplitterPanel panel;
		private bool vertical;

		internal FixedLineElement(C1SplitterPanel c1spil, bool vertical) : base((BrushFactory)null)
		{
			this.panel = c1spil;
			this.vertical = vertical;
		}

		internal C1SplitterPanel OwnerPanel
		{
			get { return this.panel; }
		}

		internal void ApplyStyle(DefaultColors sp)
		{
			var c1SplitContainer = this.panel.SplitContainer;

			var style = sp.GetStyle(ScStyles.FixedLine).AsStateReplica();
			style.SetBackColor(c1SplitContainer.FixedLineColor);

			// A vertical line takes FixedLineWidth as its width, a horizontal one as its height;
			// the other dimension is left to layout.
			if (this.vertical)
			{
				SetWidth(c1SplitContainer.FixedLineWidth);
			}
			else
			{
				SetHeight(c1SplitContainer.FixedLineWidth);
			}	

			SetContext(style);
		}
	}
}
