/*
 * Runs the editor's cell-level commands. Most handlers check the runtime type of the
 * CommandParamBase, throw LDSystemException with PROGRAMMING_ERROR on a mismatch, cast it, and
 * pass the work to an object the parameter carries: a move or tab helper, an outline handler, the
 * platform adapter or m_ladderProcessor. Many handlers here are empty virtual methods that a
 * derived class can override. The mode-change handlers may first clear the Writing by Converting
 * option, then call SetPrgMode for the ladder body. Copy and Import pass LDApplicationException on
 * to the caller and turn any other failure into PROGRAMMING_ERROR.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    /// <summary>
    /// エディター固有のセルコマンドの各種処理を定義したクラス
    /// </summary>
    partial class CellCommandBase
    {
        /// <summary>
        /// エディタの処理を担うクラス
        /// </summary>
        #region 履歴操作
        /// <summary>
        /// インライン編集ボックスにジャンプするコマンドの実行
        /// </summary>
        /// <remarks>ジャンプ先：セルのパースポジション</remarks>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void JumpInlineSTBox(CommandParamBase commandParam)
        {
            // A parameter of any other type is a caller error and stops the command before any
            // grid access.
            if (!(commandParam is EditIstCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditIstCellCommandParam param =
                commandParam as EditIstCellCommandParam;

            #region 未使用の引数のワーニングを回避する
            ulong elementId = param.ElementId;
            #endregion

            // Inline ST boxes live only on an LDEditorGridControl. With any other grid control the
            // command does nothing and raises no error.
            if (param.GridControl is LDEditorGridControl)
            {
                LDEditorGridControl gridControl = param.GridControl as LDEditorGridControl;
                // Reads the view model object stored as the CellValue of the grid's current cell,
                // using its row and column.
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell cell =
                    gridControl[gridControl.CurrentCell.RowIndex, gridControl.CurrentCell.ColIndex].CellValue as ViewCell;

                // A merged cell is covered by HiddenViewCell entries, and LeftSpan is the distance
                // back to the owning cell. For example, current column 7 with LeftSpan 3 reads
                // column 4 on the same row.
                if (cell is HiddenViewCell)
                {
                    cell = gridControl
                        [gridControl.CurrentCell.RowIndex, gridControl.CurrentCell.ColIndex - (cell as HiddenViewCell).LeftSpan]
                        .CellValue as ViewCell;
                }

                // The resolved cell must be an IstViewCell. Its IstBlockId selects the inline
                // editor, so every cell of one block shares a single editor.
                ulong blockId = (cell as IstViewCell).IstBlockId;

                // An editor that already exists for the block is reused as it is. Only a missing
                // one is created and positioned.
                LDIstEditorControl istEditorControl = gridControl.GetIstEditorControl(blockId);
                if (istEditorControl == null)
                {
                    // PointToClient converts a screen point to grid client coordinates, so
                    // CellRectangle.Location is taken as a screen position. Its size is copied
                    // unchanged.
                    System.Drawing.Rectangle bounds = new System.Drawing.Rectangle();
                    bounds.Location = param.GridControl.PointToClient(param.CellRectangle.Location);
                    bounds.Size = param.CellRectangle.Size;

                    // Created at the current row and column with the final flag true. It is
                    // reparsed at once, before Jump is asked to move to param.JumpInfo.
                    istEditorControl = gridControl.CreateIstControl(bounds, blockId, gridControl.CurrentCell.RowIndex, gridControl.CurrentCell.ColIndex, true);
                    istEditorControl.ReparseNow();
                }
                istEditorControl.Jump(param.JumpInfo);
            }
        }
        /// <summary>
        /// 引数編集ダイアログを表示するコマンドの実行
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void EditArgment(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// 簡易編集ダイアログのコメントページを表示するコマンドの実行
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void SimpleEditComment(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// 簡易編集ダイアログの引数ページを表示するコマンドの実行
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void SimpleEditCommentArgment(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// 簡易編集ダイアログのポインタページを表示するコマンドの実行
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void SimpleEditCommentPointer(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// 簡易編集ダイアログの定数ページコマンドを表示するコマンドの実行
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void SimpleEditCommentVariable(CommandParamBase commandParam)
        {
        }
        #endregion

        #region 移動
        /// <summary>
        /// セルコマンドを移動させるときの処理。
        /// <para>console上で指定した矢印の方向にセルを移動します。</para>
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        internal void MoveCellCommand(CommandParamBase commandParam)
        {
            // Same guard as the other handlers: only a MoveCellCommandParam is accepted.
            if (!(commandParam is MoveCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            MoveCellCommandParam param =
                commandParam as MoveCellCommandParam;

            // The move itself is done by the helper object carried in the parameter, in the
            // direction given by its Derection property.
            param.MoveCellCommand.CellMove(param.Derection);
        }
        #endregion

        #region タブ
        /// <summary>
        /// コンソール上で指定した矢印方向にシンボルを移動させるときの処理
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        internal void MoveTabCommand(CommandParamBase commandParam)
        {
            if (!(commandParam is MoveTabCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            MoveTabCommandParam param =
                commandParam as MoveTabCommandParam;
            // If the splitter's active control is not an LDEditorGridControl, the cast gives null
            // and no symbol is moved.
            LDEditorGridControl gridControl = param.SplitterControl.ActiveControl as LDEditorGridControl;
            // TopRowIndex is captured before MoveSymbol runs. A different value afterwards means
            // the move scrolled the grid, and only then is the view recentred. A move within the
            // visible rows leaves the scroll position alone.
            if (gridControl != null)
            {
                //スクロール位置を取得
                int topRowIndex = gridControl.TopRowIndex;
                //移動
                param.MoveTabCommand.MoveSymbol(param.Direction, param.CurrentBlockID, param.CurrentGridPos);
                //スクロール位置が変わっていたら画面を中央へ
                if (topRowIndex != gridControl.TopRowIndex)
                {
                    gridControl.MoveScreenToCenter();
                }
            }
        }
        /// <summary>
        /// 罫線ダイアログの表示とセル枠表示の変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void EditLineCommand(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// 一つのセルでの罫線ダイアログの表示とセル枠表示の変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void EditLinesCommand(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// ダイアログなしでのセル枠表示の変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void EditVLineCommand(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// ラベルの表示タイプを表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void ShowCellChangeCombo(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// デバイス番号をインクリメントする（＋１する）
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void IncrementDevice(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// These four line-dialog handlers do nothing at this level; a derived class can override
        /// them.
        /// </summary>
        protected virtual void ShowEditVlineDlg(CommandParamBase commandParam)
        {
        }
        protected virtual void ShowEditHlineDlg(CommandParamBase commandParam)
        {
        }
        protected virtual void ShowDeleteVlineDlg(CommandParamBase commandParam)
        {
        }
        protected virtual void ShowDeleteHlineDlg(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// デバイス番号をディクリメントする（－１する）
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void DecrementDevice(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// 要素情報を変更する。
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void ChangeType(CommandParamBase commandParam)
        {
        }
        #endregion

        /// <summary>
        /// プログラムエディタ画面表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void ShowProgramEditor(CommandParamBase commandParam)
        {
            // Delegates to DoSplitShowProgramEditor with the unchanged parameter; no type check is
            // made here.
            DoSplitShowProgramEditor(commandParam);
        }
        /// <summary>
        /// デバイスコメントエディタ画面表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void ShowDeviceCommentEditor(CommandParamBase commandParam)
        {
            // Delegates to DoSplitShowDeviceCommentEditor with the unchanged parameter; no type
            // check is made here.
            DoSplitShowDeviceCommentEditor(commandParam);
        }

        /// <summary>
        /// デバイス総合検索画面表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void ShowDeviceAllSearch(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param =
                commandParam as CellCommandParamBase;
            // Looks up the cell at the current block and grid position. A missing cell, or one
            // that is not a ViewCell, gives null and is rejected below.
            ViewCell cell = param.LadderViewModel.GetCell(param.CurrentBlockID, param.CurrentGridPos) as ViewCell;
            if (cell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The search text is the cell's string formatted for device registration, computed
            // with the platform adapter. It goes straight to the platform's device search screen.
            string str = cell.GetCellStringForRegisterDevice(param.PlatformAdapter);
            param.PlatformAdapter.ShowDeviceAllSearch(str);
        }
        #region 編集

        #region 切り取り&貼り付け
        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void Copy(CommandParamBase commandParam)
        {
            try
            {
                // Two ways out of the try block. An LDApplicationException thrown by the processor
                // is rethrown. Every other exception becomes a new PROGRAMMING_ERROR, including
                // the one raised here for a wrong parameter type.
                if (!(commandParam is CopyCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                CopyCommandParam param =
                    commandParam as CopyCommandParam;

                // Copies the source positions inside param.Rectangle into param.DataObject.
                // IsClipboard is passed through from the parameter, the third argument is always
                // false here and the fifth is always null.
                m_ladderProcessor.Copy(param.SourcePosList, param.Rectangle, false, param.DataObject, null, param.IsClipboard);
            }
            catch (LDApplicationException ex)
            {
                throw ex;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion
        #region  インポート
        /// <summary>
        /// インポート
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void Import(CommandParamBase commandParam)
        {
            try
            {
                if (!(commandParam is ImportExportCommandParam))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                ImportExportCommandParam param =
                    commandParam as ImportExportCommandParam;

                // The importer is built from the processor's body id, the adapter, the splitter
                // and the file path. Import runs inside the try, so any failure that is not an
                // application exception reaches the caller as PROGRAMMING_ERROR.
                CSVFileImport import = new CSVFileImport(m_ladderProcessor.m_bodyId, param.PlatformAdapter, param.SplitterControl, param.FullPath);
                import.Import();
            }
            catch (LDApplicationException ex)
            {
                throw ex;
            }
            catch
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion
        #endregion

        #region 表示
        #region デバイスシンボルとラベル
        /// <summary>
        /// セルの表示：デバイスシンボルで表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void SetViewCellOneCell(CommandParamBase commandParam)
        {
            if (!(commandParam is ChangeLabelDispCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ChangeLabelDispCommandParam param =
                commandParam as ChangeLabelDispCommandParam;
            // Two steps in order. The display type is stored on the ladder body element, then the
            // label display handler is switched to the same mode. A NullReferenceException from
            // either step is reported as PROGRAMMING_ERROR, for example when no element is found
            // for LdBodyId. If the second step fails, the first has already been applied.
            try
            {
                param.PlatformAdapter.GetLdBodyElement(param.LdBodyId).DevLblDispType
                = DEV_LBL_DISP_TYPE.ONE_CELL;
                param.ChangeDispLabel.SetLabelDispMode(DEV_LBL_DISP_TYPE.ONE_CELL);
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion

        #region コメントとラベル
        /// <summary>
        /// セルの表示：コメントとラベル
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void SetViewCellCombineCell(CommandParamBase commandParam)
        {
            if (!(commandParam is ChangeLabelDispCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ChangeLabelDispCommandParam param =
                commandParam as ChangeLabelDispCommandParam;
            // Same two steps as the one-cell mode, but with MERGED_CELL. The element's display
            // type is set first and the handler is updated second.
            try
            {
                param.PlatformAdapter.GetLdBodyElement(param.LdBodyId).DevLblDispType
                = DEV_LBL_DISP_TYPE.MERGED_CELL;
                param.ChangeDispLabel.SetLabelDispMode(DEV_LBL_DISP_TYPE.MERGED_CELL);
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion

        #region ラベルの改行表示
        /// <summary>
        /// セルの表示：ラベルの改行表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void SetViewCellLineBreak(CommandParamBase commandParam)
        {
            if (!(commandParam is ChangeLabelDispCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ChangeLabelDispCommandParam param =
                commandParam as ChangeLabelDispCommandParam;
            // Same two steps with CARRIAGE_RETURN. A null element or null handler becomes
            // PROGRAMMING_ERROR after any step that already ran has taken effect.
            try
            {
                param.PlatformAdapter.GetLdBodyElement(param.LdBodyId).DevLblDispType
                = DEV_LBL_DISP_TYPE.CARRIAGE_RETURN;
                param.ChangeDispLabel.SetLabelDispMode(DEV_LBL_DISP_TYPE.CARRIAGE_RETURN);
            }
            catch (NullReferenceException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion
        /// <summary>
        /// バックスペースで削除
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void BackSpaceCellCommand(CommandParamBase commandParam)
        {
        }
        /// <summary>
        /// アウトライン折りたたみ/展開
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void OutlineCellOpenClose(CommandParamBase commandParam)
        {
            if (!(commandParam is OutlineOpenCloseCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            OutlineOpenCloseCommandParam param =
                commandParam as OutlineOpenCloseCommandParam;
            // Passes the parameter's outline list and ShowFlag to the handler, which decides what
            // each entry does.
            param.OutlineOpenCloce.OutlineOpenClose(param.OutlineList, param.ShowFlag);
        }
        /// <summary>
        /// アウトライン折りたたみ/展開(ドキュメント単位）
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void AllOutlineCellOpenClose(CommandParamBase commandParam)
        {
            if (!(commandParam is OutlineOpenCloseCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            OutlineOpenCloseCommandParam param =
                commandParam as OutlineOpenCloseCommandParam;
            // Makes exactly the same call as OutlineCellOpenClose. Any difference between the two
            // commands comes only from the list and flag the caller puts in the parameter.
            param.OutlineOpenCloce.OutlineOpenClose(param.OutlineList, param.ShowFlag);
        }
        /// <summary>
        /// アウトライン表示/非表示変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void ChangeOutlineCellView(CommandParamBase commandParam)
        {
            // Accepts only AllOutlineOpenCloseCommandParam, unlike the two outline handlers above.
            if (!(commandParam is AllOutlineOpenCloseCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            AllOutlineOpenCloseCommandParam param =
                commandParam as AllOutlineOpenCloseCommandParam;
            // Toggles the Disp_Outline option. When it is currently on, OutlineOpenClose is first
            // called with false on the parameter's list, while outlines are still shown. When it
            // is currently off, the option is simply set to true with no outline call.
            bool trueFlag = param.PlatformAdapter.LadderOptionAccessor.Disp_Outline;
            if (trueFlag)
            {
                param.OutlineOpenCloce.OutlineOpenClose(param.OutlineList, false);
            }
            param.PlatformAdapter.LadderOptionAccessor.Disp_Outline = !trueFlag;
        }
        #endregion

        #region Read-Write
        #region コンパイル
        #region Readモード
        /// <summary>
        /// Readスキャンの変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void ChangePrgReadMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param =
                commandParam as CellCommandParamBase;

            // The confirmation runs before the mode change so the option can be cleared first.
            // SetPrgMode then sets READ whatever the user answers.
            ShowRevertWritingByConvertingOptionConfirmDialog(param);
            param.PlatformAdapter.SetPrgMode(param.LdBodyId, LD_MODE_TYPE.READ);
        }
        #endregion

        #region Writeモード
        /// <summary>
        /// Writeスキャンの変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void ChengePrgWriteMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param =
                commandParam as CellCommandParamBase;

            // Same order as the read handler: the confirmation comes first, and the WRITE mode is
            // applied whatever the answer.
            ShowRevertWritingByConvertingOptionConfirmDialog(param);
            param.PlatformAdapter.SetPrgMode(param.LdBodyId, LD_MODE_TYPE.WRITE);
        }
        #endregion

        /// <summary>
        /// メッセージボックスを表示して、Writing by Converting のオプション設定を取り消す。
        /// Fix & Isolate で とりあえずラダー以外から現状編集しているモードを取得できないため、4 固定
        /// </summary>
        /// <param name="param">コマンドのパラメータ</param>
        private void ShowRevertWritingByConvertingOptionConfirmDialog(CellCommandParamBase param)
        {
            // The conditions short-circuit from left to right. The dialog appears only when this
            // body is in MONITOR_WRITE_MODE, mode change is enabled and Writing by Converting is
            // on. Only a Yes answer clears the option; any other result leaves it set.
            if (LD_MODE_TYPE.MONITOR_WRITE_MODE == param.PlatformAdapter.GetPrgMode(param.LdBodyId) &&
                param.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change &&
                param.PlatformAdapter.CommonOptionAccessor.WritingByConverting &&
                DialogResult.Yes == LDEditorErrorMessage.ShowOKCancelDialog(GXW3StringID.Ladder_Message_002106, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                param.PlatformAdapter.CommonOptionAccessor.WritingByConverting = false;
            }
        }

        /// <summary>
        /// メッセージボックスを表示して、Writing by Converting のオプション設定を取り消す。
        /// </summary>
        /// <param name="param">コマンドのパラメータ</param>
        private void ShowRevertWritingByConvertingOptionConfirmDialogAllMode(CellCommandParamBase param)
        {
            // Same checks and outcome as the method above, except that the monitor-write test asks
            // the adapter through IsMonitorWriteMode instead of reading this body's mode.
            if (param.PlatformAdapter.IsMonitorWriteMode() &&
                param.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change &&
                param.PlatformAdapter.CommonOptionAccessor.WritingByConverting &&
                DialogResult.Yes == LDEditorErrorMessage.ShowOKCancelDialog(GXW3StringID.Ladder_Message_002106, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                param.PlatformAdapter.CommonOptionAccessor.WritingByConverting = false;
            }
        }
        #endregion

        #region モニタリード
        /// <summary>
        /// モニタリードスキャンに変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void ChangeMonReadMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param =
                commandParam as CellCommandParamBase;

            ShowRevertWritingByConvertingOptionConfirmDialog(param);
            param.PlatformAdapter.SetPrgMode(param.LdBodyId, LD_MODE_TYPE.MONITOR);
        }
        #endregion

        #region モニタライト
        /// <summary>
        /// モニタライトスキャンに変更
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        private void ChangeMonWriteMode(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase param =
                commandParam as CellCommandParamBase;

            // With Enable_Mode_Change off, no dialog or check runs and the body goes straight to
            // MONITOR_WRITE_MODE. With it on, the mode is set only after the dialog returns OK and
            // any verification steps pass. Every early return leaves the mode unchanged.
            if (param.PlatformAdapter.LadderOptionAccessor.Enable_Mode_Change)
            {
                // The dialog receives the processor, view model, adapter, body id, the current
                // block and grid position, and a cursor originator on the splitter. The using
                // block disposes the dialog on every return path.
                using (MonitorWriteModeChangeConfirmForm dialog =
                              new MonitorWriteModeChangeConfirmForm(new DialogParamBase(
                              m_ladderProcessor,
                              param.LadderViewModel,
                              param.PlatformAdapter,
                              param.LdBodyId,
                              param.CurrentBlockID,
                              param.CurrentGridPos,
                              new MoveCursorOriginator(param.SplitterControl))))
                {
                    // The owner window is the splitter's parent, cast to IWin32Window.
                    DialogResult ret = dialog.ShowDialog(param.SplitterControl.Parent as IWin32Window);
                    // Any result other than OK cancels the whole command.
                    if (DialogResult.OK == ret)
                    {
                        // Verification runs only when the dialog's bDoVerify flag is set.
                        // Otherwise the dialog's options are applied and the mode changes with no
                        // pre-check.
                        if (dialog.bDoVerify == true)
                        {
                            bool retPreCheckOfMonitorWriteModeChange = false;

                            // Walks up from the body element: the body's parent should be an IPou,
                            // and the POU's parent is the candidate program file. One IUserFolder
                            // level is skipped when that folder itself has a parent.
                            IPou pou = param.PlatformAdapter.GetLdBodyElement(param.LdBodyId).Parent as IPou;
                            if (null != pou)
                            {
                                IElement parentElement = pou.Parent;
                                if (null != parentElement)
                                {
                                    if (parentElement is IUserFolder && null != parentElement.Parent)
                                    {
                                        parentElement = parentElement.Parent;
                                    }
                                    // Only a program file element is checked, through
                                    // ICodeConvertController obtained from a new ServiceProvider.
                                    // The call passes the element's id, its type as ulong, and its
                                    // name. Any other parent ends the command with no mode change.
                                    if (IsProgramFileElement(parentElement))
                                    {
                                        ICodeConvertController codeConvertController;
                                        new ServiceProvider().ProvideService<ICodeConvertController>(out codeConvertController);
                                        retPreCheckOfMonitorWriteModeChange =
                                            codeConvertController.PreCheckMonitorWriteModeChange(parentElement.ElemId, (ulong)parentElement.Type, parentElement.Name);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else if (string.Empty == param.PlatformAdapter.GetProgramNameByBodyId(param.LdBodyId))
                                {
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }

                            // The result flag stays false when the POU has no parent and the
                            // body's program name is the empty string. For example, POU found,
                            // parent null, name "" reaches this point unchecked, so the warning
                            // below is shown.
                            if (!retPreCheckOfMonitorWriteModeChange)
                            {
                                string message = "";
                                ST_PARAM_CPU_INFO cpuInfo = param.PlatformAdapter.GetCpuInfo();
                                // The warning text depends on the CPU execution mode: the
                                // redundant variant is used only for ExecMode.Redundant.
                                if (ST_PARAM_CPU_INFO.ExecMode.Redundant != cpuInfo.iExecMode)
                                {
                                    message = MESSAGE_ERROR_PRECHK_CHANGE_MONITORWRITEMODE;
                                }
                                else
                                {
                                    message = MESSAGE_ERROR_PRECHK_CHANGE_MONITORWRITEMODE_REDUNDANT;
                                }
                                // The default button is Button2, No. Only an explicit Yes goes on
                                // to apply the dialog options and change the mode.
                                DialogResult result = MessageBox.Show(message, GXW3_TITLE,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (DialogResult.Yes != result)
                                {
                                    // 何もしない（ベリファイを実行しない）
                                    return;
                                }
                            }
                        }
                        //ＯＫを押したときはObjectにパラメータをわたす。
                        dialog.ApplyOption();
                    }
                    else
                    {
                        // A result other than OK from the confirmation form leaves the mode
                        // unchanged.
                        return;
                    }
                }
            }
            //モニタライトスキャンに変更
            param.PlatformAdapter.SetPrgMode(param.LdBodyId, LD_MODE_TYPE.MONITOR_WRITE_MODE);
        }
        #endregion
        #endregion
        #region モニタリング
        /// <summary>
        /// モニタ値書き込みダイアログを表示
        /// </summary>
        /// <param name="commandParam">コマンドのパラメータ</param>
        protected virtual void SetMonitorValue(CommandParamBase commandParam)
        {
            // Passes the parameter unchanged to WriteMonitorValue; no type check is made here.
            WriteMonitorValue(commandParam);
        }
        #endregion
    }
}
