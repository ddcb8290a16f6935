/*
 * Lays out a list by keeping one bullet child for every list item child and placing each bullet
 * beside its item after the base layout runs. ReadAttributes sets the style and start number from
 * the tag and its type and start attributes. Initialize rebuilds the bullets whenever the item
 * count, style or start changes, and ArrangeBullets pairs the nth item with the nth bullet. The
 * nested bullet class turns its number into a symbol, a number, a letter or a Roman numeral.
 */
using System;
using Drawing = System.Drawing;
using Widgets.Framework;

namespace Framework.Html
{
	/// <summary>
	/// Html list that places a bullet or number beside each list item.
	/// </summary>
	internal class ListElement : Element
	{
		/// <summary>
		/// Gap between a bullet and its list item.
		/// </summary>
		private const int BulletSpacing = 8;
		/// <summary>
		/// Minimum left indent forced for Roman lists of 18 or more items.
		/// </summary>
		private const int RomanIndent = 60;
		//Roman digits per value (rows 1-9) and per position (thousands, hundreds, tens, ones).
		private static string[,] RomanDigits = new string[,]
		{
			//1
			{"M","C" ,"X" ,"I"},
			//2
			{"MM" ,"CC","XX" ,"II"},
			//3
			{"MMM","CCC" ,"XXX","III"},
			//4
			{"MMMM","CD" ,"XL" ,"IV"},
			//5
			{"MMMMM","D" ,"L" ,"V"},
			//6
			{"","DC" ,"LX" ,"VI"},
			//7
			{"","DCC" ,"LXX" ,"VII"},
			//8
			{"","DCCC" ,"LXXX" ,"VIII"},
			//9
			{"","CM" ,"XC" ,"IX"}
		};

		private BulletStyle st = BulletStyle.Square;
		private int start = 1;
		/// <summary>
		/// Style and start number the current bullets were built with; a mismatch with st or start
		/// forces a rebuild. builtStart begins at 0 while start begins at 1, so the first
		/// Initialize rebuilds unless start was set to 0.
		/// </summary>
		private BulletStyle builtSt;
		private int builtStart;
		public ListElement(BulletStyle st)
		{
			this.st = st;
		}
		public ListElement():this(BulletStyle.Disc)
		{}

		public BulletStyle ListStyle
		{
			get
			{
				return this.st;
			}
		}
		public void SetListStyle(BulletStyle st)
		{
			// Only requests layout. The bullets are rebuilt in the next Initialize because builtSt
			// no longer matches.
			if(this.st != st)
			{																						 
				this.st = st;
				this.RequestLayout();
			}
		}

		public override void ArrangeBullets(Drawing.Graphics graph)
		{
			// Bullets must match the items before layout, because the loop below pairs them by
			// index.
			int len = this.Initialize();
			Thickness indent;
			if(this.Context!=null)
			{
				// The indent is raised to 60 in the context itself, so the change persists after
				// this call.
				if(this.Context.BlockIndent.Left < RomanIndent && len >= 18)
				{
					if(this.st == BulletStyle.UpperRoman || this.st == BulletStyle.LowerRoman)
					{//Workaround for really stupid indentations.
						indent = this.Context.BlockIndent;
						indent.Left = RomanIndent;
						this.Context.SetBlockIndent(indent);
					}
				}
			}

			base.ArrangeBullets(graph);

			ListItemElement tb;
			ListBullet pb;

			for(int i=0; i<len; i++)
			{
				tb = this.FetchItem(i);
				pb = this.GetListItem(i);
				
				pb.Paint(graph);
				// With layout suspended, the bullet goes right of the item. Otherwise its width
				// stretches to end BulletSpacing before the item: item X 40 and bullet width 10
				// give width 32.
				if(this.IsLayoutSuspended)
				{
					pb.SetX(tb.X+tb.Width+BulletSpacing);
				}
				else
				{
					pb.SetWidth(Math.Max(pb.Width,tb.X-BulletSpacing));
				}
				pb.SetY(tb.Y);
				// Width is fixed so later layout keeps it; Initialize clears the flag again before
				// the next arrange.
				pb.SetState(VisualElement.ElementState.WidthFixed,true);
				pb.SetVisible(true);
				pb.SetLayoutDirty(false);
			}
			this.SetLayoutDirty(false);		
		}

