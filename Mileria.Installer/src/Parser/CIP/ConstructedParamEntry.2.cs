/*
 * A pair of ConstructedParamEntryBase subclasses that differ only by type; neither adds members,
 * and both hand keyword, value list and number straight to the base.
 */
using System.Collections.Generic;






namespace Mileria.SOLNORIA.Parser.CIP
{
    public class ProxiedConstructedParamEntry : ConstructedParamEntryBase
    {
        internal ProxiedConstructedParamEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }

    public class ProxyConstructedParamEntry : ConstructedParamEntryBase
    {
        /// <summary>
        /// Same internal forwarding as the proxied variant above.
        /// </summary>
        internal ProxyConstructedParamEntry(string keyword, List<string> stringValueList, int number)
           : base(keyword, stringValueList, number)
        {

        }
    }
}
