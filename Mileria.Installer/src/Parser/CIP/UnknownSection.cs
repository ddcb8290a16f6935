using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
	/// <summary>
	/// 規定外のセクションクラスです。
	/// </summary>
	public class UnknownSection : SectionBase
	{
		/// <summary>
		/// コンストラクタ。規定外セクションを解析する為に必要な情報を設定します。
		/// </summary>
		/// <param name="keyword">規定外セクションのキーワード。</param>
		/// <param name="stringValueDictionary">規定外セクション定義情報。</param>
		internal UnknownSection(string keyword, Dictionary<string, string> stringValueDictionary)
			: base(keyword, stringValueDictionary)
		{
		}
	}
}
