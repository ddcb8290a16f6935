/*
 * Serves as the front door for the FB data structure setting editor's form view. The constructor
 * builds one ControllerAdapter and one GridAccessor over the given FormViewControl, and both
 * accessors share that adapter. Window, menu, message, progress and button requests are then
 * routed either to the form control, for the filter text box and button enabling, or to the grid
 * accessor. Edit commands first check whether the filter text box has focus, and if it does they
 * act on that text instead of on the grid. Initialize hands the main controller to the adapter and
 * then initializes the grid, which is where the grid's event handlers get attached. Dispose
 * releases the grid accessor, the adapter and any progress bar still open.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// FormView制御窓口クラス
    /// </summary>
    public class FormViewAccessor : IFormViewAccessor, IDisposable
    {
        #region インスタンス変数、プロパティ

        /// <summary>
        /// 表示不要なメッセージ（データなし）のメッセージID
        /// </summary>
        private const long MessageIdNoData = 71899;

        /// <summary>
        /// Set once Dispose(bool) has run, so later calls, including the finalizer, return at once.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Created in the constructor and set to null on an explicit Dispose, which is why the
        /// window event methods below test it for null before forwarding.
        /// </summary>
        private IGridAccessor m_gridAccessor;
        /// <summary>
        /// The same adapter instance is handed to the grid accessor, so requests from this class
        /// and from grid events reach the controller through one object.
        /// </summary>
        private ControllerAdapter m_controllerAdapter;
        /// <summary>
        /// Kept so filter text box operations and button enabling can go straight to the form,
        /// bypassing the grid accessor.
        /// </summary>
        private FormViewControl m_formViewControl;
        /// <summary>
        /// Holds a value only between RequestBeginProgress and RequestEndProgress, or until
        /// disposal.
        /// </summary>
        private Mileria.GXW3.Standard.Managed.Progress m_progress;

        #endregion // インスタンス変数、プロパティ

        #region コンストラクタ、デストラクタ
        /// <summary>
        /// Hidden so that an instance can only be made with a FormViewControl.
        /// </summary>
        private FormViewAccessor() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formViewControl">Formビュー</param>
        public FormViewAccessor(FormViewControl formViewControl)
        {
            m_formViewControl = formViewControl;

            // The adapter is created first because the GridAccessor constructor takes it. That
            // constructor also adds a new grid control to formViewControl.Controls.
            m_controllerAdapter = new ControllerAdapter();
            m_gridAccessor = new GridAccessor(m_formViewControl, m_controllerAdapter);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~FormViewAccessor()
        {
            // The finalizer passes false, so only the disposed flag is set and no managed objects
            // are touched from the finalizer thread.
            Dispose(false);
        }
        private void Dispose(bool disposing)
        {
            if (m_disposed) return;
            // Only an explicit Dispose disposes and drops the grid accessor and adapter. The form
            // control reference is dropped without being disposed.
            if (disposing)
            {
                // 参照先 Dispose()

                m_gridAccessor.Dispose();
                m_gridAccessor = null;

                m_controllerAdapter.Dispose();
                m_controllerAdapter = null;

                m_formViewControl = null;

                // No progress bar may be open at this point, so the null test keeps an idle
                // accessor from failing here.
                if(m_progress != null)
                {
                    m_progress.Dispose();
                    m_progress = null;
                }
            }
            // Set on both the explicit and the finalizer path, so a second call does nothing.
            m_disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            // Managed cleanup is already done by this point, so the finalizer is suppressed to
            // keep it from running Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        #endregion // コンストラクタ、デストラクタ

        #region インターフェース実装

        /// <summary>
        /// スタートアップ処理
        /// </summary>
        /// <param name="mainController">ITagFbMainControllerDictionary</param>
        public void Initialize(ITagFbMainController mainController)
        {
            // The adapter receives the main controller before the grid is initialized. The grid's
            // Initialize attaches handlers that call into this adapter.
            m_controllerAdapter.Initialize(mainController);
            m_gridAccessor.Initialize();
        }

        #region ウィンドウイベント処理

        /// <summary>
        ///「FBデータ構造設定」画面を閉じる前に行う処理
        /// </summary>
        public void RequestPreCloseWindow()
        {
            // After Dispose the grid accessor is null, so a close request arriving late does
            // nothing.
            if (null == m_gridAccessor)
            {
                return;
            }
            m_gridAccessor.ProcRequestPreCloseWindow();
        }

        /// <summary>
        /// 画面アクティブ時のグリッドのアクセス可否変更処理
        /// </summary>
        /// <param name="bActive">アクセス可否(true:アクセス可能, false:アクセス不可)</param>
        public void RequestActive(bool bActive)
        {
            // Same guard as above. When active, the grid refreshes the current row's state; when
            // inactive, it asks the adapter to drop the file register reference.
            if (null == m_gridAccessor)
            {
                return;
            }
            m_gridAccessor.ProcRequestActive(bActive);
        }
        #endregion //ウィンドウイベント処理

        #region ダイアログ表示処理
        /// <summary>
        /// データ型選択ダイアログ表示開始要求処理
        /// </summary>
        /// <param name="tagDataTypeDic">TAG(データ境界記憶用TAG名とディスプレイ表示用TAG名を分離)</param>
        /// <param name="userTagDataTypeDic">独自リソーステーブルTAG(データ境界記憶用TAG名とディスプレイ表示用TAG名を分離)</param>
        public void RequestShowTypeSelectDialog(Dictionary<string, Tuple<string, string>> tagDataTypeDic, Dictionary<string, Tuple<string, string>> userTagDataTypeDic)
        {
            // The grid accessor reads the current cell, shows the dialog with both dictionaries,
            // and writes the choice back only if it differs from the cell.
            m_gridAccessor.ProcShowTypeSelectDialog(tagDataTypeDic, userTagDataTypeDic);
        }
        #endregion // ダイアログ表示処理

        #region メニュー処理
        /// <summary>
        /// アプリケーション設定ボタンを非表示にする
        /// </summary>
        public void RequestHideApplicationSettingButton()
        {
            m_formViewControl.HideApplicationSettingButton();
        }

        #region アンドゥ処理
        /// <summary>
        /// アンドゥを行えるかチェックする
        /// </summary>
        /// <returns>アンドゥできるか（True：できる、False：できない</returns>
        /// （フィルタONかどうか見ている）
        public bool RequestCanUndo()
        {
            // Undo is refused while a filter is applied or a cell is being edited. The grid
            // accessor sets IsGridFilter from the filter text and IsGridEditingMode from the
            // grid's edit state event.
            if (m_gridAccessor.IsGridFilter||m_gridAccessor.IsGridEditingMode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// アンドゥの処理をする
        /// </summary>
        /// （チェックが行われた列の情報を初期化する）
        public void RequestUndo()
        {
            // This performs no undo itself. InitUndo resets the display's undo information and
            // also ends a pending grid cut on the clipboard.
            m_gridAccessor.InitUndo();
        }
        #endregion //アンドゥ処理

        #region リドゥ処理
        /// <summary>
        /// リドゥを行えるかチェックする
        /// </summary>
        /// <returns>リドゥできるか（True：できる、False：できない</returns>
        /// （フィルタONかどうか見ている）
        public bool RequestCanRedo()
        {
            // Same rule as RequestCanUndo: a filtered grid or a cell in edit mode blocks redo.
            if (m_gridAccessor.IsGridFilter||m_gridAccessor.IsGridEditingMode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// リドゥの処理をする
        /// </summary>
        /// （チェックが行われた列の情報を初期化する）
        public void RequestRedo()
        {
            // Unlike RequestUndo, the grid side of this call leaves the clipboard cut state
            // untouched.
            m_gridAccessor.InitRedo();
        }
        #endregion //リドゥ処理

        #region カット処理
        /// <summary>
        /// カット処理を行えるかチェックする
        /// </summary>
        /// <returns>カットできるか（True：できる、False：できない</returns>
        public bool RequestCanCut()
        {
            // The menu item stays enabled; RequestCut decides the target and the grid side runs
            // its own check, which may show a message.
            return true;
        }
        /// <summary>
        /// カットの処理をする
        /// </summary>
        public void RequestCut()
        {
            // When the filter text box has focus, the command goes to its text and the grid is
            // left unchanged.
            if (m_formViewControl.IsFilterTextBoxFocus)
            {
                // フィルタ設定テキストボックスにフォーカスがあるとき
                m_formViewControl.CutFilterText();
                return;
            }

            // グリッド編集処理
            m_gridAccessor.EditCut();
        }
        #endregion //カット処理

        #region コピー処理
        /// <summary>
        /// コピー処理を行えるかチェックする
        /// </summary>
        /// <returns>コピーできるか（True：できる、False：できない</returns>
        public bool RequestCanCopy()
        {
            // Always enabled, as with cut; the target is chosen in RequestCopy.
            return true;
        }
        /// <summary>
        /// コピーの処理をする
        /// </summary>
        public void RequestCopy()
        {
            // Focus in the filter box copies the filter text instead of grid cells.
            if (m_formViewControl.IsFilterTextBoxFocus)
            {
                // フィルタ設定テキストボックスにフォーカスがあるとき
                m_formViewControl.CopyFilterText();
                return;
            }

            // A grid copy first marks the clipboard as not coming from a cut, so a later paste
            // will not clear it.
            m_gridAccessor.EditCopy();
        }
        #endregion //コピー処理

        #region ペースト処理
        /// <summary>
        /// ペースト処理を行えるかチェックする
        /// </summary>
        /// <returns>ペーストできるか（True：できる、False：できない</returns>
        public bool RequestCanPaste()
        {
            // Always enabled; whether anything can be pasted is checked on the grid side against
            // the clipboard contents.
            return true;
        }
        /// <summary>
        /// ペーストの処理をする
        /// </summary>
        public void RequestPaste()
        {
            // Focus in the filter box pastes into the filter text instead of the grid.
            if (m_formViewControl.IsFilterTextBoxFocus)
            {
                // フィルタ設定テキストボックスにフォーカスがあるとき
                m_formViewControl.PasteFilterText();
                return;
            }

            // The grid reads the clipboard in text box form while a cell is being edited, and in
            // grid form otherwise.
            m_gridAccessor.EditPaste();
        }
        #endregion //ペースト処理

        #region 削除処理
        /// <summary>
        /// 削除処理を行えるかチェックする
        /// </summary>
        /// <returns>削除できるか（True：できる、False：できない</returns>
        public bool RequestCanClear()
        {
            // Always enabled; an empty result on the grid side simply sends no update.
            return true;
        }
        /// <summary>
        /// 削除の処理をする
        /// </summary>
        public void RequestClear()
        {
            // Focus in the filter box deletes filter text instead of cell contents.
            if (m_formViewControl.IsFilterTextBoxFocus)
            {
                // フィルタ設定テキストボックスにフォーカスがあるとき
                m_formViewControl.DeleteFilterText();
                return;
            }

            // This takes the same path as the grid's own delete event, so the adapter is notified
            // only when cells actually changed.
            m_gridAccessor.EditDelete();
        }
        #endregion //削除処理

        #region 行選択処理
        /// <summary>
        /// 行選択処理を行えるかチェックする
        /// </summary>
        /// <returns>行選択できるか（True：できる、False：できない</returns>
        public bool RequestCanSelectAllLine()
        {
            // Always enabled, as with the other edit commands.
            return true;
        }
        /// <summary>
        /// 行選択の処理をする
        /// </summary>
        public void RequestSelectAllLine()
        {
            // With focus in the filter box, "select all" selects the filter text rather than every
            // grid line.
            if (m_formViewControl.IsFilterTextBoxFocus)
            {
                // フィルタ設定テキストボックスにフォーカスがあるとき
                m_formViewControl.SelectAllFilterText();
                return;
            }

            m_gridAccessor.EditSelectAllLine();
        }
        #endregion // 行選択処理

        #region 上に行挿入処理
        /// <summary>
        /// 上に行挿入処理を行えるかチェックする
        /// </summary>
        /// <returns>上に行挿入できるか（True：できる、False：できない</returns>
        /// （フィルタONかどうか見ている）
        public bool RequestCanAddBeforeLine()
        {
            // Only the filter blocks row insertion; unlike undo and redo, edit mode is not checked
            // here.
            if (m_gridAccessor.IsGridFilter)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 上に行挿入の処理をする
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public void RequestAddBeforeLine()
        {
            // The grid accessor runs its insert checker first and shows the checker's message
            // instead of inserting when the check fails.
            m_gridAccessor.AddBeforeLine();
        }
        #endregion // 上に行挿入処理

        #region 下に行挿入処理
        /// <summary>
        /// 下に行挿入処理を行えるかチェックする
        /// </summary>
        /// <returns>下に行挿入できるか（True：できる、False：できない</returns>
        /// （非対応のため、False固定で返す）
        public bool RequestCanAddAfterLine()
        {
            return false;
        }
        /// <summary>
        /// 下に行挿入の処理をする
        /// </summary>
        /// （非対応のため、なにもしない）
        public void RequestAddAfterLine()
        {
        }
        #endregion //下に行挿入処理

        #region 行削除処理
        /// <summary>
        /// 行削除処理を行えるかチェックする
        /// </summary>
        /// <returns>行削除できるか（True：できる、False：できない</returns>
        /// （フィルタONかどうか見ている）
        public bool RequestCanDeleteLine()
        {
            // Same rule as row insertion: rows cannot be deleted while the grid is filtered.
            if (m_gridAccessor.IsGridFilter)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 行削除の処理をする
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public void RequestDeleteLine()
        {
            // If the grid's delete check fails, a message is shown, and the delete still goes
            // ahead when the user answers Yes.
            m_gridAccessor.DeleteLine();
        }
        #endregion // 行削除処理
        #endregion // メニュー処理

        #region エラーメッセージボックス
        /// <summary>
        /// FBデータ構造設定用のエラーメッセージボックスを表示する
        /// </summary>
        /// <param name="result">FBデータ構造チェック結果モデル</param>
        /// <returns>メッセージの結果</returns>
        public TagFbResultModel.MessageBoxStatus RequestShowMessage(TagFbResultModel result)
        {
            // A result carrying the no-data message ID is answered Yes without any box being
            // shown, so callers carry on as if the user had confirmed.
            if(MessageIdNoData == (long)result.MessageID)
            {
                return TagFbResultModel.MessageBoxStatus.Yes;
            }

            // Every other result is shown to the user, and the button they pick is returned.
            return TagFbControlUtilities.ShowMessage(result);
        }

        /// <summary>
        /// 編集ウィンドウでのFBデータ構造チェック結果を表示します。
        /// </summary>
        /// <param name="result">FBデータ構造チェック結果モデル</param>
        /// <returns>戻り値は使用しない(インターフェース共通)</returns>
        public TagFbResultModel.MessageBoxStatus RequestShowCheckResult(TagFbCheckResultModel result)
        {
            // グリッドに反映処理
            m_gridAccessor.SetGridCheckResult(result);

            // The check result is written to the grid first. The message then goes through
            // RequestShowMessage, so the no-data suppression applies here too.
            return RequestShowMessage(result.TagFbResultModel);
        }
        #endregion // エラーメッセージボックス

        #region 進捗バー
        /// <summary>
        /// 進捗バー開始コマンド
        /// </summary>
        /// <param name="message">进捗描画によるメッセージ</param>
        public void RequestBeginProgress(string message)
        {
            // Each call creates a new continuous-type progress display showing the given message.
            // RequestEndProgress or Dispose closes it.
            m_progress = new Mileria.GXW3.Standard.Managed.Progress();
            m_progress.BeginProcess(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.CONTINUANCE ,message);
        }

        /// <summary>
        /// 進捗バー終了コマンド
        /// </summary>
        public void RequestEndProgress()
        {
            // Calling this without an open progress bar, or a second time, does nothing.
            if (m_progress != null)
            {
                m_progress.Dispose();
                m_progress = null;
            }
        }
        #endregion // 進捗バー

        #region その他Request
        /// <summary>
        /// フィールドの表示を更新する
        /// </summary>
        /// <param name="tagFbExtendRowList">FBデータ構造(拡張版)リスト</param>
        public void RequestUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Besides replacing the grid data, the grid side reruns its focus handler, so the
            // adapter gets the current row again or is told the focus was lost.
            m_gridAccessor.UpdateGridData(tagFbExtendRowList);
        }
        
        /// <summary>
        /// フィールドの表示を更新する
        /// </summary>
        /// <param name="tagFbExtendRowList">FBデータ構造(拡張版)リスト</param>
        public void RequestTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // Identical to RequestUpdateData: both forward the list to UpdateGridData.
            m_gridAccessor.UpdateGridData(tagFbExtendRowList);
        }

        /// <summary>
        /// カレントセルが有効な行であるか調べて、返します。
        /// </summary>
        /// <returns>true：有効、false：無効</returns>
        public bool RequestIsValidCurrentRow()
        {
            // The answer comes entirely from the grid display's IsValidCurrentRow.
            return m_gridAccessor.ProcIsValidCurrentRow();
        }

        /// <summary>
        /// 現在の選択行の行情報を行います。
        /// 条件以外はNull
        /// （選択行 = 1行）
        /// </summary>
        public TagFbExtendRowModel RequestGetCurrentRowData()
        {
            // Returns null unless the current selection spans exactly one row.
            return m_gridAccessor.ProcGetCurrentRowData();
        }

        /// <summary>
        /// MaxTagFBボタンクリック時のオプション情報反映処理
        /// </summary>
        /// <param name="optionValue">オプション情報</param>
        public void RequestUpdateMaxTagFB(int optionValue)
        {
            // Once the grid has applied the value and refreshed the focused row, the adapter is
            // asked to recompute which editor buttons are enabled.
            m_gridAccessor.ProcUpdateMaxTagFB(optionValue);
            // ボタンの活性状態
            this.m_controllerAdapter.RequestEditorButtonStatus();
        }

        /// <summary>
        /// ヘッド点検ファイルレジスタZRのデフォルト値変更時のオプション情報反映処理
        /// </summary>
        /// <param name="optionValue">オプション情報</param>
        public void RequestUpdateHeadPointFileRegisterZR(int optionValue)
        {
            // Same sequence as the MaxTagFB update, but on the grid side this update does not
            // refresh the focused row.
            m_gridAccessor.ProcUpdateHeadPointFileRegisterZR(optionValue);
            // ボタンの活性状態
            this.m_controllerAdapter.RequestEditorButtonStatus();
        }

        /// <summary>
        /// 列幅管理情報反映処理
        /// </summary>
        /// <param name="gridPropertyModel">FBデータ構造設定列幅管理情報モデル</param>
        public void RequestUpdateTagFbGridProperty(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyModel gridPropertyModel)
        {
            // Only the column list is passed on. The grid accessor skips entries whose column
            // number is outside 0 to 8 or whose width is 0 or less.
            m_gridAccessor.ProcUpdateFbGridColProperty(gridPropertyModel.TagFbGridColPropertyModelList);
        }

        /// <summary>
        /// 適用成功した場合の処理
        /// </summary>
        public void RequestApplySuccess()
        {
            // クリップボードをクリアする（データ境界記憶用TAG名とディスプレイ表示用TAG名を分離により処理が変更）
            TagFbClipboardControl.Clear();
        }

        /// <summary>
        /// Row,Buttonをリセットする。
        /// </summary>
        public void RequestUpdateRowsAndButton()
        {
            // 行色を基にもどす。
            m_gridAccessor.ResetColorValidRows();

            // ボタンの活性状態
            this.m_controllerAdapter.RequestEditorButtonStatus();
        }

        /// <summary>
        /// 最大TAG数の一括設定ボタンステータス設定要求処理
        /// </summary>
        /// <param name="status">ボタンの状態</param>
        public void RequestMaxTagButtonStatus(bool status)
        {
            // Button enabling goes straight to the form control; the grid is not involved.
            m_formViewControl.SetMaxTagFBButtonEnable(status);
        }

        /// <summary>
        /// チェックボタンステータス設定要求処理
        /// </summary>
        /// <param name="status">ボタンの状態</param>
        public void RequestCheckButtonStatus(bool status)
        {
            // Direct setter on the form control, like the other button status requests.
            m_formViewControl.SetCheckButtonEnable(status);
        }

        /// <summary>
        /// 適用ボタンステータス設定要求処理
        /// </summary>
        /// <param name="status">ボタンの状態</param>
        public void RequestApplyButtonStatus(bool status)
        {
            // Direct setter on the form control.
            m_formViewControl.SetApplyButtonEnable(status);
        }
        
        /// <summary>
        /// アプリケーション設定ボタンステータス設定要求処理
        /// </summary>
        /// <param name="status">ボタンの状態</param>
        public void RequestApplicationSettingButtonStatus(bool status)
        {
            // Direct setter on the form control.
            m_formViewControl.SetApplicationSettingButtonEnable(status);
        }

        /// <summary>
        /// 編集ウィンドウでのグローバルラベル変更の際のボタンステータス設定要求処理
        /// </summary>
        public void RequestUpdateTagFbGlobalLabel()
        {
            // No grid work happens here; only the editor button states are recomputed through the
            // adapter.
            m_controllerAdapter.RequestEditorButtonStatus();
        }

        /// <summary>
        /// 編集ウィンドウでのFBデータ構造変更の際のボタンステータス設定要求処理
        /// </summary>
        public void RequestUpdateTagFbStructure()
        {
            // Same single call as RequestUpdateTagFbGlobalLabel.
            m_controllerAdapter.RequestEditorButtonStatus();
        }

        /// <summary>
        /// 編集ウィンドウでのFBデータ構造(ファンクションブロック)変更の際のボタンステータス設定要求処理
        /// </summary>
        public void RequestUpdateTagFbFunctionBlock()
        {
            // Same single call as the two methods above.
            this.m_controllerAdapter.RequestEditorButtonStatus();
        }
        #endregion // その他Request

        #endregion // インターフェース実装

        #region クリック処理について

        /// <summary>
        /// 最大TAG数の一括設定ボタン押下処理
        /// </summary>
        internal void ProcMaxTagFBButtonClick()
        {
            // ヘッド点検ファイルレジスタZRオプション取得 
            this.m_controllerAdapter.RequestEditorShowOptionDialog();

            // 最大TAB色を反映する。
            m_gridAccessor.ProcMaxTagFBButtonClick();
        }

        /// <summary>
        /// チェックボタン押下処理
        /// </summary>
        internal void ProcCheckButtonClick()
        {
            // 行情報データを取得する。
            this.m_gridAccessor.ProcCheckButtonClick();

            // チェックを行い、行色を変更する。
            this.m_controllerAdapter.RequestEditorCheck(m_gridAccessor.ProcGetValidTagFbExtendRow());
        }

        /// <summary>
        /// 適用ボタン押下処理
        /// </summary>
        internal void ProcApplyButtonClick()
        {
            // 行情報データを取得する。
            this.m_gridAccessor.ProcApplyButtonClick();

            // チェックを行い、行色を変更する。
            this.m_controllerAdapter.RequestEditorApply(m_gridAccessor.ProcGetValidTagFbExtendRow());
        }

        /// <summary>
        /// アプリケーション設定ボタン押下処理
        /// </summary>
        internal void ProcApplicationSettingButtonClick()
        {
            // The whole handling is left to the adapter; neither the grid nor the form is touched.
            m_controllerAdapter.RequestEditorShowPerformanceSettingDialog();
        }

        #region フィルタ設定処理
        /// <summary>
        /// フィルタ用のテキストボックスでキーが押されたときの処理
        /// </summary>
        /// <param name="filterText">フィルタ文字列</param>
        internal void ProcFilterTextBoxKeyDown(string filterText)
        {
            // The grid treats null or empty text as clearing the filter, which re-enables undo,
            // redo, row insert and row delete.
            m_gridAccessor.ProcFilterTextBoxKeyDown(filterText);
        }
        #endregion //フィルタ設定処理

        /// <summary>
        /// Gridのサイズ変更処理について
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        internal void ResizeGridControl(int width, int height)
        {
            // The size is passed through unchanged to the grid display.
            m_gridAccessor.ProcResizeGridControl(width, height);
        }

        #endregion // クリック処理について
    }
}
