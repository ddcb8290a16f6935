using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// パラメ－タ情報コネクションセクションのエントリー[パラメータ]
    /// </summary>
    public class ParamEntry : ParamEntryBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="keyword">entry keyword string</param>
        /// <param name="stringValueList">ケタ毎に区切られたfield文字列のリスト</param>
        /// <param name="number">parameter number</param>
        internal ParamEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        { }
    }
}
