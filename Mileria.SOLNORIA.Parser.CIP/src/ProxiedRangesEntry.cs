namespace Mileria.SOLNORIA.Parser.CIP
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// ProxiedRangesEntry:Proxied-Ranges Entryを定義する
    /// </summary>
    public class ProxiedRangesEntry : RangesEntryBase
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ProxiedRangesEntry"/> class.
        /// </summary>
        /// <param name="keyword">Keyword文字列。</param>
        /// <param name="stringValueList">Value 文字列リスト。</param>
        /// <param name="number">Proxied-Rangesの場所(行数)。</param>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProxiedRangesEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
            // EmptyのLogic
        }
    }
}
