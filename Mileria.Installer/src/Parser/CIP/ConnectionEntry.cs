/*
 * Plain connection entry with no proxy role; keyword, values and index pass unchanged to
 * ConnectionEntryBase.
 */
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Connection Entry
    /// </summary>
    public class ConnectionEntry : ConnectionEntryBase
    {
        /// <summary>
        /// Internal, so only this assembly can create entries.
        /// </summary>
        internal ConnectionEntry(string keyword, List<string> stringValueList, int number)
                            : base(keyword, stringValueList, number)
        {
        }
    }
}
