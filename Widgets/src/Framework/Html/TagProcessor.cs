/*
 * Wraps an HtmlReader over the renderer's html and an HtmlConvert that collects stylesheets.
 * Element builders use it to read the current tag, its attributes and the style helpers. They
 * usually call ApplyAttributes, then ApplyStyles or ApplyFont, each returning a Context that feeds
 * the next call, and then ParseHead to move on. ParseHead consumes style, link, script, title,
 * comment and meta tags, registers sheets as it meets them, and stops on the first other tag.
 * TagName, Attributes and Text always describe the reader's current position.
 */
using System;
using Drawing = System.Drawing;
using System.Collections;
using Widgets.Framework;

namespace Framework.Html
{
	internal class TagProcessor
	{
		private HtmlReader reader;
		private HtmlConvert sheets;

		/// <summary>
		/// Initializes the style sheets and the reader from the renderer.
		/// </summary>
		/// <param name="memory"></param>
		public TagProcessor(HtmlRenderer memory)
		{
			this.sheets = new HtmlConvert(memory.BasePath,memory.IsRemote);
			this.reader = new HtmlReader(memory.Html);
		}
		/// <summary>
		/// Translates the html attributes to a style.
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="b"></param>
		/// <param name="attrs"></param>
		/// <returns></returns>
		public Context ApplyAttributes(Context sr, VisualElement b, string[] attrs)
		{
			// Collects style values for the requested attributes only. When none is present, sr
			// itself is returned unchanged.
			Hashtable attr = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
			bool hasMargins = false;
			int hspace=0;
			int vspace=0;
			for(int i=0;i<attrs.Length;i++)
			{
				string value = this.Attributes[attrs[i]] as string;
				// A border attribute that is present but has no value counts as border=1.
				if(value==null && attrs[i]=="border" && this.Attributes.Contains(attrs[i]))
				{//border doesn't require a value.
					value="1";
				}
				if(value!=null)
				{
					switch(attrs[i])
					{
						case "bgcolor":
							attr[HtmlConvert.StyleKey.BackColor] = HtmlConvert.ToBrush(value);
							break;
						case "align":
							attr[HtmlConvert.StyleKey.HorizontalAlign] = HtmlConvert.ParseAlignment(value);
							break;
						case "border":
							attr[HtmlConvert.StyleKey.BorderWidth] = new Thickness(HtmlConvert.ParseInt(value));
							break;
						case "bordercolor":
							attr[HtmlConvert.StyleKey.BorderColor] = HtmlConvert.ToBrush(value);
							break;
						case "width":
							attr[HtmlConvert.StyleKey.Width] = HtmlConvert.ParseInt(value);
							break;
						case "height":
							attr[HtmlConvert.StyleKey.Height] = HtmlConvert.ParseInt(value);
							break;
						case "leftmargin":
						case "topmargin":
						case "rightmargin":
						case "bottommargin":
							// The first margin attribute parses all four at once, using the
							// current margin as the base. hasMargins stops the others from parsing
							// again.
							if(!hasMargins)
							{
								Thickness bc = (sr!=null)?sr.Margin:new Thickness(0);
								attr[HtmlConvert.StyleKey.Margin] = HtmlConvert.ParseMargins(this.Attributes,bc);
								hasMargins=true;
							}
							break;
						case "hspace":
							hspace = HtmlConvert.ParseInt(value);
							// Padding is rebuilt with both values every time, so order matters:
							// hspace=5 then vspace=3 gives (5,0,5,0) and then (5,3,5,3).
							attr[HtmlConvert.StyleKey.Padding] = new Thickness(hspace,vspace,hspace,vspace);
							break;
						case "vspace":
							vspace = HtmlConvert.ParseInt(value);
							attr[HtmlConvert.StyleKey.Padding] = new Thickness(hspace,vspace,hspace,vspace);
							break;
					}
				}
			}
			if(attr.Count!=0)
				return HtmlConvert.ApplyAttributes(sr,b,attr);
			else
				return sr;
		}

		public Context ApplyStyles(Context sr, VisualElement b)
		{
			return this.ApplyStyleSheets(sr,b,this.TagName);
		}

		public Context ApplyStyleSheets(Context sr, VisualElement b, string tagName)
		{
			// Rules merge from least to most specific, each later one overwriting earlier keys:
			// tag, then .class, then #id, then the inline style. If the tag says red, the class
			// blue and the style green, green wins.
			Hashtable attr = this.sheets.GetRule(tagName);
			// The whole class attribute is used as one selector, so class="a b" looks up the rule
			// ".a b".
			string clsname = this.Attributes["class"] as string;
			if(clsname!=null && clsname.Length>0)
			{
				Hashtable cls = this.sheets.GetRule("."+clsname);
				if(cls!=null && cls.Count>0)
					attr = MergeHashTables(attr,cls);
			}
			string id = this.Attributes["id"] as string;
			if(id!=null && id.Length>0)
			{
				Hashtable idd = this.sheets.GetRule("#"+id);
				if(idd!=null && idd.Count>0)
					attr = MergeHashTables(attr,idd);
			}
			string style = this.Attributes["style"] as string;
			if(style!=null && style.Length>0)
			{
				Hashtable sa = HtmlConvert.ParseStyle(style);
				if(sa!=null && sa.Count>0)
					attr = MergeHashTables(attr,sa);
			}
			
			if(attr!=null && attr.Count>0)
				return HtmlConvert.ApplyAttributes(sr,b,attr);
			else
				return sr;//Even if nothing found just return the same ref.
		}

