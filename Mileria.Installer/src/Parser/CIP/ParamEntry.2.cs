/*
 * ParamEntryBase gets two subclasses here, told apart only by their type; each internal
 * constructor forwards keyword, value list and number to the base unchanged.
 */
using System.Collections.Generic;







namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ProxiedParamEntry : ParamEntryBase
    {
        internal ProxiedParamEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }

    public class ProxyParamEntry : ParamEntryBase
    {
        /// <summary>
        /// Identical to the proxied form above.
        /// </summary>
        internal ProxyParamEntry(string keyword, List<string> stringValueList, int number)
           : base(keyword, stringValueList, number)
        {

        }
    }
}
