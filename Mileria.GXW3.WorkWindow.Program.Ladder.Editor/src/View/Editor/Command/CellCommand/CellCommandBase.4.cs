/*
 * These are command handlers for the ladder editor grid. Each handler receives a CommandParamBase,
 * checks that it is the concrete parameter type it needs, and throws LDSystemException with
 * PROGRAMMING_ERROR if it is not. It then works through the view model, the platform adapter, a
 * dialog or the active grid control. The handlers collect device data for ShowOffMonFind and cell
 * strings for the search, register, cross-reference and data flow dialogs, and read function block
 * instance data. Others drive the all-statement dialog instance, place the context menu, toggle
 * display options and jump between circuits. Many virtual members are empty hooks for derived
 * classes to fill in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    internal partial class CellCommandBase
    {
        /// <summary>
        /// オフモニファインド表示処理
        /// </summary>
        /// <param name="commandParam"></param>
        protected void ShowOffMonFind(CommandParamBase commandParam)
        {
            // A RegistWatchCommandParam is required because it carries RegistElementInfo and the
            // view model. A null commandParam also fails this is-check and throws, so the null
            // branch in CreateOffMonFindInfo is never reached from here.
            if (!(commandParam is RegistWatchCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            RegistWatchCommandParam realCommandParam = (RegistWatchCommandParam)commandParam;
            // The device list is built in full before the find view opens. It is passed together
            // with IsMonitoring for the body id held by m_ladderProcessor, so the find view learns
            // whether that body is currently being monitored.
            List<OffMonDeviceInfo> offMonDevinfo = CreateOffMonFindInfo(realCommandParam);

            // オフモニファインド起動
            realCommandParam.PlatformAdapter.ShowOffMonFind(
                realCommandParam.PlatformAdapter.IsMonitoring(this.m_ladderProcessor.m_bodyId), offMonDevinfo);
        }

        /// <summary>
        /// オフモニファインド用のデバイス情報リストを作成する
        /// </summary>
        /// <param name="param">パラメーターオブジェクト</param>
        /// <returns>デバイス情報リスト</returns>
        private List<OffMonDeviceInfo> CreateOffMonFindInfo(RegistWatchCommandParam param)
        {

            // A null parameter returns null instead of throwing, so direct callers must handle a
            // null list. A non-null parameter always yields a list, possibly empty.
            if (param == null)
            {
                return null;
            }
            // This accumulator is shared across every block and cell below. It is passed by ref
            // into CreateRegistWatchInfo, so entries appear in block order and then in position
            // order within each block.
            List<ST_AUTO_REGIST_INFO> registInfos = new List<ST_AUTO_REGIST_INFO>();
            // 選択グリッドの登録情報を作成
            foreach (Tuple<Id, List<GridPos>> tupleCell in param.RegistElementInfo)
            {
                // Each tuple pairs a block id with the selected positions in that block.
                Id blockId = tupleCell.Item1;
                List<GridPos> gridPos = tupleCell.Item2;
                // A null position list means the whole block. For example, a tuple (blockId, null)
                // is expanded to every view position returned by GetAllViewPos(blockId).
                if (gridPos == null)
                {
                    gridPos = param.LadderViewModel.GetAllViewPos(blockId);
                }
                foreach (GridPos pos in gridPos)
                {
                    // Each cell at the listed position is handed to CreateRegistWatchInfo together
                    // with its block id and the shared list.
                    ViewCell viewCell = param.LadderViewModel.GetCell(blockId, pos);
                    this.CreateRegistWatchInfo(param, viewCell, ref registInfos, blockId);
                }
            }
            // Each ST_AUTO_REGIST_INFO is converted one to one into an OffMonDeviceInfo, keeping
            // order. If no register info was collected, the result is an empty list, not null.
            List<OffMonDeviceInfo> offMonDevinfo = new List<OffMonDeviceInfo>();
            for (int i = 0; i < registInfos.Count; i++)
            {
                OffMonDeviceInfo work = new OffMonDeviceInfo();
                // DataKind is cast straight to EnumDeviceType, so the numeric values of the two
                // must line up. No range check happens here.
                work.DeviceType = (EnumDeviceType)registInfos[i].DataKind;
                work.DataName = registInfos[i].DataName;
                work.DispDataType = registInfos[i].iDispDataType;
                // Both the element id and the body element id are copied unchanged, so the find
                // view can map each entry back to its ladder element.
                work.ElementID = registInfos[i].ElementID;
                work.BodyElementID = registInfos[i].BodyElementID;
                offMonDevinfo.Add(work);
            }
            return offMonDevinfo;
        }

        /// <summary>
        /// デバイスの登録の文字列を取得する
        /// </summary>
        /// <returns>検索文字列リスト</returns>
        private List<string> GetSearchStringListForRegisterDevice(RegisterDeviceCommandParam cellCommandParam)
        {
            // A null ViewCellList counts as a programming error. An empty list simply produces an
            // empty result.
            List<ViewCell> viewCellList = cellCommandParam.ViewCellList;
            if (viewCellList == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 利用者文字列リスト
            HashSet<string> userStringList = new HashSet<string>();

            // セルデータ取得
            foreach (ViewCell viewCell in viewCellList)
            {
                // Each cell produces its own register-device string through the platform adapter.
                // Null and empty strings are dropped.
                string cellString = viewCell.GetCellStringForRegisterDevice(cellCommandParam.PlatformAdapter);
                if (!string.IsNullOrEmpty(cellString))
                {
                    // The HashSet removes duplicates. If three cells yield the same string, only
                    // one entry survives.
                    userStringList.Add(cellString);
                }
            }

            // The order of the returned list follows the HashSet enumeration, which is not
            // guaranteed to match the order of the cells.
            List<string> list = new List<string>(userStringList);

            return list;
        }

        /// <summary>
        /// 検索文字列を取得する
        /// </summary>
        /// <returns>検索文字列リスト</returns>
        protected virtual List<string> GetSearchStringList(CellCommandParamBase cellCommandParam)
        {
            // セルデータ取得
            ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
            // The cell at CurrentBlockID and CurrentGridPos must exist. A null result from GetCell
            // is treated as a programming error.
            if (viewCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // GetCellStringForSearch is not filtered here, unlike the register-device variant.
            string cellString = viewCell.GetCellStringForSearch(cellCommandParam.PlatformAdapter);

            // The result always has exactly one element, even when cellString is null or empty.
            return new List<string>() { cellString };
        }

        /// <summary>
        /// 相互参照ダイアログ用に現在のセルの文字列を取得する
        /// </summary>
        /// <param name="cellCommandParam">セルコマンドパラメータ</param>
        /// <returns>文字列リスト</returns>
        protected virtual List<string> GetSearchStringListForCrossReference(CellCommandParamBase cellCommandParam)
        {
            // セルデータ取得
            ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
            // As in GetSearchStringList, a missing current cell throws instead of returning an
            // empty list.
            if (viewCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The cell itself decides how many strings it contributes for cross reference. The
            // list is returned unchanged, with no de-duplication or filtering.
            List<string> viewCellStrList = viewCell.GetCellStringForSearchList(cellCommandParam.PlatformAdapter);

            return viewCellStrList;
        }

        /// <summary>
        /// データフロー解析ダイアログ用に現在のセルの文字列を取得する
        /// </summary>
        /// <param name="cellCommandParam">セルコマンドパラメータ</param>
        /// <returns>文字列リスト</returns>
        protected virtual List<string> GetSearchStringListForDataFlowAnalysis(CellCommandParamBase cellCommandParam)
        {
            // セルデータ取得
            ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
            // The same current-cell rule applies here as for search and cross reference.
            if (viewCell == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // This is a separate ViewCell method from the cross-reference one, so the two dialogs
            // can receive different string sets for the same cell.
            List<string> viewCellStrList = viewCell.GetCellStringForDataFlowAnalysis(cellCommandParam.PlatformAdapter);

            return viewCellStrList;
        }

        /// <summary>
        /// ファンクションブロック挿入の設定データを取得する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        /// <param name="fbInstanceLabelId">FBインスタンスラベルID</param>
        /// <param name="fbInstanceName">FBインスタンス名称</param>
        /// <param name="fbInstanceTypeName">FBインスタンスタイプ名称</param>
        /// <param name="tagDataInstanceLabelId">TAGデータインスタンスラベルID</param>
        /// <param name="tagDataInstanceName">TAGデータインスタンス名称</param>
        /// <param name="tagDataInstanceTypeName">TAGデータインスタンスタイプ名称</param>
        internal void GetSettingDataForFBProperty(CommandParamBase commandParam,
            out ulong fbInstanceLabelId, out string fbInstanceName, out string fbInstanceTypeName,
            out ulong tagDataInstanceLabelId, out string tagDataInstanceName, out string tagDataInstanceTypeName)
        {
            // All six out values are assigned first. This satisfies the compiler on every return
            // path, and it means 0 and empty strings are what a caller receives when the current
            // cell is not a function block.
            fbInstanceLabelId = 0;
            fbInstanceName = string.Empty;
            fbInstanceTypeName = string.Empty;
            tagDataInstanceLabelId = 0;
            tagDataInstanceName = string.Empty;
            tagDataInstanceTypeName = string.Empty;

            // The type check comes after the defaults. Any non-cell parameter, including null,
            // throws.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
            // Any cell that is not a FunctionBlockViewCell, or a null cell, returns quietly with
            // all outputs left at their defaults.
            if (!(viewCell is FunctionBlockViewCell))
            {
                return;
            }
            FunctionBlockViewCell fbvc = viewCell as FunctionBlockViewCell;

            // The instance name comes from InstanceName and the type name from DataName. Both are
            // set before the label lookup, so they are filled even if the label is not found.
            fbInstanceName = fbvc.InstanceName;
            fbInstanceTypeName = fbvc.DataName;

            //IntellisenseAnalyzerを作る
            using (IntellisenseAnalyzer analyzer = new IntellisenseAnalyzer())
            {
                // Initialize must run with the body id before GetLabelInfo. The using block
                // disposes the analyzer once the lookup is finished.
                analyzer.Initialize(cellCommandParam.LdBodyId);
                LabelInfo labelInfo = analyzer.GetLabelInfo(fbInstanceName);
                // If no label matches the instance name, fbInstanceLabelId stays 0 while the two
                // names are already set.
                if (labelInfo != null)
                {
                    // The label is cast to DefinedLabel and its Id to LabelId. Only the ElementId
                    // part of that id is returned.
                    fbInstanceLabelId = (((DefinedLabel)labelInfo.Label).Id as LabelId).ElementId;
                }
            }
        }

        /// <summary>
        /// 記憶タイプ変更
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void ChangeStrageType(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// ライトモード変更
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void ChangeWriteMode(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// パルスフラグ変更
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void ChangePFN(CommandParamBase commandParam)
        {
        }

        /// <summary>
        /// 全行文表示ダイアログ表示
        /// </summary>
        /// <param name="commandParam"></param>
        private void ShowAllStatementDlg(CommandParamBase commandParam)
        {
            // A CellCommandParamBase is needed for LdBodyId, PlatformAdapter and SplitterControl.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // The form is obtained through the static GetDialogInstance rather than constructed
            // here. The show, update and hide handlers all go through this same call.
            AllStatementView allStatementViewForm = AllStatementView.GetDialogInstance();
            // The search-menu initializer is used here. UpdateAllStatementDlg uses
            // InitializeDialog instead.
            allStatementViewForm.InitializeDialogFromSearchMenu(cellCommandParam.LdBodyId, cellCommandParam.PlatformAdapter);
            // The form is hidden first and then shown again, with the parent of the splitter
            // control as its owner.
            allStatementViewForm.Hide();
            allStatementViewForm.Show(cellCommandParam.SplitterControl.Parent);
            // After display, the statement list is refreshed unconditionally by passing true, and
            // then the form takes focus.
            allStatementViewForm.UpDatestatemendList(true);
            allStatementViewForm.Focus();
        }

        /// <summary>
        /// 全行文表示ダイアログ：画面更新
        /// </summary>
        /// <param name="commandParam"></param>
        private void UpdateAllStatementDlg(CommandParamBase commandParam)
        {
            // The type check guards access to LdBodyId and PlatformAdapter below.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            AllStatementView allStatementViewForm = AllStatementView.GetDialogInstance();

            // The form is reinitialized for the current body. The list is then refreshed only as
            // far as IsUpdateDispStatementList reports.
            allStatementViewForm.InitializeDialog(cellCommandParam.LdBodyId, cellCommandParam.PlatformAdapter);
            allStatementViewForm.UpDatestatemendList(allStatementViewForm.IsUpdateDispStatementList());
        }

        /// <summary>
        /// 全行文表示ダイアログ非表示
        /// </summary>
        /// <param name="commandParam"></param>
        private void HideAllStatementDlg(CommandParamBase commandParam)
        {
            // The parameter is only checked, not used. A wrong type still throws before the form
            // is touched.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            AllStatementView allStatementViewForm = AllStatementView.GetDialogInstance();
            // The form is only hidden, so the instance obtained from GetDialogInstance remains
            // available for a later show or update.
            allStatementViewForm.Hide();
        }

        /// <summary>
        /// コンテキストメニュー表示
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void ShowContextMenu(CommandParamBase commandParam)
        {
            // Only a ContextMenuCommandParam carries the menu strip, the sender and the click
            // arguments.
            if (!(commandParam is ContextMenuCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            ContextMenuCommandParam realCommandParam = commandParam as ContextMenuCommandParam;
            // A missing menu strip is a programming error rather than a silent no-op.
            if (realCommandParam.ContextMenuStrip == null)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The current cursor position in screen coordinates is the fallback, used when Sender
            // is not a Control.
            Point point = Cursor.Position;
            if (realCommandParam.Sender is Control)
            {
                // The click location is in the sender's client coordinates, so it is converted to
                // screen coordinates to match Screen.Bounds.
                point = (realCommandParam.Sender as Control).PointToScreen(realCommandParam.ClickEventArgs.MouseEventArgs.Location);
            }

            // A true value opens the menu to the right. It stays true if no screen contains
            // point.X.
            bool isWork = true;
            Screen[] screens = Screen.AllScreens;
            foreach (Screen scr in screens)
            {
                // The first screen whose horizontal span X through X+Width-1 contains point.X is
                // used. The Y coordinate is not checked.
                if (scr.Bounds.X <= point.X)
                {
                    if ((scr.Bounds.X + scr.Bounds.Width - 1) >= point.X)
                    {
                        // If the menu's right edge would reach or pass the screen's last column,
                        // it opens leftward. Example: Bounds.X 0, Width 1920, point.X 1800, menu
                        // width 150 gives 1950 >= 1919, so it opens left. With point.X 1000 it
                        // gives 1150 < 1919, so it opens right.
                        if ((point.X + realCommandParam.ContextMenuStrip.Bounds.Width) >= (scr.Bounds.X + scr.Bounds.Width - 1))
                        {
                            isWork = false;
                            break;
                        }
                        // The loop stops at the first containing screen whether or not the menu
                        // fits, so later screens are never checked.
                        break;
                    }
                }
            }

            if (isWork)
                realCommandParam.ContextMenuStrip.Show(point, ToolStripDropDownDirection.Right);
            else
                realCommandParam.ContextMenuStrip.Show(point, ToolStripDropDownDirection.Left);
        }

        /// <summary>
        /// コメント表示を変更する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ChangeShowComment(CommandParamBase commandParam)
        {
            // ChangeShowCommentParam supplies the view command, the comment setting and the
            // selection helper.
            if (!(commandParam is ChangeShowCommentParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ChangeShowCommentParam realCommandParam = commandParam as ChangeShowCommentParam;
            // The view is refreshed with the new comment setting first. The selection is restored
            // only after that refresh.
            realCommandParam.ViewCommand.RefreshView(realCommandParam.ChangeComment);
            realCommandParam.SelectCell.SelectAfterRowEdit();
        }

        /// <summary>
        /// 表示ガイド線表示を変更する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ChangeShowDisplayGrid(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The option is inverted in place, so two calls restore the original value. This
            // method triggers no redraw itself.
            CellCommandParamBase realCommandParam = commandParam as CellCommandParamBase;

            // プラットフォームオプションアクセサ
            realCommandParam.PlatformAdapter.LadderOptionAccessor.ShowDisplayGridOption = !realCommandParam.PlatformAdapter.LadderOptionAccessor.ShowDisplayGridOption;
        }

        /// <summary>
        /// ラダー上で選択している文を表示する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        private void ShowSelectedStatement(CommandParamBase commandParam)
        {
            // Only ShowSelectedStatementParam carries the ScopeCommand that is refreshed below.
            if (!(commandParam is ShowSelectedStatementParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            ShowSelectedStatementParam realCommandParam = commandParam as ShowSelectedStatementParam;
            realCommandParam.ScopeCommand.RefreshView();
        }

        /// <summary>
        /// 回路挿入ダイアログ表示処理
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void ShowCircuitDialog(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 新規回路作成ダイアログ表示処理
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void ShowNewCircuitDialog(CommandParamBase commandParam)
        {
            //派生先で実装
        }



        /// <summary>
        /// ジャンプダイアログ表示
        /// </summary>
        /// <param name="commandParam">表示時に必要な情報を引き渡す為の入れ物</param>
        private void ShowJumpDlg(CommandParamBase commandParam)
        {
            // The jump dialog needs the fields of EditCellCommandParam, such as PouId, the cell
            // and program rectangles, and InputChar.
            if (!(commandParam is EditCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The dialog parameter bundles the current block and position, a MoveCursorOriginator
            // over the splitter control, and the rectangles. It is then shown modally through
            // DialogControl with the JumpDialog type.
            EditCellCommandParam editCellCommandParam = commandParam as EditCellCommandParam;

            // ジャンプダイアログ用パラメータ生成
            JumpDialogParam jumpDialogParam = new JumpDialogParam(this.m_ladderProcessor,
                editCellCommandParam.LadderViewModel,
                editCellCommandParam.PlatformAdapter,
                editCellCommandParam.PouId,
                editCellCommandParam.CurrentBlockID,
                editCellCommandParam.CurrentGridPos,  // 復帰時に使用する
                new MoveCursorOriginator(editCellCommandParam.SplitterControl),
                editCellCommandParam.CellRectangle,
                editCellCommandParam.LadderProgramRectangle,
                editCellCommandParam.LdBodyId,
                editCellCommandParam.InputChar
                );

            // ジャンプダイアログ表示
            editCellCommandParam.DialogControl.ShowCircuitEditDialog(DialogType.JumpDialog, DialogMode.MODAL, jumpDialogParam, null);
        }


        /// <summary>
        /// 次回路ジャンプ
        /// </summary>
        /// <param name="commandParam"></param>
        private void JumpNextDown(CommandParamBase commandParam)
        {
            // The method acts only when SplitterControl is an LDEditorSplitterControl whose
            // ActiveControl is an LDEditorGridControl. Otherwise it returns without doing
            // anything, after this type check.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 引数取得
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 編集前ラダー回路が存在しているスプリッターコントロール、アクティブなグリッドコントロールで発動
            if (cellCommandParam.SplitterControl is LDEditorSplitterControl &&
                cellCommandParam.SplitterControl.ActiveControl is LDEditorGridControl)
            {
                // 全ビューの範囲参照情報（オレンジ色表示）を削除
                cellCommandParam.PlatformAdapter.RemovePosScope(cellCommandParam.LdBodyId);

                // 次回路へジャンプ
                Id nextCircuitBlockId = cellCommandParam.PlatformAdapter.GetNextCircuitBlockId(cellCommandParam.CurrentBlockID, cellCommandParam.LdBodyId);
                // When there is no next circuit, the target falls back to the current block. At
                // the last circuit, the cursor therefore moves to the start position of its own
                // block.
                if (nextCircuitBlockId == null)
                {
                    nextCircuitBlockId = cellCommandParam.CurrentBlockID;
                }
                // The target is always GridPos(Col_StepNum_Cell - 1, 0), wherever the cursor was
                // in the current block.
                GridPos gridPos = new GridPos(LadderEditorDefine.Col_StepNum_Cell - 1, 0);
                // アクティブなグリッドコントロールで実行
                LDEditorGridControl gridControl = cellCommandParam.SplitterControl.ActiveControl as LDEditorGridControl;

                // 現在のTopRowIndexを保持しておく
                int oldTopRowIndex = gridControl.TopRowIndex;

                // TopRowIndex is read before this call so that any scroll caused by the jump can
                // be detected.
                gridControl.Jump(nextCircuitBlockId, gridPos);

                // The view is centered only if the jump scrolled the grid. For example, if
                // TopRowIndex changes from 40 to 120 it is centered; if the target was already
                // visible and the index stays the same, the view is left as it is.
                if (oldTopRowIndex != gridControl.TopRowIndex)
                {
                    gridControl.MoveScreenToCenter();
                }
            }
        }

        /// <summary>
        /// 前回路ジャンプ
        /// </summary>
        /// <param name="commandParam"></param>
        private void JumpNextUp(CommandParamBase commandParam)
        {
            // This mirrors JumpNextDown step for step, except that the target comes from
            // GetPrevCircuitBlockId.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 引数取得
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // 編集前ラダー回路が存在しているスプリッターコントロール、アクティブなグリッドコントロールで発動
            if (cellCommandParam.SplitterControl is LDEditorSplitterControl &&
                cellCommandParam.SplitterControl.ActiveControl is LDEditorGridControl)
            {
                // 全ビューの範囲参照情報（オレンジ色表示）を削除
                cellCommandParam.PlatformAdapter.RemovePosScope(cellCommandParam.LdBodyId);

                // 前回路へジャンプ
                Id nextCircuitBlockId = cellCommandParam.PlatformAdapter.GetPrevCircuitBlockId(cellCommandParam.CurrentBlockID, cellCommandParam.LdBodyId);
                // At the first circuit there is no previous block, so the jump stays within the
                // current block.
                if (nextCircuitBlockId == null)
                {
                    nextCircuitBlockId = cellCommandParam.CurrentBlockID;
                }
                // This is the same fixed target position as JumpNextDown, so up and down jumps
                // land at the same spot in a block.
                GridPos gridPos = new GridPos(LadderEditorDefine.Col_StepNum_Cell - 1, 0);
                // アクティブなグリッドコントロールで実行
                LDEditorGridControl gridControl = cellCommandParam.SplitterControl.ActiveControl as LDEditorGridControl;

                // 現在のTopRowIndexを保持しておく
                int oldTopRowIndex = gridControl.TopRowIndex;

                gridControl.Jump(nextCircuitBlockId, gridPos);

                // As for the downward jump, centering happens only when TopRowIndex changed.
                if (oldTopRowIndex != gridControl.TopRowIndex)
                {
                    gridControl.MoveScreenToCenter();
                }
            }
        }

        /// <summary>
        /// 行番号編集ダイアログ表示
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void ShowEditStatementNoteDialog(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 挿入
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void InsertCol(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void DeleteCol(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 挿入（上段）
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void InsertRow(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 削除（上段）
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void DeleteRow(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 一つ前の操作を元に戻す
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void UndoCommand(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 一つ前の操作をやり直す
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void RedoCommand(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 取り消し可能内容を取得
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void GetUndoable(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// やり直し可能内容を取得
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void GetRedoable(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 編集中回路を復帰する
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void RollbackEditingCircuit(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// カット（行指定あり）
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void CopyAndDelete(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 上書き貼り付け（行指定なし）
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void DeleteAndPaste(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 貼り付け可能か
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void GetPastability(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 貼り付け（上書き貼り付け（行指定あり、上書き貼り付け） を使用）
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void Paste(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 挿入貼り付け（行指定あり）
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void InsertPaste(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 貼り付け指定範囲外表示ダイアログ表示
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void ShowContinuePasteDialog(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// 全行NOP挿入
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void ALLInsertNOP(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// NOP削除
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void DeleteNOP(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// インラインSTボックス挿入
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void InsertInlineSTBox(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// インラインSTボックス編集
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void EditInlineSTBox(CommandParamBase commandParam)
        {
            //派生先で実装
        }

        /// <summary>
        /// インラインSTボックス削除
        /// </summary>
        /// <param name="commandParam">コマンドパラメータ</param>
        protected virtual void RemoveInlineSTBox(CommandParamBase commandParam)
        {
            // Unlike the neighbouring empty hooks, this base version has a body. It needs an
            // EditIstCellCommandParam for its GridControl.
            if (!(commandParam is EditIstCellCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The base behaviour only moves focus back to the grid control. Overrides supply any
            // removal of the box itself.
            EditIstCellCommandParam cellCommandParam = commandParam as EditIstCellCommandParam;

            // フォーカス移動
            cellCommandParam.GridControl.Focus();
        }
    }
}
