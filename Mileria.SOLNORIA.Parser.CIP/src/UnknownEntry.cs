using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// 未知部分 Entry
    /// </summary>
    internal class UnknownEntry : EntryBase
    {
        #region 生成・破棄

        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="stringValueList"></param>
        internal UnknownEntry( string keyword, List<string> stringValueList ) 
             : base(keyword, stringValueList, 0)
        {
        }

        #endregion

    }
}
