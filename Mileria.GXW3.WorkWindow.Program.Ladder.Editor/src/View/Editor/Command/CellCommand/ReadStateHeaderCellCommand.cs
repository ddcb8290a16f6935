/*
 * Supplies the read-mode command for header cells, which registers no cross-reference search
 * strings. All other read-mode behaviour is inherited from ReadStateCellCommandBase, and the
 * override returns a new empty list on every call, so callers always get a non-null list with no
 * entries.
 */
#pragma warning restore 1591

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    using System;
    using System.Collections.Generic;

    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

    using EntityProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

    /// <summary>
    /// Read-mode command for header cells; it changes only how cross-reference search strings are
    /// collected.
    /// </summary>
    internal class ReadStateHeaderCellCommand : ReadStateCellCommandBase
    {
        /// <summary>
        /// Hands the processor straight to the base class; this command keeps no state of its own,
        /// so one instance can serve any header cell.
        /// </summary>
        internal ReadStateHeaderCellCommand(LadderProcessor ladderProcessor) : base(ladderProcessor)
        {
        }

        /// <summary>
        /// クロスリファレンスを登録する文字列のリストを取得します。
        /// </summary>
        /// <returns>クロスリファレンスを登録する文字列のリスト</returns>
        protected override List<String> GetSearchStringList(CellCommandParamBase cellCommandParam)
        {
			/* ヘッダー部の場合は何もしない
			 * 前の行程のROW0は現在の行程のヘッダー部として扱われるため、
			 * ヘッダー部のクロスリファレンス登録してしまうと前の行程の回路部のクロスリファレンスを消してしまう。
			 */
			return new List<String>();
        }
    }
}
