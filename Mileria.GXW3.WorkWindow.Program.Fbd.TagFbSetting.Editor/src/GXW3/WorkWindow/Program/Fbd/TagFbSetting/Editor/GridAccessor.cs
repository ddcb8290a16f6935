/*
 * Owns the setting grid. The constructor creates a SettingGridControl, adds it to the form view,
 * and wraps that one control in an edit object (SettingGridEdit) and a display object
 * (SettingGridDisplay). Initialize must follow construction, because it initializes both wrappers
 * and attaches the grid's event handlers. Each edit goes the same way: a checker may validate
 * first, the edit object changes the grid and returns a count, and only when that count is above
 * zero are the affected rows read from the display and sent to the controller adapter as tag info
 * and then for re-checking. The filter and edit-mode flags kept here let callers gate menu
 * commands, and a shared clipboard flag records a pending grid cut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// グリッド制御窓口クラス
    /// </summary>
    public class GridAccessor : IGridAccessor, IDisposable
    {
        #region インスタンス変数、プロパティ

        /// <summary>
        /// Guards Dispose(bool) so the handler removal and wrapper disposal happen only once.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Performs the actual data changes and validity checks on the grid; its change counts
        /// decide whether the adapter is notified.
        /// </summary>
        private SettingGridEdit m_settingGridEdit;
        /// <summary>
        /// Reads rows, ranges and the current cell from the grid and handles colouring, filtering
        /// and sizing.
        /// </summary>
        private SettingGridDisplay m_settingGridDisplay;
        /// <summary>
        /// Received from the caller and shared with it; it is set to null here on Dispose but
        /// disposed by its owner.
        /// </summary>
        private IControllerAdapter m_controllerAdapter;
        /// <summary>
        /// The same grid control instance, seen through its event interface, so handlers can be
        /// attached and detached.
        /// </summary>
        private ISettingGridControlEvent m_settingGridControlEvent;

        /// <summary>
        /// フィルタを行っているか
        /// </summary>
        public bool IsGridFilter { get; private set; }

        /// <summary>
        /// 編集モードか
        /// </summary>
        public bool IsGridEditingMode { get; private set; }
        #endregion

        #region コンストラクタ、デストラクタ
        /// <summary>
        /// Hidden so a grid cannot be built without a form and an adapter.
        /// </summary>
        private GridAccessor() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formViewControl">Formビュー</param>
        /// <param name="controllerAdapter">Controllerアダプタ</param>
        public GridAccessor(FormViewControl formViewControl, IControllerAdapter controllerAdapter)
        {
            m_controllerAdapter = controllerAdapter;

            // Both flags start cleared. IsGridFilter changes only in ProcFilterTextBoxKeyDown, and
            // IsGridEditingMode only in GridAccessor_EditStateChange.
            IsGridFilter = false;
            IsGridEditingMode = false;

            // Gridオブジェクト生成
            SettingGridControl gridControl = new SettingGridControl();
            // The grid becomes a child of the form view, and the edit and display wrappers are
            // then built around this same instance.
            formViewControl.Controls.Add(gridControl);

            // Gridコントロール入力制御オブジェクト生成
            m_settingGridEdit = new SettingGridEdit(gridControl);
            // Gridコントロール表示制御オブジェクト生成
            m_settingGridDisplay = new SettingGridDisplay(gridControl);

            // イベント登録
            m_settingGridControlEvent = gridControl;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~GridAccessor()
        {
            // The finalizer passes false, so event handlers and wrappers are left alone off the UI
            // thread.
            Dispose(false);
        }
        private void Dispose(bool disposing)
        {
            if (m_disposed) return;

            // Detaches exactly the handlers Initialize attached, before the wrappers they use are
            // disposed.
            if (disposing)
            {
                // イベント解除
                m_settingGridControlEvent.EventShowContextMenu -= GridAccessor_ShowContextMenu;
                m_settingGridControlEvent.EventEditStateChange -= GridAccessor_EditStateChange;
                m_settingGridControlEvent.EventEditDelete -= GridAccessor_EditDelete;
                m_settingGridControlEvent.EventChangeFocus -= GridAccessor_ChangeFocus;
                m_settingGridControlEvent.EventAfterEdit -= GridAccessor_AfterEdit;
                m_settingGridControlEvent.EventAfterResizeColumn -= GridAccessor_AfterResizeColumn;
                m_settingGridControlEvent.EventShowTypeSelectDialog -= GridAccessor_ShowTypeSelectDialog;
                
                // Counterpart of the callback registration at the end of Initialize.
                m_settingGridEdit.RemoveEventGridAccessorAddBeforeLine(this.GridAccessor_AddBeforeLine);
                m_settingGridEdit.RemoveEventGridAccessorDeleteLine(this.GridAccessor_DeleteLine);

                // Gridコントロール入力制御オブジェクト破棄
                m_settingGridEdit.Dispose();
                m_settingGridEdit = null;

                // Gridコントロール表示制御オブジェクト破棄
                m_settingGridDisplay.Dispose();
                m_settingGridDisplay = null;

                // Only the reference is dropped; the adapter is disposed by FormViewAccessor.
                m_controllerAdapter = null;
                m_settingGridControlEvent = null;
            }

            // Set on both paths, so neither a repeat call nor the finalizer runs the cleanup
            // again.
            m_disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed after cleanup, so Dispose(false) never follows an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // The wrappers are initialized before any handler is attached.
            m_settingGridDisplay.Initialize();
            m_settingGridEdit.Initialize();

            // イベント登録
            // 右クリックメニュー表示
            m_settingGridControlEvent.EventShowContextMenu += GridAccessor_ShowContextMenu;
            // 編集モード変更
            m_settingGridControlEvent.EventEditStateChange += GridAccessor_EditStateChange;
            // 行削除
            m_settingGridControlEvent.EventEditDelete += GridAccessor_EditDelete;
            // フォーカス変更
            m_settingGridControlEvent.EventChangeFocus += GridAccessor_ChangeFocus;
            // データ編集完了
            m_settingGridControlEvent.EventAfterEdit += GridAccessor_AfterEdit;
            // 列幅変更完了
            m_settingGridControlEvent.EventAfterResizeColumn += GridAccessor_AfterResizeColumn;
            // データ型選択ダイアログ表示
            m_settingGridControlEvent.EventShowTypeSelectDialog += GridAccessor_ShowTypeSelectDialog;

            // The edit object is handed the same insert and delete handlers the menu commands use,
            // so inserts and deletes it starts notify the adapter in the same way.
            m_settingGridEdit.AddEventGridAccessorAddBeforeLine(this.GridAccessor_AddBeforeLine);
            m_settingGridEdit.AddEventGridAccessorDeleteLine(this.GridAccessor_DeleteLine);
        }

        /// <summary>
        /// グリッドデータ更新処理
        /// </summary>
        /// <param name="tagFbExtendRowList">FBデータ構造(拡張版)リスト</param>
        public void UpdateGridData(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // After new data is shown, the focus handler is run directly to push the current row
            // to the adapter or report that focus was lost.
            m_settingGridDisplay.UpdateGridData(tagFbExtendRowList);
            // カーソル移動
            this.GridAccessor_ChangeFocus(this, EventArgs.Empty);
        }

        /// <summary>
        /// グリッドチェック結果反映処理
        /// </summary>
        /// <param name="result">FBデータ構造チェック結果モデル</param>
        public void SetGridCheckResult(TagFbCheckResultModel result)
        {
            // Stores the check result in the display; FormViewAccessor then shows the matching
            // message.
            m_settingGridDisplay.SetGridCheckResult(result);
        }

        /// <summary>
        /// アンドゥ情報初期化処理
        /// </summary>
        public void InitUndo()
        {
            // Resetting undo also ends a pending grid cut, clearing the clipboard if one was
            // active.
            m_settingGridDisplay.InitUndo();
            ClearCutClipboard();
        }

        /// <summary>
        /// リドゥ情報初期化処理
        /// </summary>
        public void InitRedo()
        {
            // Unlike InitUndo, the clipboard cut state is left as it is.
            m_settingGridDisplay.InitRedo();
        }

        /// <summary>
        /// 編集メニュー・切り取り処理
        /// </summary>
        public void EditCut()
        {
            // The checker collects the failure result. If the check fails, that result is shown
            // and nothing is cut.
            SettingGridCutChecker checker = new SettingGridCutChecker();
            if (!m_settingGridEdit.CheckEditCut(checker))
            {
                TagFbControlUtilities.ShowMessage(checker.TagFbResult);
                return;
            }

            // A count of 0 or less means nothing changed, so no update is sent to the adapter.
            if (0 >= m_settingGridEdit.EditCut())
            {
                // 変化なし
                return;
            }
            // The changed range is read from the display and sent first as tag info, then through
            // RequestEditorUpdateDataEx, which re-checks the rows and recolours them.
            m_controllerAdapter.RequestEditorTagFbInfo(this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData());
            m_controllerAdapter.RequestEditorUpdateDataEx(this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData());
        }

        /// <summary>
        /// 編集メニュー・コピー処理
        /// </summary>
        public void EditCopy()
        {
            //　Copyはクリア情報
            TagFbClipboardControl.GridCutOperation = false;

            // The cut flag was cleared just above, so a later paste of this copy will not clear
            // the clipboard.
            m_settingGridEdit.EditCopy();
        }

        /// <summary>
        /// 編集メニュー・貼り付け処理
        /// </summary>
        public void EditPaste()
        {
            // While a cell is in edit mode the clipboard is read in text box form; otherwise it is
            // read in grid form.
            string clipBoardData = string.Empty;
            if (IsGridEditingMode)
            {
                // 編集モードの場合（セルの内容がTextBoxに表示）
                clipBoardData = TagFbClipboardControl.GetData(TagFbClipboardControl.ControlType.TextBox);
            }
            else
            {
                clipBoardData = TagFbClipboardControl.GetData(TagFbClipboardControl.ControlType.GridControl);
            }

            // With no usable clipboard data, any pending cut is ended and nothing is pasted.
            if (clipBoardData == null)
            {
                ClearCutClipboard();
                return;
            }

            // The checker receives the data and the filter state, so it can reject a paste into a
            // filtered grid.
            SettingGridPasteChecker checker = new SettingGridPasteChecker()
            {
                ClipBoardData = clipBoardData,
                IsFilter = IsGridFilter,
            };

            // A failed check shows the checker's message and leaves the grid unchanged.
            if (!m_settingGridEdit.CheckEditPaste(checker))
            {
                TagFbControlUtilities.ShowMessage(checker.TagFbResult);
                return;
            }

            // 貼り付け処理
            int bottomRow = 0;
            // bottomRow is filled with the last row the paste changed, and the range sent to the
            // adapter is built up to that row.
            if (0 >= m_settingGridEdit.EditPaste(clipBoardData, out bottomRow))
            {
                // 変化なし
                return;
            }
            m_controllerAdapter.RequestEditorTagFbInfo(this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData(bottomRow));
            m_controllerAdapter.RequestEditorUpdateDataEx(this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData(bottomRow));
            // After a successful paste, a pending cut is ended and the clipboard cleared, so cut
            // contents are pasted only once.
            ClearCutClipboard();
        }

        /// <summary>
        /// 編集メニュー・削除処理
        /// </summary>
        public void EditDelete()
        {
            // The menu delete shares the grid's delete event handler, so both paths notify the
            // adapter only when cells changed.
            this.GridAccessor_EditDelete(this, EventArgs.Empty);
        }

        /// <summary>
        /// 編集メニュー・すべて選択(行単位)処理
        /// </summary>
        public void EditSelectAllLine()
        {
            // Selecting all lines is a display-only action and sends nothing to the adapter.
            m_settingGridDisplay.EditSelectAllLine();
        }

        /// <summary>
        /// 編集メニュー・上に行挿入処理
        /// </summary>
        public void AddBeforeLine()
        {
            // A failed insert check shows its message and returns without inserting.
            SettingGridAddBeforeLineChecker checker = new SettingGridAddBeforeLineChecker();
            if (!m_settingGridEdit.CheckAddBeforeLine(checker))
            {
                TagFbControlUtilities.ShowMessage(checker.TagFbResult);
                return;
            }

            // This is the same handler the edit object calls back, so the notification to the
            // adapter is identical for both paths.
            this.GridAccessor_AddBeforeLine(this, EventArgs.Empty);
        }

        /// <summary>
        /// 編集メニュー・行削除処理
        /// </summary>
        public void DeleteLine()
        {
            // Unlike insertion, a failed check here is a question. The delete still runs when the
            // user answers Yes; any other answer returns.
            SettingGridDeleteLineChecker checker = new SettingGridDeleteLineChecker();
            if (!m_settingGridEdit.CheckDeleteLine(checker))
            {
                if (TagFbResultModel.MessageBoxStatus.Yes != TagFbControlUtilities.ShowMessage(checker.TagFbResult))
                {
                    return;
                }
            }

            this.GridAccessor_DeleteLine(this, EventArgs.Empty);
        }

        /// <summary>
        ///「FBデータ構造設定」画面を閉じる前に行う処理
        /// </summary>
        public void ProcRequestPreCloseWindow()
        {
            // The close preparation is done entirely by the edit object.
            m_settingGridEdit.PreCloseWindow();
        }

        /// <summary>
        /// 画面アクティブ時のグリッドのアクセス可否変更処理
        /// </summary>
        /// <param name="bActive">アクセス可否(true:アクセス可能, false:アクセス不可)</param>
        public void ProcRequestActive(bool bActive)
        {
            // When access is allowed, the focus handler re-sends the current row's check result
            // and file register setting. When access is denied, the adapter is told focus was
            // lost.
            if (bActive)
            {
                // アクセス可能の場合は、カレントセルのチェック結果とファイルレジスタ設定を行う
                this.GridAccessor_ChangeFocus(this, EventArgs.Empty);
                return;
            }

            // アクセス不可の場合は、ファイルレジスタ設定をクリアする
            m_controllerAdapter.RequestEditorLostFocus();
        }

        /// <summary>
        /// MaxTagFBボタンクリック時のオプション情報反映処理
        /// </summary>
        /// <param name="optionValue">オプション情報</param>
        public void ProcUpdateMaxTagFB(int optionValue)
        {
            // Because the MaxTagFB value changes the grid's rows, the focus handler runs again
            // afterwards.
            m_settingGridDisplay.UpdateMaxTagFB(optionValue);
            // カーソル移動
            this.GridAccessor_ChangeFocus(this, EventArgs.Empty);
        }

        /// <summary>
        /// ヘッド点検ファイルレジスタZRのデフォルト値変更時のオプション情報反映処理
        /// </summary>
        /// <param name="optionValue">オプション情報</param>
        public void ProcUpdateHeadPointFileRegisterZR(int optionValue)
        {
            // Unlike ProcUpdateMaxTagFB, this does not rerun the focus handler.
            m_settingGridDisplay.UpdateHeadPointFileRegisterZR(optionValue);
        }

        /// <summary>
        /// 列幅管理情報反映処理
        /// </summary>
        /// <param name="gridColPropertyModel">列幅管理情報</param>
        public void ProcUpdateFbGridColProperty(List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridColPropertyModel> gridColPropertyModel)
        {
            // Each entry is applied on its own. For example, column 3 with width 120 is applied,
            // while column 9, column -1, or any column with width 0 is skipped.
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridColPropertyModel modelItem in gridColPropertyModel)
            {
                // 列位置　0～8 以外は無視する
                /** 【列構成】
                 * 0	：削除マーク.
                 * 1	：ステップNo.
                 * 2	：FB            ｜PF
                 * 3	：ローカル変数1 ｜構造2-1
                 * 4	：ローカル変数2 ｜構造2-2
                 * 5	：ローカル変数3 ｜構造2-3
                 * 6	：ローカル変数4 ｜構造2-4
                 * 7	：ローカル変数5 ｜構造2-5
                 * 8	：ローカル変数6 ｜構造2-6
                */
                int col = modelItem.ColumnNo;
                // Columns outside 0 to 8 are skipped rather than rejected, so a list with
                // out-of-range entries still applies the valid ones.
                if ((0 > col) || (8 < col))
                {
                    continue;
                }
            
                // 列幅　0以下は無視する
                int colWidth = modelItem.ColumnWidth;
                // Widths of 0 or less are skipped, so a stored width cannot hide a column.
                if (0 >= colWidth)
                {
                    continue;
                }
            
                // The display applies the width to the given column.
                this.m_settingGridDisplay.UpdateFbGridColProperty(col, colWidth);
            }
        }

        /// <summary>
        /// 最大TAG数の一括設定ボタンのクリック時処理
        /// </summary>
        public void ProcMaxTagFBButtonClick()
        {
            // The display handles the colour update; FormViewAccessor calls this after the option
            // dialog request.
            m_settingGridDisplay.UpdateMaxTagFBButtonClick();
        }

        /// <summary>
        /// チェックボタンのクリック時処理
        /// </summary>
        public void ProcCheckButtonClick()
        {
            // FormViewAccessor calls this before collecting the valid rows to check.
            m_settingGridDisplay.UpdateCheckButtonClick();
        }

        /// <summary>
        /// 適用ボタンのクリック時処理
        /// </summary>
        public void ProcApplyButtonClick()
        {
            // FormViewAccessor calls this before collecting the valid rows to apply.
            m_settingGridDisplay.UpdateApplyButtonClick();
        }
        
        /// <summary>
        /// 有効なFBデータ構造(拡張版)を取得します。
        /// </summary>
        /// <returns>有効なFBデータ構造(拡張版)の一覧</returns>
        public List<TagFbExtendRowModel> ProcGetValidTagFbExtendRow()
        {
            // The list comes from the display's valid-range read and is passed to the adapter's
            // check and apply requests.
            return m_settingGridDisplay.GetValidCellRangeTagFbExtendRowData();
        }

        //--- フィルタ設定
        /// <summary>
        /// フィルタ用のテキストボックスでキーが押されたときの処理
        /// </summary>
        /// <param name="filterText">フィルタ文字列</param>
        public void ProcFilterTextBoxKeyDown(string filterText)
        {
            // Null or empty text clears the flag and restores every row. Any other text sets the
            // flag and filters, which blocks undo, redo, row insert and row delete in
            // FormViewAccessor.
            if (string.IsNullOrEmpty(filterText))
            {
                IsGridFilter = false;
                m_settingGridDisplay.ResetFilterRows();
                return;
            }

            IsGridFilter = true;
            m_settingGridDisplay.UpdateFilterRows(filterText);
        }

        /// <summary>
        /// Gridのリサイズを行います
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void ProcResizeGridControl(int width, int height)
        {
            // The size is passed straight to the display.
            m_settingGridDisplay.ResizeGridControl(width, height);
        }

        /// <summary>
        /// 編集ウィンドウでのデータ型選択ダイアログ表示開始要求処理
        /// </summary>
        /// <param name="tagDataTypeDic">TAG(データ境界記憶用TAG名とディスプレイ表示用TAG名を分離)</param>
        /// <param name="userTagDataTypeDic">独自リソーステーブルTAG(データ境界記憶用TAG名とディスプレイ表示用TAG名を分離)</param>
        public void ProcShowTypeSelectDialog(Dictionary<string, Tuple<string, string>> tagDataTypeDic, Dictionary<string, Tuple<string, string>> userTagDataTypeDic)
        {
            // The cell is read before the dialog and again afterwards; matching text ends the
            // method without recolouring or notifying the adapter.
            string currentCellData = m_settingGridDisplay.GetCurrentCellData();

            // The dialog returns the selected text, which is compared with a fresh read of the
            // current cell.
            string selectData = m_settingGridDisplay.ShowTypeSelectDialog(currentCellData, tagDataTypeDic, userTagDataTypeDic);

            // データ選択をしていないと選択データは変更されない
            if (m_settingGridDisplay.GetCurrentCellData().Equals(selectData))
            {
                return;
            }

            // 表示を通常色にします。
            m_settingGridDisplay.ResetCurrentCellColor();

            // カレントセルにセルデータを設定する。
            m_settingGridDisplay.SetCurrentCellData(selectData);
            // Tag info is sent for the current cell's row, while the re-check below receives the
            // whole selected range.
            m_controllerAdapter.RequestEditorTagFbInfo(this.m_settingGridDisplay.GetCellTagFbExtendRowData());
            // チェックを行い、行色を変更する。
            m_controllerAdapter.RequestEditorUpdateDataEx(m_settingGridDisplay.GetCellRangeTagFbExtendRowData());
        }

        /// <summary>
        ///  適用ボタンクリック後、行色を基にもどす。
        /// </summary>
        public void ResetColorValidRows()
        {
            // 行色を基にもどす。
            m_settingGridDisplay.ResetColorValidRows();
        }

        /// <summary>
        /// カレントセルが有効な行であるか調べて、返します。
        /// </summary>
        /// <returns>true：有効、false：無効</returns>
        public bool ProcIsValidCurrentRow()
        {
            // The result comes entirely from the display.
            return m_settingGridDisplay.IsValidCurrentRow();
        }

        /// <summary>
        /// 現在の選択行の行情報を行います。
        /// 条件以外はNull
        /// （選択行 = 1行）
        /// </summary>
        public TagFbExtendRowModel ProcGetCurrentRowData()
        {
            // An empty selection or one spanning several rows both give null.
            List<TagFbExtendRowModel> cellRangeTagFbExtendRowList = m_settingGridDisplay.GetCellTagFbExtendRowData();
            if (1 != cellRangeTagFbExtendRowList.Count)
            {
                return null;
            }
            // The list holds exactly one row here, so First cannot fail.
            return cellRangeTagFbExtendRowList.First();

        }
        #region Gridイベント処理
        /// <summary>
        /// 右クリックメニューを表示するメニュー選択イベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_ShowContextMenu(object sender, ContextMenuEventArgs args)
        {
            // The sender and arguments are passed through, so the adapter sees where the right
            // click came from.
            this.m_controllerAdapter.RequestEditorShowContextMenu(sender, args);
        }

        /// <summary>
        /// データ型選択ダイアログ表示開始イベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_ShowTypeSelectDialog(object sender, EventArgs args)
        {
            // Only starts the request. The adapter calls back through
            // FormViewAccessor.RequestShowTypeSelectDialog, which leads to
            // ProcShowTypeSelectDialog.
            this.m_controllerAdapter.RequestEditorShowTypeSelectDialog();
        }

        /// <summary>
        /// 編集状態が切り替わる直前に発生するイベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_EditStateChange(object sender, EditStateChangeEventArgs args)
        {
            // Only the EditState value sets the flag; every other state clears it. EditPaste and
            // the undo and redo checks read this flag.
            if (EditStateChangeEventArgs.UpdatedState.EditState == args.State)
            {
                // 編集モード
                IsGridEditingMode = true;
                return;
            }
            else
            {
                // 編集モード以外
                IsGridEditingMode = false;
            }
        }

        /// <summary>
        /// 行を削除するメニュー選択イベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_EditDelete(object sender, EventArgs args)
        {
            // 処理結果（変化が無い場合は0が返ってくる）
            int ret = m_settingGridEdit.EditDelete();

            // A count of 0 or less means no cell changed, so nothing is sent to the adapter.
            if (0 >= ret)
            {
                return;
            }
            // The changed range is read and sent both as tag info and for re-checking.
            this.m_controllerAdapter.RequestEditorTagFbInfo(this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData());
            this.m_controllerAdapter.RequestEditorUpdateDataEx(this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData());
        }

        /// <summary>
        /// 上に行挿入するメニュー選択イベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_AddBeforeLine(object sender, EventArgs args)
        {
            // 処理結果（変化が無い場合は0が返ってくる）
            int ret = m_settingGridEdit.AddBeforeLine();

            // A count of 0 or less means no row was inserted.
            if (0 >= ret)
            {
                return;
            }
            // The insert count is passed in to size the range, and the one resulting list is used
            // for both adapter calls.
            List<TagFbExtendRowModel> tagInfo = this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData_AddBeforeLine(ret);
            m_controllerAdapter.RequestEditorTagFbInfo(tagInfo);
            m_controllerAdapter.RequestEditorUpdateDataEx(tagInfo);
        }

        /// <summary>
        /// 行を削除するメニュー選択イベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_DeleteLine(object sender, EventArgs args)
        {
            // 有効なチェック結果を取る場合のためにDataBottomをGetしておく
            int dataBottomRow = m_settingGridDisplay.GetDataBottomRow();

            // 処理結果（変化が無い場合は0が返ってくる）
            int ret = m_settingGridEdit.DeleteLine();

            // dataBottomRow was read before DeleteLine ran, so the range below is built from the
            // bottom row as it was before the deletion.
            if (0 >= ret)
            {
                return;
            }
            // The same list is given to both adapter calls.
            List<TagFbExtendRowModel> tagInfo = this.m_settingGridDisplay.GetCellRangeTagFbExtendRowData_DeleteLine(dataBottomRow);
            this.m_controllerAdapter.RequestEditorTagFbInfo(tagInfo);
            this.m_controllerAdapter.RequestEditorUpdateDataEx(tagInfo);
        }

        /// <summary>
        /// データの編集時のイベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_AfterEdit(object sender, EventArgs args)
        {
            // Tag info is always sent, but the re-check is sent only for a single-row selection.
            // With two rows selected, only RequestEditorTagFbInfo is called.
            m_controllerAdapter.RequestEditorTagFbInfo(this.m_settingGridDisplay.GetCellTagFbExtendRowData());

            // チェックを行い、行色を変更する。
            List<TagFbExtendRowModel> cellRangeTagFbExtendRowList = this.m_settingGridDisplay.GetCellTagFbExtendRowData();
            // Zero or several rows end the handler after the tag info has been sent.
            if (1 != cellRangeTagFbExtendRowList.Count)
            {
                return;
            }
            this.m_controllerAdapter.RequestEditorUpdateDataEx(cellRangeTagFbExtendRowList);
        }

        /// <summary>
        /// 列サイズ変更後のイベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_AfterResizeColumn(object sender, EventArgs args)
        {
            // Sends the grid's current properties to the adapter after a column resize.
            // ProcUpdateFbGridColProperty applies stored widths in the other direction.
            this.m_controllerAdapter.RequestEditorUpdateTagFbGridProperty(m_settingGridDisplay.GetGridProperty());
        }

        /// <summary>
        /// Formにフォーカスが切り替わった直後のイベント
        /// </summary>
        /// <param name="sender">イベント才発生源</param>
        /// <param name="args">送信された引数</param>
        public void GridAccessor_ChangeFocus(object sender, EventArgs args)
        {
            // When the grid holds the focus, only a single-row selection is reported, and zero or
            // several rows send nothing, not even a lost-focus call. When the grid lacks focus,
            // the adapter is told focus was lost.
            if (m_settingGridDisplay.IsFbPropertyChangeFocus())
            {
                List<TagFbExtendRowModel> cellRangeTagFbExtendRowList = m_settingGridDisplay.GetCellTagFbExtendRowData();

                // 選択行のチェック結果を表示させる。
                if (1 != cellRangeTagFbExtendRowList.Count)
                {
                    return;
                }
                // Find with a predicate that is always true returns the first element, which is
                // the only row.
                this.m_controllerAdapter.RequestEditorChangeFocus(cellRangeTagFbExtendRowList.Find(x => true));
                
                return;
            }

            // グリッドにカーソルがない場合はファイルレジスタ参照を解除する
            this.m_controllerAdapter.RequestEditorLostFocus();
        }
        #endregion // Gridイベント処理

        /// <summary>
        /// グリッド切り取り操作時のクリップボードデータをクリアします。
        /// </summary>
        private void ClearCutClipboard()
        {
            // Acts only while a grid cut is pending: it clears the flag and empties the clipboard.
            // EditCopy clears the flag directly instead.
            if (TagFbClipboardControl.GridCutOperation)
            {
                // グリッド切り取り操作をリセットする。
                TagFbClipboardControl.GridCutOperation = false;

                // クリップボードをクリアする。
                TagFbClipboardControl.Clear();
            }
        }

    }
}
