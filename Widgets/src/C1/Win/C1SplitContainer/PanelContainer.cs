/*
 * Builds the elements that host one panel: a collapsing handle on the inner edge, and a framed
 * area with an optional caption on top. ApplyStyle clears and re-adds these children on each call,
 * so it can run again after any property change.
 */
using System.Windows.Forms;
using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	internal class PanelContainer : DockPanel
	{
		private C1SplitterPanel panel;
		private DockPanel frame;  // Panel Frame
		private CollapsingHandle handle;
		private PanelHeader header;  // Panel Caption

		internal PanelContainer(C1SplitterPanel panel)
		{
			this.panel = panel;
			this.frame = new DockPanel();
			this.handle = new CollapsingHandle(panel);
			this.header = new PanelHeader(panel);
		}

		internal C1SplitterPanel OwnerPanel
		{
			get { return this.panel; }
		}

		internal void ApplyStyle(DefaultColors sp)
		{
			// Children of both this element and the frame are cleared first, so repeated calls add
			// no duplicates.
			Children.Clear();
			this.frame.Children.Clear();
			
			SetContext(sp.GetStyle(ScStyles.PanelHost));

			if (this.panel.HasHandle())
			{
				this.handle.ApplyStyle(sp);
				// The handle sits on the side opposite the dock, toward the rest of the container;
				// a left-docked panel has it on its right.
				switch (this.panel.EffectiveDock)
				{
					case PanelDockStyle.Left:
						AddElement(this.handle, DockStyle.Right);
						break;
					case PanelDockStyle.Right:
						AddElement(this.handle, DockStyle.Left);
						break;
					case PanelDockStyle.Top:
						AddElement(this.handle, DockStyle.Bottom);
						break;
					case PanelDockStyle.Bottom:
						AddElement(this.handle, DockStyle.Top);
						break;
				}
			}
			// Panel content
			if (this.panel.Visible)
			{
				// Panel Frame
				var style = sp.GetStyle(ScStyles.OuterPanel);
				// A style replica is made only when a border is needed; its padding equals
				// BorderWidth on every side.
				if (this.panel.BorderWidth > 0)
				{
					style = style.AsStateReplica();
					style.SetPadding(new Thickness(this.panel.BorderWidth));
					style.SetBorderColor(this.panel.GetBorderColor());
				}
				this.frame.SetContext(style);
				AddElement(this.frame, DockStyle.Fill);
				// Panel Caption
				if (this.panel.HasCaption)
				{
					this.header.ApplyStyle(sp);
					this.frame.AddElement(this.header, DockStyle.Top);
				}
			}
		}
	}
}
