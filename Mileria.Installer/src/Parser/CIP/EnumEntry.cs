using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// パラメ－タ情報コネクションセクションのエントリー[タグタイプ定義]
    /// </summary>
    public class EnumEntry : EnumEntryBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="keyword">entry keyword string</param>
        /// <param name="stringValueList">ケタ毎に区切られたfield文字列のリスト</param>
        /// <param name="number">parameter number</param>
        internal EnumEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        { }
    }
}
