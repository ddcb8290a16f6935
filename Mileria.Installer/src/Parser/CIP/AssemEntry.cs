using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Assembly Entry
    /// </summary>
    public class AssemEntry : AssemEntryBase
    {
        internal AssemEntry(string keyword, List<string> stringValueList, int number)
            : base(keyword, stringValueList, number)
        {
        }

        /// <summary>
        /// SetReference about EDS file
        /// </summary>
        /// <param name="cParamsSection">Params Entry Section class</param>
        /// <returns>If Success ParseState.Normal</returns>
        internal override ParseState SetReference(ParamsSection cParamsSection)
        {
            try
            {
                // Instance Size check
                if (this.Size != null)
                {
                    // An assembly entry's size must be a literal; a size that refers to a
                    // parameter is rejected as a file error here.
                    if (SizeFiled.ValueType.ParamValue == this.Size.eValueType)
                    {
                        return ParseState.FileParseError;
                    }
                }
            }
            catch
            {
                return ParseState.SystemError;
            }
            return ParseState.Normal;
        }
    }
}
