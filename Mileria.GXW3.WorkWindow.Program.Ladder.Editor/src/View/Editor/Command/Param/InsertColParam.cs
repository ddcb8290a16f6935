/*
 * Carries a column-insert request: the selected positions in each block and a column count that is
 * filled in after construction.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class InsertColParam : CellCommandParamBase
    {
        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="sourcePosList"></param>
        public InsertColParam(List<Tuple<Id, List<GridPos>>> sourcePosList)
        {
            // -1 is the starting value. It differs from any count of zero or more, so an unset
            // count can be told apart from one that was assigned.
            ColCount = -1;
            SourcePosList = sourcePosList;
        }

        #endregion

        #region プロパティ

        public int ColCount { get; set; }

        internal List<Tuple<Id, List<GridPos>>> SourcePosList { get; private set; }

        #endregion


    }
}
