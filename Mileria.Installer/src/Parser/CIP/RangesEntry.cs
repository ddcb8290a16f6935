/*
 * Three RangesEntryBase subclasses, a plain one plus proxied and proxy variants, none adding
 * fields or logic; their internal constructors pass keyword, value list and number to the base.
 */
using System.Collections.Generic;







namespace Mileria.SOLNORIA.Parser.CIP
{
    public class RangesEntry : RangesEntryBase
    {
        /// <summary>
        /// Only the type separates this from the two variants below.
        /// </summary>
        internal RangesEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }


    public class ProxiedRangesEntry : RangesEntryBase
    {
        internal ProxiedRangesEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }

    public class ProxyRangesEntry : RangesEntryBase
    {
        internal ProxyRangesEntry(string keyword, List<string> stringValueList, int number)
           : base(keyword, stringValueList, number)
        {

        }
    }
}
