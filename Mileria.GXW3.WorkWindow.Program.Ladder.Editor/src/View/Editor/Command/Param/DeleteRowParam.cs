/*
 * Carries the inputs for a row-delete command: the rows to remove in each block, plus the splitter
 * control and cell selector the command works with.
 */
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class DeleteRowParam : CommandParamBase
    {

        #region コンストラクター

        public DeleteRowParam()
        {
            // The list starts empty rather than null, so callers can add entries without checking
            // for null first.
            DeleteRowInfo = new List<Tuple<Id, List<int>>>();
            SplitterControl = null;
            SelectCell = null;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Each tuple pairs a block Id with the row indices to delete in that block.
        /// </summary>
        public List<Tuple<Id, List<int>>> DeleteRowInfo { get; set; }

        internal SplitterControl SplitterControl { get; set; }
        internal ISelectCell SelectCell { get; set; }

        #endregion
    }
}
