/*
 * Handles read-state commands for function cells by overriding three display hooks of
 * ReadStateCellCommandBase; the base class decides when each hook runs. The circuit dialog request
 * and the new-circuit request both go to the same program editor call. The program editor request
 * goes to the split variant instead. There is no state of its own beyond what the constructor
 * hands to the base.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Domain.Managed.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// ファンクション状態セル(読込)実行コマンド
    /// FUNCSTEP
    /// FUNC
    /// </summary>
    internal class ReadStateFunctionCellCommand : ReadStateCellCommandBase
    {
        #region 公開メソッド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ladderProcessor">LadderProcessor</param>
        internal ReadStateFunctionCellCommand(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }
        #endregion

        #endregion

        #region 被保護メソッド

        #region コンテキスト種類別情報

        /// <summary>
        /// [ラング編集画面]を表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            // A circuit dialog request on a function cell opens the program editor through
            // DoShowProgramEditor, not a separate circuit dialog.
            DoShowProgramEditor(commandParam);
        }

        /// <summary>
        /// [新規で回路を作成]を表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // Routed the same way as ShowCircuitDialog, so both requests give the same editor;
            // change them together if either must differ.
            DoShowProgramEditor(commandParam);
        }

        /// <summary>
        /// [ラング編集画面]を表示する
        /// </summary>
        /// <param name="commandParam">コマンドへの入力パラメータ</param>
        protected override void ShowProgramEditor(CommandParamBase commandParam)
        {
            // Unlike the two hooks above, this request uses DoSplitShowProgramEditor, the split
            // form of the editor display.
            DoSplitShowProgramEditor(commandParam);
        }
        #endregion
        #endregion
    }
}
