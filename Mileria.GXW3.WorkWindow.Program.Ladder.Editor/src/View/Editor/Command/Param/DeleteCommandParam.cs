/*
 * Collects what a delete command removes. Parts are given as a block ID with grid positions, and
 * rows as a block ID with row indexes that can each be deleted as a whole logical row. An optional
 * selection interface can be added.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 削除コマンドパラメータ
    /// </summary>
    internal class DeleteCommandParam : CellCommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteCommandParam()
        {
            // Both lists start empty rather than null, so callers can add entries without creating
            // the lists first.
            DeleteElementInfo = new List<Tuple<Id, List<GridPos>>>();
            DeleteRowInfo = new List<Tuple<Id, List<int>>>();
            SelectCell = null;
        }

        /// <summary>
        /// 削除部品
        /// </summary>
        internal List<Tuple<Id, List<GridPos>>> DeleteElementInfo { get; set; }
        /// <summary>
        /// 論理行削除判断用データ
        /// 論理行で一行削除できるもの
        /// </summary>
        internal List<Tuple<Id, List<int>>> DeleteRowInfo { get; set; }

        /// <summary>
        /// セル選択位置
        /// </summary>
        internal ISelectCell SelectCell { get; set; }
    }
}