		public override void PaintBullets(Drawing.Graphics graph, Drawing.Rectangle rect)
		{
			if(this.HasChildren)
			{
				// The clip is saved and restored so the intersection with rect does not affect
				// later painting. Every visible child is drawn offset by rect's location, and
				// children fully outside the clip are skipped.
				Drawing.Region reg = graph.Clip;
				graph.IntersectClip(rect);
				for(int i=0; i<this.Children.Count;i++)
				{
					VisualElement b = this.Children.GetAt(i);
					if(b.IsVisible)
					{	
						Drawing.Rectangle r = b.Bounds;
						r.Offset(rect.Location);
						if(graph.IsVisible(r))
							b.PaintRegion(graph, r);
					}
				}
				graph.Clip = reg;
			}
		}

		protected override void ReadAttributes(TagProcessor node)
		{
			base.ReadAttributes(node);

			//Discovering the intended list style from the value of attribute "type"
			//string value. Default if nothing is specified: ordered or not.		  
			
			this.st = (node.TagName=="ol")?BulletStyle.Number:BulletStyle.Disc;
			string type = node.Attributes["type"] as string;
			if(type!=null)
			{
				string lower = type.ToLower();
				if(lower=="circle")
					this.st = BulletStyle.Circle;
				else if(lower=="square")
					this.st = BulletStyle.Square;
				else if(lower=="disc")
					this.st = BulletStyle.Disc;
				else if(type=="1")
					this.st = BulletStyle.Number;
				else if(type=="A")
					this.st = BulletStyle.UpperAlpha;
				else if(type=="a")
					this.st = BulletStyle.LowerAlpha;
				else if(type=="I")
					this.st = BulletStyle.UpperRoman;
				else if(type=="i")
					this.st = BulletStyle.LowerRoman;
			}
			string start = node.Attributes["start"] as string;
			// Only values starting with a digit are parsed, so negative starts are ignored. A
			// failed parse, such as 12abc or an overflow, leaves start unchanged.
			if( start != null && start.Length>0 && Char.IsDigit( start, 0 ) )
			{
				try
				{
					this.start = Int32.Parse(start);
				}
				catch{} //Something we can live with.
			}
		}

		private int Initialize()
		{	
			//Keeps one bullet child per list item.
			int len = 0;
			int inds = 0;
			foreach(VisualElement b in this.Children)
			{
				if(b is ListBullet)
				{
					// Clears the fixed width so ArrangeBullets can compute it again.
					b.SetState(VisualElement.ElementState.WidthFixed,false);
					inds++;
				}
				else if(b is ListItemElement)
				{
					len++;
				}
			}
			if(inds != len || this.builtSt != this.st || this.builtStart != this.start)
			{
				// Removes every old bullet. i-- rechecks the slot the next child moved into, and
				// the loop stops once none remain.
				for(int i=0; i<this.Children.Count && inds>0; i++)
				{
					if(this.Children.GetAt(i) is ListBullet)
					{
						this.Children.RemoveAt(i);
						i--;
						inds--;
					}
				}
				for(int i=0; i<len; i++)
				{
					// New bullets go after all other children and are numbered start+i: with start
					// 5, the third bullet shows 7. Each bullet reads the list style in its
					// constructor, which is why a style change needs this rebuild.
					ListBullet ind = new ListBullet(this,this.start+i);
					ind.SetState(VisualElement.ElementState.WidthFixed,false);
					this.Children.Add(ind);
				}
				this.builtSt = this.st;
				this.builtStart = this.start;
			}
			return len;
		}
		private ListItemElement FetchItem(int index)
		{
			// Returns the index-th ListItemElement, counting only items, or null when there are
			// fewer; each call scans from the first child.
			for(int i=0; i<this.Children.Count; i++)
			{
				ListItemElement it = this.Children.GetAt(i) as ListItemElement;
				if(it!=null)
				{
					if(index == 0)
					{
						return it;
					}
					index--;
				}
			}
			return null;
		}
		private ListBullet GetListItem(int index)
		{
			for(int i=0; i<this.Children.Count;i++)
			{
				VisualElement b = this.Children.GetAt(i);
				if(b is ListBullet)
				{
					if (index == 0)
					{
						return(ListBullet)b;
					}
					index--;
				}
			}
			return null;
		}

