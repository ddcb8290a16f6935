/*
 * Two subclasses of ConnectionEntryBase that add no state or behaviour; each forwards its
 * arguments unchanged to the base constructor.
 */
using System.Collections.Generic;







namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ProxiedConnectionEntry : ConnectionEntryBase
    {
        /// <summary>
        /// Internal, so only code in this assembly can create one.
        /// </summary>
        internal ProxiedConnectionEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }


    public class ProxyConnectionEntry : ConnectionEntryBase
    {
        internal ProxyConnectionEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList,number)
        {

        }
    }

}
