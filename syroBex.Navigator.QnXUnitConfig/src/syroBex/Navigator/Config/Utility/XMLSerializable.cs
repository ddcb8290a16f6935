/*
 * Splits a string into the texts found between each opening and closing tag of a given name,
 * scanning left to right and cutting off everything up to each closing tag.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.Utility
{
	/// <summary>
	/// XMLでのシリアライズを補助するクラス
	/// </summary>
	public class XMLSerializable
	{
		/// <summary>
		/// 指定したタグで区切って分割
		/// </summary>
		/// <param name="value"></param>
		/// <param name="tagName"></param>
		/// <returns></returns>
		public static List<string> SplitToListForTag(string value, string tagName)
		{
			// 開始タグ
			string startTag = "<" + tagName + ">";
			// 終了タグ
			string endTag = "</" + tagName + ">";
			// 戻り値のリスト
			List<string> ret = new List<string>();

			// 次を検索
			int startIndex = value.IndexOf(startTag);
			while (startIndex >= 0)
			{
				int endIndex = value.IndexOf(endTag);
				// 終了タグが開始タグより後ろにある
				if (endIndex > startIndex)
				{
					// For "<a>x</a><a>y</a>" and tag "a", the first pass finds start 0 and end 4
					// and adds "x"; the remaining "<a>y</a>" then yields "y".
					ret.Add(value.Substring(startIndex + startTag.Length, endIndex - startIndex - startTag.Length));
				}
				// 終了タグより後ろを残す
				value = value.Substring(endIndex + endTag.Length, value.Length - endIndex - endTag.Length);
				// 次を検索
				startIndex = value.IndexOf(startTag);
			}
			return ret;
		}

	}
}
