/*
 * Gives connection entries a distinct type whose internal constructor passes keyword, raw values
 * and number straight to ConnectionEntryBase, with no behavior of its own.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ProxyConnectionEntry : ConnectionEntryBase
    {
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProxyConnectionEntry(string keyword, List<string> stringValueList, int number) : base(keyword, stringValueList, number)
		{
		}
    }
}
