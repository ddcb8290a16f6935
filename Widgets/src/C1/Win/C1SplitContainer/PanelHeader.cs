/*
 * Draws a panel's caption bar: a text cell holding the caption, optionally followed by a line
 * beneath it. ApplyStyle rebuilds the text, cell and line styles from the panel and its split
 * container. Activation is forwarded to the panel at run time; in design mode it selects the panel
 * in the designer. The nested HeaderPainter lets the panel's DrawHeader handler paint the cell and
 * suppress the default text.
 */
using System.ComponentModel.Design;
using System.Drawing;
using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	internal class PanelHeader : StyledElement2, CaptionHost, IElement
	{
		private C1SplitterPanel panel;
		private EllipsisTextPainter textElement;
		private HorizontalStackPanel textCell;
		private FixedLineElement line;
		/// <summary>
		/// Returned as the element name; set through CaptionHost.SetCaption and empty until then.
		/// </summary>
		private string caption = string.Empty;

		internal PanelHeader(C1SplitterPanel c1spil)
		{
			this.panel = c1spil;
			SetFocusable(false);
			SetSelectable(true);
			textCell = new PanelHeader.HeaderPainter(c1spil);
			textElement = new EllipsisTextPainter(this);
			line = new FixedLineElement(c1spil, false);
			textCell.Children.Add(textElement);
			Children.Add(textCell);
			Children.Add(line);
		}

		bool CaptionHost.IsHeader
		{
			get { return true; }
		}

		void CaptionHost.SetCaption(string caption)
		{
			this.caption = caption;
		}

		string IElement.Name
		{
			get { return this.caption; }
		}

		public C1SplitterPanel OwnerPanel
		{
			get { return this.panel; }
		}

		internal void ApplyStyle(DefaultColors sp)
		{
			this.textElement.SetText(this.panel.Text);
			this.SetContext(sp.GetStyle(ScStyles.PanelHeader));

			// The previous text style may hold a bold font made by an earlier call; it is disposed
			// and cleared from the style and its inner replica before a new style replaces it.
			BrushFactory style = this.textElement.Context;
			if (style != null)
			{
				if (style.GetFont() != null)
				{
					style.GetFont().Dispose();
					style.SetFont(null);
					if (style.GetInnerStyleReplica() != null)
					{
						style.GetInnerStyleReplica().SetFont(null);
					}
				}
			}

			var val = panel.HeaderTextAlign;

			style = sp.GetStyle(ScStyles.PanelHeaderText).AsStateReplica();
			// In right-to-left layout, Left and Right are swapped, so both the alignment and the
			// margins below use the mirrored value.
			if (panel.Rtl)
			{
				style.SetIsRightToLeftReading(true);
				if (val == PanelTextAlign.Left)
				{
					val = PanelTextAlign.Right;
				}
				else if (val == PanelTextAlign.Right)
				{
					val = PanelTextAlign.Left;
				}
			}

			switch (val)
			{
				case PanelTextAlign.Left:
					style.SetHorzAlignment(Alignment.Left);
					break;
				case PanelTextAlign.Right:
					style.SetHorzAlignment(Alignment.Right);
					break;
				case PanelTextAlign.Center:
					style.SetHorzAlignment(Alignment.Center);
					break;
			}
			C1SplitContainer c = panel.SplitContainer;
			var color = panel.GetHeaderForeColor();
			if (color.IsEmpty)
			{
				color = c.ForeColor;
			}
			style.SetForeColor(color);

			if (c.BoldHeaderFont)
			{
				// This font stays with the text style and is disposed at the start of the next
				// ApplyStyle call.
				style.SetFont(new Font(c.Font, c.Font.Style | FontStyle.Bold));
				style.GetInnerStyleReplica().SetFont(style.GetFont());
			}

			textElement.SetContext(style);
			style = sp.GetStyle(ScStyles.PanelTextCell).AsStateReplica();
			// HeaderTextOffset goes on the side the text is aligned to and 3 on the other side;
			// centred text gets 3 on both sides.
			switch (val)
			{
				case PanelTextAlign.Left:
					style.SetMargins(new Thickness(c.HeaderTextOffset, 0, 3, 0));
					break;
				case PanelTextAlign.Right:
					style.SetMargins(new Thickness(3, 0, c.HeaderTextOffset, 0));
					break;
				case PanelTextAlign.Center:
					style.SetMargins(new Thickness(3, 0, 3, 0));
					break;
			}

			color = panel.GetHeaderBackColor();
			if (color.IsEmpty)
			{
				color = Color.Transparent;
			}
			style.SetBackColor(color);

			textCell.SetContext(style);

			// The text cell and the line share HeaderHeight. Example: height 24 and line width 1
			// leave 23 for the cell, never below 0. A HeaderLineWidth of 0 falls back to
			// FixedLineWidth.
			if (c.LineBelowHeader)
			{
				int lineWidth = c.HeaderLineWidth;
				if (lineWidth == 0)
				{
					lineWidth = c.FixedLineWidth;
				}
				textCell.SetHeight(System.Math.Max(0, c.HeaderHeight - lineWidth));
				style = sp.GetStyle(ScStyles.FixedLine).AsStateReplica();
				style.SetBackColor(this.panel.GetHeaderLineColor());
				this.line.SetHeight(lineWidth);
				this.line.SetContext(style);
				// The line is added back only when an earlier call removed it.
				if (this.line.Parent == null)
				{
					Children.Add(this.line);
					return;
				}
			}
			else
			{
				this.textCell.SetHeight(c.HeaderHeight);
				if (this.line.Parent != null)
				{
					Children.Remove(line);
				}
			}
		}

		public override void OnActivated(System.EventArgs e)
		{
			base.OnActivated(e);
			// At run time, only an enabled panel is notified. In design mode, the panel is
			// selected in the designer if it is sited and a selection service exists.
			if (!this.panel.InDesignMode)
			{
				if (this.panel.Enabled)
				{
					this.panel.OnHeaderActivated();
					return;
				}
			}
			else if (this.panel.Site != null)
			{
				ISelectionService selectionService = (ISelectionService)this.panel.Site.GetService(typeof(ISelectionService));
				if (selectionService != null)
				{
					selectionService.SetSelectedComponents(new System.ComponentModel.IComponent[]
					{
						this.panel
					}, SelectionTypes.Auto);
				}
			}
		}

		public override void OnDeactivated(System.EventArgs e)
		{
			base.OnDeactivated(e);
			if (!this.panel.InDesignMode && this.panel.Enabled)
			{
				this.panel.OnHeaderDeactivated();
			}
		}

		private class HeaderPainter : HorizontalStackPanel
		{
			private C1SplitterPanel panel;
			/// <summary>
			/// Set in PaintSelf and read in the following PaintChildren, so a handler that reports
			/// Finished hides the caption text.
			/// </summary>
			private bool drawnByOwner;

			internal HeaderPainter(C1SplitterPanel panel)
			{
				this.panel = panel;
			}

			public override void PaintSelf(Graphics g, Rectangle rect)
			{
				base.PaintSelf(g, rect);
				var clip = g.Clip;
				// The clip is narrowed to the cell while the handler draws, then restored.
				g.IntersectClip(rect);
				DrawHeaderEventArgs args = new DrawHeaderEventArgs(g, rect);
				this.panel.OnDrawHeader(args);
				this.drawnByOwner = args.Finished;
				g.Clip = clip;
			}

			public override void PaintChildren(Graphics g, Rectangle rect)
			{
				if (!this.drawnByOwner)
				{
					base.PaintChildren(g, rect);
				}
			}
		}
	}
}
