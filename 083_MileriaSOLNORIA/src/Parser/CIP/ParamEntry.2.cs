using System.Collections.Generic;
using Mileria.SOLNORIA.Parser.Common;


using mml.data.objectdictionary;
using Mileria.SOLNORIA.Parser.Common.ObjectDictionary;
using Mileria.SOLNORIA.Parser.Common.ObjectDictionary.ValueType;

using mml.data.objectdictionary.valuetype;




namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Parameter entry for a proxied device; all handling lives in ParamEntryBase.
    /// </summary>
    public class ProxiedParamEntry : ParamEntryBase
    {
        internal ProxiedParamEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {

        }
    }

    /// <summary>
    /// Proxy-side parameter entry; separate type, same base behaviour.
    /// </summary>
    public class ProxyParamEntry : ParamEntryBase
    {
        internal ProxyParamEntry(string keyword, List<string> stringValueList, int number)
           : base(keyword, stringValueList, number)
        {

        }
    }
}
