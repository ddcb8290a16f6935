/*
 * Part of the ladder editor control that works on the active grid pane of its splitter control and
 * reports that pane's state outward. UpdateMCMCRInfo finds the MC/MCR range around the current
 * cell and resolves nest and coil text plus a comment through the platform adapter. It stores the
 * result in CurrentMcMcr and raises Changed only when that store returns true; GetCurrentMCMCR and
 * GetCurrentMCMCRDevice then format the stored values. Option properties read and write the ladder
 * option accessor, jump helpers turn block-relative positions into absolute grid positions, and
 * left/right split helpers attach or detach shared scroll bars on every grid pane. Timer handlers
 * refresh the status bar step number, reparse and restart IST monitoring, and refresh the FB
 * property window, each swallowing its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorControl : System.Windows.Forms.UserControl, Microsoft.VisualC.MFC.ICommandTarget
    {
        #region//////////////////////private methods/////////////////////////

        /// <summary>
        /// 現在位置のMC/MCR情報を更新する
        /// </summary>
        /// <remarks></remarks>
        private void UpdateMCMCRInfo()
        {
            if (this == null)
            {
                return;
            }
            // The active pane can be a control other than an editor grid, in which case the cast
            // gives null. Returning here leaves the stored MC/MCR info as it was, unlike the
            // clearing path at the end of this method.
            LDEditorGridControl activeGrid = m_splitterControl.ActivePane as LDEditorGridControl;
            if (activeGrid == null)
            {
                return;
            }
            // Only a current row above 0 is looked up. At row 0, or when no block or no range is
            // found below, control falls through to the code after these blocks that clears the
            // MC/MCR info.
            if (0 < activeGrid.CurrentCell.RowIndex)
            {
                // 選択位置からブロック検索
                LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(activeGrid.LDEditorGridControlID);
                // The grid row minus ROW_OFFSET gives the view model row. A null id means that row
                // is not inside a ladder block.
                Id id = viewModel.GetLadderBlockID(activeGrid.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);
                if (id != null)
                {
                    //選択したセルの情報を取得する
                    GridPos pos = activeGrid.GetGridPos(activeGrid.CurrentCell.RowIndex, activeGrid.CurrentCell.ColIndex, id);
                    // GetGridPos yields a position relative to the block, and ConvertToModelPos
                    // turns it into the model coordinates that GetMCMCRRange expects.
                    GridPos modelPos = viewModel.ConvertToModelPos(id, pos);
                    MCMCRRange currentMcMcr = viewModel.LadderModel.GetMCMCRRange(id, modelPos);
                    if (currentMcMcr != null)
                    {
                        // Nest and Name each contribute a variable only when they are
                        // CircuitElementVariableArg; otherwise the variable stays null and is
                        // still passed to VariableToUserString below.
                        Variable nestVariable = null;
                        Variable coilVariable = null;
                        string deviceComment = string.Empty;
                        {
                            // Each of the two inner blocks has its own scope so the name elem can
                            // be reused.
                            CircuitElementVariableArg elem = currentMcMcr.Nest as CircuitElementVariableArg;

                            if (elem != null)
                            {
                                nestVariable = elem.Variable;
                            }
                        }
                        {
                            CircuitElementVariableArg elem = currentMcMcr.Name as CircuitElementVariableArg;

                            if (elem != null)
                            {
                                coilVariable = elem.Variable;
                            }
                        }
                        // The checks run in a fixed order. An undefined coil always gets an empty
                        // comment whatever its type. A Device is looked up by its user string
                        // within the current POU, a CompoundVariable goes through the analyzer,
                        // and a DefinedLabel depends on an option. Any other type, including a
                        // null coil that passes the first check, gets an empty comment.
                        if (m_editorGridmodel.PlatformAdapter.HasUndefinedVariable(coilVariable))
                        {
                            deviceComment = string.Empty;
                        }
                        else if (coilVariable is Device)
                        {
                            // GetDeviceComment returns a tuple, and only its first item is used as
                            // the comment.
                            deviceComment = m_editorGridmodel.PlatformAdapter.GetDeviceComment(
                                m_editorGridmodel.GetPouId(),
                                m_editorGridmodel.PlatformAdapter.VariableToUserString(coilVariable, false)).Item1;
                        }
                        else if (coilVariable is CompoundVariable)
                        {
                            // The analyzer can return null, for example when no info is found, and
                            // that case gives an empty comment.
                            CompoundVariableInfo info = CompoundVariableinfoAnalyzer.GetCompoundVariableInfo((CompoundVariable)coilVariable, m_editorGridmodel.PlatformAdapter, m_editorGridmodel.LdBodyId);
                            if (info != null)
                            {
                                deviceComment = info.GetComment();
                            }
                            else
                            {
                                deviceComment = string.Empty;
                            }
                        }
                        else if (coilVariable is DefinedLabel)
                        {
                            // When the option is on, the comment of the device assigned to the
                            // label is shown; otherwise the label's own comment is used.
                            if (m_editorGridmodel.PlatformAdapter.IsReferenceAssinedDeviceComment())
                            {
                                deviceComment = m_editorGridmodel.PlatformAdapter.GetLabelCommentAssingedDevice(
                                    m_editorGridmodel.GetPouId(),
                                    ((DefinedLabel)coilVariable).Id).Item1;
                            }
                            else
                            {
                                deviceComment = m_editorGridmodel.PlatformAdapter.GetLabelComment(
                                    ((DefinedLabel)coilVariable).Id);
                            }
                        }
                        else
                        {
                            deviceComment = string.Empty;
                        }

                        // The stored range runs from the range's start position to column
                        // GetColCount() - COL_OFFSET on the start row, which is the right edge of
                        // the model grid. Changed is raised only when SetMcMcrInfo returns true.
                        if (CurrentMcMcr.SetMcMcrInfo(
                            m_editorGridmodel.PlatformAdapter.VariableToUserString(nestVariable, false),
                            m_editorGridmodel.PlatformAdapter.VariableToUserString(coilVariable, false),
                            viewModel,
                            currentMcMcr.StartPos.Item1,
                            new GridPos(m_editorGridmodel.GetColCount() - LadderEditorDefine.COL_OFFSET, currentMcMcr.StartPos.Item2.Row),
                            deviceComment))
                        {
                            // Exceptions thrown by Changed handlers are caught and dropped so that
                            // a faulty listener cannot abort the update.
                            try
                            {
                                this.Changed(this, new EventArgs());
                            }
                            catch (System.Exception)
                            {
                                //ここのエラー処理は不要。
                            }
                        }
                        // Returning here skips the clearing step below, which only runs when no
                        // range was found.
                        return;
                    }
                }
            }
            // MCMCR名を空欄にする。
            if (CurrentMcMcr.SetMcMcrInfo(string.Empty, string.Empty, null, null, null, string.Empty))
            {
                // Clearing passes empty strings and null positions. As above, Changed is raised
                // only if this call returns true, and handler exceptions are dropped.
                try
                {
                    this.Changed(this, new EventArgs());
                }
                catch (System.Exception)
                {
                    //ここのエラー処理は不要。
                }
            }
        }

        /// <summary>
        /// Returns an empty string when no nest is stored. Otherwise it returns "MC:" plus the
        /// nest, followed by "=" and the monitor value when one exists; for example, nest N1 with
        /// monitor value ON gives "MC:N1=ON".
        /// </summary>
        public string GetCurrentMCMCR()
        {
            if (this == null)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(CurrentMcMcr.Nest))
            {

                return string.Empty;
            }

            string retValue = string.Empty;
            string monitorValue = CurrentMcMcr.MonitorValue;
            if (string.IsNullOrEmpty(monitorValue))
            {
                retValue = string.Format("MC:{0}", CurrentMcMcr.Nest);
            }
            else
            {
                retValue = string.Format("MC:{0}={1}", CurrentMcMcr.Nest, monitorValue);
            }

            return retValue;
        }

        /// <summary>
        /// There is no empty check, so with no stored range this still returns "MC:" followed by a
        /// space.
        /// </summary>
        public string GetCurrentMCMCRDevice()
        {
            return string.Format("MC:{0} {1}", CurrentMcMcr.Device, CurrentMcMcr.DeviceComment);
        }

        /// <summary>
        /// ラベル入力時に割付デバイスを使用するかどうか
        /// </summary>
        public virtual bool IsUseAssignDeviceToLabelInput
        {
            get
            {
                // Reads straight through to the shared option accessor; nothing is cached in this
                // control.
                return m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.LadderInputLabelUseAssignedDevice;
            }
            set
            {
                // The setter writes only when the value differs, so assigning the current value
                // changes nothing.
                if (m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.LadderInputLabelUseAssignedDevice == value)
                {
                    return;
                }
                m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.LadderInputLabelUseAssignedDevice = value;
            }
        }

        /// <summary>
        /// ラベル入力時の割付デバイス使用可能取得処理
        /// </summary>
        /// <remarks></remarks>
        public virtual bool CanUseAssignDeviceToLabelInput()
        {
            // False when the editor is read-only or when IsFunPou reports true for the current
            // body.
            return !IsReadOnly() && !m_editorGridmodel.PlatformAdapter.IsFunPou(m_editorGridmodel.LdBodyId);
        }

        /// <summary>
        /// フォントサイズを自動で拡大縮小するかどうか
        /// </summary>
        public virtual bool IsAutoScaleFontSize
        {
            get
            {
                // Backed by the option accessor, like IsUseAssignDeviceToLabelInput.
                return m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize;
            }
            set
            {
                if (m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize == value)
                {
                    return;
                }
                m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize = value;
            }
        }

        /// <summary>
        /// Jump処理時に事前に行う処理を行う。
        /// </summary>
        /// <param name="jumpInfo">ジャンプ情報</param>
        /// <remarks></remarks>
        private void PrepareJumpProcess(Dictionary<string, string> jumpInfo)
        {
            // GetPrepareProcess returns false when the jump info carries no preparation flags, and
            // then nothing changes. Bit 1 turns notes on and bit 2 turns statements on; for
            // example, flags 3 switch on both. These options are only ever switched on here, never
            // off.
            uint processFlg;
            if (!JumpInfoTransrator.GetPrepareProcess(jumpInfo, out processFlg))
            {
                return;
            }
            // ノートを表示にする。
            if (0 < (processFlg & 1u) && !m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption)
            {
                m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ShowNoteOption = true;
            }
            // ステートメントを表示にする。
            if (0 < (processFlg & 2u) && !m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption)
            {
                m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ShowStatementOption = true;
            }
        }

        /// <summary>
        /// ブロック基準の座標形式から絶対座標の形式に変換する。
        /// </summary>
        /// <param name="jumpInfo">ジャンプ情報</param>
        /// <returns>true:変換した false:エディタのペインがない</returns>
        /// <remarks></remarks>
        private bool ConvertJumpInfoForAbsolutePos(ref Dictionary<string, string> jumpInfo)
        {
            // Any block id that ToGridPos produces is replaced at the lookup below. Only gridPos,
            // read as a view model row and column, feeds the conversion.
            Id blockId;
            GridPos gridPos;
            JumpInfoTransrator.ToGridPos(jumpInfo, out blockId, out gridPos);

            LDEditorGridControl grid;
            // Without an editor grid as the active pane, jumpInfo is left unchanged and false is
            // returned.
            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }
            grid = m_splitterControl.ActivePane as LDEditorGridControl;
            bool inBlock = true;
            LadderViewModel model = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID);
            // The block is looked up from the row in the active pane's view model. A row outside
            // every block falls back to the end block.
            blockId = model.GetLadderBlockID(gridPos.Row);
            if (blockId == null)
            {
                inBlock = false;
                blockId = model.LadderModel.GetEndBlockId();
            }

            GridPos converted;
            if (inBlock)
            {
                // The offsets turn the model row and column into grid indices before GetGridPos
                // converts them back relative to the block.
                converted = grid.GetGridPos(gridPos.Row + LadderEditorDefine.ROW_OFFSET, gridPos.Col + LadderEditorDefine.COL_OFFSET, blockId);
            }
            else
            {
                // Outside any block, the position is column ColCount - COL_OFFSET, row 0 of the
                // end block.
                converted = new GridPos(grid.ColCount - LadderEditorDefine.COL_OFFSET, 0);
            }

            // A column that, once the offset is added, lies below 0 or beyond ColCount is replaced
            // by the step number column at row 0. This keeps the stored position inside the grid.
            if (grid.ColCount < converted.Col + LadderEditorDefine.COL_OFFSET || 0 > converted.Col + LadderEditorDefine.COL_OFFSET)
            {
                converted = new GridPos(GridModelCommon.PointerGridGeometry.StepNoCol, 0);
            }

            // 座標情報を更新する。
            JumpInfoTransrator.AddOrReplacePotisionInfo(ref jumpInfo, blockId, converted);

            return true;
        }

        #endregion ///////////////////////////////////////////////////
        #region  ////////////////////////public methods /////////////////////////

        /// <summary>
        /// ビットモニタモード取得メソッド
        /// </summary>
        /// <remarks></remarks>
        public bool GetBitMonitorMode()
        {
            // The bit monitor mode is stored on the LD body element, not on this control, so every
            // pane shares it.
            return m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId).GetBitMonitorMode();
        }

        /// <summary>
        /// ST表示をビットモニタ表示へ変更
        /// </summary>
        public void SwitchStBitMonitorDisplay(bool bBitMonitorMode)
        {
            // The mode is set on the body first, then every grid pane in the splitter refreshes
            // its IST monitor display. Panes that are not editor grids are skipped.
            m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId).SetBitMonitorMode(bBitMonitorMode);

            Control pane = null;

            for (int row = 0; row < m_splitterControl.RowCount; row++)
            {
                for (int column = 0; column < m_splitterControl.ColumnCount; column++)
                {
                    pane = m_splitterControl.GetPane(row, column);

                    //エディタのペインの場合
                    if (pane is LDEditorGridControl)
                    {
                        (pane as LDEditorGridControl).RefreshIstMonitorDisplay();
                    }
                }
            }
        }

        /// <summary>
        ///  IST高さ変更イベント
        /// </summary>
        /// <remarks></remarks>
        private void OnChangeISTHeight(object sender, EventArgs e)
        {
            if (m_editorGridmodel == null)
            {
                return;
            }
            // Row heights are cached in the model. The cache is cleared before the refresh so the
            // new IST height is measured again. Only the active pane is refreshed.
            m_editorGridmodel.ClearRowHeightCash();

            if (!(m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return;
            }
            ((LDEditorGridControl)m_splitterControl.ActivePane).Refresh();
        }

        /// <summary>
        /// 全入力不可取得処理
        /// </summary>
        /// <remarks></remarks>
        public bool IsReadOnlyAll()
        {
            return m_editorGridmodel.PlatformAdapter.IsReadOnlyAll();
        }

        /// <summary>
        /// 上書き可能取得処理
        /// </summary>
        /// <remarks></remarks>
        public bool IsOverwriteEditMode()
        {
            // Overwrite is possible exactly when edit mode is on.
            return IsEditeMode();
        }

        /// <summary>
        /// 上書きモード取得処理
        /// </summary>
        /// <remarks></remarks>
        public bool GetOverwriteMode()
        {
            bool ret = false;

            // While the IST has focus, the active grid's IST overwrite mode is reported; otherwise
            // the platform's mode for this body is. If the IST has focus but the active pane is
            // not a grid, false is returned.
            if (IsIstFocused())
            {
                LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
                if (grid != null)
                {
                    ret = grid.GetIstOverwriteMode();
                }
            }
            else
            {
                ret = m_editorGridmodel.PlatformAdapter.GetOverwriteMode(m_editorGridmodel.LdBodyId);
            }

            return ret;

        }

        /// <summary>
        /// IST上書きモード変更
        /// </summary>
        /// <remarks></remarks>
        public void DoIstChangeOverwriteMode()
        {
            // Does nothing when the active pane is not an editor grid.
            LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
            if (grid != null)
            {
                grid.DoIstChangeOverwriteMode();
            }
        }


        /// <summary>
        /// 列挿入(TD)メソッド
        /// </summary>
        /// <remarks></remarks>
        public void OnInsertCol()
        {
            // OnInsertCol, OnDeleteCol and OnGenerateFB share one pattern. They forward to the
            // active grid, do nothing for other panes, and drop any exception thrown by the grid.
            try
            {
                if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                {
                    return;
                }
                (m_splitterControl.ActivePane as LDEditorGridControl).OnInsertCol();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 列削除(TD)メソッド
        /// </summary>
        /// <remarks></remarks>
        public void OnDeleteCol()
        {
            try
            {
                if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                {
                    return;
                }
                (m_splitterControl.ActivePane as LDEditorGridControl).OnDeleteCol();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// FB作成(Tool)メソッド
        /// </summary>
        /// <remarks></remarks>
        public void OnGenerateFB()
        {
            try
            {
                if (!(m_splitterControl.ActivePane is LDEditorGridControl))
                {
                    return;
                }
                (m_splitterControl.ActivePane as LDEditorGridControl).OnGenerateFB();
            }
            catch (System.Exception)
            {
            }
        }

        #endregion //////////////////////////////////////////////////
        #region ////////////////////////////////////////////////////

        /// <summary>
        /// インクリメンタルサーチ処理可能取得処理
        /// </summary>
        /// <remarks></remarks>
        public bool CanIncrementalSearch()
        {
            //フォーカスがISTの場合
            bool bRet = false;
            // Incremental search is only offered while the IST has focus and the active pane is an
            // editor grid; every other case returns false.
            if (IsIstFocused())
            {
                LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
                if (grid != null)
                {
                    bRet = grid.CanIncrementalSearch();
                }
            }
            return bRet;
        }
        #endregion        

        #region ///////////////////private methods////////////////////////////

        /// <summary>
        /// 現在表示中のすべてのエディタに対して、左右分割の同期状態を反映します。
        /// </summary>
        /// <remarks></remarks>
        private void UpdateGridsWithSyncLeftRightInfo()
        {
            // Walks the splitter's child controls instead of its row and column pane grid, and
            // touches only those that are editor grids.
            foreach (object obj in m_splitterControl.Controls)
            {
                if (obj is LDEditorGridControl)
                {
                    // Row headers are hidden and scroll bars shared only while the view is split
                    // left/right, is not synchronized, and the split has not been cancelled. In
                    // every other case headers are shown and the shared scroll bars are detached.
                    LDEditorGridControl pane = obj as LDEditorGridControl;
                    //行ヘッダとスクロールバーの同期
                    if (IsLeftRightSplit() && IsLeftRightSynchronized == false && m_bIsCancelSplitLeftRight == false)
                    {
                        pane.ShowRowHeaders = false;
                        this.UpdateGridWithLeftRightNotSync(pane);
                    }
                    else
                    {
                        pane.ShowRowHeaders = true;
                        UpdateGridWithLeftRightSync(pane);
                    }
                }
            }
        }

        /// <summary>
        /// 指定したエディタの左右分割表示
        /// </summary>
        /// <param name="grid">エディタ</param>
        /// <remarks></remarks>
        private void UpdateGridWithLeftRightNotSync(LDEditorGridControl grid)
        {
            //Scopeブロックがある場合、PreScopePosを0.0位置へ移動する。
            Id scopeBlockId = m_editorGridmodel.PlatformAdapter.GetScopeBlockId(m_editorGridmodel.LdBodyId);
            // When a scope block exists, its row info is read before RemovePosScope runs, and the
            // grid is then moved to that block's first line.
            if (scopeBlockId != null)
            {
                //グリッドの初期位置を0.0へ移動します。
                GridModelCommon.BlockGridRowInfo blockGridRowInfo
                    = m_editorGridmodel.GetLadderViewModel(grid.LDEditorGridControlID).GetLadderBlockRow(scopeBlockId);

                m_editorGridmodel.PlatformAdapter.RemovePosScope(m_editorGridmodel.LdBodyId);

                grid.SectionMoveToFirstLine(blockGridRowInfo);
            }
            // Shared scroll bars are enabled before the inner scroll bars are assigned below.
            grid.UseSharedScrollBars = true;
            //同期をとる相手先のグリッドを設定 
            int selectedRow = 0;
            int selectedCol = 0;
            // FindPane reports the splitter row and column of this grid and, next, of the active
            // pane. The vertical bar is shared only when both sit in the same column; the
            // horizontal bar is always shared.
            m_splitterControl.FindPane(grid, out selectedRow, out selectedCol);

            int paneRow = 0;
            int paneCol = 0;
            m_splitterControl.FindPane(m_splitterControl.ActivePane, out paneRow, out paneCol);

            // 縦方向を同期
            if (paneCol == selectedCol)
            {
                grid.VScrollBar.InnerScrollBar = (Control)m_splitterControl.GetVScrollBar(grid);
            }
            else
            {
                grid.VScrollBar.InnerScrollBar = null;
            }

            // 横方向を同期
            grid.HScrollBar.InnerScrollBar = (Control)m_splitterControl.GetHScrollBar(grid);
        }

        /// <summary>
        /// 指定したエディタのスクロールバー共有を解除する
        /// </summary>
        /// <param name="grid">エディタ</param>
        /// <remarks></remarks>
        private void UpdateGridWithLeftRightSync(LDEditorGridControl grid)
        {
            // Detaches both inner scroll bars and turns sharing off, so each pane scrolls on its
            // own again.
            grid.VScrollBar.InnerScrollBar = null;
            grid.HScrollBar.InnerScrollBar = null;
            grid.UseSharedScrollBars = false;
        }

        #endregion ////////////////////////////////////////////////

        #region private methods for IsolateLadder

        /// <summary>
        /// ペインの分割を行なった時のイベントハンドラ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void m_splitterControl_HSplitPosChanged(object sender, EventArgs e)
        {
            // Every change to the split position re-fits the active pane when auto size is on.
            DoAutoZoomFit();
        }

        #endregion ///////////////////////////////////////////////////
        #region //////////////////////private methods///////////////////////

        /// <summary>
        /// 自動サイズ有効時、アクティブなエディタをズームフィットする
        /// </summary>
        private void DoAutoZoomFit()
        {
            // The active pane is assumed to be an editor grid here; the result of the cast is used
            // without a check.
            if (this.IsAutoSize())
            {
                (m_splitterControl.ActivePane as LDEditorGridControl).ZoomFit();
            }
        }

        /// <summary>
        /// アクティブウィンドウはズームフィットし、
        /// それ以外のウィンドウはズームフィット倍率に現在の倍率を掛けた倍率で表示する。
        /// </summary>
        private void DoAutoZoomFitWithActiveState()
        {
            if (this.IsAutoSize())
            {
                LDEditorGridControl activeEditor = m_splitterControl.ActivePane as LDEditorGridControl;
                // When this body is the active window, the active pane is simply zoom-fitted.
                // Otherwise the fit rate is multiplied by the scale of the designer-created grid
                // and floored; for example, a fit rate of 80 and a scale of 1.5 give 120.
                if (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
                {
                    this.DoAutoZoomFit();
                }
                else
                {
                    ushort rate = ((ushort)Math.Floor(activeEditor.GetZoomFitRate() * (decimal)m_editorGridControl.EditorGridModel.Scale));
                    // The computed rate is cast to ushort before it is applied, so any fraction
                    // has already been removed by Math.Floor.
                    activeEditor.DoChangeZoomScale(rate);
                }
            }
        }

        /// <summary>
        /// ステップ番号表示の更新タイマーイベントハンドラ。ジャンプバー対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnDisplayStepNoTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Acts only while this body is the active window. An untranslated cell, a cell that is
            // not a ViewCell, or any exception sets the status bar position to -1.
            if (m_editorGridmodel.PlatformAdapter.GetActiveWindowId() == m_editorGridmodel.LdBodyId)
            {
                try
                {
                    LDEditorGridControl grid = m_splitterControl.ActivePane as LDEditorGridControl;
                    if (grid != null)
                    {
                        LadderViewCell.ViewCell viewCell =
                            grid[grid.CurrentCell.RowIndex, grid.CurrentCell.ColIndex].CellValue as LadderViewCell.ViewCell;

                        if (viewCell != null && viewCell.IsTranslated)
                        {
                            // ステータスバーにステップ番号を表示します。
                            this.SetStepInfoStatus(viewCell, grid, grid.CurrentCell.RowIndex, grid.CurrentCell.ColIndex);
                        }
                        else
                        {
                            m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, -1);
                        }
                    }
                }
                catch
                {
                    m_editorGridmodel.PlatformAdapter.SetStatusBarCurrentPos(m_editorGridmodel.LdBodyId, -1);
                }
            }
        }

        #endregion ////////////////////////////////////////////////
        #region //////////////////////public methods///////////////////////

        /// <summary>
        /// IST監視タイマーのイベントハンドラ
        /// </summary>
        /// <remarks></remarks>
        public virtual void OnIstControlTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Each grid pane is reparsed and then has its IST monitoring restarted. An exception
            // ends the loop for the remaining panes and is dropped.
            try
            {
                for (int row = 0; row < m_splitterControl.RowCount; row++)
                {
                    for (int col = 0; col < m_splitterControl.ColumnCount; col++)
                    {
                        LDEditorGridControl grid = m_splitterControl.GetPane(row, col) as LDEditorGridControl;
                        if (grid != null)
                        {
                            grid.ReparseNow();
                            grid.RestartIstMonitoring();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// FBプロパティウィンドウの選択更新タイマーのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnFBPropertyWindowTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The FB property window is refreshed only while this control's window is active;
                // exceptions are dropped.
                if (IsActiveWindow)
                {
                    //選択対象のFBプロパティ情報を更新する
                    this.ShowFBPropertyWindow(true);
                }
            }
            catch
            {
            }
        }

        #endregion //////////////////////////////////////////////////
        
        /// <summary>
        /// IST領域のオートリサイズを行う。
        /// </summary>

        public virtual bool IsISTAutoResize
        {
            get
            {
                // Read-only here: the value comes from the option accessor and has no setter on
                // this control.
                return m_editorGridmodel.PlatformAdapter.LadderOptionAccessor.ISTAutoResize;
            }
        }

        protected LDEditorGridControl GridControl
        {
            // Gives subclasses the grid created in InitializeComponent, which can differ from the
            // splitter's current active pane.
            get { return m_editorGridControl; }
        }

        protected LDEditorSplitterControl SplitterControl
        {
            // Gives subclasses the splitter that holds all editor panes.
            get { return m_splitterControl; }
        }

        /// <summary>
        /// グリッドポジション比較クラス
        /// </summary>
        private class GridPosColComparer : IComparer<Domain.Managed.Grid.GridPos>
        {
            /// <summary>
            /// The constructor is internal, so only code in the same assembly can create this
            /// comparer.
            /// </summary>
            internal GridPosColComparer() { }
            /// <summary>
            /// グリッドポジションのCol列を比較し、大小を返す
            /// </summary>
            /// <param name="a">比較元</param>
            /// <param name="b">比較先</param>
            /// <returns>比較結果</returns>
            public int Compare(Domain.Managed.Grid.GridPos a, Domain.Managed.Grid.GridPos b)
            {
                // Orders positions by column only, ascending; rows are ignored, so positions in
                // the same column compare as equal.
                return a.Col - b.Col;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed first, then the grid model. Setting the model field
            // to null makes OnChangeISTHeight return early if it is called after disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
			
            if (disposing && (m_editorGridmodel != null))
            {
                m_editorGridmodel.Dispose();
                m_editorGridmodel = null;
            }
			
            // The base class disposes the child controls, including the splitter and its panes.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyleHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyleRowHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyleColHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();

            this.m_splitterControl = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.LDEditorSplitterControl();
            this.m_editorGridControl = this._CreateInstance_LDEditorGridControl ();
            this.m_splitterControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_editorGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // splitterControl
            // 
            this.m_splitterControl.Controls.Add(this.m_editorGridControl);
            this.m_splitterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitterControl.Location = new System.Drawing.Point(0, 0);
            this.m_splitterControl.Name = "m_splitterControl";
            this.m_splitterControl.Size = new System.Drawing.Size(788, 337);
            this.m_splitterControl.SplitBars = Syncfusion.Windows.Forms.DynamicSplitBars.SplitV1 | Syncfusion.Windows.Forms.DynamicSplitBars.SplitH1;
            this.m_splitterControl.TabStop = false;
            this.m_splitterControl.Text = "m_splitterControl";
            this.m_splitterControl.ThemesEnabled = true;
            // 
            // m_editorGridControl
            // 
            this.m_editorGridControl.AllowDragSelectedCols = false;
            this.m_editorGridControl.AllowDragSelectedRows = false;
            this.m_editorGridControl.AllowDrop = true;
            this.m_editorGridControl.EnterKeyBehavior = Syncfusion.Windows.Forms.Grid.GridDirectionType.None;
            gridBaseStyleHeader.Name = "Header";
            gridBaseStyleHeader.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
            gridBaseStyleHeader.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.Solid);
            gridBaseStyleHeader.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.Solid);
            gridBaseStyleHeader.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
            gridBaseStyleHeader.StyleInfo.CellType = "Header";
            gridBaseStyleHeader.StyleInfo.Font.Bold = true;
            gridBaseStyleHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyleHeader.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle1.Name = "Standard";
            gridBaseStyle1.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyleRowHeader.Name = "Row Header";
            gridBaseStyleRowHeader.StyleInfo.BaseStyle = "Header";
            gridBaseStyleRowHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyleRowHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyleColHeader.Name = "Column Header";
            gridBaseStyleColHeader.StyleInfo.BaseStyle = "Header";
            gridBaseStyleColHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.m_editorGridControl.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyleHeader,
            gridBaseStyle1,
            gridBaseStyleRowHeader,
            gridBaseStyleColHeader});
            this.m_editorGridControl.ColCount = 14;
            this.m_editorGridControl.DefaultColWidth = 70;
            this.m_editorGridControl.VScrollPixel = false;
            this.m_editorGridControl.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 20),
            new GridColWidth(1, 35),
            new GridColWidth(2, 35),
            new GridColWidth(3, 47),
            new GridColWidth(4, 47),
            new GridColWidth(5, 70),
            new GridColWidth(6, 70),
            new GridColWidth(7, 70),
            new GridColWidth(8, 70),
            new GridColWidth(9, 70),
            new GridColWidth(10, 70),
            new GridColWidth(11, 70),
            new GridColWidth(12, 70),
            new GridColWidth(13, 70),
            new GridColWidth(14, 70),
            new GridColWidth(15, 70),
            new GridColWidth(16, 70)});
            this.m_editorGridControl.DefaultRowHeight = 90;
            this.m_editorGridControl.ExcelLikeCurrentCell = true;
            this.m_editorGridControl.ExcelLikeSelectionFrame = false;
            this.m_editorGridControl.ExcelLikeFrameSelections = null;
            this.m_editorGridControl.FillSplitterPane = true;
            this.m_editorGridControl.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.m_editorGridControl.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.m_editorGridControl.Location = new System.Drawing.Point(0, 0);
            this.m_editorGridControl.Name = "m_editorGridControl";
            this.m_editorGridControl.RefreshCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridRefreshCurrentCellBehavior.StickToGridCell;
            this.m_editorGridControl.RowCount = 1;
            this.m_editorGridControl.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21)});
            this.m_editorGridControl.Size = new System.Drawing.Size(767, 316);
            this.m_editorGridControl.SmartSizeBox = false;
            this.m_editorGridControl.ThemesEnabled = true;
            // 
            // LDEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.TabIndex = 0;
            this.Controls.Add(this.m_splitterControl);
            this.Name = "LDEditorControl";
            this.Size = new System.Drawing.Size(788, 337);
            this.m_splitterControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_editorGridControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
