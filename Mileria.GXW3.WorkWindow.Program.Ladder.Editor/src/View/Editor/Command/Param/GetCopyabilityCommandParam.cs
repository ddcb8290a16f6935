/*
 * An in/out record for a copy check. The caller supplies the selected positions for each block,
 * and IsCopyable is the slot that holds the answer.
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
    internal class GetCopyabilityCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        internal GetCopyabilityCommandParam(List<Tuple<Id, List<GridPos>>> sourcePosList)
        {
            this.SourcePosList = sourcePosList;
            // Starts false, so if the check never writes the flag the selection counts as not
            // copyable.
            this.IsCopyable = false;
        }
        #endregion

        #region プロパティ

        internal List<Tuple<Id, List<GridPos>>> SourcePosList { get; private set; }

        internal bool IsCopyable { get; set; }

        #endregion
    }
}