		private static Hashtable MergeHashTables(Hashtable table, Hashtable with)
		{
			// Clones the first table so the rule tables held by sheets stay unchanged. Keys in
			// with must be StyleKey values.
			table = (table==null)?new Hashtable(StringComparer.InvariantCultureIgnoreCase):(Hashtable)table.Clone();
			foreach(HtmlConvert.StyleKey a in with.Keys)
			{
				table[a]=with[a];
			}
			return table;
		}
		
		/// <summary>
		/// Translates the html font attributes to a style.
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public Context ApplyFont(Context sr, VisualElement b)
		{
			string face = this.Attributes["face"] as string;
			string size = this.Attributes["size"] as string;
			string color = this.Attributes["color"] as string;
			// sr comes back untouched only when all three attributes are absent. Empty values
			// still go through ApplyAttributes, with an empty table.
			if(face==null && size==null && color==null)
				return sr;
			Hashtable attr = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
			if(face!=null && face.Length>0)
			{
				attr[HtmlConvert.StyleKey.FontFamily] = HtmlConvert.RemoveQuotes(face);
			}
			if(size!=null && size.Length>0)
			{
				float fs = HtmlConvert.ParseFontSize(size,sr,b);
				// Sizes that parse to zero or less, and colors that give no brush, are left out.
				if(fs>0)
					attr[HtmlConvert.StyleKey.FontSize] = fs;
			}
			if(color!=null && color.Length>0)
			{
				Drawing.Brush fg = HtmlConvert.ToBrush(color);
				if(fg!=null)
					attr[HtmlConvert.StyleKey.Foreground] = fg;
			}
			return HtmlConvert.ApplyAttributes(sr,b,attr);
		}

		public bool IsEmpty
		{
			get
			{
				// Tags with no content to close: the empty name, hr and br.
				return this.TagName==String.Empty || this.TagName=="hr" || this.TagName=="br";
			}
		}
		public bool IsBlock
		{
			get
			{
				// The arrays are cast to IList to use IndexOf. The closing variants below strip
				// the leading slash first, so /p counts as a closing block when p is a block tag.
				return ((IList)ElementContainer.BlockTags).IndexOf(this.TagName)>-1;
			}
		}
		public bool IsInline
		{
			get
			{
				return ((IList)Element.InlineTags).IndexOf(this.TagName)>-1;
			}
		}
		public bool IsClosingBlock
		{
			get
			{
				return this.TagName.StartsWith("/") && ((IList)ElementContainer.BlockTags).IndexOf(this.TagName.Substring(1))>-1;
			}
		}
		public bool IsClosingInline
		{
			get
			{
				return this.TagName.StartsWith("/") && ((IList)Element.InlineTags).IndexOf(this.TagName.Substring(1))>-1;
			}
		}

		public bool ParseHead()
		{
			// Returns false when input ends, and true when the reader stops on a tag it does not
			// handle. Each handled tag recurses, so every consecutive head tag adds one call
			// level.
			if(!this.reader.ReadNext())
				return false;
			if(this.reader.TagName=="style")
			{
				// Reads the text inside the style tag, adds it as a sheet, then skips past the
				// closing tag.
				this.reader.ReadNext();
				this.sheets.AddSheet(this.reader.Text);
				this.reader.SkipPast("/style>");
				this.SkipTag();
				return this.ParseHead();
			}
			else if(this.reader.TagName=="link")
			{
				string rel = this.Attributes["rel"] as string;
				// Only rel=stylesheet (ignoring case), with no type or a type containing css,
				// passes href on as a sheet resource; href may be null.
				if(rel!=null && String.Compare(rel,"stylesheet",true)==0)
				{
					string type = this.Attributes["type"] as string;
					if(type==null || type.ToLower().IndexOf("css")>-1)
					{
						string href = this.Attributes["href"] as string;
						this.sheets.AddResource(href);
					}
				}
				return this.ParseHead();//Link does not contain body.
			}
			else if(this.reader.TagName=="script" || this.reader.TagName=="title")
			{//we are done in handling this tag so...
				this.reader.SkipToEndTag();
				return ParseHead();
			}
			else if(this.reader.TagName=="!--" || this.reader.TagName=="meta")
			{
				this.reader.SkipWhitespace();
				return this.ParseHead();
			}
			return true;
		}
		public string TagName
		{
			get
			{
				return this.reader.TagName;
			}
		}
		public Hashtable Attributes
		{
			get
			{
				return this.reader.Attributes;
			}
		}
		public string Text
		{
			get
			{
				return this.reader.Text;
			}
		}

		public string ReadText(bool consume)
		{
			return this.reader.GetText(consume);
		}
		public int Position
		{
			get
			{
				return this.reader.Position;
			}
		}
		public bool HasMore()
		{
			return this.reader.IsAtEnd;
		}

		public bool HasNext()
		{
			return this.reader.SkipPast(null);
		}
		public bool MatchesTag(string text)
		{
			return this.reader.SkipPast(text);
		}

		public void SkipTag()
		{
			this.reader.SkipWhitespace();
		}

		public void Ignore2(string text)
		{
		}

		public void Ignore(string text)
		{
		}
	}
}
