using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Widgets.Framework
{
	/// <summary>
	/// Provides the ability to print <see cref="VisualElement"/> with additional header and footer.
	/// </summary>
	[ToolboxItem(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class PagedPrintDocument : PrintDocument
	{
		private VisualElement _batch, _canvas;
		private VisualElement _header;
		private VisualElement _footer;
		private LayoutPageScaleMode _pageScaleMode;
		private int _pageCount;
		private List<Rectangle> _rcList;
		private Bitmap _tempBitmap = new Bitmap(10, 10);

		/// <summary>
		/// Initializes a new instance of the <see cref="PagedPrintDocument"/> class.
		/// </summary>
		/// <param name="container">The <see cref="VisualElement">element</see> which is to be printed page-by-page.</param>
		/// <param name="header">The header element that contains information which will appear at the top of each page.</param>
		/// <param name="footer">The footer element which contains information that will appear at the bottom of each page.</param>
		public PagedPrintDocument(VisualElement container, VisualElement header, VisualElement footer)
		{
			_batch = container;
			_header = header;
			_footer = footer;
			_pageScaleMode = LayoutPageScaleMode.BestFitLargeContent;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PagedPrintDocument"/> class.
		/// </summary>
		/// <param name="container">The <see cref="VisualElement">element</see> which is to be printed page-by-page.</param>
		public PagedPrintDocument(VisualElement container)
			: this(container, null, null)
		{
		}

		/// <summary>
		/// Gets or sets the <see cref="VisualElement"/> that encapuslates the content which must be printed.
		/// </summary>
		public VisualElement Content { get { return _batch; } set { _batch = value; } }

		/// <summary>
		/// Gets or sets the <see cref="VisualElement"/> that encapuslates the content that must appear as page header.
		/// </summary>
		public VisualElement Header { get { return _header; } set { _header = value; } }

		/// <summary>
		/// Gets or sets the <see cref="VisualElement"/> that encapuslates the content that must appear as page footer.
		/// </summary>
		public VisualElement Footer { get { return _footer; } set { _footer = value; } }

		/// <summary>
		/// Gets or sets a value that determines how the content will be scaled to fit the page.
		/// </summary>
		public LayoutPageScaleMode ScaleMode
		{
			get { return _pageScaleMode; }
			set { _pageScaleMode = value; }
		}

		///<summary>
		///Raises the <see cref="PrintDocument.BeginPrint"/> event. It is called after the Print method is called and before the first page of the document prints.
		///</summary>
		///<param name="e">A <see cref="PrintEventArgs"/> that contains the event data. </param>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			_pageCount = 0;
			e.Cancel = _batch == null;

			base.OnBeginPrint(e);
		}

		///<summary>
		///Raises the <see cref="PrintDocument.EndPrint"/> event, which occurs when the last page of the document has printed.
		///</summary>
		///<param name="e">A <see cref="PrintEventArgs"/> that contains the event data. </param>
		protected override void OnEndPrint(PrintEventArgs e)
		{
			_rcList = null;
			_pageCount = 0;

			base.OnEndPrint(e);
		}

		///<summary>
		///Raises the <see cref="PrintDocument.PrintPage"/> event, which occurs when the output to print for the current page is needed.
		///</summary>
		///<param name="e">A <see cref="PrintPageEventArgs"/> that contains the event data. </param>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			// Base runs first so that PrintPage handlers can set Cancel before anything is laid
			// out or drawn.
			base.OnPrintPage(e);

			if (_batch == null || e.Cancel)
			{
				e.HasMorePages = false;
				return;
			}

			// A page count of zero marks the first page of a print run. OnBeginPrint and
			// OnEndPrint reset it, so each run recomputes the page slices against the current page
			// settings.
			if (_pageCount == 0)
				PreparePrintingInfo(e);

			// No slices means nothing in the content is visible, and the run ends without output.
			if (_rcList == null || _pageCount < 0 || _pageCount >= _rcList.Count)
			{
				e.HasMorePages = false;
				return;
			}

			// Slices are stored row by row, left to right, so page N is the Nth slice in reading
			// order.
			Rectangle rc = _rcList[_pageCount];

			using (Image img = PaintPageImage(_canvas, rc))
			{
				if (img != null)
					PaintEachPage(e, img);

				_pageCount++;
				// A null image also ends the run, so a failed page does not leave the printer
				// waiting for more.
				e.HasMorePages = (_pageCount < _rcList.Count && img != null);
			}
		}

		/// <summary>
		/// Draws the header and footer inside the margins, then the content slice in the space
		/// between them.
		/// </summary>
		private void PaintEachPage(PrintPageEventArgs e, Image imgLayout)
		{
			Rectangle rcMargin = GetActualBounds(e);

			if (_header != null) //Draw header
			{
				Rectangle rcHeader = e.MarginBounds;
				rcHeader.Height = _header.Height;
				PaintBatch(e.Graphics, _header, rcHeader);
			}
			if (_footer != null) //Draw footer
			{
				Rectangle rcFooter = e.MarginBounds;
				rcFooter.Y = rcFooter.Bottom - _footer.Height;
				rcFooter.Height = _footer.Height;
				PaintBatch(e.Graphics, _footer, rcFooter);
			}

			// The content is only ever scaled down, never up. Example: a 600x800 space and a
			// 1200x800 slice give min(1.0, 0.5) = 0.5, so it is drawn at 600x400.
			float fRatio = Math.Min((float)rcMargin.Height / imgLayout.Height, (float)rcMargin.Width / imgLayout.Width);
			if (fRatio < 1)
			{
				rcMargin.Width = (int)Math.Ceiling(imgLayout.Width * fRatio);
				rcMargin.Height = (int)Math.Ceiling(imgLayout.Height * fRatio);
			}
			else
			{
				rcMargin.Size = imgLayout.Size;
			}
			e.Graphics.DrawImage(imgLayout, rcMargin);
		}

		private void PaintBatch(Graphics g, VisualElement batch, Rectangle rc)
		{
			// The header or footer is cloned so that placeholder replacement never touches the
			// original. The next page then still finds "[page]" to replace.
			batch = batch.Clone();
			// Page numbers are 1-based for display. "[pages]" counts only the slices kept after
			// empty ones are dropped.
			Replace(batch, "[page]", _pageCount + 1);
			Replace(batch, "[pages]", _rcList.Count);
			Replace(batch, "[date]", DateTime.Today.ToShortDateString());
			Replace(batch, "[time]", DateTime.Now.ToShortTimeString());
			Replace(batch, "[document]", this.DocumentName);
			using (Image img = PaintPageImage(batch))
			{
				g.DrawImage(img, rc);
			}
		}

		private void Replace(VisualElement batch, string k, object v)
		{
			// Only IdentifiedNode leaves get their Id substituted. Other elements are searched
			// through their children, and an IdentifiedNode's own children are not visited.
			IdentifiedNode sb = (object)batch as IdentifiedNode;
			if (sb != null)
			{
				if (sb.Id.IndexOf(k) > -1)
				{
					sb.LoadBitmap(sb.Id.Replace(k, v.ToString()));
					sb.SetLayoutDirty(true);
				}
			}
			else if (batch.HasChildren)
			{
				foreach (VisualElement b in batch.Children)
					Replace(b, k, v);
			}
		}

		/// <summary>
		/// Gets the page margin bounds less the space taken by the header and footer.
		/// </summary>
		private Rectangle GetActualBounds(PrintPageEventArgs e)
		{
			Rectangle bounds = e.MarginBounds;
			if (_header != null || _footer != null)
			{
				// The header and footer are given the page width and painted once, so that their
				// Height reflects the wrapped layout before it is subtracted. Example: margin
				// height 1000, header 50 and footer 30 give Y + 50 and height 920.
				using (Graphics g = CreateGraphics())
				{
					if (_header != null)
					{
						_header.SetWidth(bounds.Width);
						_header.Paint(g);
						int v = _header.Height;
						bounds.Y += v;
						bounds.Height -= v;
					}
					if (_footer != null)
					{
						_footer.SetWidth(bounds.Width);
						_footer.Paint(g);
						int v = _footer.Height;
						bounds.Height -= v;
					}
				}
			}

			return bounds;
		}

		private void PreparePrintingInfo(PrintPageEventArgs e)
		{
			Rectangle actualbounds = GetActualBounds(e);

			if (ScaleMode == LayoutPageScaleMode.BestFitOptimized)
			{
				// BestFitOptimized re-lays out a clone at page width, so the content wraps instead
				// of being scaled, and the caller's element keeps its own width.
				_canvas = _batch.Clone();
				_canvas.SetWidth(actualbounds.Width);
			}
			else _canvas = _batch;

			if (_canvas.IsLayoutPending)
			{
				using (Graphics g = CreateGraphics())
				{
					_canvas.RequestLayout();
					_canvas.Paint(g);
				}
			}

			Rectangle rcBatch = new Rectangle(Point.Empty, _canvas.Size);
			switch (ScaleMode)
			{
				// ActualSize uses the whole content as one slice; PaintEachPage still shrinks it
				// if it is larger than the page.
				case LayoutPageScaleMode.ActualSize:
					actualbounds = rcBatch;
					break;
				// The slice size is enlarged by the ratio that makes the content width fit one
				// page. PaintEachPage later shrinks it back. Example: content 1200 wide in a
				// 600x800 space gives ratio 2, so slices are 1200x1600, printed at half size.
				case LayoutPageScaleMode.BestFitLargeContent:
					if (rcBatch.Width > actualbounds.Width)
					{
						float fRatio = (float)rcBatch.Width / actualbounds.Width;
						actualbounds.Width = (int)Math.Ceiling(actualbounds.Width * fRatio);
						actualbounds.Height = (int)Math.Ceiling(actualbounds.Height * fRatio);
					}
					break;
			}

			List<int> rows = new List<int>();
			rows.Add(0);
			{
				int h = 0;
				// Each break comes from GetHOffset, which may pull it up to avoid cutting a leaf.
				// The last row may extend past the content's bottom.
				while (h < rcBatch.Height)
				{
					int dy = GetHOffset(_canvas, h, actualbounds.Height);
					h += dy;
					rows.Add(h);
				}
			}
			List<int> cols = new List<int>();
			cols.Add(0);
			{
				int w = 0;
				while (w < rcBatch.Width)
				{
					int dx = GetWOffset(_canvas, w, actualbounds.Width);
					w += dx;
					cols.Add(w);
				}
			}

			_rcList = new List<Rectangle>();
			for (int ih = 0; ih < rows.Count - 1; ih++)
				for (int iw = 0; iw < cols.Count - 1; iw++)
				{
					Rectangle rc = new Rectangle(cols[iw], rows[ih], cols[iw + 1] - cols[iw], rows[ih + 1] - rows[ih]);
					// Slices that touch no visible leaf are dropped, so blank pages are not
					// printed.
					if (IsValidRect(rc, _canvas))
						_rcList.Add(rc);
				}
		}

		/// <summary>
		/// Returns a metafile the caller owns and must dispose. It is sized to rc and translated so
		/// that rc's top-left corner lands at (0,0). The clip keeps neighbouring slices out.
		/// </summary>
		private Image PaintPageImage(VisualElement batch, Rectangle rc)
		{
			using (Graphics gr = CreateGraphics())
			{
				IntPtr hdc = gr.GetHdc();
				Rectangle rcMeta = new Rectangle(Point.Empty, rc.Size);
				Metafile meta = new Metafile(hdc, rcMeta, MetafileFrameUnit.Pixel, EmfType.EmfPlusOnly);

				using (Graphics g = Graphics.FromImage(meta))
				{
					g.TranslateTransform(-rc.X, -rc.Y);
					g.IntersectClip(rc);

					batch.PaintRegion(g, new Rectangle(Point.Empty, batch.Size));
				}
				// The device context is released only after the metafile Graphics is disposed,
				// because the metafile was created against it.
				gr.ReleaseHdc(hdc);
				return meta;
			}
		}

		private Image PaintPageImage(VisualElement batch)
		{
			return PaintPageImage(batch, new Rectangle(Point.Empty, batch.Size));
		}

		/// <summary>
		/// A small in-memory bitmap gives a measuring surface that is independent of the printer.
		/// </summary>
		private Graphics CreateGraphics()
		{
			return Graphics.FromImage(_tempBitmap);
		}


		/// <summary>
		/// Returns the row height starting at top. If leaves cross the cut at top + height, the cut
		/// moves up to the highest such leaf's top. This happens only if it stays below the
		/// half-page mark and crosses fewer leaves. Example: top 0, height 800, and a leaf spanning
		/// 700–760 give 700, if fewer leaves cross at 700.
		/// </summary>
		private int GetHOffset(VisualElement batch, int top, int height)
		{
			List<VisualElement> list = GetCrossBatches(batch, top + height);
			if (list.Count > 0)
			{
				int t = top + height;
				foreach (VisualElement b in list)
				{
					Rectangle rc = b.GetRectIn(batch);
					t = Math.Min(t, rc.Y);
				}

				if (t > top + height / 2)
				{
					List<VisualElement> list2 = GetCrossBatches(batch, t);
					if (list2.Count < list.Count)
						height = t - top;
				}
			}
			return height;
		}


		/// <summary>
		/// Same rule as GetHOffset, applied to column widths.
		/// </summary>
		private int GetWOffset(VisualElement batch, int left, int width)
		{
			List<VisualElement> list = GetCrossBatchesH(batch, left + width);
			if (list.Count > 0)
			{
				int t = left + width;
				foreach (VisualElement b in list)
				{
					Rectangle rc = b.GetRectIn(batch);
					t = Math.Min(t, rc.X);
				}

				if (t > left + width / 2)
				{
					List<VisualElement> list2 = GetCrossBatchesH(batch, t);
					if (list2.Count < list.Count)
						width = t - left;
				}
			}
			return width;
		}

		private List<VisualElement> GetCrossBatches(VisualElement batch, int top)
		{
			List<VisualElement> list = new List<VisualElement>();
			GetCrossBatches(list, batch, batch, top);
			return list;
		}

		private void GetCrossBatches(List<VisualElement> list, VisualElement b, VisualElement p, int top)
		{
			if (p != null && p.IsVisible)
			{
				if (p.HasChildren)
				{
					foreach (VisualElement c in p.Children)
						GetCrossBatches(list, b, c, top);
				}
				else
				{
					Rectangle rc = p.GetRectIn(b);
					// Strict comparisons: a leaf whose edge lies exactly on the cut does not count
					// as crossing it. Only visible leaves count, because container elements are
					// recursed into rather than tested.
					if (rc.Top < top && rc.Bottom > top) list.Add(p);
				}
			}
		}

		private List<VisualElement> GetCrossBatchesH(VisualElement batch, int left)
		{
			List<VisualElement> list = new List<VisualElement>();
			GetCrossBatchesH(list, batch, batch, left);
			return list;
		}

		private void GetCrossBatchesH(List<VisualElement> list, VisualElement b, VisualElement p, int left)
		{
			if (p != null && p.IsVisible)
			{
				if (p.HasChildren)
				{
					foreach (VisualElement c in p.Children)
						GetCrossBatchesH(list, b, c, left);
				}
				else
				{
					Rectangle rc = p.GetRectIn(b);
					if (rc.Left < left && rc.Right > left) list.Add(p);
				}
			}
		}


		private bool IsValidRect(Rectangle rc, VisualElement batch)
		{
			return IsValidRect(rc, batch, batch);
		}

		private bool IsValidRect(Rectangle rc, VisualElement p, VisualElement batch)
		{
			if (p != null && p.IsVisible)
			{
				if (p.HasChildren)
				{
					foreach (VisualElement c in p.Children)
						if (IsValidRect(rc, c, batch)) return true;
					return false;
				}
				else
				{
					Rectangle rc2 = p.GetRectIn(batch);
					return rc2.IntersectsWith(rc);
				}
			}
			return false;
		}
	}
}
