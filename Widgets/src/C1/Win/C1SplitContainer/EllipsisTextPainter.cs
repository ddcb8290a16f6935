/*
 * Draws this node's Id text, cutting characters and ending it with '…' until the size from
 * labelStyle.a fits within Width() and Height(). While the text does not fit, _c.a gets the full
 * text once; otherwise it gets an empty string. A static helper enlarges a rectangle by the bounds
 * of visible siblings that overlap it.
 */
using System;
using System.Drawing;

using Widgets.Framework;

namespace C1.Win.C1SplitContainer
{
	#region Threshold block
	internal class EllipsisTextPainter : IdentifiedNode
	{
		CaptionHost _c;
		internal EllipsisTextPainter(CaptionHost container)
		{
			_c = container;
		}
		public override void PaintSelf(Graphics g, Rectangle clientRect)
		{
#region ClearCode
			string t = this.Id();
			BrushFactory labelStyle = ResolvedContext();
			bool tipSet = false;
			if (_c.a())
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(t);
				int j = t.Length;
				bool exactFit = false;
				while (j > 1 && !exactFit)
				{
					Rectangle lr = System.Drawing.Rectangle.Empty;
					lr.Size = labelStyle.a(this, g, t, -1);
					lr = labelStyle.a(lr);
					exactFit = true;
					if (lr.Width > Width() || lr.Height > Height())
					{
						if(!tipSet)
						{
							_c.a(t);
							tipSet = true;
						}

						j -= 1;

						bool kp = true;
						// This counts the run of '&' just before the ellipsis slot. For example,
						// "ab&&c" with j=4 finds one '&' and drops it, giving "ab…".
						for (int k = j - 2; k >= 0; k -= 1)
						{
							if (sb[k] != '&') break;
							kp = !kp;
						}

						if (!kp) j -= 1;

						while (j > 1 && Char.IsWhiteSpace(sb[j - 2])) j -= 1;
						sb.Length = j;

						sb[j - 1] = '…';
						t = sb.ToString();
						exactFit = false;
					}
				}
			}
			if (!tipSet)
			{
				_c.a(string.Empty);
			}
#endregion ClearCode

			labelStyle.a(g, this, t, clientRect);
		}

		private static void CalcAdditionalSpacing(VisualElement iti, 
			ref Rectangle sr)
		{
#region ClearCode
			VisualElement par = iti.Parent(); 

			if (par.Children().Count > 1)
			{
				Rectangle itr = iti.Bounds();
				Size cellSpacing = par.ResolvedContext().g();

				foreach (VisualElement item in par.Children())
				{
					if (!object.ReferenceEquals(item, iti) && item.IsVisible())
					{
						Rectangle bounds = item.Bounds();

						// A sibling that shares rows adds its width plus the spacing: width 20
						// with spacing 4 grows sr.Width by 24.
						if (bounds.Width > 0 && bounds.Bottom > itr.Top && bounds.Top < itr.Bottom) // sizeV
						{
							sr.Width += bounds.Width + cellSpacing.Width;
						}
						if (bounds.Height > 0 && bounds.Right > itr.Left && bounds.Left < itr.Right) // sizeH
						{
							sr.Height += bounds.Height + cellSpacing.Height;
						}
					}
				}
			}
#endregion ClearCode
		}
	}
	#endregion Threshold block
}
