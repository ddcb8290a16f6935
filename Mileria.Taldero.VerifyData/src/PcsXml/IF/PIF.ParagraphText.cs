/*
 * Collects the text of a paragraph element while it is deserialized and gives that text as both of
 * its comparison strings. The XmlText and XmlAnyElement properties are write-only in effect: their
 * setters append text and line breaks to Text, and their getters return nothing.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using GXW3CultureInfo = Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 段落
	/// </summary>
	public class PIF : BaseIF
	{
		private static readonly string LineBreak = "<br />";

		/// <summary>
		/// スタイル
		/// </summary>
		[XmlAttribute("style")]
		public string Style { get; set; }

		/// <summary>
		/// テキストリスト(XMLにしか定義できないのでXMLの定義の際に格納する)
		/// </summary>
		[XmlText]
		public string AnyTexts
		{
			get
			{
				// Returning an empty string means serializing writes no text. Each text value the
				// serializer sets is appended to Text, and the first append onto a null Text
				// yields the value itself.
				return "";
			}
			set
			{
				// 内容に追加する。
				Text += value;
			}
		}                                      
        
		/// <summary>
		/// テキストリスト(LCS作成時に利用する)
		/// </summary>
		[XmlIgnore]
		public string Text
		{
			get;
			set;
		}

        /// <summary>
        /// 任意の子要素
        /// </summary>
        [XmlAnyElement]
        public XmlElement AnyElements
        {
            get
            {
                return null;
            }
            set
            {
                // brタグのみ対象
                if (value.OuterXml.ToLower(GXW3CultureInfo.CurrentCulture) == LineBreak)
                {
                    // Only an element whose lowercased OuterXml equals LineBreak exactly adds a
                    // CRLF. So "<BR />" matches, but a br carrying attributes does not, and every
                    // other element is dropped.
                    Text += "\r\n";
                }
            }
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PIF()
		{
		}

		/// <summary>
		/// 要素厳密比較用文字列を作成する。
		/// </summary>
		/// <param name="dic">dic</param>
		/// <returns>要素比較用文字列</returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			// Concatenating with "" turns a paragraph that never received text (null Text) into an
			// empty string. Neither string is cached; each call reads Text again.
			return "" + Text;
		}

		/// <summary>
		/// 比較用文字列を作成する
		/// </summary>
		/// <param name="dic">要素辞書</param>
		/// <returns>比較用文字列</returns>
		public override string MakeCompareString(Dictionary<int, SizeIF> dic)
		{
			return "" + Text;
		}

	}
}
