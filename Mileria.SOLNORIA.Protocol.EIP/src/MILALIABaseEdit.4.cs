/*
 * Handles the station editor's menu and context-menu events: moving stations up or down in the
 * list, setting which menu items are enabled just before a menu opens, showing or hiding the unit
 * catalog and output panes, running the system consistency check, and sending copy, paste,
 * select-all and delete to either the station list or the output window. Most handlers wrap their
 * work in try/catch and show the same generic message, MSGID_00010004, on any non-success return
 * code or exception. The pane that holds the real active control, found through
 * GetRealActiveControl and the split containers' panels, decides both which items are enabled and
 * where edit commands go. The two move handlers read CanMoveStation, GetSelectedRowBindingDataList
 * and the iNo numbering of bound rows, call MoveStation on the configuration data, and then rerun
 * OnStationList_SelectionChanged. The figure context menu reuses the drop-down logic after making
 * the station list the active control.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP;
namespace Mileria.SOLNORIA.Protocol.EIP
{
    partial class MILALIABaseEdit : SOLNORIABaseEdit
    {
        #region OnContextMenuItemVertical_Click
        /// <summary>
        /// 奥に移動（縦） ClickHandeler
        /// </summary>
        private void OnContextMenuItemVertical_Click(System.Object sender, System.EventArgs e)
        {
            // Every failure path below ends in the same generic message, including exceptions
            // thrown by the LINQ First calls.
            try
            {
                // Only the first out flag of CanMoveStation is checked here. It is the same flag
                // ToolStripMenuItem_DropDownOpening uses to enable m_ContextStripMenuItemVertical.
                Boolean cCanMoveStation = false;
                Boolean cCanMoveStation2 = false;

                // The check is repeated at click time, so the move is refused whenever the current
                // selection does not allow it, whatever the item's enabled state.
                if (SOLNORIAReturnCode.SUCCESS != this.CanMoveStation(out cCanMoveStation, out cCanMoveStation2) || false == cCanMoveStation)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                List<IMNCEIPStationBindingAdapter> cSelectedRowDataList = null;

                if (SOLNORIAReturnCode.SUCCESS != this.GetSelectedRowBindingDataList(out cSelectedRowDataList))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // When GetSelectedRowBindingDataList returns no rows but exactly one cell is
                // selected, that cell's row is used as the selection, so a single selected cell
                // still counts as selecting its station.
                if (0 == cSelectedRowDataList.Count && 1 == cStationList.SelectedCells.Count)
                {
                    cSelectedRowDataList.Add(cStationList.Rows[cStationList.SelectedCells[0].RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter);
                }

                // Finds the row whose iNo is one less than the first selected iNo, which is the
                // station just above the selection. For example, selected rows with iNo 3..5 give
                // the neighbour iNo 2. First throws when no row matches, and that exception lands
                // in the catch below.
                MILALIALocalStationBindingAdapter cLocalStationBindingAdapter = cStationList.Rows.Cast<DataGridViewRow>().First(row => cSelectedRowDataList.First().iNo - 1 == (row.DataBoundItem as IMNCEIPStationBindingAdapter).iNo).DataBoundItem as MILALIALocalStationBindingAdapter;
                List<MILALIALocalStationBindingAdapter> cLocalStationBindingAdapterList = new List<MILALIALocalStationBindingAdapter>();
                cLocalStationBindingAdapterList.Add(cLocalStationBindingAdapter);
                // The neighbour is moved, not the selection. i32Pos is one past the last selected
                // iNo, so for selection 3..5 the neighbour iNo 2 is passed with position 6.
                Int32 i32Pos = cSelectedRowDataList.Last().iNo + 1;

                // The move is made on the configuration data controller, cast with as to
                // MILALIAConfigurationSettingDataCtrl, and not on the grid rows.
                if (SOLNORIAReturnCode.SUCCESS != (this.cConfigrationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl).MoveStation(cLocalStationBindingAdapterList, i32Pos))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // The selection-changed processing runs again after the data has changed. A
                // failure there also shows the generic message.
                if (SOLNORIAReturnCode.SUCCESS != OnStationList_SelectionChanged())
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                // Exceptions from First land here, for example when the selection list is empty or
                // no row holds the neighbouring iNo.
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnContextMenuItemBottom_Click
        /// <summary>
        /// 手前に移動（縦） ClickHandeler
        /// </summary>
        private void OnContextMenuItemBottom_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Boolean cCanMoveStation = false;
                Boolean cCanMoveStation2 = false;

                // The out arguments are passed in swapped order, so cCanMoveStation receives
                // CanMoveStation's second flag. That is the flag the drop-down logic uses for
                // m_ContextStripMenuItemBotttom.
                if (SOLNORIAReturnCode.SUCCESS != this.CanMoveStation(out cCanMoveStation2, out cCanMoveStation) || false == cCanMoveStation)
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                List<IMNCEIPStationBindingAdapter> cSelectedRowDataList = null;

                if (SOLNORIAReturnCode.SUCCESS != this.GetSelectedRowBindingDataList(out cSelectedRowDataList))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (0 == cSelectedRowDataList.Count && 1 == cStationList.SelectedCells.Count)
                {
                    cSelectedRowDataList.Add(cStationList.Rows[cStationList.SelectedCells[0].RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter);
                }

                // Mirrors the upward move: the neighbour is the row whose iNo is one more than the
                // last selected iNo. Selection 3..5 gives neighbour 6.
                MILALIALocalStationBindingAdapter cLocalStationBindingAdapter = cStationList.Rows.Cast<DataGridViewRow>().First(row => cSelectedRowDataList.Last().iNo + 1 == (row.DataBoundItem as IMNCEIPStationBindingAdapter).iNo).DataBoundItem as MILALIALocalStationBindingAdapter;
                List<MILALIALocalStationBindingAdapter> cLocalStationBindingAdapterList = new List<MILALIALocalStationBindingAdapter>();
                cLocalStationBindingAdapterList.Add(cLocalStationBindingAdapter);
                // The target position is the first selected iNo, so neighbour 6 from selection
                // 3..5 is passed with position 3.
                Int32 i32Pos = cSelectedRowDataList.First().iNo;

                if (SOLNORIAReturnCode.SUCCESS != (this.cConfigrationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl).MoveStation(cLocalStationBindingAdapterList, i32Pos))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (SOLNORIAReturnCode.SUCCESS != OnStationList_SelectionChanged())
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            }
            catch
            {
                // Also reached when no row follows the last selected one, because First then finds
                // no match.
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region ToolStripMenuItem_DropDownOpening
        /// <summary>
        /// メニュー表示直前ハンドラ。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void ToolStripMenuItem_DropDownOpening(System.Object sender, System.EventArgs e)
        {
            // Recomputes the Enabled state of each editing item every time a menu opens. Each item
            // is first set to false and only re-enabled when its condition holds, so no item stays
            // enabled from an earlier opening.
            try
            {
                // 失敗時動作
                Action cFaildAction = delegate()
                {
                    // 全エンジニアリングメニュー使用不可に設定
                    m_ToolStripMenuItemS.Enabled = false;           // システム整合性チェック
                    // This delegate is run on every early return below. It disables the same items
                    // as the catch block and shows the generic message. The pane check items U and
                    // O1 are left as they are.
                    m_ToolStripMenuItemC.Enabled = false;           // 編集コピー
                    m_ContextStripMenuItemCopy.Enabled = false;     // コピー
                    m_ToolStripMenuItemP.Enabled = false;           // 編集ペースト
                    m_ContextStripMenuItemPaste.Enabled = false;    // ペースト
                    m_ToolStripMenuItemA1.Enabled = false;          // 編集全選択
                    m_ContextStripMenuItemAll.Enabled = false;      // 全選択
                    m_ToolStripMenuItemD.Enabled = false;           // Delete
                    m_ContextStripMenuItemDelete.Enabled = false;   // 削除
                    m_cRegsterProfileMenuItem.Enabled = false;      // ユニット関連メニュー(＜基地局ノード名＞として登録（新規プロファイル作成）)
                    m_cDeleteProfileMenuItem.Enabled = false;       // ユニット関連メニュー(＜基地局ノード名＞のプロファイルを削除)
                    m_cManagementProfileMenuItem.Enabled = false;   // ユニット関連メニュー(プロファイル管理)
                    m_ContextStripMenuItemVertical.Enabled = false; // 奥に移動（縦）
                    m_ContextStripMenuItemBotttom.Enabled = false;  // 手前に移動（縦）
                    m_ContextStripMenuItemModule.Enabled = false;   // モジュール(C)
                    m_ContextStripMenuItemConnection.Enabled = false; // 接続情報
                    m_FigureConTextDelete.Enabled = false;          // 削除
                    m_FigureConTextModule.Enabled = false;          // モジュール(C)
                    m_FigureConTextConnection.Enabled = false;      // 接続情報
                    m_ToolStripMenuItemP3.Enabled = false;          // プロパティ(P)
                    m_ToolStripMenuItemT2.Enabled = false;          // ツール(T)
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                };

                // isEdit is true while a station list cell is being edited. Most items below are
                // disabled in that state.
                Boolean isEdit = this.cStationList.IsCurrentCellInEditMode;
                // Selected cells are grouped by RowIndex to get the distinct selected rows. For
                // example, cells in rows 2, 2 and 4 give [2, 4].
                List<Int32> selectRowIndexList = this.cStationList.SelectedCells.Cast<DataGridViewCell>().GroupBy(row => row.RowIndex)
                                   .Select(groupby => groupby.Key).ToList();

                // True when more than one distinct row is selected, so the [2, 4] example gives
                // true. It blocks the module and connection items.
                Boolean bEquipmentSelected = (1 < selectRowIndexList.Count());
                // True when any selected row is bound to a MILALIAMasterStationBindingAdapter. It
                // blocks the delete and module items.
                Boolean bEquipmentSelected2 = 0 < this.cStationList.Rows.Cast<DataGridViewRow>().Where(row => -1 != selectRowIndexList.FindIndex(index => index == row.Index)).
                                            Count(row => row.DataBoundItem is MILALIAMasterStationBindingAdapter);

                // アクティブなコントロールを取得する。
                if (SOLNORIAReturnCode.SUCCESS != this.GetRealActiveControl(this.ActiveControl, out Control cActiveControl))
                {
                    cFaildAction.Invoke();
                    return;
                }

                // 異常範囲選択判断
                Boolean bIsCollectingInProgress;
                // IsAbnormalRangeSelect's out flag, kept in bIsCollectingInProgress, blocks copy,
                // paste, delete, module and connection while it is true.
                if (SOLNORIAReturnCode.SUCCESS != this.IsAbnormalRangeSelect(out bIsCollectingInProgress))
                {
                    cFaildAction.Invoke();
                    return;
                }

                // システム整合性チェック判断
                this.m_ToolStripMenuItemS.Enabled = false;
                // System check is enabled when no cell is being edited and the active control is
                // outside the output window pane.
                if (false == isEdit && false == this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.m_ToolStripMenuItemS.Enabled = true;
                }
                // プロパティ判断
                this.m_ToolStripMenuItemP3.Enabled = false;
                // Properties needs no editing and focus inside the unit catalog container's
                // Panel1, the same pane the edit handlers treat as the station list side.
                if (false == isEdit && this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl))
                {
                    this.m_ToolStripMenuItemP3.Enabled = true;
                }
                // ツール判断
                this.m_ToolStripMenuItemT2.Enabled = false;
                if (false == isEdit)
                {
                    this.m_ToolStripMenuItemT2.Enabled = true;
                }
                // コピー判断
                this.m_ToolStripMenuItemC.Enabled = false;
                this.m_ContextStripMenuItemCopy.Enabled = false;
                // In the station pane both copy items also need no editing and no abnormal range.
                // In the output pane only the main-menu copy is enabled, which matches
                // OnToolMenuItemC_Click copying the output window there.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl))
                {
                    if (false == isEdit && false == bIsCollectingInProgress)
                    {
                        this.m_ToolStripMenuItemC.Enabled = true;
                        this.m_ContextStripMenuItemCopy.Enabled = true;
                    }
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.m_ToolStripMenuItemC.Enabled = true;
                }

                // 貼り付け判断
                this.m_ToolStripMenuItemP.Enabled = false;
                this.m_ContextStripMenuItemPaste.Enabled = false;
                // Paste also needs text on the clipboard. It is never enabled for the output pane,
                // which matches OnToolMenuItemP_Click.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl)
                        && false == isEdit && false == bIsCollectingInProgress
                        && Clipboard.ContainsText())
                {
                    this.m_ToolStripMenuItemP.Enabled = true;
                    this.m_ContextStripMenuItemPaste.Enabled = true;
                }

                // 全選択判断
                this.m_ToolStripMenuItemA1.Enabled = false;
                this.m_ContextStripMenuItemAll.Enabled = false;
                // Select-all follows the same pane rule as copy but ignores the abnormal-range
                // flag.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl))
                {
                    if (false == isEdit)
                    {
                        this.m_ToolStripMenuItemA1.Enabled = true;
                        this.m_ContextStripMenuItemAll.Enabled = true;
                    }
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.m_ToolStripMenuItemA1.Enabled = true;
                }

                // 削除判断
                this.m_ToolStripMenuItemD.Enabled = false;
                this.m_ContextStripMenuItemDelete.Enabled = false;
                this.m_FigureConTextDelete.Enabled = false;
                // Delete is enabled only in the station pane, with no editing, no abnormal range
                // and no master station among the selected rows.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl)
                        && false == isEdit && false == bIsCollectingInProgress && false == bEquipmentSelected2)
                {
                    this.m_ToolStripMenuItemD.Enabled = true;
                    this.m_ContextStripMenuItemDelete.Enabled = true;
                    this.m_FigureConTextDelete.Enabled = true;
                }

                // ユニットカタログウィンドウ使用可否判定
                this.m_ToolStripMenuItemU.Checked = !this.m_cUnitCatalogSplitContainer.Panel2Collapsed;
                // 出力ウィンドウ使用可否判定
                this.m_ToolStripMenuItemO1.Checked = !this.m_cOutputWindowSplitContainer.Panel2Collapsed;

                // ユニット関連メニュー判断
                this.m_cRegsterProfileMenuItem.Enabled = false;
                // Registering and managing profiles depend only on whether a cell is being edited.
                if (false == isEdit)
                {
                    this.m_cRegsterProfileMenuItem.Enabled = true;
                }

                this.m_cDeleteProfileMenuItem.Enabled = false;
                // Deleting a profile is considered only when focus is in the unit catalog's
                // Panel2. With no unit selected, the item stays disabled and no error is shown.
                if (this.m_cUnitCatalogSplitContainer.Panel2.Contains(cActiveControl))
                {
                    MILALIAUnitCatalogData cUnitCatalogData = null;
                    if (SOLNORIAReturnCode.SUCCESS != this.m_cMILALIAUnitCatalog.GetSelectedUnit(out cUnitCatalogData))
                    {
                        cFaildAction.Invoke();
                        return;
                    }

                    if (null != cUnitCatalogData)
                    {
                        Boolean bEquipment = false;
                        Boolean bUse = false;
                        // Only IsDeletableUnit's first out flag decides the item. A failing call
                        // disables everything through cFaildAction.
                        if (SOLNORIAReturnCode.SUCCESS !=
                            (this.cCoreCtrl as MILALIACoreCtrl).IsDeletableUnit(
                                                                cUnitCatalogData,
                                                                out bEquipment,
                                                                out bUse))
                        {
                            cFaildAction.Invoke();
                            return;
                        }

                        if (true == bEquipment)
                        {
                            this.m_cDeleteProfileMenuItem.Enabled = true;
                        }
                    }
                }

                this.m_cManagementProfileMenuItem.Enabled = false;
                if (false == isEdit)
                {
                    this.m_cManagementProfileMenuItem.Enabled = true;
                }

                // 縦方向への移動判定
                this.m_ContextStripMenuItemVertical.Enabled = false;
                this.m_ContextStripMenuItemBotttom.Enabled = false;
                Boolean bCanMoveStationVertical = false;
                Boolean bCanMoveStationBottom = false;

                // The two move items take CanMoveStation's flags directly, first for Vertical and
                // second for Botttom, the same order the click handlers read them.
                if (SOLNORIAReturnCode.SUCCESS != this.CanMoveStation(out bCanMoveStationVertical, out bCanMoveStationBottom))
                {
                    cFaildAction.Invoke();
                    return;
                }
                this.m_ContextStripMenuItemVertical.Enabled = bCanMoveStationVertical;
                this.m_ContextStripMenuItemBotttom.Enabled = bCanMoveStationBottom;

                // モジュール判定
                this.m_ContextStripMenuItemModule.Enabled = false;
                this.m_FigureConTextModule.Enabled = false;
                // The module item needs a single selected row, no master station and no abnormal
                // range.
                if (false == bEquipmentSelected2 && false == bIsCollectingInProgress && false == bEquipmentSelected)
                {
                    Boolean bModuleButtonEnable = true;
                    // The current row's bound item is cast directly. A null row or a failed cast
                    // throws, and the catch then disables all items.
                    MILALIALocalStationData LocalData = ((MILALIALocalStationBindingAdapter)this.cStationList.CurrentRow.DataBoundItem).cLocalStationData;
                    // Module is switched off when the row has catalog data flagged
                    // bIsEIPSupportAndNoModule. A row with no catalog data keeps it enabled.
                    if (null != LocalData.cUnitCatalogData && false != LocalData.cUnitCatalogData.bIsEIPSupportAndNoModule)
                    {
                        bModuleButtonEnable = false;
                    }
                    // モジュール設定ボタンを活性へ変更
                    this.m_ContextStripMenuItemModule.Enabled = bModuleButtonEnable;
                    this.m_FigureConTextModule.Enabled = bModuleButtonEnable;
                }

                // 接続情報判定
                this.m_ContextStripMenuItemConnection.Enabled = false;
                this.m_FigureConTextConnection.Enabled = false;
                // Connection needs only a single row and no abnormal range, so a master station
                // row still allows it.
                if (false == bIsCollectingInProgress && false == bEquipmentSelected)
                {
                    this.m_ContextStripMenuItemConnection.Enabled = true;
                    this.m_FigureConTextConnection.Enabled = true;
                }

            }
            catch
            {
                // 全エンジニアリングメニュー使用不可に設定
                m_ToolStripMenuItemS.Enabled = false;           // システム整合性チェック
                // Same reset as cFaildAction, for exceptions thrown anywhere in the try block,
                // including the casts.
                m_ToolStripMenuItemC.Enabled = false;           // 編集コピー
                m_ContextStripMenuItemCopy.Enabled = false;     // コピー
                m_ToolStripMenuItemP.Enabled = false;           // 編集ペースト
                m_ContextStripMenuItemPaste.Enabled = false;    // ペースト
                m_ToolStripMenuItemA1.Enabled = false;          // 編集全選択
                m_ContextStripMenuItemAll.Enabled = false;      // 全選択
                m_ToolStripMenuItemD.Enabled = false;           // Delete
                m_ContextStripMenuItemDelete.Enabled = false;   // 削除
                m_cRegsterProfileMenuItem.Enabled = false;      // ユニット関連メニュー(＜基地局ノード名＞として登録（新規プロファイル作成）)
                m_cDeleteProfileMenuItem.Enabled = false;       // ユニット関連メニュー(＜基地局ノード名＞のプロファイルを削除)
                m_cManagementProfileMenuItem.Enabled = false;   // ユニット関連メニュー(プロファイル管理)
                m_ContextStripMenuItemVertical.Enabled = false; // 奥に移動（縦）
                m_ContextStripMenuItemBotttom.Enabled = false;  // 手前に移動（縦）
                m_ContextStripMenuItemModule.Enabled = false;   // モジュール(C)
                m_ContextStripMenuItemConnection.Enabled = false; // 接続情報
                m_FigureConTextDelete.Enabled = false;          // 削除
                m_FigureConTextModule.Enabled = false;          // モジュール(C)
                m_FigureConTextConnection.Enabled = false;      // 接続情報
                m_ToolStripMenuItemP3.Enabled = false;          // プロパティ(P)
                m_ToolStripMenuItemT2.Enabled = false;          // ツール(T)
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }
        }
        #endregion

        #region ToolStripMenuItem_DropDownOpening
        /// <summary>
        /// メニュー表示直前ハンドラ。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void ToolStripMenuItem_DropDownOpening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // CancelEventArgs derives from EventArgs, so the as-cast succeeds. Because its
                // static type is EventArgs, the call binds to the other overload, not to this one.
                // Exceptions are swallowed, and e.Cancel is never set, so the menu still opens.
                this.ToolStripMenuItem_DropDownOpening(sender, e as System.EventArgs);
            }
            catch
            {
            }
        }
        #endregion

        #region OnToolMenuItemU_Click
        /// <summary>
        /// ユニットカタログウィンドウ使用可否 ClickHandeler
        /// </summary>
        private void OnToolMenuItemU_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Only flips the pane's collapsed state. The menu check mark is updated the next
                // time a drop-down opens.
                this.m_cUnitCatalogSplitContainer.Panel2Collapsed = !this.m_cUnitCatalogSplitContainer.Panel2Collapsed;
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnToolMenuItemO1_Click
        /// <summary>
        /// 出力ウィンドウ使用可否 ClickHandeler
        /// </summary>
        private void OnToolMenuItemO1_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same toggle for the output window pane. It is also shown automatically by
                // OnSystemCheck_Click when the check produces output.
                this.m_cOutputWindowSplitContainer.Panel2Collapsed = !this.m_cOutputWindowSplitContainer.Panel2Collapsed;
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnSystemCheck_Click
        /// <summary>
        /// システム整合性チェック ClickHandeler
        /// </summary>
        private void OnSystemCheck_Click(System.Object sender, System.EventArgs e)
        {
            // Each step's return code goes into u32Ret. Any non-success is turned into an
            // exception, so the single catch shows the generic message.
            UInt32 u32Ret = SOLNORIAReturnCode.SUCCESS;

            try
            {
                List<SOLNORIAOutputWindowData> cOutputWindowDataList = new List<SOLNORIAOutputWindowData>();
                Int32 nErrorCount = 0;
                Int32 nWarningCount = 0;
                Int32 nInformationCount = 0;

                // CheckSystemConfig fills the output list and reports the error, warning and
                // information counts separately.
                u32Ret = this.cCoreCtrl.CheckSystemConfig(ref cOutputWindowDataList, out nErrorCount, out nWarningCount, out nInformationCount);
                if (SOLNORIAReturnCode.SUCCESS != u32Ret)
                {
                    throw new InvalidOperationException();
                }

                // When there is output, the output pane is made visible and the error and
                // information filter flags are set before the data is shown.
                if (0 < cOutputWindowDataList.Count)
                {
                    if (this.m_cOutputWindowSplitContainer.Panel2Collapsed)
                    {
                        this.m_cOutputWindowSplitContainer.Panel2Collapsed = false;
                    }
                    this.cOutputWindow.bErrorButtonChecked = true;
                    this.cOutputWindow.bInformationButtonChecked = true;
                }

                // ShowOutputData is called even when the list is empty.
                u32Ret = this.cOutputWindow.ShowOutputData(cOutputWindowDataList
                                                            , false
                                                            , true);
                if (SOLNORIAReturnCode.SUCCESS != u32Ret)
                {
                    throw new InvalidOperationException();
                }

                // For example, with a limit of 100, 150 errors show MSGID_00080001 with 100.
                // Twenty errors, or warnings only, show MSGID_00080002 with the application name.
                if (0 < nErrorCount || 0 < nWarningCount)
                {
                    Int32 i32ListMaxCnt = this.cCoreCtrl.OutputShowLimitCount();
                    DialogResult eRet = DialogResult.None;
                    if (i32ListMaxCnt < nErrorCount)
                    {
                        eRet = SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080001, i32ListMaxCnt);
                    }
                    else
                    {
                        eRet = SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, this.cCoreCtrl.GetApplicationName());
                    }
                    // Any dialog result other than Yes, No or OK is treated as a failure and leads
                    // to the generic error message.
                    if (DialogResult.Yes != eRet && DialogResult.No != eRet && DialogResult.OK != eRet)
                    {
                        throw new InvalidOperationException();
                    }
                }
                else
                {
                    // Reached when there are no errors and no warnings, including when only
                    // information entries were reported.
                    SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080003);
                }
            }
            catch
            {
                // This handler reports through SOLNORIAMessageViewer, while most other handlers
                // here use MILALIAMessageViewer.
                SOLNORIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnDetectDevice_Click
        /// <summary>
        ///　機器検出
        /// </summary>
        private void OnDetectDevice_Click(System.Object sender, System.EventArgs e)
        {
            //単体機器検出
            DetectDeviceData();
        }
        #endregion

        #region OnContextMenuItemModule_Click
        /// <summary>
        ///　モジュールボタンをクリックする。
        /// </summary>
        private void OnContextMenuItemModule_Click(System.Object sender, System.EventArgs e)
        {
            //モジュールボタンをクリックする。
            this.OpenModuleDialog();
        }
        #endregion

        #region OnContextMenuItemConnect_Click
        /// <summary>
        /// 接続情報パラメータボタンをクリックする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContextMenuItemConnect_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A non-success return code from OpenConnectionDialog and an exception both lead
                // to the same message.
                if (SOLNORIAReturnCode.SUCCESS != this.OpenConnectionDialog())
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnContextMenuItemPara_Click
        /// <summary>
        /// TP出力ボタン対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnContextMenuItemPara_Click(System.Object sender, System.EventArgs e)
        {
            return;
        }

        #endregion

        #region OnContextMenuItemCopy_Click
        /// <summary>
        /// コピー ClickHandeler
        /// </summary>
        private void OnContextMenuItemCopy_Click(System.Object sender, System.EventArgs e)
        {
            // The context-menu copy, paste and select-all call the station list operations
            // directly. They skip the pane check done by the main Edit menu handlers.
            this.OnCopyStationList();
        }
        #endregion

        #region OnContextMenuItemPaste_Click
        /// <summary>
        /// 貼り付け ClickHandeler
        /// </summary>
        private void OnContextMenuItemPaste_Click(System.Object sender, System.EventArgs e)
        {
            this.OnPasteStationList();
        }
        #endregion

        #region OnContextMenuItemAll_Click
        /// <summary>
        /// 全選択 ClickHandeler
        /// </summary>
        private void OnContextMenuItemAll_Click(System.Object sender, System.EventArgs e)
        {
            this.OnAllSelectStationList();
        }
        #endregion

        #region OnContextMenuItemDelete_Click
        /// <summary>
        /// Delete ClickHandeler
        /// </summary>
        private void OnContextMenuItemDelete_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor stays for the whole delete. The using block restores the
                // previous cursor on every exit path.
                using (SOLNORIACurrentCursor cs = new SOLNORIACurrentCursor(Cursors.WaitCursor))
                {
                    // Because of the && operator, OnDeleteStationList is called only while the
                    // station list has focus. Otherwise the click does nothing.
                    if (this.cStationList.Focused && SOLNORIAReturnCode.SUCCESS != this.OnDeleteStationList())
                    {
                        // The cursor is switched to the default one while the error message is
                        // shown.
                        using (SOLNORIACurrentCursor cur = new SOLNORIACurrentCursor(Cursors.Default))
                        {
                            MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            return;
                        }
                    }
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnToolMenuItemC_Click
        /// <summary>
        /// 編集コピー ClickHandeler
        /// </summary>
        private void OnToolMenuItemC_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // アクティブなコントロールを取得する。
                if (SOLNORIAReturnCode.SUCCESS != this.GetRealActiveControl(this.ActiveControl, out Control cActiveControl))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl))
                {
                    this.OnCopyStationList();
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.cOutputWindow.CopyOutputWindow();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnToolMenuItemP_Click
        /// <summary>
        /// 編集ペースト ClickHandeler
        /// </summary>
        private void OnToolMenuItemP_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // アクティブなコントロールを取得する。
                if (SOLNORIAReturnCode.SUCCESS != this.GetRealActiveControl(this.ActiveControl, out Control cActiveControl))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Paste acts only in the station pane and does nothing when focus is in the output
                // window.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl))
                {
                    this.OnPasteStationList();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnToolMenuItemAll_Click
        /// <summary>
        /// 編集全選択 ClickHandeler
        /// </summary>
        private void OnToolMenuItemAll_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // アクティブなコントロールを取得する。
                if (SOLNORIAReturnCode.SUCCESS != this.GetRealActiveControl(this.ActiveControl, out Control cActiveControl))
                {
                    MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // Select-all is routed the same way as copy: station list, output window, or
                // nothing.
                if (this.m_cUnitCatalogSplitContainer.Panel1.Contains(cActiveControl))
                {
                    this.OnAllSelectStationList();
                }
                else if (this.m_cOutputWindowSplitContainer.Panel2.Contains(cActiveControl))
                {
                    this.cOutputWindow.SelectAllOutputWindow();
                }
            }
            catch
            {
                MILALIAMessageViewer.Show(cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion

        #region OnShowVersionDig
        /// <summary>
        /// Version情報ボタンクリックイベントの処理関数
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void OnShowVersionDig(System.Object sender, System.EventArgs e)
        {
            // The version dialog is shown modally and disposed by the using block. This handler
            // has no try/catch, so exceptions go to the caller.
            using (MILALIAVersionDlg VersionDlg = new MILALIAVersionDlg())
            {
                VersionDlg.ShowDialog();
            }
        }
        #endregion

        #region FigureContextMenuStrip_Opening
        /// <summary>
        /// マップ表示時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントソース</param>
        private void FigureContextMenuStrip_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The station list is made the active control first, so the drop-down logic's pane
                // checks treat it as the focused control.
                if (this.cStationList != this.ActiveControl)
                {
                    this.ActiveControl = cStationList;
                }
                // The explicit cast to EventArgs selects the EventArgs overload directly. Any
                // exception is swallowed here.
                this.ToolStripMenuItem_DropDownOpening(sender, (System.EventArgs)e);
            }
            catch
            {
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
