namespace Mileria.SOLNORIA.Parser.CIP
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// ProxyRangesEntry:Proxy-Ranges Entryを定義する。
    /// </summary>
    public class ProxyRangesEntry : RangesEntryBase
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ProxyRangesEntry"/> class.
        /// </summary>
        /// <param name="keyword">Keyword文字列。</param>
        /// <param name="stringValueList">Value 文字列リスト。</param>
        /// <param name="number">Proxy-Rangesの場所(行数)。</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProxyRangesEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
            // EmptyのLogic
        }
    }
}
