/*
 * Carries out the ladder editor's cell commands while the program may be written: element
 * replacement from the cell combo, insertion and deletion of rows, columns and elements, stepping
 * of device and label numbers, label and comment editing, paste checks, statements and temporary
 * NOP settings. Most commands receive a CommandParamBase, test it for the concrete parameter type
 * they need, and throw a programming-error LDSystemException on a mismatch. They then either call
 * the shared m_ladderProcessor or open a modal dialog through the parameter's DialogControl. The
 * processor's overwrite mode is shared state: element rebuilds force it on and restore the earlier
 * value in a finally block, while ChangeWriteMode flips it. Paste paths compare the source CPU
 * series and the device comments with the target, ask the user where they differ, and only then
 * hand the data to the processor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Resources;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using SELECTED_ELEMENT_TYPE = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.SELECTED_ELEMENT_TYPE;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary> 書込み可能状態時コマンド基底クラス </summary>
    internal class WriteStateCellCommandBase : CellCommandBase
    {
        // プログラム内のセクションステートメント章数
        static protected readonly ulong MaxSectionStatementCountInPou = 100U;
        // プロジェクト内のセクションステートメント章数
        static protected readonly ulong MaxSectionStatementCountInProject = 800U;

        /// <summary> コンストラクタ </summary>
        /// <param name="ladderProcessor"> ラダープロセッサ </param>
        protected WriteStateCellCommandBase(LadderProcessor ladderProcessor)
            : base(ladderProcessor)
        {
        }

        /// <summary> 接続線をAB変更 </summary>
        /// <param name='commandParam'> ABコマンド </param>
        protected void DoChangeAB(CommandParamBase commandParam)
        {
            // Only a cell parameter carries the block id and grid position that ChangeAB needs, so
            // any other type, including null, is rejected before the cast.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The as-cast cannot give null here, because the type test above has already passed.
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            if (null != commandParam)
            {
                // ChangeAB acts on the single cell at the current block and grid position. It also
                // receives a new MoveCursorOriginator that wraps the splitter control.
                m_ladderProcessor.ChangeAB(param.CurrentBlockID, param.CurrentGridPos, new MoveCursorOriginator(param.SplitterControl));
            }
            else
            {
                // プログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// エキスパートダイアログ表示
        /// </summary>
        /// <param name="param"></param>
        protected override void ShowCircuitDialog(CommandParamBase commandParam)
        {
            // The expert dialog needs the rectangles, the input character, the dialog type and the
            // continue button, which only EditCellCommandParam carries.
            if (!(commandParam is EditCellCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cast follows the type test, so param is non-null from here on.
            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // 直前入力文字
            ExpertDialogParam.ExpertInitTextType initText = ExpertDialogParam.ExpertInitTextType.None;
            // focusIsDevice stays false on every path except the focus-part branch below.
            bool focusIsDevice = false;
            // A cell click and a focus-part request both seed the dialog with the current cell.
            // Only focus-part puts focus on the device field.
            if (INITIAL_DLG_TYPE.CELL_CLICK == param.InitialDlgType)
            {
                initText = ExpertDialogParam.ExpertInitTextType.CurrentCell;
            }
            else if (INITIAL_DLG_TYPE.FOCUS_PART == param.InitialDlgType)
            {
                initText = ExpertDialogParam.ExpertInitTextType.CurrentCell;
                focusIsDevice = true;
            }
            else
            {
                // From typing, the key pressed becomes the initial text. Without a key, the dialog
                // opens empty.
                if (String.IsNullOrEmpty(param.InputChar))
                {
                    // This branch covers every InitialDlgType other than a cell click or a
                    // focus-part request.
                    initText = ExpertDialogParam.ExpertInitTextType.None;
                }
                else
                {
                    // Only the kind of initial text is chosen here. The character itself reaches
                    // the dialog separately as param.InputChar.
                    initText = ExpertDialogParam.ExpertInitTextType.InputChar;
                }
            }

            //ExpertDialogModeの決定

            ExpertDialogParam eParam = new ExpertDialogParam(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                param.TotalColCount,
                new MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle,
                (ExpertDialogParam.ExpertCircuitType)param.InitialDlgType,
                initText, // 直前入力文字タイプ
                param.InputChar, // 直前入力文字
                param.ContinueButton,
                focusIsDevice);
            // The expert dialog is modal. Any editing is done by the dialog itself, not after it
            // returns here.
            param.DialogControl.ShowCircuitEditDialog(DialogType.ExpertDialog, DialogMode.MODAL, eParam, null);
        }

        /// <summary>
        /// セルコンボ表示
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ShowCellChangeCombo(CommandParamBase commandParam)
        {
            // The combo parameter carries both the combo control and the element type chosen from
            // it, so any other parameter type is a programming error.
            if (!(commandParam is CellChangeComboParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellChangeComboParam param = commandParam as CellChangeComboParam;

            // A missing combo is rejected before either branch runs, even though only the first
            // branch calls it.
            if (null == param.CellChangeCombo)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Without a selected change, the combo is only opened. The replacement runs on the
            // second pass, once a type has been chosen.
            if (false == param.IsSelectedChangeCell)
            {
                // Nothing is edited on this pass, and the method ends once the list is shown.
                param.CellChangeCombo.ShowCombo();
            }
            else
            {
                // 回路素子で変更不可、かつ、非表示の回路素子ならば、メッセージ表示
                ViewCell viewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
                // The message is shown only when the cell is both uneditable and broken. One of
                // these alone still lets editing go on.
                if ((viewCell.IsUnEditable) && (viewCell.IsBroken))
                    throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);

                // 出力系命令は上書きモードにする
                // Commandモードで変更しないように、ここで変更
                bool oldMode = this.m_ladderProcessor.IsOverwriteMode;
                // The try/finally returns the processor to its earlier mode on every exit,
                // including the early return for NONE and any exception from the deletion or
                // creation calls.
                try
                {
                    // Overwrite mode stays set only while the replacement runs. The caller's
                    // setting is kept in oldMode just above.
                    this.m_ladderProcessor.IsOverwriteMode = true;
                    // elementType is a local copy, because the MEP/MEF and OR-to-LD rules below
                    // may rewrite it before the instruction is built.
                    SELECTED_ELEMENT_TYPE elementType = param.SelectedElementType;

                    // 素子なしが選択された場合は、素子を削除する
                    if (SELECTED_ELEMENT_TYPE.NONE == elementType)
                    {
                        // The current cell alone is wrapped in the block-to-positions list shape
                        // that DeleteElements expects.
                        List<GridPos> deletePosList = new List<GridPos>() { param.CurrentGridPos };
                        Tuple<Id, List<GridPos>> deleteCell = new Tuple<Id, List<GridPos>>(param.CurrentBlockID, deletePosList);
                        List<Tuple<Id, List<GridPos>>> deleteCells = new List<Tuple<Id, List<GridPos>>>() { deleteCell };
                        // Choosing no element deletes the cell instead of creating anything. The
                        // return below still runs the finally block, which restores the mode.
                        m_ladderProcessor.DeleteElements(deleteCells, new MoveCursorOriginator(param.SplitterControl));
                        return;
                    }

                    // The cell is read again for the replacement. A null result means the position
                    // holds no view cell, which is treated as a programming error.
                    ViewCell targetCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
                    if (null == targetCell)
                    {
                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }

                    // 個別素子ならば、ラベル名、デバイス名、ノートを引き継ぐ
                    string labelName = string.Empty;
                    // The operand names default to empty strings and the note defaults to null. A
                    // cell that is not a single element therefore passes no operand and no note
                    // on.
                    string deviceName = string.Empty;
                    Note note = null;
                    // Only single-cell elements have a label, device and note to carry over. Any
                    // other cell gets the placeholder operand that CreateInstructionString appends
                    // when both names are empty.
                    if (targetCell is SingleCellElementViewCell)
                    {
                        SingleCellElementViewCell singleCell = targetCell as SingleCellElementViewCell;
                        labelName = singleCell.LabelName;
                        deviceName = singleCell.DeviceName;
                        // The note comes from the underlying element and is handed to
                        // CreateSingleElement, so the replacement keeps it.
                        note = singleCell.Element.Note;
                    }

                    // MEP and MEF are mapped without an operand (IsLavelDevice false). When the
                    // replaced cell had a label or device, the type switches to EGP or EGF, which
                    // do take one, so the name carried over is not lost.
                    if (SELECTED_ELEMENT_TYPE.MEF == elementType)
                        if ((!string.Empty.Equals(labelName)) || (!string.Empty.Equals(deviceName)))
                            elementType = SELECTED_ELEMENT_TYPE.EGF;
                    // MEP is tested after MEF. A MEF that has just become EGF no longer matches
                    // here, so at most one of the two rewrites happens.
                    if (SELECTED_ELEMENT_TYPE.MEP == elementType)
                        if ((!string.Empty.Equals(labelName)) || (!string.Empty.Equals(deviceName)))
                            elementType = SELECTED_ELEMENT_TYPE.EGP;


                    // 選択された回路素子の接続線が左上がり線接続ならば
                    // 下記のようにOR/ORI/ORP/ORPI/ORF/ORFIからLD/LDI/LDP/LDPI/LDF/LDPFIに変更し、
                    // 新しく素子を作った後に、左上がり線を削除する
                    if ((targetCell.IsConnectedToLeftTop) && (SELECTED_ELEMENT_TYPE.OR == elementType))
                        elementType = SELECTED_ELEMENT_TYPE.LD;
                    else if ((targetCell.IsConnectedToLeftTop) && (SELECTED_ELEMENT_TYPE.ORI == elementType))
                        elementType = SELECTED_ELEMENT_TYPE.LDI;
                    else if ((targetCell.IsConnectedToLeftTop) && (SELECTED_ELEMENT_TYPE.ORP == elementType))
                        elementType = SELECTED_ELEMENT_TYPE.LDP;
                    else if ((targetCell.IsConnectedToLeftTop) && (SELECTED_ELEMENT_TYPE.ORPI == elementType))
                        elementType = SELECTED_ELEMENT_TYPE.LDPI;
                    else if ((targetCell.IsConnectedToLeftTop) && (SELECTED_ELEMENT_TYPE.ORF == elementType))
                        elementType = SELECTED_ELEMENT_TYPE.LDF;
                    else if ((targetCell.IsConnectedToLeftTop) && (SELECTED_ELEMENT_TYPE.ORFI == elementType))
                        elementType = SELECTED_ELEMENT_TYPE.LDFI;

                    // 素子で上書き処理をする
                    StringBuilder instruction = new StringBuilder();

                    // This starting value never survives. ToInstruction clears the flag first and
                    // then sets it from the table, so it ends true only for the OR-type entries.
                    bool isVLineConnected = true;
                    //文字列は命令文字、デバイス名をもとに、選択された回路素子、かつ、縦線接続しているかフラグを設定する
                    ToInstruction(elementType,
                         labelName,
                         deviceName,
                         instruction,
                         ref isVLineConnected);

                    //回路素子を置き換えるときは、前の行の接続線を左上がり接続にする
                    //前の行とは、1行前のLDブロックの最終行のことを示す
                    if (true == isVLineConnected)
                    {
                        // The search is given BlockType.CIRCUIT as the kind of block wanted, so it
                        // looks only for the circuit block before the current one.
                        Id ldBlockID = param.LadderViewModel.LadderModel.GetPreviousBlockId(param.CurrentBlockID, GridModelCommon.BlockType.CIRCUIT);
                        // The first LD block has no previous block, so the neighbour check is
                        // skipped there.
                        if (null != ldBlockID)
                        {
                            // The row count of that previous block locates its last row, the row
                            // an OR element joins from below.
                            int row = param.LadderViewModel.GetLadderBlockRowCount(ldBlockID);
                            // The row index is zero based, so the last row of a block with 3 rows
                            // is row 2.
                            GridPos gridPos = new GridPos(param.CurrentGridPos.Col, row - 1);

                            // This is the cell in the same column on the previous block's last
                            // row.
                            ViewCell ViewCell = param.LadderViewModel.GetCell(ldBlockID, gridPos);
                            // If that neighbour is both uneditable and broken, the command stops
                            // before CreateSingleElement runs, so the circuit is left unchanged.
                            if ((ViewCell.IsUnEditable) && (ViewCell.IsBroken))
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                        }
                    }

                    // 入力された回路素子タイプにする

                    m_ladderProcessor.CreateSingleElement(
                        param.CurrentBlockID, param.CurrentGridPos,
                        instruction.ToString(),
                        isVLineConnected,
                        note,
                        new MoveCursorOriginator(param.SplitterControl));
                }
                finally
                {
                    // The earlier mode is restored even when DeleteElements or CreateSingleElement
                    // throws.
                    this.m_ladderProcessor.IsOverwriteMode = oldMode;
                }
            }
        }


        /// <summary>
        /// 回路ブロック消去
        /// </summary>
		/// <param name="commandParam"></param>
		protected override void DeleteCircuitCell(CommandParamBase commandParam)
        {
            // The element list and the row list both arrive in DeleteCommandParam. The type test
            // guards the cast below.
            if (!(commandParam is DeleteCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            DeleteCommandParam param = commandParam as DeleteCommandParam;

            // 列情報指定の有無で処理を分ける
            if (param.DeleteElementInfo.Count != 0)
            {
                // Element positions take priority. When both lists have entries, only the elements
                // are deleted and the rows are left alone.
                m_ladderProcessor.DeleteElements(param.DeleteElementInfo, new MoveCursorOriginator(param.SplitterControl));
            }
            else if (param.DeleteRowInfo.Count != 0)
            {
                // Rows are deleted only when no element positions are given. With both lists empty
                // nothing is deleted, but the selection is still restored below.
                m_ladderProcessor.DeleteRows(param.DeleteRowInfo, new MoveCursorOriginator(param.SplitterControl));
            }

            // 選択位置復元と描画更新は、ここで実施
            param.SelectCell.SelectAfterRowEdit();
        }

        // 演算帰還
        protected void DoReveseCalc(CommandParamBase commandParam)
        {
            // Reversing the operation result needs only a cell position, so the base cell
            // parameter is enough.
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // ReverseCalcResult acts on the single cell at the current block and grid position.
            m_ladderProcessor.ReverseCalcResult(param.CurrentBlockID, param.CurrentGridPos, new MoveCursorOriginator(param.SplitterControl));
        }

        /// <summary> 挿入/上書きモード切り替え </summary>
        protected override void ChangeWriteMode(CommandParamBase commandParam)
        {
            // 挿入/上書きモードの変更
            bool isOverWriteMode = this.m_ladderProcessor.IsOverwriteMode;
            // Each call flips the mode, so two calls restore the original setting.
            this.m_ladderProcessor.IsOverwriteMode = !isOverWriteMode;

            // 画面更新
            if (!(commandParam is RefreshViewCommand))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // By the time this cast runs, the mode has already been flipped. A wrong parameter
            // type therefore throws but leaves the new mode in place.
            RefreshViewCommand param = commandParam as RefreshViewCommand;

            //上書き挿入の設定をPLCフォーマット変換のプロパティへ設定する
            if (param.PlatformAdapter != null)
            {
                // The adapter receives the new mode for this body. Without an adapter only the
                // view is refreshed.
                param.PlatformAdapter.SetOverwriteMode(param.LdBodyId, this.m_ladderProcessor.IsOverwriteMode);
            }
            // The view is refreshed whether or not an adapter was present.
            param.RefreshView.Refresh();
        }

        /// <summary>
        /// 挿入
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void InsertRow(CommandParamBase commandParam)
        {
            // Row insertion needs the per-block insert counts and the row selector, both carried
            // by InsertRowParam.
            if (!(commandParam is InsertRowParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            InsertRowParam param = commandParam as InsertRowParam;

            // InsertRowList maps a pair of block id and integer to the number of rows to insert.
            // All entries go to the processor in one call.
            m_ladderProcessor.InsertRows(param.InsertRowList, new MoveCursorOriginator(param.SplitterControl));

            // The selector is optional. If it is not an LDGridSelectRow, the rows are still
            // inserted but nothing is selected.
            LDGridSelectRow selectRow = param.SelectRow as LDGridSelectRow;
            if (null != selectRow)
            {
                // 追加後の描画更新はTreeView使用部で行う為、最終行を選択するのみ
                int rowCount = 0;
                // The inserted rows are summed over all blocks, for example counts 2 and 1 select
                // 3 rows.
                foreach (KeyValuePair<Tuple<Id, int>, int> insertRowCount in param.InsertRowList)
                {
                    rowCount += insertRowCount.Value;
                }
                // SelectRow receives the total of all inserted rows, not a row index.
                selectRow.SelectRow(rowCount);
            }
        }

        /// <summary>
        /// 切り取りブロック消去
        /// </summary>
		/// <param name="commandParam"></param>
		protected override void DeleteRow(CommandParamBase commandParam)
        {
            // Row deletion uses its own parameter type, separate from DeleteCommandParam.
            if (!(commandParam is DeleteRowParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            DeleteRowParam param = commandParam as DeleteRowParam;
            // Unlike DeleteCircuitCell, this path always deletes rows and has no element-list
            // branch.
            m_ladderProcessor.DeleteRows(param.DeleteRowInfo, new MoveCursorOriginator(param.SplitterControl));

            // 選択位置復元と描画更新は、ここで実施
            param.SelectCell.SelectAfterRowEdit();
        }

        /// <summary>
        /// 列挿入
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void InsertCol(CommandParamBase commandParam)
        {
            // Column insertion needs the source positions and the column count from
            // InsertColParam.
            if (!(commandParam is InsertColParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            InsertColParam param = commandParam as InsertColParam;
            // The processor receives the source positions, the column count and a new originator
            // for the splitter control.
            this.m_ladderProcessor.InsertCols(param.SourcePosList, param.ColCount, new MoveCursorOriginator(param.SplitterControl));
        }

        /// <summary>
        /// 列削除
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void DeleteCol(CommandParamBase commandParam)
        {
            // Confirmation comes first. Answering No returns before the parameter is even checked.
            DialogResult result = MessageBox.Show(MESSAGE_DELETE_COL, GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Any answer other than No continues, and a Yes/No box can only give Yes otherwise.
            if (result == DialogResult.No)
            {
                return;
            }

            // Column deletion reuses the column insert parameter for positions and count.
            if (!(commandParam is InsertColParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            InsertColParam param = commandParam as InsertColParam;
            // DeleteCols receives the same kind of positions and count that InsertCols takes.
            this.m_ladderProcessor.DeleteCols(param.SourcePosList, param.ColCount, new MoveCursorOriginator(param.SplitterControl));
        }
        #region デバイス インクリメント　デクリメント

        /// <summary>
        /// 選択中素子　デバイス　－
        /// </summary>
        ///<param name="commandParam">コマンドパラメーター</param>
        protected void DecrementDeviceForSingleElement(CommandParamBase commandParam)
        {
            // Stepping a device needs the cell position and the platform adapter, which the base
            // cell parameter provides.
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // 対象位置のViewCellを取得
            ViewCell ViewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            // A null cell at the cursor is a programming error here, whereas the comment-edit
            // commands simply return.
            if (null == ViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // Only single-cell elements have a device or label that can be stepped.
            if (!(ViewCell is SingleCellElementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 回路素子で変更不可、かつ、非表示の回路素子ならば、メッセージ表示
            if (ViewCell.IsUnEditable && ViewCell.IsBroken)
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);


            SingleCellElementViewCell singleViewCell = ViewCell as SingleCellElementViewCell;
            // isUpdate stays false unless the stepped text differs from the current name, and the
            // rebuild is skipped in that case.
            bool isUpdate = false;
            String newLabelDevice = string.Empty;
            // Application errors raised while stepping or rebuilding are swallowed, so a failed
            // step leaves the cell as it was and shows nothing.
            try
            {
                // インクリメント処理
                IncrementCommon common = new IncrementCommon(param.PlatformAdapter);
                // The step applies to the number at the end after an underscore, as
                // IncrementType.EndWithUnderlineNumber sets.
                common.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);

                // A cell without a label has its device stepped. Otherwise the label is stepped,
                // and the device name is left unchanged.
                if (String.Empty == singleViewCell.LabelName)
                {
                    // UserStringToVariableNoCashe parses the device text into a Variable, which
                    // may be a compound variable.
                    Variable Variable = param.PlatformAdapter.UserStringToVariableNoCashe(singleViewCell.DeviceName, VariableType.NONE);
                    // A compound variable is stepped by IncrementCompoundVariable, which returns a
                    // new variable. A plain one is stepped in place through the ref argument.
                    if (Variable is CompoundVariable)
                    {
                        // A step of -1 moves the number down by one. The last flag is passed the
                        // same way on both the device and label paths.
                        Variable = common.IncrementCompoundVariable(Variable, -1, true);
                    }
                    else
                    {
                        // デクリメント
                        common.Increment(ref Variable, -1, false, true);
                    }
                    // The stepped variable is turned back into user text. That text is both
                    // compared with the old name and handed to the rebuild.
                    newLabelDevice = param.PlatformAdapter.VariableToUserString(Variable, false);
                    // The element is rebuilt only when the text changed. A step that cannot move,
                    // for example at a limit, leaves the cell untouched.
                    if (!newLabelDevice.Equals(singleViewCell.DeviceName))
                    {
                        isUpdate = true;
                    }
                }
                else
                {
                    // ラベル
                    Variable Variable = param.PlatformAdapter.UserStringToVariableNoCashe(singleViewCell.LabelName, VariableType.NONE);
                    // The label path mirrors the device path but parses and steps the label text
                    // instead.
                    if (Variable is CompoundVariable)
                    {
                        Variable = common.IncrementCompoundVariable(Variable, -1, true);
                    }
                    else
                    {
                        // デクリメント
                        common.Increment(ref Variable, -1, false, true);
                    }
                    // The same conversion back to user text is used for labels.
                    newLabelDevice = param.PlatformAdapter.VariableToUserString(Variable, false);

                    // The comparison is with the label name, because the label was the source of
                    // the step.
                    if (!newLabelDevice.Equals(singleViewCell.LabelName))
                    {
                        isUpdate = true;
                    }
                }
                // SetNewSingleCell rebuilds the element with the new operand while keeping its
                // cell kind and note.
                if (isUpdate)
                {
                    //選択中素子のデバイスを書き換え
                    SetNewSingleCell(param, newLabelDevice, singleViewCell);
                }
            }
            catch (LDApplicationException)
            {
                // メッセージ表示はしない
                return;
            }
        }

        /// <summary>
        /// 選択中素子　デバイス　＋
        /// </summary>
        ///<param name="commandParam">コマンドパラメーター</param>
        protected void IncrementDeviceForSingleElement(CommandParamBase commandParam)
        {
            // Type check as in the decrement command. The two commands differ only in the sign of
            // the step.
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // 対象位置のViewCellを取得
            ViewCell ViewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            if (null == ViewCell)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (!(ViewCell is SingleCellElementViewCell))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 回路素子で変更不可、かつ、非表示の回路素子ならば、メッセージ表示
            if (ViewCell.IsUnEditable && ViewCell.IsBroken)
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);


            SingleCellElementViewCell singleViewCell = ViewCell as SingleCellElementViewCell;

            bool isUpdate = false;
            String newLabelDevice = string.Empty;
            try
            {
                // インクリメント処理
                IncrementCommon common = new IncrementCommon(param.PlatformAdapter);
                // The step applies to the same underscore-number position as in the decrement
                // command.
                common.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);

                // Same rules as the decrement path, with a step of +1.
                if (String.Empty == singleViewCell.LabelName)
                {
                    //デバイスをインクリメント
                    Variable Variable = param.PlatformAdapter.UserStringToVariableNoCashe(singleViewCell.DeviceName, VariableType.NONE);
                    if (Variable is CompoundVariable)
                    {
                        // A step of +1 moves the number up by one.
                        Variable = common.IncrementCompoundVariable(Variable, 1, true);
                    }
                    else
                    {
                        // インクリメント
                        common.Increment(ref Variable, 1, false, true);
                    }

                    // The text is turned back and compared in the same way as on the decrement
                    // path.
                    newLabelDevice = param.PlatformAdapter.VariableToUserString(Variable, false);
                    if (!newLabelDevice.Equals(singleViewCell.DeviceName))
                    {
                        isUpdate = true;
                    }
                }
                else
                {
                    // ラベル
                    Variable Variable = param.PlatformAdapter.UserStringToVariableNoCashe(singleViewCell.LabelName, VariableType.NONE);
                    // Compound labels are stepped through the same compound path as compound
                    // devices.
                    if (Variable is CompoundVariable)
                    {
                        Variable = common.IncrementCompoundVariable(Variable, 1, true);
                    }
                    else
                    {
                        // インクリメント
                        common.Increment(ref Variable, 1, false, true);
                    }
                    newLabelDevice = param.PlatformAdapter.VariableToUserString(Variable, false);

                    // Only a changed label triggers a rebuild.
                    if (!newLabelDevice.Equals(singleViewCell.LabelName))
                    {
                        isUpdate = true;
                    }
                }
                // The rebuild runs inside the try, so an invalid new instruction is swallowed like
                // any other application error.
                if (isUpdate)
                {
                    //選択中素子のデバイスを書き換え
                    SetNewSingleCell(param, newLabelDevice, singleViewCell);
                }
            }
            catch (LDApplicationException)
            {
                // メッセージ表示はしない
                return;
            }
        }

        #endregion

        /// <summary> 縦線ダイアログ表示 </summary>
        protected override void ShowEditVlineDlg(CommandParamBase commandParam)
        {
            LineDialogParam.LineDialogType lineDialogType = LineDialogParam.LineDialogType.VLine;
            // All four line dialogs share ShowLineDlg and differ only in the LineDialogType they
            // pass.
            this.ShowLineDlg(commandParam, lineDialogType);
        }

        /// <summary> 横線ダイアログ表示 </summary>
        protected override void ShowEditHlineDlg(CommandParamBase commandParam)
        {
            LineDialogParam.LineDialogType lineDialogType = LineDialogParam.LineDialogType.HLine;
            // The horizontal variant passes HLine.
            this.ShowLineDlg(commandParam, lineDialogType);
        }

        /// <summary> 縦線削除ダイアログ表示 </summary>
        protected override void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
            LineDialogParam.LineDialogType lineDialogType = LineDialogParam.LineDialogType.VLineDel;
            // The delete variants open the same dialog with a deletion type.
            this.ShowLineDlg(commandParam, lineDialogType);
        }

        /// <summary> 横線削除ダイアログ表示 </summary>
        protected override void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
            LineDialogParam.LineDialogType lineDialogType = LineDialogParam.LineDialogType.HLineDel;
            this.ShowLineDlg(commandParam, lineDialogType);
        }


        /// <summary> 線ダイアログ表示 </summary>
        private void ShowLineDlg(CommandParamBase commandParam, LineDialogParam.LineDialogType lineDialogType)
        {
            // The line dialog needs the cell rectangles and the continue button from
            // EditCellCommandParam.
            if (!(commandParam is EditCellCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // Unlike the expert dialog, the line dialog takes the line type and the continue
            // button but no initial text.
            LineDialogParam lParam = new LineDialogParam(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle,
                lineDialogType,
                param.ContinueButton);

            // 回路素子で変更不可、かつ、非表示の回路素子ならば、メッセージ表示
            ViewCell ViewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);
            // The refusal comes before the dialog opens, so an uneditable broken cell never
            // reaches the line editor.
            if ((ViewCell.IsUnEditable) && (ViewCell.IsBroken))
                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);

            // The modal line dialog performs the edit itself. Nothing runs here after it closes.
            param.DialogControl.ShowCircuitEditDialog(DialogType.LineDialog, DialogMode.MODAL, lParam, null);
        }

        /// <summary>
        /// Undoコマンド
        /// </summary>
        protected override void UndoCommand(CommandParamBase commandParam)
        {
            // Undo needs the RedoUndoNumber from its own parameter type.
            if (!(commandParam is RedoUndoCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            RedoUndoCommandParam param = commandParam as RedoUndoCommandParam;

            // RedoUndoNumber is passed through unchanged. The processor decides what it selects.
            this.m_ladderProcessor.UndoOperation(param.RedoUndoNumber);

        }

        /// <summary>
        /// Redoコマンド
        /// </summary>
        protected override void RedoCommand(CommandParamBase commandParam)
        {
            // Redo uses the same parameter type as undo.
            if (!(commandParam is RedoUndoCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            RedoUndoCommandParam param = commandParam as RedoUndoCommandParam;

            // Redo mirrors undo, passing the same kind of number to RedoOperation.
            this.m_ladderProcessor.RedoOperation(param.RedoUndoNumber);

        }

        /// <summary>
        /// 回路ラダーブロック編集中素子をロールバックする。
        /// </summary>
        protected override void RollbackEditingCircuit(CommandParamBase commandParam)
        {
            // commandParam is not used. The rollback needs no position or originator.
            this.m_ladderProcessor.RollbackEditingCircuit();
        }

        /// <summary>
        /// セル移動
        /// </summary>
        protected override void EditLineCommand(CommandParamBase commandParam)
        {
            // Cell movement is carried out by the MoveCellCommand held in the parameter.
            if (!(commandParam is EditLineCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditLineCommandParam param = commandParam as EditLineCommandParam;
            // The direction comes from the parameter, and no circuit data changes here.
            param.MoveCellCommand.CellMove(param.Direction);
        }

        /// <summary> 接続方向のセルへシフト </summary>
        protected override void EditLinesCommand(CommandParamBase commandParam)
        {
            // Shifting needs the connect direction and the ShiftCellCommand from
            // ChangeConnectParam.
            if (!(commandParam is ChangeConnectParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ChangeConnectParam param = commandParam as ChangeConnectParam;

            GridModelCommon.CircuitShiftPos pos = null;
            // Only Left and Right produce a shift. Other directions leave the cursor where it is.
            if (param.ConnectDirection == ConnectDirection.Left)
            {
                // The target is one column to the left on the same row, in the same block.
                pos = new GridModelCommon.CircuitShiftPos(param.CurrentBlockID, new GridPos(param.CurrentGridPos.Col - 1, param.CurrentGridPos.Row));
            }
            else if (param.ConnectDirection == ConnectDirection.Right)
            {
                // The target is one column to the right on the same row, in the same block.
                pos = new GridModelCommon.CircuitShiftPos(param.CurrentBlockID, new GridPos(param.CurrentGridPos.Col + 1, param.CurrentGridPos.Row));
            }

            if (pos != null)
            {
                // The cursor moves only when a position was built above.
                param.ShiftCellCommand.ShiftCell(pos);
            }
        }

        /// <summary>
        /// 縦線編集
        /// </summary>
		/// <param name="commandParam"></param>
		protected override void EditVLineCommand(CommandParamBase commandParam)
        {
            // Line editing in a direction uses the same ChangeConnectParam as the shift command.
            if (!(commandParam is ChangeConnectParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ChangeConnectParam param = commandParam as ChangeConnectParam;
            // 縦線反転
            GridModelCommon.CircuitShiftPos pos = m_ladderProcessor.ChangeConnectLines(param.CurrentBlockID, param.CurrentGridPos, param.ConnectDirection, true, new MoveCursorOriginator(param.SplitterControl));
            // The returned position is handed straight to ShiftCell, so the cursor follows the
            // edited line.
            param.ShiftCellCommand.ShiftCell(pos);
        }


        /// <summary>
        /// インストラクションダイアログの表示
        /// </summary>
        /// <param name="commandParam"> コマンドパラメータ </param>
        protected override void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            // The instruction dialog needs the dialog command parameter and the help flag from
            // EditCellCommandParam.
            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // This dialog parameter carries the dialog command parameter and the help-start flag
            // instead of rectangles.
            InstructionDialogParam dParam = new InstructionDialogParam(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new MoveCursorOriginator(param.SplitterControl),
                param.DialogCommandParam,
                param.IsHelpStart);
            // The instruction dialog is modal and does its own editing.
            param.DialogControl.ShowCircuitEditDialog(DialogType.InstructionDialog, DialogMode.MODAL, dParam, null);

        }

        /// <summary>
        /// バックスペース
        /// </summary>
        protected override void BackSpaceCellCommand(CommandParamBase commandParam)
        {
            // Backspace needs the move direction, the move-up flag and the selector from its own
            // parameter type.
            if (!(commandParam is BackSpaceCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            BackSpaceCellCommandParam param = commandParam as BackSpaceCellCommandParam;

            // Row -1 is the label cell. Backspace there is refused, because disabling a cell while
            // Shift is held is not possible.
            if (-1 == param.CurrentGridPos.Row)
            {
                // ラベルセルでのバックスペースは編集不可として扱う(無効化切替時にシフトキー押し中では無効化できないため)
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
            }

            // 指定方向へ移動
            param.MoveCellCommand.CellMove(param.Derection);
            // The delete list holds one block entry with one position.
            List<Tuple<Id, List<GridPos>>> deleteCells = new List<Tuple<Id, List<GridPos>>>();
            List<GridPos> tmpPosList = new List<GridPos>();
            // The position to delete is read from param.CurrentGridPos after the move above has
            // run.
            tmpPosList.Add(param.CurrentGridPos);
            deleteCells.Add(new Tuple<Id, List<GridPos>>(param.CurrentBlockID, tmpPosList));

            // 消去
            m_ladderProcessor.DeleteElements(deleteCells, new MoveCursorOriginator(param.SplitterControl));

            // After the delete the cursor can move up a row, as the caller sets through
            // NeedMoveUp.
            if (param.NeedMoveUp)
            {
                // 上方向移動
                param.MoveCellCommand.CellMove(MOVE_DERECTION.UP);
            }

            // 選択位置復元と描画更新は、ここで実施
            param.SelectCell.SelectAfterRowEdit();
        }

        #region 編集

        /// <summary>
        /// 個別素子の編集
        /// </summary>
        /// <param name="comandParam"></param>
        protected void DoEditSingleCellComment(CommandParamBase commandParam)
        {
            // Comment editing needs the dialog control and rectangles from EditCellCommandParam.
            if (!(commandParam is EditCellCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // 対象位置のViewCellを取得
            ViewCell editViewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);

            // 個別素子以外は無視
            if (!(editViewCell is SingleCellElementViewCell))
            {
                // Cells that are not single elements have no comment target, so the command ends
                // quietly.
                return;
            }

            SingleCellElementViewCell singleCellview = editViewCell as SingleCellElementViewCell;

            // The label name is preferred as the comment target, and the device name is used only
            // when there is no label.
            String deviceName = singleCellview.LabelName;
            if (string.IsNullOrEmpty(deviceName))
            {
                deviceName = singleCellview.DeviceName;
            }

            // The list holds exactly one name. DoShowDeviceCommentEditDialog is virtual, so a
            // subclass may show something else.
            DoShowDeviceCommentEditDialog(commandParam, new List<String>() { deviceName });
            return;
        }

        /// <summary> 個別素子以外の編集実行 </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected void DoEditSingleCellArgment(CommandParamBase commandParam, bool isCommentonly = false)
        {
            // Argument editing needs the EditArgmentCommand and LdBodyId carried by
            // EditArgmentCommadParam.
            if (!(commandParam is EditArgmentCommadParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;

            // 対象位置のViewCellを取得
            ViewCell editViewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);

            // 個別素子以外は無視
            if (!(editViewCell is SingleCellElementViewCell))
            {
                // Non-single cells have no operand to edit, so the command returns without a
                // dialog.
                return;
            }

            SingleCellElementViewCell singleCellview = editViewCell as SingleCellElementViewCell;

            // デバイス・ラベルエディットボックス表示
            string strBefore = String.Empty;

            // These first values of EditString and strBefore are replaced at the top of the loop
            // before use.
            EDIT_ARGMENT EditString = GetEditString(singleCellview.LabelName, singleCellview.DeviceName, singleCellview.CommentType, singleCellview.SafetyType, out strBefore);
            // beforComment holds the comment compared against later. The loop reloads it after any
            // rebuild.
            string beforComment = singleCellview.Comment;
            LDArgmentEditBox.EditResult result;
            // The loop repeats only while the comment dialog ends with Shift+Tab, which returns
            // the user to the device field.
            do
            {
                // result is reset on each pass, so a pass that opens no dialog ends the loop.
                result = LDArgmentEditBox.EditResult.EditCancel;
                // The cell is fetched again on every pass. SetNewSingleCell replaces the element,
                // so the earlier reference may show stale names.
                singleCellview = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as SingleCellElementViewCell;
                strBefore = singleCellview.LabelName;
                // GetEditString picks the label or the device as the text to edit, and picks the
                // dialog kind from the comment and safety types.
                EditString = GetEditString(singleCellview.LabelName, singleCellview.DeviceName, singleCellview.CommentType, singleCellview.SafetyType, out strBefore);

                // In comment-only mode the device dialog is skipped, so the current name is the
                // one the comment is written against.
                string afterLabelDevice = strBefore;
                if (!isCommentonly)
                {
                    //ラベルまたはデバイス編集ダイアログ
                    param.EditArgmentCommand.EditDeviceLabelName(strBefore, beforComment, EditString);

                    // The result says how the device dialog was left: cancel, Enter, Tab or
                    // Shift+Tab.
                    result = param.EditArgmentCommand.GetEditResult();
                    // The edited text is read from the command even on cancel, but it is used only
                    // when the result is not a cancel.
                    afterLabelDevice = param.EditArgmentCommand.getLabelDeviceString();
                    // The element is rebuilt only when the dialog was not cancelled and the text
                    // actually changed. An unchanged Enter goes straight on to the Tab handling.
                    if (LDArgmentEditBox.EditResult.EditCancel != result && strBefore != afterLabelDevice)
                    {
                        // WaitCursor is disposed when the block ends, whether it ends normally or
                        // through an exception.
                        using (WaitCursor wait = new WaitCursor())
                        {
                            // 回路素子で変更不可、かつ、非表示の回路素子ならば、メッセージ表示
                            if ((singleCellview.IsUnEditable) && (singleCellview.IsBroken))
                                throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);

                            //ラベル登録デバイスチェック
                            Variable inputLabelDevice = param.PlatformAdapter.UserStringToVariable(afterLabelDevice, VariableType.NONE);
                            // && binds tighter than ||. The name fails if it is neither a device
                            // nor a usable keyword-free label, or if it cannot be parsed, is too
                            // long, or has a bad array index.
                            if ((!param.PlatformAdapter.IsDevice(afterLabelDevice)) && param.PlatformAdapter.KeyWordCheck(0xFFFF, 2, afterLabelDevice) != OpErrCode.SUCCESS ||
                                inputLabelDevice == null || !param.PlatformAdapter.CheckInputLabelDeviceLength(afterLabelDevice) || !param.PlatformAdapter.CheckArrayNo(afterLabelDevice))
                            {
                                // The limits are read only to fill in the error message.
                                uint maxLabelLength = param.PlatformAdapter.GetLabelMaxLength();
                                ulong maxArrayLabelLength = param.PlatformAdapter.GetArrayLabelMaxLength();

                                LDApplicationException exception = new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR);
                                // The two maximum lengths travel in Data under the key
                                // "System.String[]" for the message text, label length first and
                                // then array label length.
                                exception.Data[typeof(string[]).ToString ()] = new string[] { maxLabelLength.ToString(), maxArrayLabelLength.ToString() };
                                // Nothing has been changed yet when this is thrown.
                                throw exception;
                            }

                            // 未定義ラベルの対応
                            if (!param.PlatformAdapter.PrepareRegisterUndefinedLabel(ref afterLabelDevice))
                            {
                                //未定義ラベルダイアログで Jump が押された場合は一旦編集を抜ける
                                return;
                            }

                            // An empty result skips the rebuild. With the current checks, a
                            // non-empty input does not come back empty.
                            afterLabelDevice = CreateNewDevLabelName(afterLabelDevice, param.PlatformAdapter, param.PouId, Mileria.GXW3.Domain.Managed.Lang.DataType.VarType_Bool);
                            
                            if (!String.IsNullOrEmpty(afterLabelDevice))
                            {
                                // 回路素子を入力された値でつくりかえ
                                SetNewSingleCell(param, afterLabelDevice, singleCellview);
                            }
                        }
                    }
                    // Only Tab moves on from the device field to the comment field. Any other
                    // confirm or cancel ends the edit here.
                    if (result != LDArgmentEditBox.EditResult.EnterTab)
                    {
                        // Enter, Shift+Tab or cancel from the device dialog ends the command, and
                        // any rebuild has already been applied by then.
                        return;
                    }
                }
                // The cell is fetched again after a possible rebuild, so the comment shown belongs
                // to the new operand.
                singleCellview = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as SingleCellElementViewCell;
                // For compound variables the editable comment comes from the variable analyser,
                // not from the cell's own comment text.
                if (singleCellview.Variable is CompoundVariable)
                {
                    // GetEditComment supplies the comment text to show for the compound variable.
                    beforComment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(singleCellview.Variable as CompoundVariable, param.PlatformAdapter, param.LdBodyId).GetEditComment();
                }
                else
                {
                    // For a plain variable the cell's own comment is shown.
                    beforComment = singleCellview.Comment;
                }

                //デバイスコメントダイアログ
                if (!param.PlatformAdapter.LadderOptionAccessor.ShowDeviceCommentOption
                    || EDIT_ARGMENT.NoteStatement == EditString // ダイアログタイプがNOTE
                    || !param.PlatformAdapter.IsCanRegComment(param.PouId, afterLabelDevice)
                    || singleCellview.Variable is UndefinedLabel  // undefind
                    )
                {
                    // The comment dialog is skipped when the option is off, the dialog kind is a
                    // note statement, the name cannot hold a comment, or the label is undefined.
                    return;
                }

                // In full edit mode, only Tab from the device field continues to the comment
                // dialog.
                if (!isCommentonly && result != LDArgmentEditBox.EditResult.EnterTab)
                {
                    break;
                }

                // The comment dialog opens with the current comment and the cell's comment type.
                param.EditArgmentCommand.EditDeviceComment(beforComment, singleCellview.CommentType);

                result = param.EditArgmentCommand.GetEditResult();
                // The new comment is read even on cancel and is used only if the result allows it.
                String deviceComment = param.EditArgmentCommand.getDeviceCommentString();
                // The comment is written only when the dialog was not cancelled and the text
                // changed, which avoids an empty write to the comment store.
                if (LDArgmentEditBox.EditResult.EditCancel != result &&
                    beforComment != deviceComment)
                {
                    // afterLabelDevice holds the new name when the device dialog changed it, so
                    // the comment goes to the new operand.
                    SetNewComment(param.LdBodyId, afterLabelDevice, deviceComment, param.PlatformAdapter);
                }
            } while (result == LDArgmentEditBox.EditResult.EnterShiftTab);
            return;
        }

        /// <summary> コメントセル編集 </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected void DoSimpleEditComment(CommandParamBase commandParam)
        {
            // Here the type test is an as-cast followed by a null check, which rejects null and
            // wrong types alike.
            EditArgmentCommadParam param = commandParam as EditArgmentCommadParam;

            if (param == null)
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 対象位置のViewCellを取得
            ViewCell editViewCell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos);

            // 個別素子以外は無視
            if (!(editViewCell is SingleCellElementViewCell))
            {
                return;
            }

            SingleCellElementViewCell singleCellview = editViewCell as SingleCellElementViewCell;
            if (singleCellview == null)
            {
                return;
            }
            // GetEditString fills strBefore with the label name, or the device name when there is
            // no label. Its return value is not needed here.
            string strBefore = String.Empty;

            // デバイスラベル取得
            GetEditString(singleCellview.LabelName, singleCellview.DeviceName, singleCellview.CommentType, singleCellview.SafetyType, out strBefore);

            // コメント取得
            string beforComment = singleCellview.Comment;
            // result starts as a cancel and is overwritten by the dialog's result below.
            LDArgmentEditBox.EditResult result = LDArgmentEditBox.EditResult.EditCancel;

            // As in DoEditSingleCellArgment, a compound variable takes its comment from the
            // analyser.
            if (singleCellview.Variable is CompoundVariable)
            {
                beforComment = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo(singleCellview.Variable as CompoundVariable, param.PlatformAdapter, param.LdBodyId).GetEditComment();
            }

            // コメントダイアログ表示
            param.EditArgmentCommand.EditDeviceComment(beforComment, singleCellview.CommentType);
            // The result decides both whether to write the comment and whether to go back to the
            // device field.
            result = param.EditArgmentCommand.GetEditResult();
            // The edited text is compared with the comment shown before the dialog.
            String deviceComment = param.EditArgmentCommand.getDeviceCommentString();

            // コメント入力有
            if (LDArgmentEditBox.EditResult.EditCancel != result && beforComment != deviceComment)
            {
                // Here the comment is keyed by the label name, or by the device name when there is
                // no label, as chosen by GetEditString.
                SetNewComment(param.LdBodyId, strBefore, deviceComment, param.PlatformAdapter);
            }

            // コメント入力ダイアログでShift-Tabキーで押下されたら
            if (LDArgmentEditBox.EditResult.EnterShiftTab == result)
            {
                // 逆にデバイス・ラベルエディットボックスを表示させる
                DoEditSingleCellArgment(commandParam);
            }
        }

        /// <summary>
        /// A label takes precedence over a device. A device is split only into global or local
        /// comment. A label is sorted as local, undefined, safety common or global, in that order.
        /// </summary>
        protected EDIT_ARGMENT GetEditString(string labelName, string deviceName, uint type, DeviceLabelSafetyType safetyType, out string devicelabelName)
        {
            // The out value is cleared first and then set by one of the two branches.
            devicelabelName = string.Empty;
            if (string.IsNullOrEmpty(labelName))
            {
                // Without a label, the device name is both the edit text and the comment key.
                devicelabelName = deviceName;
                // For devices, only the global device comment type gives the global variant. Every
                // other type counts as local.
                if (ProjectInfo.Project.Types.GlobalDeviceComment == type)
                {
                    return EDIT_ARGMENT.Device_with_Global;
                }
                else
                {
                    return EDIT_ARGMENT.Device_With_Local;
                }
            }
            else
            {
                // With a label, the label name is the edit text even if a device name is present.
                devicelabelName = labelName;
                if (ProjectInfo.Project.Types.LocalLabel == type)
                {
                    // A local label type wins over the safety type.
                    return EDIT_ARGMENT.Local_Label;
                }
                else if (type == (uint)ProjectInfo.Project.Types.Undefined)
                {
                    // Undefined is compared after conversion to uint, because type arrives as a
                    // uint.
                    return EDIT_ARGMENT.Undefined_Label;
                }
                else if (DeviceLabelSafetyType.SafetyCommon == safetyType)
                {
                    //construct label
                    return EDIT_ARGMENT.SCom_Global_Label;
                }
                else 
                {
                    // Any labelled cell that is not local, undefined or safety common falls
                    // through to a global label.
                    return EDIT_ARGMENT.Global_Label;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the operand text to build the element with: the placeholder for empty input, an
        /// upper-cased device unless it parses as a string constant, or the label as typed.
        /// </summary>
        protected String CreateNewDevLabelName(String devLabelName, PlatformAdapter adapter, UInt64 pouId, Mileria.GXW3.Domain.Managed.Lang.DataType type)
        {
            // The result starts empty and stays empty only when the label branch gets false from
            // CheckEditLabel.
            String newLabelDeviceName = string.Empty;
            // An empty name is replaced by the placeholder text for an uneditable operand rather
            // than an empty string. Callers therefore never see an empty result here.
            if (string.IsNullOrEmpty(devLabelName))
            {
                //ラベル空白の場合
                newLabelDeviceName = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_Z_CANT_EDIT);
            }
            else if (adapter.IsDevice(devLabelName.ToUpper(GXW3CultureInfo.CurrentCulture)))//小文字対応
            {
                //デバイスの場合
                //Const<string> の場合
                if (adapter.UserStringToVariable(devLabelName, VariableType.NONE) is Const<string>)
                {
                    // A string constant keeps the user's spelling, because upper-casing would
                    // change its content.
                    newLabelDeviceName = devLabelName;
                }
                else
                {
                    // Other devices are upper-cased with the current culture, so a name typed in
                    // lower case is stored in upper case.
                    newLabelDeviceName = devLabelName.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
            }
            else
            {
                // ラベルの存在チェック＆未定義ラベル編集領域の表示は、ここで実施
                //ラベル入力時に未定義ラベル編集を表示
                if (CheckEditLabel(devLabelName, pouId, adapter, type))
                    newLabelDeviceName = devLabelName;
            }

            // Labels come back with their case unchanged, because only the device branch
            // upper-cases.
            return newLabelDeviceName;
        }

        /// <summary> ラベル存在チェック＆未定義ラベル編集領域表示 </summary>
        /// <param name="newLabelDeviceName">ラベル名</param>
        /// <param name="pouId">POUID</param>
        /// <param name="adapter">プラットフォームアダプター</param>
        /// <param name="type">ラベルの型</param>
        protected bool CheckEditLabel(string newLabelDeviceName, ulong pouId, PlatformAdapter adapter, Mileria.GXW3.Domain.Managed.Lang.DataType type)
        {
            // 未定義ラベル編集領域表示されない設定の場合は終了
            if (!adapter.LadderOptionAccessor.ShowUndefinedLabelDialogOption)
            {
                // With the undefined-label dialog option off, the label is accepted without
                // looking for undefined parts.
                return true;
            }

            // 配列ラベルの .以降のドット入力を (等に変換しない)ためにUndefindラベルチェックを省略する
            if (newLabelDeviceName.Contains('.'))
            {
                // Any dot in the name returns true at once, before the name is parsed or any
                // dialog is shown.
                return true;
            }

            // ラベル有無のチェック
            Variable newVariable = adapter.UserStringToVariable(newLabelDeviceName, VariableType.NONE);

            // 構造体メンバーラベル有無のチェック
            List<UndefinedLabel> list = new List<UndefinedLabel>();
            // Every undefined label inside a compound or structured name is collected, so each one
            // gets its own dialog in turn.
            ArrayMemberCommon.GetAllUndefineLabel(newVariable, ref list);
            // IsJump and the display name are passed by ref to every dialog in the loop. The last
            // values set are the ones used for the jump after it.
            bool IsJump = false;
            // dispLabelName receives the name to jump to when a dialog asks for a jump.
            String dispLabelName = string.Empty;
            // One dialog is shown for each undefined label found, in the order GetAllUndefineLabel
            // listed them.
            foreach (UndefinedLabel undefLabel in list)
            {
                // 未定義ラベルを取得後の処理
                adapter.ShowUnDefinedLabelDlg(pouId, undefLabel.Name, type, ref IsJump, ref dispLabelName, "");
                
            }
            // 未定義ラベルダイアログのジャンプ前に定義ラベルを行う事で閉じれないエディットボックスを対策
            if (IsJump)
            {
                // The jump is requested only after all dialogs have closed.
                adapter.JumpRequestToJumpController(dispLabelName);
            }
            // Every path returns true, so CreateNewDevLabelName keeps the typed label whatever the
            // dialogs did.
            return true;
        }


        /// <summary>
        /// Builds the text for the instruction check. A device goes through the adapter's back-end
        /// form, and a label gets a leading quote.
        /// </summary>
        protected String CreatestringForCheck(string labelDeviceName, PlatformAdapter adapter)
        {
            String deviceLabelName = string.Empty;
            // 実着チェック用文字列取得
            if (adapter.IsDeviceForCheck(labelDeviceName))
            {
                // isConstDouble stays false unless the analyser identifies a real-number constant.
                bool isConstDouble = false;
                // If the analyser throws its application exception, the name is treated as not
                // being a real-number constant and is parsed normally.
                try
                {
                    // The analyser proxy is disposed by the using block.
                    using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
                    {
                        // デバイスの種類
                        Int16 deviceKind = deviceAnalyzer.GetDeviceKind(labelDeviceName);
                        // A real-number constant cannot be analysed as a device string on its own,
                        // so it is parsed with FORCE_LABEL instead of DONT_CONSIDER.
                        if (DeviceKind.DeviceKindConstDouble == deviceKind)
                        {
                            // Const実数はデバイスの種類、値共に単体では解析できない文字列なので、当設定追加。
                            isConstDouble = true;
                        }
                    }
                }
                catch (DeviceAnalyzerApplicationException)
                {
                }
                Variable deviceVariable = null;
                if (!isConstDouble)
                {
                    // An ordinary device is parsed with no forced interpretation.
                    deviceVariable = adapter.UserStringToVariable(labelDeviceName, VariableType.NONE);
                }
                else
                {
                    // FORCE_LABEL is passed for the real-number constant.
                    deviceVariable = adapter.UserStringToVariable(labelDeviceName, VariableType.FORCE_LABEL);
                }
                // デバイス
                deviceLabelName = adapter.VariableToBackEndInputString(deviceVariable);
            }
            else
            {
                // ラベル
                deviceLabelName = labelDeviceName.Insert(0, "'");
            }

            // A label comes back quoted, for example Lbl1 gives 'Lbl1.
            return deviceLabelName;
        }

        /// <summary>
        /// Writes a comment for a device or label in the owning POU. The access and length checks
        /// come first, so a failed check raises an application error before anything is written.
        /// </summary>
        protected void SetNewComment(UInt64 ldBodyId, String deviceLabelName, String newComment, PlatformAdapter adapter)
        {
            // DB整合性チェック
            if (!adapter.GetAccessStatus())
            {
                // ファイルアクセス禁止の場合
                throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_WRITE_TO_DEVICE_COMMENT);
            }

            // Length is counted in .NET characters, so a comment exactly at MaxDevCmntLength is
            // accepted and one character more is rejected.
            if (newComment.Length > adapter.DeviceCommentOptionAccessor.MaxDevCmntLength)
            {
                // The comment is longer than the configured maximum, so nothing is written.
                throw new LDApplicationException(LDApplicationException.ErrorCode.MAXIMUM_COMMENT_LENGTH_OVER);
            }

            // Comments are stored per POU, so the owning POU is looked up from the body id.
            UInt64 pouId = adapter.GetParentPouId(ldBodyId);
            //プロジェクトでデバイス割り付けの参照を行っている場合、変更対象はｸﾞﾛｰﾊﾞﾙラベルの割り付けデバイスとする
            if (adapter.IsReferenceAssinedDeviceComment())
            {
                // With assigned-device reference on, the name is replaced by what
                // GetAssingedDeviceForGlobalLabel returns. The device and label tests below then
                // run on that value.
                deviceLabelName = adapter.GetAssingedDeviceForGlobalLabel(pouId, deviceLabelName);
            }

            // A name that is neither a device nor a label with a writable comment is ignored
            // without an error.
            if (adapter.IsDevice(deviceLabelName))
            {
                // A device comment is written by device name in the owning POU.
                adapter.SetDeviceComment(pouId, deviceLabelName, newComment);
            }
            else if (adapter.IsDefinedLabelForWritableComment(deviceLabelName))
            {
                // The name is parsed again to decide between the compound and plain label setters.
                Variable targetLabel = adapter.UserStringToVariable(deviceLabelName, VariableType.NONE);
                // Compound variables need the dedicated setter, which also receives the original
                // text of the name.
                if (targetLabel is CompoundVariable)
                {
                    // The compound setter receives the parsed variable together with the original
                    // text.
                    adapter.SetCompoundVariableComment(pouId, targetLabel, newComment, deviceLabelName);
                }
                else
                {
                    // A plain label's comment is set through its name in the owning POU.
                    adapter.SetLabelCommentByLabelId(pouId, deviceLabelName, newComment);
                }
            }
        }

        /// <summary>
        /// Rebuilds the element at the cell with a new operand. It keeps the element's kind through
        /// its RendererKey and keeps its note.
        /// </summary>
        private void SetNewSingleCell(CellCommandParamBase param, String newDeviceLabelName, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.SingleCellElementViewCell singleCell)
        {
            // 回路素子で書き換える。上書きでなければ不可能
            bool oldMode = this.m_ladderProcessor.IsOverwriteMode;
            try
            {
                // Overwrite mode stays forced only inside the try, and the finally restores the
                // earlier value.
                this.m_ladderProcessor.IsOverwriteMode = true;
                // This builder receives the user-form instruction that is stored.
                StringBuilder Instruction = new StringBuilder();
                // Two instruction strings are built. This one keeps the user's spelling and is
                // what gets stored. The next one uses the back-end check form and is only
                // validated.
                ToInstruction(singleCell.RendererKey, newDeviceLabelName, string.Empty, Instruction);

                // This builder receives the check-form instruction that is only validated.
                StringBuilder CheckInstruction = new StringBuilder();
                // In the check form a device is converted through the adapter and a label is
                // prefixed with a quote. Validation runs on that form, while the user form is what
                // is written.
                ToInstruction(singleCell.RendererKey, CreatestringForCheck(newDeviceLabelName, param.PlatformAdapter), string.Empty, CheckInstruction);
                // The out value may hold a native instruction or an error code, but only errorCode
                // is examined here.
                int NativeInstructionOrErrCode = 0;
                // InstructionCheck validates the check form before anything is created.
                int errorCode = param.PlatformAdapter.InstructionCheck(CheckInstruction.ToString(), out NativeInstructionOrErrCode);
                // If the check fails, nothing is created and INVALID_INSTRUCTION_OR_DEVICE_NAME is
                // raised. The finally block still restores the overwrite mode.
                if (errorCode == (int)OpErrCode.SUCCESS)
                {
                    // No vertical-line join is requested here, unlike the combo path, which passes
                    // the table's flag.
                    m_ladderProcessor.CreateSingleElement(
                        param.CurrentBlockID, param.CurrentGridPos,
                        Instruction.ToString(),
                        false, // 挿入モード時は、メッセージ出す
                        singleCell.Element.Note,
                        new MoveCursorOriginator(param.SplitterControl));

                }
                else
                {
                    // An invalid instruction or device name is reported to the caller without
                    // creating anything.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
                }

            }
            finally
            {
                // The earlier mode comes back whether the check passed or threw.
                this.m_ladderProcessor.IsOverwriteMode = oldMode;
            }
        }

        /// <summary>
        /// 置換IST
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void InsertInlineSTBox(CommandParamBase commandParam)
        {
            // Inline ST box creation needs only a cell position.
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase param = commandParam as CellCommandParamBase;
            // CreateIST acts on the current cell, and no dialog is shown.
            m_ladderProcessor.CreateIST(param.CurrentBlockID, param.CurrentGridPos, new MoveCursorOriginator(param.SplitterControl));
        }

        /// <summary>
        /// NOP挿入
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ALLInsertNOP(CommandParamBase commandParam)
        {
            // The NOP dialog needs the dialog control from EditCellCommandParam.
            if (!(commandParam is EditCellCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam param = commandParam as EditCellCommandParam;
            // Only the common dialog fields are needed, so the base dialog parameter is used.
            DialogParamBase dParam = new DialogParamBase(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new MoveCursorOriginator(param.SplitterControl));
            // The NOP dialog is modal and performs the insertion itself.
            param.DialogControl.ShowCircuitEditDialog(DialogType.NopDialog, DialogMode.MODAL, dParam, null);
        }

        /// <summary>
        /// NOP削除
        /// </summary>
        protected override void DeleteNOP(CommandParamBase commandParam)
        {
            // NOP deletion needs only the splitter control, from the base cell parameter.
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // Button2 is the default, so pressing Enter on this warning does not delete.
            DialogResult ret = LDEditorErrorMessage.ShowOKCancelDialog(GXW3StringID.STR_DELETE_NOP, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // Only a Yes result deletes. Any other answer leaves the program as it is.
            if (DialogResult.Yes == ret)
            {
                // No position is passed to DeleteNOP, so the cursor cell does not select what is
                // removed.
                m_ladderProcessor.DeleteNOP(new MoveCursorOriginator(param.SplitterControl));
            }
        }
        #region Getter
        /// <summary>
        /// Reports whether undo is possible by setting the parameter, since the method returns
        /// nothing.
        /// </summary>
        protected override void GetUndoable(CommandParamBase commandParam)
        {
            // The same GetUndoRedoableCommandParam type serves both the undo and the redo query.
            if (!(commandParam is GetUndoRedoableCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            GetUndoRedoableCommandParam param = commandParam as GetUndoRedoableCommandParam;

            // Only the entry count of the undo list is examined.
            List<String> undoList = m_ladderProcessor.GetUndoList();
            // Undo is available exactly when the undo list has at least one entry.
            if (undoList.Count == 0)
            {
                param.IsUndoRedoable = false;
            }
            else
            {
                param.IsUndoRedoable = true;
            }
        }

        /// <summary>
        /// Reports whether redo is possible in the same way as GetUndoable, using the redo list.
        /// </summary>
        protected override void GetRedoable(CommandParamBase commandParam)
        {
            if (!(commandParam is GetUndoRedoableCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            GetUndoRedoableCommandParam param = commandParam as GetUndoRedoableCommandParam;

            // Only the entry count of the redo list is examined.
            List<String> redoList = m_ladderProcessor.GetRedoList();
            // Redo is available exactly when the redo list has at least one entry.
            if (redoList.Count == 0)
            {
                param.IsUndoRedoable = false;
            }
            else
            {
                param.IsUndoRedoable = true;
            }
        }

        /// <summary>
        /// ペーストIDGetter
        /// </summary>
        protected override void GetPastability(CommandParamBase commandParam)
        {
            // Every exception inside, including the programming error thrown just below, is
            // rethrown as a new programming error.
            try
            {
                if (!(commandParam is GetPastabilityCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                GetPastabilityCommandParam param = commandParam as GetPastabilityCommandParam;
                // The pastable flag is written into the parameter from CheckPastability on the
                // data object.
                param.IsPastable = m_ladderProcessor.CheckPastability(param.DataObject);
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion

        /// <summary>
        /// 切り取り貼り付け
        /// </summary>
        protected override void CopyAndDelete(CommandParamBase commandParam)
        {
            // Application errors pass through unchanged, and any other exception becomes a
            // programming error.
            try
            {
                if (!(commandParam is CopyAndDeleteCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The parameter supplies source positions, a rectangle, the data object and
                // whether the clipboard is used.
                CopyAndDeleteCommandParam param = commandParam as CopyAndDeleteCommandParam;

                // コピー後の消去
                m_ladderProcessor.Copy(param.SourcePosList, param.Rectangle, true, param.DataObject, new MoveCursorOriginator(param.SplitterControl), param.IsClipboard);

                // 選択位置復元と描画更新は、ここで実施
                param.SelectCell.SelectAfterRowEdit();
            }
            catch (LDApplicationException lae)
            {
                // The caller receives the same application exception object.
                throw lae;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #region ペースト処理

        /// <summary>
        /// 通常貼り付け
        /// </summary>
        protected override void Paste(CommandParamBase commandParam)
        {
            // Application errors pass through to the caller, and other exceptions become
            // programming errors.
            try
            {
                if (!(commandParam is PasteCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                PasteCommandParam param = commandParam as PasteCommandParam;

                bool isCellClipboard = false;
                // Data in neither internal format is treated as coming from another application or
                // the common clipboard format, and it is converted. The series and comment checks
                // below apply only to internal formats.
                if (!param.DataObject.GetDataPresent(typeof(CopyPasteCells).ToString()) && !param.DataObject.GetDataPresent(typeof(CopyPasteBlocks).ToString()))
                {
                    // ペーストする形式がCopyPasteCellsでもCopyPasteBlocksでも無い場合、
                    //（1）他形式からのペースト
                    //（2）共通クリップボード形式からのペースト
                    //とみなし、変換処理を実施する。
                    GridModelCommon.BlockGridRowInfo blockInfo = param.LadderViewModel.GetLadderBlockRow(param.PastePosTuple.Item1);
                    // The POU id is looked up from the body id for the common-format conversion.
                    ulong pouId = param.PlatformAdapter.GetParentPouId(param.LdBodyId);
                    // Item1 of PastePosTuple is the target block id and Item2 is the grid
                    // position.
                    m_ladderProcessor.PasteFromCommonFormat(param.PastePosTuple.Item1, param.PastePosTuple.Item2, param.CommonClipBoardFromat, param.CommonClipBoardDataType, pouId, new MoveCursorOriginator(param.SplitterControl));

                    // FB/FUNパーツライブラリからのペースト時はラインをペースト先のブロックに合わせる
                    if (param.PlatformAdapter.LadderOptionAccessor.FixColumnWidthForFBFUN)
                    {
                        // Widths are adjusted only for these FB, FUN and library part types.
                        if (PartsType.Fb == param.CommonClipBoardDataType
                         || PartsType.Fun == param.CommonClipBoardDataType
                         || PartsType.Unit_Fb == param.CommonClipBoardDataType
                         || PartsType.MLib == param.CommonClipBoardDataType
                         || PartsType.SLib == param.CommonClipBoardDataType
                         || PartsType.Library_Fb == param.CommonClipBoardDataType
                         || PartsType.Library_Fun == param.CommonClipBoardDataType
                         || PartsType.Process_Fb == param.CommonClipBoardDataType
                         || PartsType.Process_Fun == param.CommonClipBoardDataType
                         || PartsType.Library_MotionControl_Fb == param.CommonClipBoardDataType
                         || PartsType.Library_MotionControl_Fun == param.CommonClipBoardDataType)
                        {
                            // blockInfo was read before the paste. The block now found at its top
                            // row is compared with the target block.
                            Id ldBlockId = param.LadderViewModel.GetLadderBlockID(blockInfo.Top);//ペースト先
                            // Column widths are adjusted only when the paste landed in a block
                            // other than the target, that is, when the paste created a new block.
                            if (ldBlockId != param.PastePosTuple.Item1)
                            {
                                // The width adjustment goes through the splitter's active pane,
                                // taken as an LDEditorGridControl.
                                LDEditorGridControl ldGrid = param.SplitterControl.ActivePane as LDEditorGridControl;
                                ldGrid.AdjustFBFUNColumn(ldBlockId);
                            }
                        }
                    }

                    return;
                }
                else
                {
                    // Data in either internal format continues to the series and comment checks.
                    isCellClipboard = true;
                }

                //他CPU形式チェック
                int pcSeries = 0;
                // A series mismatch that the user cancels stops the paste before anything is
                // changed.
                if (DialogResult.Yes != CheckPCSeries(param.DataObject, param.PlatformAdapter, out pcSeries))
                {
                    // The user declined a series mismatch, so nothing has been changed.
                    return;
                }
                // needCopySeriesCheck controls whether the device comments in the paste data are
                // compared and copied into this body.
                bool needCopySeriesCheck = true;
                // A non-zero code means the source series differs and the user accepted it. The
                // device-comment merge is then skipped.
                if (pcSeries != 0)
                {
                    //Qからのコピーの場合はデバイスコメントチェックを行わない
                    needCopySeriesCheck = false;
                }

                // Result is filled by CheckDeviceCommentExist only when the body has no device
                // comments yet.
                DialogResult Result = DialogResult.Yes;
                // If the target has no device comments yet and the user agrees, the paste goes
                // ahead without comparing or merging comments.
                if (!CheckDeviceCommentExist(param.LdBodyId, param.PlatformAdapter, out Result))
                {
                    if (Result != DialogResult.Yes)
                    {
                        // A refusal here ends the paste before anything changes.
                        return;
                    }
                    // Accepting an empty target also skips copying the pasted comments.
                    needCopySeriesCheck = false;
                }

                if (needCopySeriesCheck)
                {
                    //デバイスコメント一致チェック
                    if (DialogResult.Yes == CheckDeviceCommentSame(param.DataObject, param.LdBodyId, param.PlatformAdapter))
                    {
                        // A null dictionary means the paste data carries no comments to copy.
                        Dictionary<string, List<string>> copyDeviceLabelListDict = GetDeviceCommentListInPasteData(param.DataObject);
                        if (null != copyDeviceLabelListDict)
                        {
                            // The dictionary is read from the data object again for the loop. The
                            // earlier local copy is used only for the null test.
                            foreach (KeyValuePair<string, List<string>> keyvaluepair in GetDeviceCommentListInPasteData(param.DataObject))
                            {
                                // SetDevceCommentList writes the whole comment list for each key
                                // into this body.
                                param.PlatformAdapter.SetDevceCommentList(param.LdBodyId, keyvaluepair.Key, keyvaluepair.Value);
                            }
                        }
                    }
                }
                //通常貼り付け
                m_ladderProcessor.Paste(param.PastePosTuple.Item1, param.PastePosTuple.Item2, param.DataObject, (List<Tuple<Id, List<GridPos>>>)null, new MoveCursorOriginator(param.SplitterControl));
            }
            catch (LDApplicationException lae)
            {
                // The application exception object is rethrown as is.
                throw lae;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Returns Yes when the series match or the user accepts the mismatch. checkResult carries
        /// the adapter's code, so callers can tell these two cases apart.
        /// </summary>
        private DialogResult CheckPCSeries(IDataObject DataObject, PlatformAdapter adapter, out int checkResult)
        {
            int copySeries = 0;
            // Yes is the result when the series match and no dialog is shown.
            DialogResult result = DialogResult.Yes;
            //ラダーブロック
            if (DataObject.GetDataPresent(typeof(CopyPasteBlocks).ToString()))
            {
                // Block data is tested before cell data, so block data wins if both formats are
                // present.
                CopyPasteBlocks copyBlock = (CopyPasteBlocks)DataObject.GetData(typeof(CopyPasteBlocks).ToString());
                //コピー元のCPUシリーズ取得
                copySeries = copyBlock.CpuSeries;
            }
            //回路素子
            else if (DataObject.GetDataPresent(typeof(CopyPasteCells).ToString()))
            {
                // Cell data gives the series from CopyPasteCells.
                CopyPasteCells copyCells = (CopyPasteCells)DataObject.GetData(typeof(CopyPasteCells).ToString());
                //コピー元のCPUシリーズ取得
                copySeries = copyCells.CpuSeries;
            }
            else
            {
                // Only block and cell formats carry a series. Any other data reaching this point
                // counts as a programming error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            //現在のCPUシリーズ=copySeriesかをチェック
            checkResult = adapter.CheckPCSeries(copySeries);
            // Any code other than SUCCESS counts as a series mismatch.
            if (checkResult != (int)OpErrCode.SUCCESS)
            {
                // The standard mismatch message is used unless the type-change check below selects
                // the other one.
                GXW3StringID stringid = GXW3StringID.MessageCopyPasteOtherSeriesCpu;

                //初期化のオプションONは「初期化ダイアログが表示されます」文言の表示
                if ((int)OpErrCode.NOTW_ILLEGAL_PARAM == adapter.CanChangePlcTypePCSeries(copySeries))
                {
                    // When CanChangePlcTypePCSeries reports NOTW_ILLEGAL_PARAM, the message
                    // variant for the platform format is used.
                    stringid = GXW3StringID.MessageCopyPasteOtherSeriesCpuPlatformFormat;
                }
                // Button2 is the default, so pressing Enter on the warning cancels the paste.
                result = LDEditorErrorMessage.ShowOKCancelDialog(stringid, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
            // The user's answer is returned only on a mismatch. Otherwise the result is the
            // initial Yes.
            return result;
        }

        /// <summary>
        /// Returns true when the body already has device comment elements. Otherwise it asks the
        /// user and returns false.
        /// </summary>
        private bool CheckDeviceCommentExist(UInt64 ldBodyID, PlatformAdapter adapter, out DialogResult result)
        {
            // result is Yes unless the dialog below runs.
            result = DialogResult.Yes;
            //デバイスコメントが入力済みかのチェック
            if (!adapter.IsExistDeviceCommentElement(ldBodyID))
            {
                // A false return always comes with the user's answer in result. True leaves result
                // as Yes.
                result = LDEditorErrorMessage.ShowOKCancelDialog(GXW3StringID.MessageCopyPasteDeviceCommentEmpty, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                return false;
            }
            // With existing comments no dialog is shown.
            return true;
        }

        private DialogResult CheckDeviceCommentSame(IDataObject DataObject, UInt64 ldBodyId, PlatformAdapter adapter)
        {
            // The result is No when the paste data carries no comment dictionary, and also when
            // the dictionary is empty, because ret only turns Yes inside the loop. Callers then
            // skip copying comments.
            DialogResult ret = DialogResult.No;
            //コピー元のデバイスコメントと一致するかのチェック
            Dictionary<string, List<string>> copyDeviceLabelListDict = null;
            // The comment dictionary is read from whichever internal format the data object holds.
            copyDeviceLabelListDict = GetDeviceCommentListInPasteData(DataObject);
            if (null == copyDeviceLabelListDict)
            {
                return ret;
            }
            // Each key is a device or label name, and its value is that name's comment list.
            foreach (KeyValuePair<string, List<string>> keyvaluepair in copyDeviceLabelListDict)
            {
                // Any entry sets the result to Yes. Only a real mismatch replaces it with the
                // user's answer from the dialog, and that return ends the scan at the first
                // conflict.
                ret = DialogResult.Yes;
                // The destination's list for the same key is fetched and compared slot by slot.
                List<String> originalList = adapter.GetDeviceCommentList(ldBodyId, keyvaluepair.Key);
                // A key with no comment list at the destination, or an empty one, is not compared.
                // The result stays Yes for it, so its comments are later copied over.
                if (null != originalList && originalList.Count != 0)
                {
                    //コピー元と貼り付け先それぞれのDEVICENEXTATTRIBにはCOM コメントコード号機が1番目からデバイス数回登録されている
                    //コメントコード号機は必ず値が入っているため、無条件に文字列を比較してはいけない
                    for (int index = 0; index < keyvaluepair.Value.Count; index++)
                    {
                        // Only a destination slot that already holds text is compared. Each list
                        // carries a comment code slot that always has a value, so comparing
                        // blindly would report a mismatch. For example, source ["A", "x"] against
                        // destination ["", "x"] passes, while ["A", "x"] against ["B", "x"] asks
                        // the user.
                        if (false == string.IsNullOrEmpty(originalList[index]) && keyvaluepair.Value[index] != originalList[index])
                        {
                            ret = LDEditorErrorMessage.ShowOKCancelDialog(GXW3StringID.MessageCopyPasteOtherDeviceComment, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            // The first conflict ends the scan with the user's answer.
                            return ret;
                        }
                    }
                }
            }
            // With no conflict found, Yes is returned if the dictionary had any entry.
            return ret;
        }

        /// <summary>
        /// Returns the DeviceCommentList from whichever internal format is present, blocks before
        /// cells, or null for any other data.
        /// </summary>
        private Dictionary<string, List<string>> GetDeviceCommentListInPasteData(IDataObject DataObject)
        {
            Dictionary<string, List<string>> copyDeviceLabelListDict = null;
            // Block data is checked first, matching the order used in CheckPCSeries.
            if (DataObject.GetDataPresent(typeof(CopyPasteBlocks).ToString()))
            {
                copyDeviceLabelListDict = ((CopyPasteBlocks)DataObject.GetData(typeof(CopyPasteBlocks).ToString())).DeviceCommentList;
            }
            else if (DataObject.GetDataPresent(typeof(CopyPasteCells).ToString()))
            {
                copyDeviceLabelListDict = ((CopyPasteCells)DataObject.GetData(typeof(CopyPasteCells).ToString())).DeviceCommentList;
            }
            return copyDeviceLabelListDict;
        }
        #endregion
        #region ペースト処理

        /// <summary>
        /// Application errors pass through, and any other exception becomes a programming error.
        /// </summary>
        protected override void ShowContinuePasteDialog(CommandParamBase commandParam)
        {
            try
            {
                if (!(commandParam is ShowContinuePasteDialogParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The direct cast follows the type test, so it cannot fail here.
                ShowContinuePasteDialogParam param = (ShowContinuePasteDialogParam)commandParam;

                // The form is disposed when the dialog closes. It is owned by the splitter's
                // parent window so that it stays in front of it.
                using (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ContinuePasteForm continuePasteForm = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ContinuePasteForm(new DialogParamBase(
                        m_ladderProcessor,
                        param.LadderViewModel,
                        param.PlatformAdapter,
                        param.PouId,
                        param.CurrentBlockID,
                        param.CurrentGridPos,
                        new MoveCursorOriginator(param.SplitterControl)),
                        param.GridRowSelectionControl))
                {
                    // The form is placed relative to the program and cell rectangles before it is
                    // shown.
                    continuePasteForm.SetLocation(param.LadderProgramRectangle, param.CellRectangle);
                    // ShowDialog blocks until the form closes.
                    continuePasteForm.ShowDialog(param.SplitterControl.Parent);
                }
            }
            catch (LDApplicationException)
            {
                // throw without an operand rethrows with the original stack trace.
                throw;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Inserting a paste runs the same series and comment checks as Paste, but reads the data
        /// from the clipboard.
        /// </summary>
        protected override void InsertPaste(CommandParamBase commandParam)
        {
            try
            {
                if (!(commandParam is ColInsertPasteCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                ColInsertPasteCommandParam param = (ColInsertPasteCommandParam)commandParam;
                // pcSeries receives the adapter's series code from CheckPCSeries.
                int pcSeries = 0;
                // The clipboard is read for the checks. It is read again at the paste call below,
                // so both reads must see the same content.
                IDataObject dataObject = Clipboard.GetDataObject();
                // CheckPCSeries throws a programming error if the clipboard holds neither internal
                // format.
                if (DialogResult.Yes != CheckPCSeries(dataObject, param.PlatformAdapter, out pcSeries))
                {
                    return;
                }
                bool needCopySeriesCheck = true;
                // A non-zero series code turns off the comment comparison, as in Paste.
                if (pcSeries != 0)
                {
                    //Qからのコピーの場合はデバイスコメントチェックを行わない
                    needCopySeriesCheck = false;
                }

                DialogResult Result = DialogResult.Yes;
                // An empty target asks the user whether to continue.
                if (!CheckDeviceCommentExist(param.LdBodyId, param.PlatformAdapter, out Result))
                {
                    if (Result != DialogResult.Yes)
                    {
                        return;
                    }
                    needCopySeriesCheck = false;
                }
                if (needCopySeriesCheck)
                {
                    //デバイスコメント一致チェック
                    if (DialogResult.Yes == CheckDeviceCommentSame(dataObject, param.LdBodyId, param.PlatformAdapter))
                    {
                        Dictionary<string, List<string>> copyDeviceLabelListDict = GetDeviceCommentListInPasteData(dataObject);
                        if (null != copyDeviceLabelListDict)
                        {
                            foreach (KeyValuePair<string, List<string>> keyvaluepair in GetDeviceCommentListInPasteData(dataObject))
                            {
                                param.PlatformAdapter.SetDevceCommentList(param.LdBodyId, keyvaluepair.Key, keyvaluepair.Value);
                            }
                        }
                    }
                }

                // A fresh data object is taken from the clipboard for the paste itself.
                m_ladderProcessor.InsertPaste(param.CurrentBlockID, param.CurrentGridPos, Clipboard.GetDataObject(), new MoveCursorOriginator(param.SplitterControl));
            }
            catch (LDApplicationException)
            {
                // Application errors keep their original stack trace.
                throw;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// ラベルをインクリメント
        /// </summary>
        /// <param name="beforeLabelName">インクリメントしたいラベル名</param>
        /// <returns>インクリメント後のラベル</returns>
        protected String IncrementLabelName(String beforeLabelName)
        {
            // The result is built up from the parts of the name before the trailing number.
            string afterLabelName = string.Empty;
            // 配列部は切り離し
            String[] splitLabelName = delimitlabelName(beforeLabelName);
            // アンダーバーで分割
            String[] splitBeforeLabelName = splitLabelName[0].Split('_');
            // nameSuffix receives the parsed last part. When parsing fails, as for Lbl or Lbl_x,
            // the result becomes Lbl_1 or Lbl_x_1.
            int nameSuffix = 0;

            // アンダーバー + 数字　
            if (int.TryParse(splitBeforeLabelName[splitBeforeLabelName.Length - 1], out nameSuffix))
            {
                // カウントアップ
                nameSuffix++;

                // 末尾の数字以外を連結
                for (int index = 0; index < splitBeforeLabelName.Length - 1; index++)
                {
                    // Parts after the first are rejoined with underscores, so A_B_2 rebuilds A_B
                    // before the new number.
                    if (index > 0)
                    {
                        afterLabelName += "_";
                    }
                    afterLabelName += splitBeforeLabelName[index];
                }
                // The number is rebuilt without padding. "Lbl_09" becomes "Lbl_10" and "Lbl_007"
                // becomes "Lbl_8". A base that is only digits, such as "12", has no other parts,
                // so it becomes "_13".
                afterLabelName += "_" + nameSuffix.ToString();
            }
            else
            {
                // アンダーバーがなければ追加
                afterLabelName = splitLabelName[0] + "_1";
            }

            // The split-off array or member part is appended unchanged, so Lbl_3[2] becomes
            // Lbl_4[2].
            return afterLabelName + splitLabelName[1];
        }

        /// <summary>
        /// ラベルをデクリメント
        /// </summary>
        /// <param name="beforeLabelName">デクリメントしたいラベル名</param>
        /// <returns>デクリメント後のラベル</returns>
        protected String DecrementLabelName(String beforeLabelName)
        {
            // This mirrors IncrementLabelName, counting down instead of up.
            string afterLabelName = string.Empty;
            // 配列部は切り離し
            String[] splitLabelName = delimitlabelName(beforeLabelName);
            // アンダーバーで分割
            String[] splitBeforeLabelName = splitLabelName[0].Split('_');
            // A trailing 0 returns the name unchanged, including any array part. Lbl_1 becomes
            // Lbl_0, while a name with no trailing number still gets _1 appended.
            int nameSuffix = 0;

            // アンダーバー + 数字　
            if (int.TryParse(splitBeforeLabelName[splitBeforeLabelName.Length - 1], out nameSuffix))
            {
                // 数字が0の場合は変更しない
                if (nameSuffix == 0)
                    return beforeLabelName;

                // ダウン
                nameSuffix--;

                // 末尾の数字以外を連結
                for (int index = 0; index < splitBeforeLabelName.Length - 1; index++)
                {
                    // The parts are rejoined the same way as when incrementing.
                    if (index > 0)
                    {
                        afterLabelName += "_";
                    }
                    afterLabelName += splitBeforeLabelName[index];
                }
                // The number is rebuilt without padding, so Lbl_10 becomes Lbl_9.
                afterLabelName += "_" + nameSuffix.ToString();
            }
            else
            {
                // アンダーバーがなければ追加
                afterLabelName = splitLabelName[0] + "_1";
            }

            // The array or member part is reattached unchanged.
            return afterLabelName + splitLabelName[1];
        }

        /// <summary>
        /// Splits a name into its base part and the rest, starting at the first '.' or '['.
        /// </summary>
        private string[] delimitlabelName(String beforelabelName)
        {
            // IndexOf returns -1 when the character is absent.
            int dotPosition = beforelabelName.IndexOf(".");
            int bracketPosition = beforelabelName.IndexOf("[");

            // '.' も '[' もない場合は分割しない
            if (-1 == dotPosition && -1 == bracketPosition)
            {
                // With no '.' or '[', the second part is empty, so callers can always append
                // splitLabelName[1] without a check.
                return new string[] { beforelabelName, String.Empty };
            }

            // The split point is whichever of '.' and '[' comes first. For "St.m[1]", '.' at 2
            // wins over '[' at 4.
            int delimitPosition = GetDelimitPosition(dotPosition, bracketPosition);

            // The prefix is everything before the split point, for example Lbl_3 in Lbl_3[2].
            string prefixLabelName = beforelabelName.Substring(0, delimitPosition);
            // The length is the total length minus the prefix length, so the suffix always runs to
            // the end of the name. For "Lbl_3[2].a" the split point is 5, giving "Lbl_3" and
            // "[2].a".
            string suffixLabelName = beforelabelName.Substring(delimitPosition, (beforelabelName.Length - prefixLabelName.Length));



            // Index 0 holds the base and index 1 holds the array or member part.
            return new string[] { prefixLabelName, suffixLabelName };
        }

        /// <summary>
        /// Called only when at least one of the two positions is not -1.
        /// </summary>
        private int GetDelimitPosition(int dotPosition, int bracketPosition)
        {
            int delimitPosition = 0;
            // '.' がない場合は '[' の位置
            if (-1 == dotPosition)
            {
                // With no '.', the '[' position is used.
                delimitPosition = bracketPosition;
            }
            // '[' がない場合は '.' の位置
            else if (-1 == bracketPosition)
            {
                // With no '[', the '.' position is used.
                delimitPosition = dotPosition;
            }
            else
            {
                // 両方ある場合は先に現れる方の位置
                delimitPosition = Math.Min(dotPosition, bracketPosition);
            }

            return delimitPosition;
        }

        /// <summary>
        /// 切り取り貼り付け
        /// </summary>
		/// <param name="commandParam"></param>
		protected override void DeleteAndPaste(CommandParamBase commandParam)
        {
            // Application errors pass through, and other exceptions become programming errors.
            try
            {
                //パラメータチェック
                if (!(commandParam is DeleteAndPasteCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The parameter supplies the target, the data object, the Shift state and the
                // positions to delete.
                DeleteAndPasteCommandParam param = commandParam as DeleteAndPasteCommandParam;

                //範囲外への貼り付け不可とする
                if (null != param.PastePosTuple.Item2)
                {
                    // Negative coordinates are rejected as uneditable. A null position is passed
                    // through to Paste unchanged.
                    if ((param.PastePosTuple.Item2.Col < 0) || (param.PastePosTuple.Item2.Row < 0))
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CIRCUIT_ELEMENT_UNEDITABLE);
                }

                //切り取り貼付けを実施
                m_ladderProcessor.Paste(param.PastePosTuple.Item1, param.PastePosTuple.Item2, param.DataObject, param.IsShiftPress, param.DeletePosList, new MoveCursorOriginator(param.SplitterControl));
            }
            catch (LDApplicationException)
            {
                // The original application exception, including the uneditable error for negative
                // coordinates, reaches the caller.
                throw;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion
        /// <summary>
        /// 文字列からからForeCellTypeに変換する
        /// </summary>
        /// <param name="instruction">置き換えたい素子</param>
        /// <param name="label">ラベル名</param>
        /// <param name="device">デバイス名</param>
        private void ToInstruction(SELECTED_ELEMENT_TYPE elementType, string label, string device, StringBuilder instruction, ref bool isVLineConnected)
        {
            // The builder is cleared, so a reused builder never keeps text from an earlier call.
            instruction.Clear();
            // The flag is reset here, which makes the caller's starting value irrelevant.
            isVLineConnected = false;
            // The table is rebuilt, and every resource string fetched again, on each call.
            try
            {
                // At most one entry matches each type. An unknown type leaves the instruction
                // empty and the vertical-line flag false, and the caller still tries to create
                // that.
                foreach (ElementInstructionMap instructionmap in new ElementInstructionMap[]
                {
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.NONE,Instruction =string.Empty,IsVLineConnected =false,IsLavelDevice =false},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.LD,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LD) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.LDI,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDI),IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.OR,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_OR),IsVLineConnected =true,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.ORI,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_ORI),IsVLineConnected =true,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.COIL,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_OUT) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.LDP,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDP) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.LDPI,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDPI) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.LDF,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDF) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.LDFI,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDFI) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.ORP,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_ORP) ,IsVLineConnected =true,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.ORPI,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_ORPI) ,IsVLineConnected =true,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.ORF,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_ORF) ,IsVLineConnected =true,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.ORFI,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_ORFI) ,IsVLineConnected =true,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.MEP,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_MEP) ,IsVLineConnected =false,IsLavelDevice =false},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.MEF,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_MEF) ,IsVLineConnected =false,IsLavelDevice =false},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.EGP,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_EGP) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.EGF,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_EGF) ,IsVLineConnected =false,IsLavelDevice =true},
                    new ElementInstructionMap(){ElementType =SELECTED_ELEMENT_TYPE.INV,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_INV) ,IsVLineConnected =false,IsLavelDevice =false}
                }.Where(instructionmap => instructionmap.ElementType == elementType))
                {
                    // The flag comes from the matched entry and is true only for the OR-type
                    // mnemonics.
                    isVLineConnected = instructionmap.IsVLineConnected;
                    // CreateInstructionString adds the operand for entries marked IsLavelDevice.
                    instruction.Append(CreateInstructionString(instructionmap.Instruction, instructionmap.IsLavelDevice, label, device));
                }
            }
            catch (OutOfMemoryException oe)
            {
                // Out-of-memory is rethrown as itself instead of being wrapped.
                throw oe; // 呼出し元にて処理される
            }
            catch
            {
                // Any other failure, such as an error from the resource lookup, becomes a
                // programming error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// IsLavelDevice marks entries that take an operand. IsVLineConnected marks the OR-type
        /// entries that must join the line above.
        /// </summary>
        class ElementInstructionMap
        {
            /// <summary>
            /// The defaults describe an empty entry with no operand and no line join. The table
            /// sets every field explicitly.
            /// </summary>
            public ElementInstructionMap()
            {
                ElementType = SELECTED_ELEMENT_TYPE.NONE;
                Instruction = string.Empty;
                IsVLineConnected = false;
                IsLavelDevice = false;
            }
            /// <summary>
            /// ElementType is the key the table is filtered on.
            /// </summary>
            public SELECTED_ELEMENT_TYPE ElementType { get; set; }
            /// <summary>
            /// Instruction holds the mnemonic text taken from the string table.
            /// </summary>
            public String Instruction { get; set; }
            public Boolean IsVLineConnected { get; set; }
            public Boolean IsLavelDevice { get; set; }
        }

        /// <summary>
        /// 文字列からからForeCellTypeに変換する
        /// </summary>
        /// <param name="instruction">置き換えたい素子</param>
        /// <param name="label">ラベル名</param>
        /// <param name="device">デバイス名</param>
        private void ToInstruction(LadderViewCellCommon.ViewCellKey key, string label, string device, StringBuilder instruction)
        {
            // No vertical-line flag is produced here, because SetNewSingleCell passes false
            // itself.
            instruction.Clear();
            // The same exception handling applies as in the element-type overload.
            try
            {
                // Only contact, pulse, inversion and coil keys are listed. Any other cell key
                // produces an empty instruction, which then fails the instruction check.
                foreach (ViewCellInstructionMap instructionmap in new ViewCellInstructionMap[]
                {
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.LDCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LD) ,IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.LDPCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDP),IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.LDFCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDF),IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.LDICellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDI) ,IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.LDPICellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDPI),IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.LDFICellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_LDFI),IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.MEPCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_MEP) ,IsLavelDevice =false},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.MEFCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_MEF) ,IsLavelDevice =false},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.INVCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_INV) ,IsLavelDevice =false},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.EGPCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_EGP) ,IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.EGFCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_EGF) ,IsLavelDevice =true},
                    new ViewCellInstructionMap(){Key=LadderViewCellCommon.ViewCellKey.CoilCellKey,Instruction =ResourceControllerFactory.Instance.Create().GetString (GXW3StringID.STR_OUT) ,IsLavelDevice =true}
                }.Where(instructionmap => instructionmap.Key == key))
                {
                    // At most one entry matches a key. An unmatched key leaves the builder empty.
                    instruction.Append(CreateInstructionString(instructionmap.Instruction, instructionmap.IsLavelDevice, label, device));
                }
            }
            catch (OutOfMemoryException oe)
            {
                throw oe; // 呼出し元にて処理される
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// Same shape as ElementInstructionMap, but keyed by view cell key and without the
        /// line-join flag.
        /// </summary>
        class ViewCellInstructionMap
        {
            public ViewCellInstructionMap()
            {
                // NullCellKey is the default key, and no table entry uses it.
                Key = LadderViewCellCommon.ViewCellKey.NullCellKey;
                Instruction = string.Empty;
                IsLavelDevice = false;
            }
            public LadderViewCellCommon.ViewCellKey Key { get; set; }
            public String Instruction { get; set; }
            public Boolean IsLavelDevice { get; set; }
        }

        /// <summary>
        /// Elements without an operand, such as MEP, MEF and INV, return just the mnemonic.
        /// </summary>
        private string CreateInstructionString(string instruction, bool isLabelDevice, string label, string device)
        {
            // The mnemonic always comes first in the built string.
            StringBuilder str = new StringBuilder();
            str.Append(instruction);
            // Operand elements get a single space and then the label, or the device when there is
            // no label. With neither, the uneditable placeholder is appended, for example "LD "
            // plus the placeholder text.
            if (isLabelDevice)
            {
                // One space separates the mnemonic from the operand.
                str.Append(" ");
                if (!string.IsNullOrEmpty(label))
                {
                    str.Append(label);
                }
                else if (!string.IsNullOrEmpty(device))
                {
                    str.Append(device);
                }
                else
                {
                    str.Append(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_Z_CANT_EDIT));
                }
            }
            // For example, LD with device X0 gives LD X0, and MEP gives MEP alone.
            return str.ToString();
        }

        /// <summary>
        /// メメントでラダーセルを貼付け処理前の状態にする
        /// </summary>
		/// <param name="commandParam"></param>
		protected override void SetMement(CommandParamBase commandParam)
        {
            // Recording a memento needs only the splitter control, from the base cell parameter.
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The memento is labelled with the STR_PASTE resource text and records the circuit
            // state before a paste.
            CellCommandParamBase param = commandParam as CellCommandParamBase;

            // メメント追加
            m_ladderProcessor.SetMement(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_PASTE), new MoveCursorOriginator(param.SplitterControl));
        }

        #region CellCommand

        /// <summary> ステートメント編集ダイアログ表示 </summary>
        protected override void ShowEditStatementNoteDialog(CommandParamBase commandParam)
        {
            // The statement and note dialog needs the rectangles and splitter control from its own
            // parameter type.
            if (!(commandParam is ShowEditStatementNoteDialogParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The parameter carries the view model used for the FBD block check below.
            ShowEditStatementNoteDialogParam param = commandParam as ShowEditStatementNoteDialogParam;

            // セクションステートメント追加時にSFCブロックはあらかじめ追加しているためチェックは行わない
            // FBDブロックIDでチェック
            if (null == param.LadderViewModel.GetLadderBlockID(GridModelCommon.BlockType.FBD))
            {
                // SFCブロックがない場合、これに該当しない
                throw new LDApplicationException(LDApplicationException.ErrorCode.STATEMENTNOTEEDIT_SFC_UNEDITABLE);
            }

            // The splitter control is passed twice, once inside the originator and once on its
            // own.
            DialogParamBase dParam = new StatementNoteDialogParam(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle,
                param.SplitterControl);
            // The statement dialog is modal and edits the statement itself.
            param.DialogControl.ShowCircuitEditDialog(DialogType.StatementNoteDialog, DialogMode.MODAL, dParam, null);
        }

        /// <summary> 線編集(マウスドラッグ) </summary>
        protected override void EditLineMouseCommand(CommandParamBase commandParam)
        {
            // Mouse line editing needs the source and destination cells, rows and counts from its
            // own parameter type.
            if (!(commandParam is EditLineMouseCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditLineMouseCommandParam param = commandParam as EditLineMouseCommandParam;

            // All source, destination, row and column values and the write mode go straight to
            // EditLineMouse.
            m_ladderProcessor.EditLineMouse(
                param.FromBlockID,
                param.FromGridPos,
                param.DestBlockID,
                param.DestGridPos,
                param.RowFrom,
                param.RowDest,
                param.RowCount,
                param.ColCount,
                param.WriteMode,
                new MoveCursorOriginator(param.SplitterControl));
        }

        /// <summary>
        /// ステートメントの置換え
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void EditStatement(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // The follow-cell dialog parameter carries the common cell fields and both rectangles.
            FollowCellDialogParam dParam = new FollowCellDialogParam(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle);

            // currentList collects only the texts of the existing section statements, not their
            // ids.
            List<String> currentList = new List<String>();
            // The texts of the existing section statements go to the dialog together with the POU
            // and project limits of 100 and 800. The current counts are passed as 0 here.
            foreach (Tuple<Id, String> sectionStatementIdAndText in param.LadderViewModel.LadderModel.GetSectionStatementLadderBlocks())
            {
                currentList.Add(sectionStatementIdAndText.Item2);
            }

            // CommentStorageType.Ittai, an empty name and false for the section flag open the
            // dialog for a new statement.
            Statement resultStatement = GetResultStatemendDialog(dParam,
                CommentStorageType.Ittai,
                string.Empty,
                MAX_STATEMENT_STRING_LENGTH,
                MAX_SECTION_STATEMENT_STRING_LENGTH,
                currentList,
                false,
                MaxSectionStatementCountInPou,
                0,
                MaxSectionStatementCountInProject,
                0);

            // A cancelled dialog returns null, and nothing is created.
            if (null != resultStatement)
            {
                // The statement is created in the current block and uses the dialog parameter's
                // ViewOriginator instead of a new one.
                m_ladderProcessor.CreateStatement(param.CurrentBlockID, resultStatement, dParam.ViewOriginator);
                // The position is built from the block and cell that were current before creation.
                GridModelCommon.CircuitShiftPos posAfterCreateStatement = new GridModelCommon.CircuitShiftPos(param.CurrentBlockID, param.CurrentGridPos);
                // The cursor returns to the original cell after the statement is inserted.
                param.DialogControl.MoveCellEvent(posAfterCreateStatement, false);
            }
        }

        /// <summary>
        /// ステートメント編集ダイアログ表示
        /// </summary>
        /// <param name="dialogParam">ダイアログ動作共通の処理に使用するパラメータ</param>
        /// <param name="strageType">編集ダイアログで取得するコメント格納先</param>
        /// <param name="statementName">ステートメント情報を取得するための名称</param>
        /// <param name="maxstringCount">編集ダイアログを表示したやりたい文字数</param>
        /// <param name="maxSectionStringCount">編集ダイアログを表示したやりたい文字数</param>
        /// <param name="sectionStatementList">現在のセクションステートメントを格納したList</param>
        /// <param name="isSection">表示中のダイアログがセクションステートメント用かの判断</param>
        /// <param name="maxSectionStatementCountInPou">POU内のセクションステートメント章数上限値</param>
        /// <param name="sectionStatementCountInPou">POU内のセクションステートメント章数</param>
        /// <param name="maxSectionStatementCountInPrj">プロジェクト内のセクションステートメント章数上限値</param>
        /// <param name="sectionStatementCountInPrj">プロジェクト内のセクションステートメント章数</param>
        protected static Statement GetResultStatemendDialog(FollowCellDialogParam dialogParam,
                                                            CommentStorageType strageType,
                                                            string statementName,
                                                            int maxstringCount,
                                                            int maxSectionStringCount,
                                                            List<String> sectionStatementList,
                                                            bool isSection,
                                                            ulong maxSectionStatementCountInPou,
                                                            ulong sectionStatementCountInPou,
                                                            ulong maxSectionStatementCountInPrj,
                                                            ulong sectionStatementCountInPrj)
        {
            // The dialog view is disposed when the using block ends, after its text and data type
            // have been read.
            using (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.StatementNoteInDlgView dlg = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.StatementNoteInDlgView(dialogParam, strageType, statementName, maxstringCount, maxSectionStringCount,
                                                                                                                                                                                                          isSection, sectionStatementList, maxSectionStatementCountInPou, sectionStatementCountInPou,
                                                                                                                                                                                                          maxSectionStatementCountInPrj, sectionStatementCountInPrj))
            {
                DialogResult Result = dlg.ShowDialog();
                // Only OK produces a statement. Any other result returns null.
                if (DialogResult.OK == Result)
                {
                    // Each confirmed statement gets a new GuidId, so two statements with the same
                    // text stay separate.
                    return new Statement(new GuidId(), dlg.InDialogStatementNoteString, dlg.InDialogStatementNoteDataType);
                }
                else
                {
                    // The caller treats null as cancelled.
                    return null;
                }
            }
        }

        /// <summary>
        /// PIステートメント編集ダイアログ表示
        /// </summary>
        /// <param name="dialogParam">ダイアログ動作共通の処理に使用するパラメータ</param>
        /// <param name="strageType">編集ダイアログで取得するコメント格納先</param>
        /// <param name="pistatementName">ステートメント情報を取得するための名称</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="maxstringCount">編集ダイアログを表示したやりたい文字数</param>
        protected static PIStatement GetResultPIStatementDialog(FollowCellDialogParam dialogParam,
                                                                CommentStorageType strageType,
                                                                string pistatementName,
                                                                string deviceName,
                                                                int maxstringCount)
        {
            // This constructor overload takes the device name and no section-statement limits.
            using (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.StatementNoteInDlgView dlg = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.StatementNoteInDlgView(dialogParam, strageType, pistatementName, maxstringCount, deviceName))
            {
                DialogResult Result = dlg.ShowDialog();
                if (DialogResult.OK == Result)
                {
                    // A PIStatement is built without a GuidId, unlike Statement above.
                    return new PIStatement(dlg.InDialogStatementNoteString, dlg.InDialogStatementNoteDataType);
                }
                else
                {
                    // Any result other than OK gives null.
                    return null;
                }
            }
        }

        /// <summary>
        /// エディットモード切り替え(ステートメント)
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ChangeEditStatementMode(CommandParamBase commandParam)
        {
            // Each mode-switch command only sets the edit mode on the EditMode object carried by
            // the parameter.
            if (!(commandParam is ChangeEditModeCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as ChangeEditModeCommandParam).EditMode.SetEditMode(LadderEditorDefine.EditorEditMode.Statement);
        }

        /// <summary>
        /// エディットモード切り替え(ノート)
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ChangeEditNoteMode(CommandParamBase commandParam)
        {
            // Same check and cast as the statement mode, with Note as the target mode.
            if (!(commandParam is ChangeEditModeCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as ChangeEditModeCommandParam).EditMode.SetEditMode(LadderEditorDefine.EditorEditMode.Note);
        }

        /// <summary>
        /// エディットモード切り替え(コメント)
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void ChangeEditCommentMode(CommandParamBase commandParam)
        {
            // Same pattern, with Comment as the target mode.
            if (!(commandParam is ChangeEditModeCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as ChangeEditModeCommandParam).EditMode.SetEditMode(LadderEditorDefine.EditorEditMode.Comment);
        }

        /// <summary>
        /// エディットモード切り替え(回路素子)
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected override void RestoreEditMode(CommandParamBase commandParam)
        {
            // Same pattern, with Circuit as the target mode.
            if (!(commandParam is ChangeEditModeCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            (commandParam as ChangeEditModeCommandParam).EditMode.SetEditMode(LadderEditorDefine.EditorEditMode.Circuit);
        }

        #region Setter

        /// <summary>
        /// デバイスコメント削除
        /// </summary>
        /// <param name="param">セル位置情報</param>
        protected void DoDeleteDeviceComment(CommandParamBase param)
        {
            // Deleting a comment needs the cell position and the adapter, which the base cell
            // parameter provides.
            if (!(param is CellCommandParamBase))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellPram = param as CellCommandParamBase;

            ViewCell editViewCell = cellPram.LadderViewModel.GetCell(cellPram.CurrentBlockID, cellPram.CurrentGridPos);
            if (null == editViewCell)
            {
                // A missing cell is a programming error, while a cell that is not a single element
                // is ignored below.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            if (!(editViewCell is SingleCellElementViewCell))
            {
                // 個別素子以外は無視
                return;
            }
            SingleCellElementViewCell singleCellview = editViewCell as SingleCellElementViewCell;
            // An empty comment means there is nothing to delete, so the store is not written.
            if (singleCellview.Comment == string.Empty)
            {
                // 既に削除されている場合は処理しない
                return;
            }
            // Comments are stored per POU, so the owning POU is looked up from the body id.
            ulong pouId = cellPram.PlatformAdapter.GetParentPouId(cellPram.LdBodyId);
            // No label means the element uses a plain device, so its device comment is cleared
            // directly.
            if (string.IsNullOrEmpty(singleCellview.LabelName))
            {
                // デバイスの場合
                cellPram.PlatformAdapter.SetDeviceComment(pouId, singleCellview.DeviceName, string.Empty);
            }
            else
            {
                // ラベルの場合
                if (cellPram.PlatformAdapter.IsReferenceAssinedDeviceComment())
                {
                    // With assigned-device reference on, the label is mapped to its assigned
                    // device before choosing which comment to clear.
                    string targetLabel = cellPram.PlatformAdapter.GetAssingedDeviceForGlobalLabel(pouId, singleCellview.LabelName);
                    // When the label maps to a different assigned device, that device's comment is
                    // cleared. When it maps to itself, the label's own comment is cleared.
                    if (singleCellview.LabelName != targetLabel)
                    {
                        cellPram.PlatformAdapter.SetDeviceComment(pouId, targetLabel, string.Empty);
                    }
                    else
                    {
                        cellPram.PlatformAdapter.SetLabelCommentByLabelId(pouId, singleCellview.LabelName, string.Empty);
                    }
                }
                else
                {
                    // Without assigned-device reference, the label's own comment is cleared.
                    cellPram.PlatformAdapter.SetLabelCommentByLabelId(pouId, singleCellview.LabelName, string.Empty);
                }
            }
            return;
        }

        #endregion

        /// <summary>
        /// Shows the note dialog modally and returns a new Note on OK, or null on any other result.
        /// </summary>
        protected static Note GetResultNoteDialog(FollowCellDialogParam dialogParam, Mileria.GXW3.Domain.Managed.Lang.CommentStorageType strageType, string noteName, int maxstringCount)
        {
            using (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.StatementNoteInDlgView dlg = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.StatementNoteInDlgView(dialogParam, strageType, noteName, maxstringCount))
            {
                // ShowDialog blocks until the user closes the dialog.
                DialogResult Result = dlg.ShowDialog();
                if (DialogResult.OK == Result)
                {
                    // The note takes the text and data type read from the dialog before it is
                    // disposed.
                    return new Note(dlg.InDialogStatementNoteString, dlg.InDialogStatementNoteDataType);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// デバイスコメント編集ダイアログ
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        /// <param name="args">対象とするラベル名情報</param>
        protected virtual void DoShowDeviceCommentEditDialog(CommandParamBase commandParam, List<String> args)
        {
            // The comment dialog needs the rectangles and dialog control from
            // EditCellCommandParam.
            if (!(commandParam is EditCellCommandParam))
            {
                // キャストエラーはプログラミングエラー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            EditCellCommandParam param = commandParam as EditCellCommandParam;

            // args lists the names whose comments the dialog edits. DoEditSingleCellComment passes
            // exactly one.
            CommentDialogParam eParam = new CommentDialogParam(
                m_ladderProcessor,
                param.LadderViewModel,
                param.PlatformAdapter,
                param.PouId,
                param.CurrentBlockID,
                param.CurrentGridPos,
                new MoveCursorOriginator(param.SplitterControl),
                param.CellRectangle,
                param.LadderProgramRectangle,
                args);
            // The comment dialog is modal and writes the comments itself.
            param.DialogControl.ShowCircuitEditDialog(DialogType.CommentDialog, DialogMode.MODAL, eParam, null);
        }

        /// <summary>
        /// Shows the IST dialog modally and returns a Note on OK, or null on any other result.
        /// </summary>
        protected static Note GetResultIstDialog(FollowCellDialogParam dialogParam, CommentStorageType strageType, string szIstTitle, int maxstringCount)
        {
            //IST置換はダイアログ上の格納先をデバイスとして扱い、
            //結果には元の格納先を設定する
            CommentStorageType defStrageType = strageType;
            // The IST dialog always edits with peripheral (Shuhen) storage. The caller's storage type is
            // restored on the note it returns.
            strageType = CommentStorageType.Shuhen;
            using (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.IstInDlgView dlg = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.IstInDlgView(dialogParam, strageType, szIstTitle, maxstringCount))
            {
                // ShowDialog blocks until the dialog closes.
                DialogResult Result = dlg.ShowDialog();
                if (DialogResult.OK == Result)
                {
                    // The note is built from the text and data type the dialog holds.
                    Note notev = new Note(dlg.InDialogStatementNoteString, dlg.InDialogStatementNoteDataType);
                    notev.StorageType = defStrageType;
                    return notev;
                }
                else
                {
                    // A cancelled IST dialog gives null, as the other dialog helpers do.
                    return null;
                }
            }
        }

        /// <summary>
        /// commandParam is not looked at, because the error is raised unconditionally.
        /// </summary>
        protected override void EditComment(CommandParamBase commandParam)
        {
            // In this class, device comment editing from the command or the context menu always
            // raises this message.
            throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_SHOW_DEVICECOMMENT_DLG_ERROR);
        }

        /// <summary>
        /// The context-menu variant goes through EditComment and so raises the same error.
        /// </summary>
        protected override void EditCommentContextMenu(CommandParamBase commandParam)
        {
            EditComment(commandParam);
        }

        protected override void EditNote(CommandParamBase commandParam)
        {
            // Note editing is refused in the same way, and the context menu routes here too.
            throw new LDApplicationException(LDApplicationException.ErrorCode.Cant_Edit_Note);
        }

        /// <summary>
        /// Statement editing from the context menu does the same work as the command.
        /// </summary>
        protected override void EditStatementContextMenu(CommandParamBase commandParam)
        {
            EditStatement(commandParam);
        }

        /// <summary>
        /// The note context menu also ends in the Cant_Edit_Note error.
        /// </summary>
        protected override void EditNoteContextMenu(CommandParamBase commandParam)
        {
            EditNote(commandParam);
        }

        #endregion
        /// <summary>
        /// Runs the base mode change first, then starts argument editing unless the body is being
        /// monitored.
        /// </summary>
        protected override void ChengePrgWriteMode(CommandParamBase commandParam)
        {
            base.ChengePrgWriteMode(commandParam);
            // This flag ends true when the body is not being monitored, or when the parameter is
            // not a cell parameter. Only then is argument editing started after the base mode
            // change.
            bool IsMonitoring = true;
            // A parameter that is not a CellCommandParamBase gives null here and skips the
            // monitoring test.
            CellCommandParamBase cParam = commandParam as CellCommandParamBase;
            if (cParam != null && cParam.PlatformAdapter.IsMonitoring(cParam.LdBodyId))
            {
                IsMonitoring = false;
            }

            if (IsMonitoring)
            {
                // EditArgment receives the same parameter that the base call received.
                EditArgment(commandParam);
            }
        }

        /// <summary>
        /// This exposes the base mode change without the argument edit that the override adds.
        /// </summary>
        protected void ChengePrgWriteModeBase(CommandParamBase commandParam)
        {
            base.ChengePrgWriteMode(commandParam);
        }

        /// <summary>
        /// Returns false only when a type mismatch is found and the user declines the update.
        /// Otherwise it returns true.
        /// </summary>
        protected bool VariableUpdateCheck(PouCompositeGrid ladderBlockGrid, PouDef pouDef, UpdateFbFunCommadParam param)
        {
            // Here Equals means a mismatch was found. Outputs are checked only when the inputs all
            // match.
            bool Equals = false;
            // Inputs are compared against the block's input grids.
            Equals = CheckVariableType(pouDef.Ins, ladderBlockGrid.InGrids, param);
            if (!Equals)
            {
                // Outputs are compared against the block's output grids.
                Equals = CheckVariableType(pouDef.Outs, ladderBlockGrid.OutGrids, param);
            }
            // An update is refused only when a mismatch exists and the user answers No. Button2 is
            // the default.
            if (Equals && DialogResult.No == MessageBox.Show(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.DoNOTUpdateVariableType),
                ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_Z_WARNING),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the grid arguments by index against the POU's variables and returns true when any
        /// position mismatches. Later positions are still visited after a mismatch.
        /// </summary>
        private bool CheckVariableType(List<Variable> pouDef, List<ArgGrid> pouGrid, UpdateFbFunCommadParam param)
        {
            bool Equals = false;
            // The loop is bounded by the grid list, so extra variables beyond the grid count are
            // not checked.
            for (int item = 0; pouGrid.Count > item; item++)

            {
                // A grid argument with no variable at the same index also counts as a mismatch.
                // For example, 3 grids against 2 variables sets true at index 2.
                if (pouDef.Count > item)
                {
                    // LabelType from this label info decides whether the variable is bool.
                    LabelInfo labelInfo = param.PlatformAdapter.GetLabelInfo(pouDef[item]);
                    // A mismatch is a circuit-block argument bound to a non-bool variable, or a
                    // bool variable bound to some other argument kind.
                    if (((pouGrid[item] is CircuitBlockArgGrid) && !param.PlatformAdapter.IsBoolVariable(labelInfo.LabelType)) ||
                        (!(pouGrid[item] is CircuitBlockArgGrid) && param.PlatformAdapter.IsBoolVariable(labelInfo.LabelType)))
                    {
                        Equals = true;
                    }
                }
                else
                {
                    Equals = true;
                }
            }
            return Equals;
        }

        /// <summary>
        /// 仮NOP回路設定
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void SetNopTemporary(CommandParamBase commandParam)
        {
            // Application errors, including the one the dialog reports, pass through, and anything
            // else becomes a programming error.
            try
            {
                if (!(commandParam is NopTemporaryParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The same parameter object is handed to the dialog, which lets the dialog set
                // isError and errorCode on it.
                NopTemporaryParam param = commandParam as NopTemporaryParam;

                // 仮NOP回路設定ダイアログ表示
                NopTemporaryDialogParam tparam = new NopTemporaryDialogParam(
                        m_ladderProcessor,
                        param.LadderViewModel,
                        param.PlatformAdapter,
                        param.PouId,
                        param.CurrentBlockID,
                        param.CurrentGridPos,
                        new MoveCursorOriginator(param.SplitterControl),
                        param.Rectangle,
                        param.Rectangle,
                        param);

                // param.Rectangle is given for both rectangle arguments of the dialog parameter.
                param.DialogControl.ShowCircuitEditDialog(DialogType.NopTemporaryDialog, DialogMode.MODAL, tparam, null);
                // The dialog reports failure through the parameter, so the error is raised after
                // it closes.
                if (param.isError)
                {
                    // The error code the dialog set becomes the code of the application exception.
                    throw new LDApplicationException(param.errorCode);
                }
            }
            catch (LDApplicationException lde)
            {
                // The caller receives the same exception object.
                throw lde;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 回路変更設定
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ApplyModifyNopTemporary(CommandParamBase commandParam)
        {
            // Applying a temporary change needs the source positions, rectangle and selector from
            // NopTemporaryParam.
            try
            {
                if (!(commandParam is NopTemporaryParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The parameter supplies the positions and the rectangle passed to
                // ApplyModifyNopTemporary below.
                NopTemporaryParam param = commandParam as NopTemporaryParam;

                // 回路変更設定
                m_ladderProcessor.ApplyModifyNopTemporary(param.SourcePosList, param.Rectangle, new MoveCursorOriginator(param.SplitterControl));

                // 選択位置復元と描画更新は、ここで実施
                param.SelectCell.SelectAfterRowEdit();
            }
            catch (LDApplicationException lde)
            {
                // Application errors from the processor reach the caller unchanged.
                throw lde;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 回路変更解除
        /// </summary>
        /// <param name="commandParam"></param>
        protected override void ResetModifyNopTemporary(CommandParamBase commandParam)
        {
            // Resetting uses the same parameter type and order of steps as applying.
            try
            {
                if (!(commandParam is NopTemporaryParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                // The positions and rectangle select what ResetModifyNopTemporary reverts.
                NopTemporaryParam param = commandParam as NopTemporaryParam;

                // 回路変更解除
                m_ladderProcessor.ResetModifyNopTemporary(param.SourcePosList, param.Rectangle, new MoveCursorOriginator(param.SplitterControl));

                // 選択位置復元と描画更新は、ここで実施
                param.SelectCell.SelectAfterRowEdit();
            }
            catch (LDApplicationException lde)
            {
                // Application errors from the reset reach the caller unchanged.
                throw lde;
            }
            catch
            {
                // Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Adapter.LadderEditorManager.catchへ
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
    }
}
