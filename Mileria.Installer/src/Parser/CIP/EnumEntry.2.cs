/*
 * Two EnumEntryBase subclasses that exist only as distinct types; their internal constructors pass
 * all three arguments to the base untouched.
 */
using System.Collections.Generic;







namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ProxiedEnumEntry : EnumEntryBase
    {
        internal ProxiedEnumEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }

    public class ProxyEnumEntry : EnumEntryBase
    {
        /// <summary>
        /// Mirrors the proxied constructor; only the resulting type differs.
        /// </summary>
        internal ProxyEnumEntry(string keyword, List<string> stringValueList, int number)
           : base(keyword, stringValueList, number)
        {

        }
    }
}
