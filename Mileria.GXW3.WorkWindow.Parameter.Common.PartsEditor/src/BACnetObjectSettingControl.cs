/*
 * Hosts a C1FlexGrid editor for BACnet object settings. Each data row shows one record held by a
 * BACnetObjectSettingItemController, and each column after the row-number column shows one setting
 * item. InitializeControl stores the element identifiers, maps the item ID to an object type and
 * node ID, has the controller build its records, then lays out the two-row header and rows and
 * fills cell text and colours through UpdateForm. Typed edits, paste, delete, cut and undo/redo
 * all write into the controller's item infos, repaint through UpdateForm, and notify the host
 * through EventTransfer events such as RegistOperationData and ItemChanged. Grid drawing is
 * suspended through a nesting counter, so nested update blocks repaint only once, at the outermost
 * end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// BACnet オブジェクトセッテングコントロールクラス
    /// </summary>
    public class BACnetObjectSettingControl : UserControl, IPartsEditorDialogControlFXV, IPartsEditorControl
    {
        /// <summary> 要素ID </summary>
        private ulong m_llElementID;
        /// <summary> 子要素名 </summary>
        private string m_szChildElementName;
        /// <summary> グループID </summary>
        private ushort m_wGroupID;
        /// <summary> カテゴリID </summary>
        private ushort m_wCategoryID;
        /// <summary> アイテムID </summary>
        private uint m_dwItemID;
        /// <summary> アイテム情報配列コントローラー </summary>
        private BACnetObjectSettingItemController m_ItemController;
        /// <summary> イベント通知クラス </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary> 初期化更新 </summary>
        protected bool m_bInitialUpdate;
        /// <summary> FlexGrid描画停止用 </summary>
        protected int m_iSuspendCount;

        /// <summary> デザイナー用コンテナ </summary>
        private System.ComponentModel.IContainer components;
        /// <summary> 設定グリッド </summary>
        protected C1FlexGridEx FlexGrid;
        /// <summary> レイアウトパネル </summary>
        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel;
        /// <summary> 上部パネル </summary>
        private System.Windows.Forms.Panel Panel1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BACnetObjectSettingControl(EventTransfer EventTransferInstance)
        {
            // Stored first because the item controller created at the end of the constructor is
            // handed this same instance, and most host notifications from this control go through
            // it.
            this.m_EventTransferInstance = EventTransferInstance;

            // Creates the grid and the panels; FlexGrid is null until this runs, so the grid calls
            // below must come after it.
            InitializeComponent();

            // Applies the shared edit options to the grid that InitializeComponent has just
            // created.
            C1FlexGridEx.UpdateEditOptions(this.FlexGrid);

            // The identifiers start as zero and an empty name, and get real values only in the
            // five-argument InitializeControl. m_llElementID is the sender key on every event this
            // control fires.
            this.m_llElementID = 0;
            this.m_szChildElementName = string.Empty;
            this.m_wGroupID = 0;
            this.m_wCategoryID = 0;
            this.m_dwItemID = 0;

            // The controller starts with no element bound; it holds no records until Initialize
            // and BuildItemInfoArray run from InitializeControl, and the grid handlers that index
            // it rely on that.
            this.m_ItemController = new BACnetObjectSettingItemController(this.m_EventTransferInstance);
        }

        /// <summary>
        /// システムリンクエディタ印刷用ドキュメント取得
        /// </summary>
        /// <param name="stDispPatternInfo">画面表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷ドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // Reports to the caller that no sub print document exists; the null return means this
            // editor supplies nothing to print for the link editor.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// システムサブ画面印刷用ドキュメント取得
        /// </summary>
        /// <param name="stDispPatternInfo">画面表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷ドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // Same answer as the link-editor variant: no sub print document flag and no document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Control初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>成功したらTrue、失敗したらFalse</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // 何もしない

            return true;
        }

        /// <summary>
        /// Control初期化
        /// </summary>
        /// <param name="llElementID">要素ID</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <param name="dwItemID">アイテムID</param>
        /// <returns>成功したらTrue、失敗したらFalse</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID, uint dwItemID)
        {
            // Drawing is suspended for the whole build, and m_bInitialUpdate makes
            // FlexGrid_AfterSelChange ignore the selection changes caused by adding rows and by
            // the initial Select. The finally block undoes both, even on an early false return.
            FlexGrid_BeginUpdate();
            this.m_bInitialUpdate = true;

            // Every return inside this try, including the two failure paths, passes through the
            // finally block, so the counter and flag are always restored.
            try
            {
                // Stored before the controller is initialized, so these fields hold the new values
                // even when a later step fails and the method returns false.
                this.m_llElementID = llElementID;
                this.m_szChildElementName = szChildElementName;
                this.m_wGroupID = wGroupID;
                this.m_wCategoryID = wCategoryID;
                this.m_dwItemID = dwItemID;

                // アイテム情報配列コントローラーを初期化
                if (!this.m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    // A failed controller initialization ends the build before any row is added;
                    // the grid keeps whatever it showed before.
                    return false;
                }

                // アイテム情報配列コントローラーにオブジェクトセッティングパラメーター情報を設定する
                this.SetBACnetObjectSettingInfo(dwItemID);

                // ソート順に応じてアイテム情報配列を構築する
                if (!this.m_ItemController.BuildItemInfoArray())
                {
                    // BuildItemInfoArray runs only after SetBACnetObjectSettingInfo has set the
                    // object type and node ID on the controller. If it fails, BuildForm and
                    // UpdateForm are skipped.
                    return false;
                }

                // Controlを構築する
                this.BuildForm();

                // 編集値で画面を更新する
                this.UpdateForm();

                // Runs after UpdateForm, so each column, including the row-number column 0, is
                // sized to the text it now holds; 30 is passed as the second argument of
                // AutoSizeCol.
                for (int i = 0; i < this.FlexGrid.Cols.Count; i++ )
                {
                    this.FlexGrid.AutoSizeCol(i, 30);
                }

                // 先頭行の表示値のみカーソル移動出来る様に初期選択セルを表示値の先頭に設定する
                this.FlexGrid.Select(2, 1, true);
            }
            finally
            {
                // m_bInitialUpdate is still true while the grid selects row 2, column 1, the first
                // data cell below the two fixed header rows. That selection therefore neither
                // bolds a row header nor sends guidance text.
                this.m_bInitialUpdate = false;
                // Matches the FlexGrid_BeginUpdate at the top. When InitializeControl is the
                // outermost block, the counter drops to zero and the grid repaints once.
                FlexGrid_EndUpdate();
            }

            // Reached only when both controller steps succeeded.
            return true;
        }

        /// <summary>
        /// 全ての編集セルに初期値を設定する
        /// </summary>
        /// <param name="OperationData">オペレーション情報</param>
        /// <returns>設定値</returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // Resets the values inside the controller and passes the caller's OperationData by
            // reference. UpdateForm then repaints every data row so that colours reflect the reset
            // values.
            this.m_ItemController.RestoreDefaultValue(ref OperationData);
            UpdateForm();

            // Returns true whatever the controller did, since its result is not read.
            return true;
        }

        /// <summary>
        /// 全ての編集値を確定モードへ移行する
        /// </summary>
        /// <returns>編集値を確認した結果、エラーがあればFalse。なければTrue。</returns>
        public bool ApplyEditValue()
        {
            // When the apply fails, the grid is not repainted and the cells keep their previous
            // colours and text.
            if (!this.m_ItemController.ApplyEditValue())
            {
                return false;
            }

            // The repaint picks up error, read-only and default colours from the applied state.
            UpdateForm();

            return true;
        }

        /// <summary>
        /// 全ての編集値を確認モードでチェックする
        /// </summary>
        /// <param name="bCheckOnly">チェック指示 TRUE:エラーチェックのみ実施 FALSE:エラーチェック後、間接マスク領域へ書き込み</param>
        /// <param name="Checker">設定値のチェックを行うCheckerAccessorのインスタンス</param>
        /// <returns>編集値を確認した結果、エラーがあればFalse。なければTrue。</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bResult = true;

            // With bCheckOnly the given Checker is used and no error-count event is raised.
            // Otherwise the controller checks on its own, and UpdateTreeStatus is raised after the
            // grid is redrawn.
            if (bCheckOnly)
            {
                // The form is repainted in both branches so that error colours from the check
                // appear; the controller's result is passed back unchanged.
                bResult = this.m_ItemController.CheckOnlyAllEditValue(Checker);
                UpdateForm();
            }
            else
            {
                bResult = this.m_ItemController.CheckAllEditValue();
                UpdateForm();
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            return bResult;
        }

        /// <summary>
        /// ノード編集領域へ編集値を登録する
        /// </summary>
        /// <param name="Checker">設定値のチェックを行うCheckerAccessorのインスタンス</param>
        /// <returns>登録結果</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Delegates entirely to the controller with the given Checker and a second argument of
            // -1; the grid is not touched.
            return this.m_ItemController.RegistNodeEdittingValue(Checker, -1);
        }

        /// <summary>
        /// 設定値がデフォルト値かどうか判断する
        /// </summary>
        /// <param name="bSubWnd">サブ画面上の編集値</param>
        /// <returns>デフォルト値の場合True</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // The answer comes only from the controller; the grid cells are not consulted.
            return this.m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// 編集値が変更されているかどうか判断する
        /// </summary>
        /// <returns>編集値が変更されていればTrue</returns>
        public bool IsModified()
        {
            // Modification state is tracked by the controller, not by the grid.
            return this.m_ItemController.IsModified();
        }

        /// <summary>
        /// パラメータをスクロールしてアクティブにする
        /// </summary>
        /// <param name="args">アクティブにするパラメータ<b>ParamEventArgs</b></param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // dwParam2 is the record index in the controller, which is the value stored in a row's
            // UserData and not the grid row. dwParam3 is used directly as the grid column.
            int iObjectID = (int)args.dwParam2;
            int iCol = (int)args.dwParam3;
            // DispRow, saved for each record by BuildForm, turns the record index into the grid
            // row to select.
            BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[iObjectID];
            this.FlexGrid.Select(ItemInfo.DispRow, iCol, true);
            // Focus moves to the grid so the selected cell becomes the keyboard target.
            this.FlexGrid.Focus();

            // bParam1 asks for a repaint before any error handling.
            if (args.bParam1)
            {
                UpdateForm();
            }

            // For an error jump, the values are checked again, the grid is repainted with the new
            // error colours, and UpdateTreeStatus is raised so the host can refresh its status.
            if (ParamEventArgs.JumpTypes.Error == args.JumpType)
            {
                this.m_ItemController.CheckEditValue();
                UpdateForm();
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            // 選択状態を変更
            this.m_EventTransferInstance.FireEvent<ushort>(this.m_llElementID, EventType.SetCategory, this.m_wCategoryID);
        }

        /// <summary>
        /// データステータスの状態を取得する
        /// </summary>
        /// <returns>データステータスの状態を返す。</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // The data status value comes straight from the controller.
            return this.m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// ノードIDがコントロールに含まれているかをチェックする
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>ノードIDが含まれていたらTrue</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Whether a node ID belongs here is decided by the controller.
            return this.m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// サブ画面表示
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // 何もしない
        }

        /// <summary>
        /// 変更パラメータのUndo/Redo操作を行う
        /// </summary>
        /// <param name="operation">Undo/Redoパラメータ。Undoで呼ばれる場合、Undo領域から管理され、Redoで呼ばれる場合、Redo領域から管理される。</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each recorded edit is written back into the item shown on its grid row, found
            // through the row's UserData record index. GetPasteString chooses the text to write
            // according to operation.IsUndo.
            foreach (EdittingData Data in operation)
            {
                BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[(int)this.FlexGrid.Rows[Data.Row].UserData];
                // Values are written without CheckInputString, unlike paste and typed edits.
                ItemInfo.SetValueString(Data.Col, Data.GetPasteString(operation.IsUndo));
            }

            // A single repaint after all the values are written, rather than one per cell.
            UpdateForm();

            // The selection spans from the first recorded cell to the last one. For example, edits
            // at (3,2) then (5,4) select rows 3 to 5 and columns 2 to 4. An empty operation leaves
            // the selection as it was.
            if (0 < operation.Count)
            {
                this.FlexGrid.Select(operation[0].Row, operation[0].Col, operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                this.FlexGrid.Focus();
            }

            // Only ItemChanged is raised here, not RegistOperationData, so replaying an undo
            // or redo records no new operation.
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// 有効なコピーが可能かを判定する
        /// </summary>
        /// <returns>可能ならTrue、不可ならFalse</returns>
        public bool CanCopy()
        {
            // CanCopy, CanCut and CanPaste all test only whether the grid has keyboard focus;
            // read-only cells and the selection size play no part.
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// コピーを行う
        /// </summary>
        public void Copy()
        {
            // Without grid focus, nothing is copied and the clipboard keeps its old contents.
            if (!this.CanCopy())
            {
                return;
            }

            // The copy text is built row by row: cells in a row are joined by a tab and each row
            // ends with "\r". For example, rows 2 to 3 and columns 1 to 2 give "a\tb\rc\td\r".
            string szCopyString = string.Empty;
            CellRange Range = this.FlexGrid.Selection;
            for (int iRow = Range.r1; iRow <= Range.r2; iRow++)
            {
                // Hidden rows inside the selection are left out entirely, with no empty line.
                if (this.FlexGrid.Rows[iRow].Visible)
                {
                    for (int iCol = Range.c1; iCol <= Range.c2; iCol++)
                    {
                        // Each cell's text comes from GetClipString on the row's item, found
                        // through UserData, and not from the text shown in the grid cell.
                        BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[(int)this.FlexGrid.Rows[iRow].UserData];
                        szCopyString += ItemInfo.GetClipString(iCol);

                        // No tab is added after the last column of a row.
                        if (Range.c2 != iCol)
                        {
                            szCopyString += "\t";
                        }
                    }

                    szCopyString += "\r";
                }
            }

            // A clipboard failure, for example while another process holds the clipboard, is
            // swallowed, so Copy never throws.
            try
            {
                System.Windows.Forms.Clipboard.SetDataObject(szCopyString);
            }
            catch
            {
                // コピー失敗は無視する
            }
        }

        /// <summary>
        /// 有効なカットが可能かを判定する
        /// </summary>
        /// <returns>可能ならTrue、不可ならFalse</returns>
        public bool CanCut()
        {
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// カットを行う
        /// </summary>
        public void Cut()
        {
            if (!this.CanCut())
            {
                return;
            }

            // Copy runs first so the clipboard holds the text before ClearCellRange empties the
            // cells. ClearCellRange records the clear as its own undo step.
            this.Copy();
            // Because Copy swallows clipboard errors, the cells are cleared even when the copy
            // failed.
            this.ClearCellRange();
        }

        /// <summary>
        /// 有効なペーストが可能かを判定する
        /// </summary>
        /// <returns>可能ならTrue、不可ならFalse</returns>
        public bool CanPaste()
        {
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// ペーストを行う
        /// </summary>
        public void Paste()
        {
            // Without grid focus, the paste does nothing.
            if (!this.CanPaste())
            {
                return;
            }

            string szPasteString = string.Empty;
            try
            {
                // Non-text clipboard contents, or an error while reading the clipboard, end the
                // paste with no change and no message.
                if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    return;
                }
                szPasteString = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch
            {
                return;
            }

            // ペースト操作情報を取得
            OperationData OperationData = new OperationData();
            // This OperationData collects every changed cell of the paste and is raised once at
            // the end, so the whole paste forms one operation.
            OperationData.EditorControl = this;

            // ペースト開始位置情報を取得
            List<PasteData> PasteList = new List<PasteData>();
            // Points are (column, row), so X holds the column and Y the row. The selection's
            // top-left and bottom-right corners are passed to CalcPasteRange together with the
            // clipboard text.
            System.Drawing.Point PasteStartPos = new System.Drawing.Point(this.FlexGrid.Selection.c1, this.FlexGrid.Selection.r1);
            // 貼り付け終端位置を計算
            System.Drawing.Point PasteEndPos = new System.Drawing.Point(this.FlexGrid.Selection.c2, this.FlexGrid.Selection.r2);

            // コピーデータからペースト範囲算出
            CommonFunction.CalcPasteRange(szPasteString, PasteStartPos, PasteEndPos, ref PasteList);

            // Set when any cell fails the input check; the warning is shown once, after the loop.
            bool bIsInvalidString = false;
            foreach (PasteData Data in PasteList)
            {
                // ペーストデータ位置が編集領域外の行ならば終了
                if (Data.Row >= this.FlexGrid.Rows.Count)
                {
                    // break rather than continue: once an entry falls below the last grid row, no
                    // later entry is applied. A column past the grid only skips that one cell.
                    break;
                }
                // 編集領域外の列ならばスキップ
                if (Data.Col >= this.FlexGrid.Cols.Count)
                {
                    continue;
                }

                // The target row's UserData gives the record index of the item to write to.
                BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[(int)this.FlexGrid.Rows[Data.Row].UserData];

                // 入力不可項目の場合スキップ
                if (ItemInfo.IsReadOnlyCol(Data.Col))
                {
                    // Read-only cells are skipped silently and do not set the invalid-text flag.
                    continue;
                }

                string szString = Data.PasteString;
                // CheckInputString may rewrite szString through ref. The third argument is false
                // here, while ValidateEdit passes true.
                if (!this.m_ItemController.CheckInputString((int)this.FlexGrid.Rows[Data.Row].UserData, Data.Col, false, ref szString))
                {
                    bIsInvalidString = true;
                    // A rejected cell is skipped while the rest of the paste goes on.
                    continue;
                }

                // SetValueString returns a list of edits; only entries whose IsEditting() is true
                // are added to the operation.
                List<EdittingData> EditData = ItemInfo.SetValueString(Data.Col, szString);

                foreach (EdittingData Data_Loop in EditData)
                {
                    if (Data_Loop.IsEditting())
                    {
                        OperationData.AddData(Data_Loop);
                    }
                }
            }

            if (bIsInvalidString)
            {
                // One message box per paste, no matter how many cells failed, shown after all the
                // valid cells have been written.
                string szTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_ERROR_MESSAGE_TITLE);
                // 編集可能範囲外の文字列が含まれています
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_20012), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // When nothing changed there is no redraw and no event. RegistOperationData carries the
            // undo record, and ItemChanged follows it.
            if (0 < OperationData.Count)
            {
                UpdateForm();
                this.m_EventTransferInstance.FireEvent<OperationData>(this.m_llElementID, EventType.RegistOperationData, OperationData);
                // ItemChanged is raised after the undo record has been handed over.
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// バイナリデータ表示用のバイナリデータを設定する
        /// </summary>
        /// <param name="binary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            // 使用しないが、インターフェースの実装のため作成しています
        }

        /// <summary>
        /// Windows更新
        /// </summary>
        /// <param name="args">アクティブにするパラメータ<b>ParamEventArgs</b></param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // 使用しないが、インターフェースの実装のため作成しています
        }

        #region Grid関連イベント
        /// <summary>
        /// 編集エンターキーのイベント処理を変更する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Fixed header cells and rows without a record index pass through unchecked.
            if (!this.IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // A read-only column cancels the edit before the editor opens.
            if (this.m_ItemController[(int)this.FlexGrid.Rows[e.Row].UserData].IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
                return;
            }

            // The editor gets an empty ContextMenu, so right-click inside the editor opens no
            // menu.
            if (this.FlexGrid.Editor != null) this.FlexGrid.Editor.ContextMenu = new ContextMenu();

            // Enterキー押下の場合は下移動できないので、右移動に設定
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// 編集終了時のバリデートを行うイベント処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // アンドゥ実行時の再入イベント処理防止
            if (!Visible)
            {
                // While the control is hidden, the typed text is neither checked nor stored.
                return;
            }

            if (!this.IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // The row's UserData is the record index in the controller; the editor text is checked
            // for that record and column with the third argument set to true.
            BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[(int)this.FlexGrid.Rows[e.Row].UserData];
            string szString = this.FlexGrid.Editor.Text;
            if (!this.m_ItemController.CheckInputString((int)this.FlexGrid.Rows[e.Row].UserData, e.Col, true, ref szString))
            {
                // On rejection the value is not written and Enter is set to no movement; the next
                // FlexGrid_StartEdit sets it back to MoveAcross.
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }
            // The value is written to the item here, and only RegistOperationData is raised to
            // record the undo step. The redraw and ItemChanged come from FlexGrid_AfterEdit.
            List<EdittingData> EditData = ItemInfo.SetValueString(e.Col, szString);

            // One OperationData per committed cell edit; all EdittingData entries that
            // SetValueString returns for this cell, and that report IsEditting(), are recorded
            // together.
            OperationData OperationData = new OperationData();
            OperationData.EditorControl = this;

            foreach (EdittingData Data in EditData)
            {
                if (Data.IsEditting())
                {
                    OperationData.AddData(Data);
                }
            }

            // When no entry reports IsEditting(), no undo record is raised; AfterEdit still
            // repaints.
            if (0 < OperationData.Count)
            {
                this.m_EventTransferInstance.FireEvent<OperationData>(this.m_llElementID, EventType.RegistOperationData, OperationData);
            }
        }

        /// <summary>
        /// 一括更新を開始する
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Nesting counter: only the outermost begin calls FlexGrid.BeginUpdate. For example,
            // InitializeControl begins (count 1), BuildForm begins (2) and ends (1), and only the
            // final end at count 1 calls EndUpdate. A count at or below zero counts as not
            // suspended.
            if (0 >= this.m_iSuspendCount)
            {
                this.FlexGrid.BeginUpdate();
                this.m_iSuspendCount = 1;
            }
            else
            {
                // Inner begins only raise the count; the grid is already suspended.
                this.m_iSuspendCount++;
            }
        }

        /// <summary>
        /// 一括更新を終了する
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // A count of 1 or less, including an unmatched call at 0, resets to 0 and calls
            // EndUpdate.
            if (1 < this.m_iSuspendCount)
            {
                this.m_iSuspendCount--;
            }
            else
            {
                this.m_iSuspendCount = 0;
                this.FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 編集後のイベント処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // Runs for both AfterEdit and LeaveEdit, so one edit can repaint and raise ItemChanged
            // from each of the two events.
            if (!this.IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // The repaint shows the value written in ValidateEdit with its new colour.
            UpdateForm();
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.ItemChanged, EventParam.None);
        }

        /// <summary>
        /// 編集終了時のイベント処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor gets the same repaint and ItemChanged as a finished edit.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// 選択セル変更前のイベント処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // 項目設定エディタの列ヘッダ以外を選択していた場合
            if ((e.OldRange.TopRow >= 0 && e.OldRange.LeftCol >= 0)
                 && (e.OldRange.TopRow + 1 <= this.FlexGrid.Rows.Count && e.OldRange.LeftCol + 1 <= this.FlexGrid.Cols.Count))
            {
                // 選択セル以外の行ヘッダの文字を標準に戻す
                if (1 < e.OldRange.TopRow)
                {
                    // A TopRow greater than 1 is a data row, since rows 0 and 1 are the fixed
                    // header. The old row's header font goes back to regular before AfterSelChange
                    // marks the new row.
                    this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// 選択セル変更後のイベント処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // 初期化中はイベントをスキップする
            if (m_bInitialUpdate)
            {
                // Skipped during InitializeControl, so building the grid changes no fonts and
                // sends no guidance.
                return;
            }

            // 項目設定エディタの列ヘッダ以外を選択していた場合
            if ((e.NewRange.TopRow >= 0 && e.NewRange.LeftCol >= 0)
                 && (e.NewRange.TopRow + 1 <= this.FlexGrid.Rows.Count && e.NewRange.LeftCol + 1 <= this.FlexGrid.Cols.Count))
            {
                // 選択セルの行ヘッダを太字・斜体にする
                if (1 < e.NewRange.TopRow)
                {
                    // The fixed header cell of the selection's top row is shown bold italic;
                    // BeforeSelChange resets it on the next move.
                    this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
                }

                // 複数行を選択している場合は何もしない
                if (e.NewRange.TopRow != e.NewRange.BottomRow)
                {
                    // A multi-row selection still gets the marked header but sends no guidance
                    // text.
                    return;
                }

                // Rows without a record index have no item to describe.
                if (null == this.FlexGrid.Rows[e.NewRange.TopRow].UserData)
                {
                    return;
                }

                //説明文の送信処理
                if (0 != e.NewRange.LeftCol)
                {
                    // Column 0 holds the row number and sends no description; for other columns,
                    // the controller's GetDescription text for that record and column is sent as
                    // UpdateGuidance.
                    EventTransfer.Instance.FireEvent<string>(this.m_llElementID, EventType.UpdateGuidance, this.m_ItemController[(int)this.FlexGrid.Rows[e.NewRange.TopRow].UserData].GetDescription(e.NewRange.LeftCol));
                }
            }
        }

        /// <summary> 標準のキー入力に加えて数値入力制限を行う </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Header cells and rows without a record index are not filtered.
            if (!this.IsValidityCell(e.Row, e.Col))
            {
                return;
            }

            // 制御コード(7,8)とエンターの場合は有効キー
            if (7 == (int)e.KeyChar || 8 == (int)e.KeyChar || '\r' == e.KeyChar)
            {
                // Control characters 7 and 8 and carriage return always pass, so they keep working
                // even in numeric cells.
                return;
            }

            // The input type comes from the item for this row's record and column.
            ushort wKeyLimit = this.m_ItemController[(int)this.FlexGrid.Rows[e.Row].UserData].GetInputType(e.Col);
            if (BACInputType.LIMIT_NUMERIC == wKeyLimit)
            {
                // In a LIMIT_NUMERIC cell, any key other than '0' to '9' is swallowed by setting
                // Handled, so a minus sign or decimal point cannot be typed; pasted text is
                // checked by CheckInputString instead.
                if (!this.IsNumberKey(e))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 数字キーかどうか調べる
        /// </summary>
        /// <param name="e">キーイベントの引数</param>
        /// <returns>数字キーかどうか</returns>
        private bool IsNumberKey(KeyPressEditEventArgs e)
        {
            // Only ASCII digits count: '5' gives true, while '-' and '.' give false.
            bool bResult = false;
            if ('0' <= e.KeyChar && '9' >= e.KeyChar)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// キー押下イベント処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the whole current selection through ClearCellRange as one operation.
            if (Keys.Delete == e.KeyCode)
            {
                this.ClearCellRange();
            }

            // アプリケーションキー（コンテキストメニューキー）の場合
            if (Keys.Apps == e.KeyCode)
            {
                // The menu position is the bottom-left corner of the current cell, converted to
                // screen coordinates, so the keyboard menu key opens it next to the cell.
                Rectangle rect = this.FlexGrid.GetCellRect(this.FlexGrid.Row, this.FlexGrid.Col, true);
                // 選択セルの左下に計算する
                rect = this.FlexGrid.RectangleToScreen(rect);
                Point point = new Point(rect.Left, rect.Bottom);

                // The point is sent with ShowContextMenu rather than shown here.
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ShowContextMenu, point);
            }
        }

        /// <summary>
        /// MouseUpが発生したときにコンテキストメニューを出力する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                // The mouse position is converted from grid client coordinates to screen
                // coordinates before it is sent.
                Point point = this.FlexGrid.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ShowContextMenu, point);
            }
        }

        /// <summary>
        /// フォーカス取得時に説明文を送信するイベント処理を行う
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_OnGotFocus(object sender, EventArgs e)
        {
            // As in AfterSelChange, guidance is sent only for columns other than 0, using the
            // record of the cursor cell's row.
            if (this.FlexGrid.CursorCell.LeftCol != 0)
            {
                //説明文の送信処理
                EventTransfer.Instance.FireEvent<string>(this.m_llElementID, EventType.UpdateGuidance, this.m_ItemController[(int)this.FlexGrid.Rows[this.FlexGrid.CursorCell.TopRow].UserData].GetDescription(this.FlexGrid.CursorCell.LeftCol));
            }
        }
        #endregion

        #region Grid構築メソッド
        /// <summary>
        /// 画面表示を構築する
        /// </summary>
        private void BuildForm()
        {
            // The column count is set to one per setting item plus column 0 for row numbers; for
            // example, 5 items give 6 columns. Rows are appended below the two fixed header rows
            // built by BuildFixedGrid.
            FlexGrid_BeginUpdate();
            try
            {
                // グリッド構築前にコンテキストメニューを初期化する
                this.ContextMenu = new ContextMenu();
                // The control and the grid each get an empty ContextMenu; right-clicks are handled
                // through FlexGrid_MouseUp instead.
                this.FlexGrid.ContextMenu = new ContextMenu();

                // カラム数決定
                this.FlexGrid.Cols.Count = this.m_ItemController.ObjectSettingItem.Count + 1;


                // ヘッダー部分を構築する
                this.BuildFixedGrid();

                // レコード数分の行を追加する
                for (int iRowID = 0; iRowID < this.m_ItemController.RecordCount; iRowID++)
                {
                    // Each record gets one appended row. UserData holds the record index and
                    // ItemInfo.DispRow holds the grid row, giving the two-way mapping the handlers
                    // use. With two fixed rows, record 0 lands on grid row 2.
                    Row RowInfo = this.FlexGrid.AddItem(string.Empty);

                    //行に行IDをセットする
                    RowInfo.UserData = iRowID;

                    BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[iRowID];
                    //行の描画位置を保存する
                    ItemInfo.DispRow = RowInfo.Index;

                    for (int iCol = 0; iCol <= this.m_ItemController.ObjectSettingItem.Count; iCol ++)
                    {
                        // A new CellStyle is created for each cell, so later colour and combo
                        // changes affect only that cell.
                        string szColString = string.Empty;

                        //スタイルを生成
                        CellStyle stStyle = this.FlexGrid.Styles.Add(string.Empty);

                        // Alignment follows the item's input type: LIMIT_NUMERIC, LIMIT_LIST and
                        // type 4 are right-aligned, type 2 is left-aligned with empty text, and
                        // any other type gets the centred row-number treatment.
                        switch (ItemInfo.GetInputType(iCol)) 
                        {
                        case BACInputType.LIMIT_NUMERIC:
                        case BACInputType.LIMIT_LIST:
                        case 4:
                            stStyle.DataType = typeof(string);
                            stStyle.TextAlign = TextAlignEnum.RightCenter;
                            break;
                        case 2:
                            stStyle.DataType = typeof(string);
                            stStyle.TextAlign = TextAlignEnum.LeftCenter;
                            this.FlexGrid[RowInfo.Index, iCol] = szColString;
                            break;
                        default:
                            // 行ヘッダーに行番号をセット
                            stStyle.DataType = typeof(string);
                            stStyle.TextAlign = TextAlignEnum.CenterCenter;
                            stStyle.BackColor = ColorDefine.BackColor_Control;
                            // Row numbers start at 1: record 0 shows "1" and record 9 shows "10".
                            szColString = (iRowID + 1).ToString();
                            this.FlexGrid[ItemInfo.DispRow, iCol] = szColString;
                            break;
                        }

                        // The style is attached to this single cell at the new row's index.
                        this.FlexGrid.SetCellStyle(RowInfo.Index, iCol, stStyle);

                        if (iCol == 0)
                        {
                            // Column 0 holds the row numbers and is locked against editing.
                            this.FlexGrid.Cols[0].AllowEditing = false;
                        }
                    }

                    // Each data row gets borders in both directions with the fixed-border colour.
                    RowInfo.StyleNew.Border.Direction = BorderDirEnum.Both;
                    RowInfo.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;

                }
            }
            finally
            {
                // Matches the begin above; inside InitializeControl the outer block keeps drawing
                // suspended.
                FlexGrid_EndUpdate();
            }
        }
        /// <summary>
        /// グリッドの固定箇所を作成（1行2段重ね）
        /// </summary>
        private void BuildFixedGrid()
        {
            //FlexGridにセルの結合を許可する
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            // 行ヘッダーを表示
            FlexGridMergeHeader(0, 0, 1, 0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.COLLECTION_BACnetObjectSetting_RowName));

            // プロパティID以降表示
            for (int iColID = 1; iColID <= this.m_ItemController.ObjectSettingItem.Count; iColID++)
            {
                // Accumulator objects group columns 4 and 5 under one top-row caption, and analog
                // input, output and value objects group columns 3 and 4. Every other column spans
                // both header rows with its item name. Column iColID shows item iColID - 1.
                if (BACnetObjectType.BACnet_ObjectType_Accumulator == this.m_ItemController.BACnetObjectType)
                {
                    if (4 == iColID || 5 == iColID)
                    {
                        // Row 0 of the grouped columns gets the shared FormAdjustment caption,
                        // while row 1 shows each column's own item name.
                        FlexGridMergeHeader(0, 5, 0, 4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.COLLECTION_BACnetObjectSetting_FormAdjustment));
                        FlexGridMergeHeader(1, iColID, 1, iColID, TextAlignEnum.CenterCenter, this.m_ItemController.ObjectSettingItem[iColID - 1].szItemName);
                    }
                    else
                    {
                        FlexGridMergeHeader(0, iColID, 1, iColID, TextAlignEnum.CenterCenter, this.m_ItemController.ObjectSettingItem[iColID - 1].szItemName);
                    }
                }
                else if (BACnetObjectType.BACnet_ObjectType_AnalogInput == this.m_ItemController.BACnetObjectType ||
                         BACnetObjectType.BACnet_ObjectType_AnalogOutput == this.m_ItemController.BACnetObjectType ||
                         BACnetObjectType.BACnet_ObjectType_AnalogValue == this.m_ItemController.BACnetObjectType)
                {
                    if (4 == iColID || 3 == iColID)
                    {
                        FlexGridMergeHeader(0, 4, 0, 3, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.COLLECTION_BACnetObjectSetting_FormAdjustment));
                        FlexGridMergeHeader(1, iColID, 1, iColID, TextAlignEnum.CenterCenter, this.m_ItemController.ObjectSettingItem[iColID - 1].szItemName);
                    }
                    else
                    {
                        FlexGridMergeHeader(0, iColID, 1, iColID, TextAlignEnum.CenterCenter, this.m_ItemController.ObjectSettingItem[iColID - 1].szItemName);
                    }
                }
                else
                {
                    // For all other object types, each item name spans both header rows of its
                    // column.
                    FlexGridMergeHeader(0, iColID, 1, iColID, TextAlignEnum.CenterCenter, this.m_ItemController.ObjectSettingItem[iColID - 1].szItemName);
                }
            }
        }

        /// <summary>
        /// ヘッダー情報登録
        /// </summary>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign, string szCaption)
        {
            // Each header is a merged CellRange: Data sets its caption, and adding it to
            // MergedRanges under Custom merging draws it as one cell. For example, (0,0,1,0) makes
            // the row-name header span both fixed rows of column 0.
            CellRange rg = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            rg.Data = szCaption;
            rg.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(rg);
        }

        /// <summary>
        /// 画面表示を更新する
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // Header rows have null UserData and are skipped; every data row is refreshed
                // through its record index.
                foreach (Row RowInfo in this.FlexGrid.Rows)
                {
                    // ヘッダー以外は行IDがセットされているので行IDを経由して画面に表示する行位置の取得
                    if (null != RowInfo.UserData)
                    {
                        UpdateFlexGridRow((int)RowInfo.UserData);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// FlexGrid選択行を更新する
        /// </summary>
        /// <param name="iRowID">行ID</param>
        private void UpdateFlexGridRow(int iRowID)
        {
            BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[iRowID];
            // Starts at column 1, because column 0 holds the fixed row number set by BuildForm.
            for (int iCol = 1; iCol < this.FlexGrid.Cols.Count; iCol++)
            {
                UpdateFlexGridCell(ItemInfo, iCol);

                // リスト対応列の場合はComboBoxとして設定
                if(ItemInfo.GetInputType(iCol) == BACInputType.LIMIT_LIST && !ItemInfo.IsReadOnlyCol(iCol))
                {
                    // Editable LIMIT_LIST cells become drop-downs. The ComboList from
                    // GetComboSelection is set on the cell's own style after UpdateFlexGridCell
                    // has coloured it, so both the colour and the list stay. Read-only list cells
                    // get no list.
                    CellStyle stStyle = this.FlexGrid.GetCellStyle(ItemInfo.DispRow, iCol);
                    if (null != stStyle)
                    {
                        stStyle.ComboList = ItemInfo.GetComboSelection(iCol);
                        stStyle.DataType = typeof(string);
                        stStyle.TextAlign = TextAlignEnum.LeftCenter;
                        this.FlexGrid.SetCellStyle(ItemInfo.DispRow, iCol, stStyle);
                    }
                }
            }
        }

        /// <summary>
        /// FlexGridセルを更新する
        /// </summary>
        /// <param name="ItemInfo">アイテム情報構造体</param>
        /// <param name="iCol">列位置</param>
        private void UpdateFlexGridCell(BACnetObjectSettingItemInfo ItemInfo, int iCol)
        {
            // The colour code is chosen by priority: error (3), then read-only (4), then default
            // value (1), otherwise 0. For example, a read-only cell that also has an error is
            // shown red, not grey.
            ushort wTextColor = 0;
            if (ItemInfo.IsError(iCol))
            {
                wTextColor = 3;
            }
            else if (ItemInfo.IsReadOnlyCol(iCol))
            {
                wTextColor = 4;
            }
            else if (ItemInfo.IsDefaultValue(iCol))
            {
                wTextColor = 1;
            }

            // The style is set before the text; SetCellStyle changes only colours.
            this.SetCellStyle(ItemInfo.DispRow, iCol, wTextColor);

            string szDispString = string.Empty;
            // GetValueString fills the display text through ref, and that text is written into the
            // cell.
            ItemInfo.GetValueString(iCol, ref szDispString);
            this.FlexGrid[ItemInfo.DispRow, iCol] = szDispString;
            
            // Called last for each cell, so an override sees the final style and text; this base
            // version does nothing.
            this.ChangeComboBoxCellStyle(ref this.FlexGrid, ItemInfo.DispRow, iCol);
        }

        /// <summary>
        /// 「値」欄に対して、コンボボックスの有効・無効化を行う
        /// </summary>
        /// <param name="flexGrid">FlexGridオブジェクトへの参照</param>
        /// <param name="iRow">FlexGrid上の行インデックス</param>
        /// <param name="iCol">FlexGrid上の列インデックス</param>
        protected virtual void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            //NOP
        }

        /// <summary> セルの文字色を定義する </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">黒色:0 青色:1 赤色:3 灰色:4</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // A cell without a style of its own is left untouched.
            CellStyle stStyle = this.FlexGrid.GetCellStyle(iRow, iCol);
            if (null == stStyle)
            {
                return;
            }
            // Any code other than 0, 1, 3 or 4 leaves the colours as they were, but the style is
            // still written back.
            switch (wCellType)
            {
            case 0:     // 黒
                stStyle.ForeColor = ColorDefine.ForeColor_Black;
                stStyle.BackColor = ColorDefine.BackColor_Default;
                break;
            case 1:     // 青
                stStyle.ForeColor = ColorDefine.ForeColor_Default;
                stStyle.BackColor = ColorDefine.BackColor_Default;
                break;
            case 3:     // 赤
                stStyle.ForeColor = ColorDefine.ForeColor_Error;
                stStyle.BackColor = ColorDefine.BackColor_Error;
                break;
            case 4:     // 灰
                stStyle.ForeColor = ColorDefine.ForeColor_Black;
                stStyle.BackColor = ColorDefine.BackColor_Mask;
                break;
            default:
                break;
            }
            this.FlexGrid.SetCellStyle(iRow, iCol, stStyle);
        }

        /// <summary> 有効範囲のセルをクリアする </summary>
        private void ClearCellRange()
        {
            // Every cell of the selection is cleared through ClearValue_Range, row by row, into
            // one OperationData. The repaint and both events happen only when some entry reports
            // IsEditting().
            OperationData OperationData = new OperationData();
            OperationData.EditorControl = this;

            CellRange Range = this.FlexGrid.Selection;
            for (int iRow = Range.r1; iRow <= Range.r2; iRow++)
            {
               // Each selected row is mapped to its record through UserData, and the column span
               // c1 to c2 is passed as is.
               BACnetObjectSettingItemInfo ItemInfo = this.m_ItemController[(int)this.FlexGrid.Rows[iRow].UserData];
                List<EdittingData> EditData = ItemInfo.ClearValue_Range(Range.c1, Range.c2);

                foreach (EdittingData Data in EditData)
                {
                    if (Data.IsEditting())
                    {
                        OperationData.AddData(Data);
                    }
                }
            }

            if (0 < OperationData.Count)
            {
                UpdateForm();
                this.m_EventTransferInstance.FireEvent<OperationData>(this.m_llElementID, EventType.RegistOperationData, OperationData);
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        /// <summary>
        /// 該当セルが編集領域かを判定する
        /// </summary>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        /// <returns>True：編集領域、False：編集領域ではない</returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // A cell counts as editable only when it lies outside the fixed rows and columns and
            // its row carries a record index.
            if (iCol < this.FlexGrid.Cols.Fixed || iRow < this.FlexGrid.Rows.Fixed)
            {
                return false;
            }
            if (null == this.FlexGrid.Rows[iRow].UserData)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// オブジェクトセッティングパラメーター情報設定
        /// </summary>
        /// <param name="dwItemID">オブジェクトセッティング アイテムID</param>
        private void SetBACnetObjectSettingInfo(uint dwItemID)
        {
            // Item IDs 551 to 559 each set one BACnet object type and its node ID on the
            // controller. Any other ID leaves both as the controller already had them, and
            // BuildItemInfoArray then runs with those values. The object type also decides the
            // header grouping in BuildFixedGrid.
            switch (dwItemID)
            {
                case 551:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_Accumulator;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_AccumulatorObjectSetting;
                    break;
                case 552:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_AnalogInput;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_AnalogInputObjectSetting;
                    break;
                case 553:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_AnalogOutput;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_AnalogOutputObjectSetting;
                    break;
                case 554:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_AnalogValue;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_AnalogValueObjectSetting;
                    break;
                case 555:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_BinaryInput;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_BinaryInputObjectSetting;
                    break;
                case 556:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_BinaryOutput;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_BinaryOutputObjectSetting;
                    break;
                case 557:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_BinaryValue;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_BinaryValueObjectSetting;
                    break;
                case 558:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_MultistateInput;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_MultistateInputObjectSetting;
                    break;
                case 559:
                    this.m_ItemController.BACnetObjectType = BACnetObjectType.BACnet_ObjectType_MultistateOutput;
                    this.m_ItemController.NodeID = NID.ENET_BACnet_MultistateOutputObjectSetting;
                    break;
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose; base.Dispose always
            // runs and disposes the child controls, including the grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BACnetObjectSettingControl));
            this.FlexGrid = new C1FlexGridEx();
            this.TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "11,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultilineContent) | C1.Win.C1FlexGrid.EditFlags.UseMnemonic) | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys) | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 52);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_OnGotFocus);
            // 
            // TableLayoutPanel
            // 
            this.TableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanel.ColumnCount = 1;
            this.TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            this.TableLayoutPanel.Controls.Add(this.Panel1, 0, 0);
            this.TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel.Name = "TableLayoutPanel";
            this.TableLayoutPanel.RowCount = 2;
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            this.TableLayoutPanel.TabIndex = 1;
            // 
            // Panel1
            // 
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(4, 4);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(764, 41);
            this.Panel1.TabIndex = 2;
            // 
            // BACnetObjectSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutPanel);
            this.Name = "BACnetObjectSettingControl";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.TableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
