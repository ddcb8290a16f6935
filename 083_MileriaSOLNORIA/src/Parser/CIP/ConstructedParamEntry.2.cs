using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.Common;

using mml.data.objectdictionary;
using Mileria.SOLNORIA.Parser.Common.ObjectDictionary;
using Mileria.SOLNORIA.Parser.Common.ObjectDictionary.ValueType;

using mml.data.objectdictionary.valuetype;




namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Entry for a constructed parameter section of a device that a proxy stands in for; all
    /// parsing is inherited from ConstructedParamEntryBase.
    /// </summary>
    public class ProxiedConstructedParamEntry : ConstructedParamEntryBase
    {
        internal ProxiedConstructedParamEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }

    /// <summary>
    /// Proxy-side counterpart; kept as a distinct type so callers can tell proxy entries from
    /// proxied ones by type alone.
    /// </summary>
    public class ProxyConstructedParamEntry : ConstructedParamEntryBase
    {
        internal ProxyConstructedParamEntry(string keyword, List<string> stringValueList, int number)
           : base(keyword, stringValueList, number)
        {

        }
    }
}
