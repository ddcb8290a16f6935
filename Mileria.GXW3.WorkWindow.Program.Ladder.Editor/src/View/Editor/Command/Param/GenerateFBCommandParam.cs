/*
 * Carries the inputs for generating an FB: the source cell positions grouped by block, a
 * rectangle, the row-selection object and the cell-shift object.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class GenerateFBCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        /// <summary>
        /// Every argument is stored by reference with no null check or copy, so later changes to
        /// the caller's list are seen through SourcePosList.
        /// </summary>
        public GenerateFBCommandParam(List<Tuple<Id, List<GridPos>>> sourcePosList, Rectangle rect, LDGridSelectRow selectRow, LDEditorShiftCell shiftcellCommand)
        {
            this.SourcePosList = sourcePosList;
            this.Rectangle = rect;
            this.GridSelectRow = selectRow;
            this.GridShiftCell = shiftcellCommand;
        }

        #endregion

        #region プロパティ

        internal List<Tuple<Id, List<GridPos>>> SourcePosList { get; private set; }
        internal Rectangle Rectangle { get; private set; }
        /// <summary>
        /// This is the only property here with a non-private setter, so the row selector can be
        /// replaced after construction.
        /// </summary>
        internal LDGridSelectRow GridSelectRow { get; set; }
        internal LDEditorShiftCell GridShiftCell { get; private set; }
        #endregion
    }
}
