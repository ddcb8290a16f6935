/*
 * Assembly entry variant that keeps all AssemEntryBase parsing unchanged, including SetReference.
 */
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    public class AssemExaEntry : AssemEntryBase
    {
        internal AssemExaEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
        }
    }
}