		#region Number renderin algorithm
		private static string ConvertToRomanNumbers(int value)
		{
			// Values from 1 to 5999 are converted, since the thousands column reaches MMMMM; other
			// values come back as plain digits.
			if(value < 1 || value >= 6000)
				return value.ToString();
			else
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(15);
				for(int i = 0; i < 4; i++)
				{
					// Walks thousands, hundreds, tens and ones, and each nonzero digit picks row
					// digit-1 in that column. For 1994: 1 gives M, 9 gives CM, 9 gives XC and 4
					// gives IV, so the result is MCMXCIV.
					int m = (int)Math.Pow(10,3-i);
					int res = value / m;
					value -= res * m;
					if(res > 0)
						sb.Append(RomanDigits[res-1,i]);
				}
				return sb.ToString();
			}
		}
		#endregion

		#region Private class ListBullet
		private class ListBullet:IdentifiedNode
		{	
			private const string DISC = "l";
			private const string SQUARE = "n";
			private const string CIRCLE = "¡"; 
			/// <summary>
			/// Shared by every bullet. alpha centers the text; symbol is a copy using the Wingdings
			/// font without centering, and the symbol constants are drawn as glyphs of that font.
			/// </summary>
			private static Context symbol;
			private static Context alpha;
			static ListBullet()
			{
				alpha = HtmlConvert.CreateDefaultStyle();
				alpha.Set(Alignment.Center);
				symbol = alpha.Copy();
				symbol.SetFont(new Drawing.Font("Wingdings",6));
				symbol.Clear(Alignment.Center);
			}

			public ListBullet(ListElement parent, int index)
			{
				bool sym = false;
				switch(parent.ListStyle)
				{
					case BulletStyle.None:
						this.LoadBitmap(null);
						break;
					case BulletStyle.Square:
						sym = true;
						this.LoadBitmap(ListBullet.SQUARE);
						break;
					case BulletStyle.Circle:
						sym = true;
						this.LoadBitmap(ListBullet.CIRCLE);
						break;
					case BulletStyle.Disc:
						sym = true;
						this.LoadBitmap(ListBullet.DISC);
						break;
					case BulletStyle.Number:
						this.LoadBitmap(String.Format("{0}.",index));
						break;
					case BulletStyle.LowerAlpha:
						// Index 1 gives a. and 3 gives c.; for indexes over 26 the character keeps
						// counting past z.
						this.LoadBitmap(String.Format("{0}.",(char)((int)'a'+index-1)));
						break;
					case BulletStyle.UpperAlpha:
						this.LoadBitmap(String.Format("{0}.",(char)((int)'A'+index-1)));
						break;
					case BulletStyle.LowerRoman:
						this.LoadBitmap(String.Format("{0}.",ConvertToRomanNumbers(index).ToLower()));
						break;
					case BulletStyle.UpperRoman:
						this.LoadBitmap(String.Format("{0}.",ConvertToRomanNumbers(index)));
						break;
				}
				// Symbol bullets get a height two less than the size BrushFactory reports for the
				// list.
				if (sym)
				{
					this.SetHeight(BrushFactory.GetSize(parent).Height-2);
					this.SetContext(ListBullet.symbol);
				}
				else
					this.SetContext(ListBullet.alpha);
			}
		}
		#endregion
	}
}
