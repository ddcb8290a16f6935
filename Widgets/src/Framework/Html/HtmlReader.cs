using System;
using System.Text;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Drawing.Text;

namespace Framework.Html
{
	#region HtmlReader

	/// <summary>
	/// Class for parsing truncated HTML.
	/// </summary>
	/// <remarks>HtmlReader doesn't support full HTML,
	/// is expected that input is a line of HTML text,
	/// output is each tag.
	/// </remarks>
	internal class HtmlReader
	{
		private string m_input;				// input text.
		private string m_tagName;			// tag name of current parsing.
		private string m_innerText;			// to be parsed.
		private int m_posAfterTag;			// output - after '>'
		private Hashtable m_arrAttrs;		// parsed attribute of tag. empty hashtable if not found.

		// regular expressions for '<$attrName[=$val]>' tag.
		private static Regex m_tagAndAttr;
		private static Regex m_spaces;
		private static Regex[] m_arrRegexAttr;

		/// <summary>
		/// Static regexes are built once per process and shared by all readers; they hold no
		/// per-instance state.
		/// </summary>
		static HtmlReader()
		{
			// creates regular expressions.
            m_tagAndAttr = new Regex(@"(\S+)\s+(.*)$", RegexOptions.Compiled | RegexOptions.Singleline);
            m_spaces = new Regex(@"\s+", RegexOptions.Compiled | RegexOptions.Singleline);

			// Only used to build m_arrRegexAttr; ParseAttributes scans attributes by hand instead.
			string[] arrAtts = new string[3];
			arrAtts[0] = @"(\S+)\s*=\s*([^'"" ]+)";		// no-quoted
			arrAtts[1] = @"(\S+)\s*=\s*'([^']*)'";		// single quoted - "='"
			arrAtts[2] = @"(\S+)\s*=\s*\""([^""]*)\""";	// double quoted - "=""

			m_arrRegexAttr = new Regex[arrAtts.Length];
            for (int i = 0; i < arrAtts.Length; i++)
			{
                m_arrRegexAttr[i] = new Regex(arrAtts[i], RegexOptions.Compiled);
			}
		}

		/// <summary>
		/// ctor.
		/// </summary>
		/// <param name="html">HTML to parse.</param>
		public HtmlReader(string html)
		{
			m_input = html;
			m_posAfterTag = 0;

            // Attribute lookups ignore case, so "ColSpan" and "colspan" hit the same entry.
            m_arrAttrs = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
			SetTag(string.Empty);
		}

		/// <summary>
		/// parse next tag or text.
		/// </summary>
		/// <returns>true if a tag or text is found, false at end of input.</returns>
		public bool ReadNext()
		{
			m_innerText = string.Empty;
			SetTag(string.Empty);

			// End of input parks the position at int.MaxValue, which IsAtEnd checks for; later
			// calls keep returning false.
			if (m_posAfterTag >= m_input.Length)
			{
				m_posAfterTag = int.MaxValue;
				return false;
			}

            if (m_input[m_posAfterTag] == '<')
            {
                // A comment needs at least "<!--" to start, so the bounds check runs before
                // Substring.
                bool comment = m_posAfterTag + 3 < m_input.Length && m_input.Substring(m_posAfterTag + 1, 3) == "!--";
                // For comments gt points at the final '>' of "-->"; if "-->" is absent IndexOf
                // gives -1, gt becomes 1 and the comment is not taken as a tag.
                int gt = comment ? m_input.IndexOf("-->", m_posAfterTag + 1) + 2 : IndexOfClosingBracket(m_input, '>', m_posAfterTag + 1);
                // A missing closing bracket falls through, so the '<' is read as ordinary text.
                if (gt > m_posAfterTag)
                {
                    string bigTag = m_input.Substring(m_posAfterTag + 1, gt - m_posAfterTag - 1);
                    // bigTag holds "!--text--"; cutting 3 leading and 2 trailing chars leaves the
                    // text, e.g. "!--ab--" gives "ab".
                    if (comment && bigTag.Length >= 5)
                    {
                        string text = bigTag.Substring(3, bigTag.Length - 5);
                        SetInnerText(text);
                        bigTag = "!--";
                    }
                    SetTag(bigTag);
                    m_posAfterTag = gt + 1;
                    return true;
                }
            }

			// no tag
			int startIx = m_input.IndexOf('<', m_posAfterTag + 1);
			if(startIx < 0)
				startIx = m_input.Length;
			// Text runs up to the next '<' or to the end of input; the search starts one past the
			// current position because that char may be an unmatched '<'.
			SetInnerText(m_input.Substring(m_posAfterTag, startIx - m_posAfterTag));
			m_posAfterTag = startIx;

			// skip empty text between tags
			return m_innerText.Length != 0 || ReadNext();
		}

		/// <summary>
		/// set tag name.
		/// </summary>
		/// <param name="bigTag">a tag with its attributes, without the angle brackets.</param>
		/// <remarks><see cref="ReadNext"/> uses this method.</remarks>
		private void SetTag(string bigTag)
		{
			m_tagName = string.Empty;
			m_arrAttrs.Clear();

			if (bigTag.Length > 0)
			{
				// splits tag name and attributes.
				Match mat = m_tagAndAttr.Match(bigTag);
				// Without attributes the name is the whole tag minus any trailing '/', so "br/"
				// becomes "br".
				m_tagName = mat.Success ? mat.Groups[1].Value.ToLower() : bigTag.ToLower().TrimEnd('/');

                if (mat.Success && mat.Groups.Count > 2)
                {
                    string attrs = mat.Groups[2].Value.Trim();
                    ParseAttributes(attrs);
                }
			}
		}

        /// <summary>
        /// Brackets inside single or double quotes are ignored, so an attribute value may contain
        /// '&gt;'. Returns -1 when no unquoted match exists.
        /// </summary>
        private static int IndexOfClosingBracket(string str, char c, int startingAt)
        {
            bool quote1 = false;
            bool quote2 = false;
            for (int i = startingAt; i < str.Length; i++)
            {
                if (str[i] == c)
                {
                    if (!quote1 && !quote2)
                        return i;
                }
                else if (str[i] == '\'')
                {
                    quote1 = !quote1;
                }
                else if (str[i] == '"')
                {
                    quote2 = !quote2;
                }
            }
            return -1;
        }

        private static int IndexOfClosingBracket(string str, char c)
        {
            return IndexOfClosingBracket(str, c, 0);
        }

		/// <summary>
		/// parses attributes.
		/// </summary>
		/// <param name="attrStr">attributes of the tag.</param>
		/// <remarks><see cref="SetTag"/> uses this method.</remarks>
		private void ParseAttributes(string attrStr)
		{
			char[] valueEnd = new char[] { ' ', '\t', '\n', '\r' };
			char[] nameEnd = new char[] { ' ', '\t', '\n', '\r', '=' };
			int pos = 0;

			while (pos < attrStr.Length)
			{
				// Stops one short of the end so pos never passes the last char here.
				while (pos < attrStr.Length - 1 && char.IsWhiteSpace(attrStr, pos))
					pos++;

				int end = attrStr.IndexOfAny(nameEnd, pos);
				if (end < 0)
					end = attrStr.Length;
				// A trailing '/' of a self-closing tag is dropped from the name.
				string name = attrStr.Substring(pos, end - pos).TrimEnd('/');
				pos = end;

				while (pos < attrStr.Length - 1 && char.IsWhiteSpace(attrStr, pos))
					pos++;

				// An attribute with no '=' is stored with a null value, e.g. "nowrap".
				string value = null;
				if (pos < attrStr.Length && attrStr[pos] == '=')
				{
					pos++;
					while (pos < attrStr.Length - 1 && char.IsWhiteSpace(attrStr, pos))
						pos++;

					if (pos < attrStr.Length)
					{
						char quote = attrStr[pos];
						if (quote == '\'' || quote == '"')
						{
							// An unclosed quote takes the rest of the string as the value.
							end = attrStr.IndexOf(quote, pos + 1);
							if (end < 0)
								end = attrStr.Length;
							value = attrStr.Substring(pos + 1, end - pos - 1);
						}
						else
						{
							end = attrStr.IndexOfAny(valueEnd, pos + 1);
							if (end < 0)
								end = attrStr.Length;
							value = attrStr.Substring(pos, end - pos);
						}
						value = value.TrimEnd('/');
						// Skips past the closing quote or delimiter; pos may exceed the length,
						// which ends the loop.
						pos = end + 1;
					}
				}

				// A repeated name overwrites the earlier value.
				m_arrAttrs[name] = value;
			}
		}

		/// <summary>
		/// gets tag name.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="int")]
		public string TagName
		{ get { return m_tagName; } }

		/// <summary>
		/// get hashtable contains (attrName, attrVal)
		/// </summary>
		public Hashtable Attributes
		{ get { return m_arrAttrs; } }

		/// <summary>
		///  gets text, if no tag is found.
		/// </summary>
		public string Text
		{ get { return m_innerText; } }

		/// <summary>
		/// gets new position.
		/// </summary>
		public int Position
		{ get { return m_posAfterTag; } }

		/// <summary>
		/// whether we reaches end of input.
		/// </summary>
		/// <returns></returns>
		public bool IsAtEnd()
		{
			return m_posAfterTag == int.MaxValue;
		}

		/// <summary>
		/// returns true if we found end of an enclosing tag.
		/// </summary>
		/// <returns></returns>
		public bool SkipToEndTag()
		{
			return SkipPast(null);
		}

		/// <summary>
		/// returns true if we found end of specified tag.
		/// </summary>
		public bool SkipPast(string endTag)
		{
			if (endTag == null)
			{
				// The closing tag is built from the current tag name, e.g. "</b>" for "b".
				endTag = string.Format("</{0}>", TagName);
			}

			int count = endTag.Length; 
			for (int i = m_posAfterTag; i < m_input.Length ; i++)
			{
				// Compares case-insensitively, one char at a time; on a match the position moves
				// just past the end tag, otherwise it stays put.
				if (string.Compare(endTag, 0, m_input, i, count, true) == 0)
				{
					m_posAfterTag = i + count;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// skips whiteSpace. updates Position;
		/// </summary>
		/// <returns></returns>
		public void SkipWhitespace()
		{
			while (m_posAfterTag < m_input.Length && char.IsWhiteSpace(m_input, m_posAfterTag))
			{
				m_posAfterTag++;
			}
		}

		/// <summary>
		/// gets text specified, normalize it if needed.
		/// </summary>
		/// <param name="preformatted">true to expand tabs, false to collapse white space.</param>
		public string GetText(bool preformatted)
		{
			string text = string.Empty;

			if (m_innerText.Length > 0)
			{
				text = m_innerText;
                if (!preformatted)
                    text = m_spaces.Replace(text, " ");
                else
                    text = this.ToTabbedText(text, 8);
                text = TextUtil.Decode(text);
			}
			return text;
		}

		/// <summary>
		/// replaces tab with white spaces with specified tab stop.
		/// </summary>
		/// <param name="sInput">text with tabs</param>
		/// <param name="tabStop">spaces per tab.</param>
		/// <returns>text with white spaces.</returns>
		private string ToTabbedText(string sInput, int tabStop)
		{
			if (sInput.IndexOf('\t') > -1)	// some kind of optimation.
			{
				// The text is decoded before tabs are expanded; GetText then decodes the result
				// again.
				sInput = TextUtil.Decode(sInput);
				
				StringBuilder sb = new StringBuilder();
				int len = 0;
				foreach(char ch in sInput)
				{
					switch (ch)
					{
						case '\t':
							// A tab always adds at least one space, then pads to the next multiple
							// of tabStop; with tabStop 8 and 3 chars already on the line, 5 spaces
							// are added.
							sb.Append(' '); ++len;
							while (len % tabStop != 0)
							{
								sb.Append(' '); ++len;
							}
							break;

						case '\n':
						case '\r':
							sb.Append(ch); 
							// Line breaks reset the column, so tab stops count from the start of
							// each line.
							len = 0;
							break;

						default:
							sb.Append(ch);
							++len;
							break;
					}
				}

				sInput = sb.ToString();
			}

			return sInput;
		}

		/// <summary>
		/// sets the text.
		/// </summary>
		/// <param name="innerText"></param>
		private void SetInnerText(string innerText)
		{
			m_innerText = innerText;
		}
	}
	#endregion
}
