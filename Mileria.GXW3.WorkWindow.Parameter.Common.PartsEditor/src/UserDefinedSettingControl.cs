/*
 * Shows the user-defined setting items of one element as a two-column grid, with a fixed
 * row-number column and one editable value column, and implements the parts editor interface for
 * it. InitializeControl creates a UserDefinedSettingItemController, has it load and build its
 * items, then builds the grid rows and fills the value cells from the controller. Typed edits,
 * pastes, deletes and cuts write through the controller, refresh the grid with UpdateForm, and
 * announce changes through the shared EventTransfer as undo operation data and tree-status
 * updates. Grid redraws are batched through a nesting counter so that nested update blocks repaint
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザ設定パネルコントロールクラス
    /// </summary>
    public class UserDefinedSettingControl : UserControl, IPartsEditorControl
    {
        #region 変数定義
        /// <summary>
        /// Element this editor was initialised for; every event fired through
        /// m_EventTransferInstance is tagged with it.
        /// </summary>
        private UInt64 m_llElementID = 0;

        /// <summary>
        /// Child element name received by InitializeControl and passed on to the item controller.
        /// </summary>
        private string m_szChildElementName = "";

        private ushort m_wGroupID = 0;

        /// <summary>
        /// Category ID sent with the SetCategory event when ActiveParameter activates this editor.
        /// </summary>
        private ushort m_wCategoryID = 0;

        /// <summary>
        /// Holds the item values and does all value checks; it is null until InitializeControl
        /// creates it, so the interface members that use it need InitializeControl to have run
        /// first.
        /// </summary>
        private UserDefinedSettingItemController m_ItemController = null;

        /// <summary>
        /// イベントを転送するオブジェクトです。
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// 初回更新判断用フラグ
        /// </summary>
        protected bool m_bInitialUpdate = false;
        /// <summary>
        /// 更新抑制カウンタ
        /// </summary>
        protected Int32 m_iSuspendCount = 0;
        #endregion
        #region プロパティ定義
        /// <summary>
        /// エディタの概要
        /// </summary>
        public string Description
        {
            // Localised description, also sent as guidance text when the grid gets focus or a
            // single row is selected.
            get { return StringResource.Instance.GetString(GXW3StringID.ID_WORKWINDOW_PARAM_NODE_USERDEFINED); }
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベントを転送するオブジェクト</param>
        public UserDefinedSettingControl(EventTransfer EventTransferInstance)
            : base()
        {
            // Kept for the lifetime of the control; every outgoing notification in this class goes
            // through it.
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;

            m_szChildElementName = "";

            m_wGroupID = 0;

            m_wCategoryID = 0;

            // The controller is created in InitializeControl, not here.
            m_ItemController = null;

            // Creates the grid and wires its event handlers.
            InitializeComponent();
        }
        #endregion
        #region IPartsEditorControlメンバ
        /// <summary>
        /// リンク印刷用印刷ドキュメントの取得処理
        /// </summary>
        /// <param name="stDispPatternInfo">配線表示にて選択された表示パターン情報</param>
        /// <param name="ParentControl">プロパティウィンドウUserControlの親コントロール</param>
        /// <returns>リンク印刷用印刷ドキュメント</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 活線スパイラル、配線編集はコンテンツをもたない
            stDispPatternInfo.bGetSubPrintDocument = false;

            // Clears the sub-document flag and returns no document, so there is nothing to print
            // for this editor.
            return null;
        }
        /// <summary>
        /// 子画面印刷用印刷ドキュメントの取得処理
        /// </summary>
        /// <param name="stDispPatternInfo">配線表示にて選択された表示パターン情報</param>
        /// <param name="ParentControl">プロパティウィンドウUserControlの親コントロール</param>
        /// <returns>子画面印刷用印刷ドキュメント</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // 活線スパイラル、配線編集はコンテンツをもたない
            stDispPatternInfo.bGetSubPrintDocument = false;

            return null;
        }
        /// <summary>
        /// パーツエディタの初期化処理
        /// </summary>
        /// <param name="llElementID">要素ID(64bit長)</param>
        /// <param name="szChildElementName">子要素名</param>
        /// <param name="wGroupID">カテゴリのグループに割り当てられたID</param>
        /// <param name="wCategoryID">エディタを一意に識別するID</param>
        /// <returns>true:成功  false:失敗</returns>
        public bool InitializeControl(UInt64 llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Opens a redraw-suppression block closed by the finally below; BuildForm and
            // UpdateForm open nested blocks, so the counter goes 1, 2, 1, 2, 1 and then 0, and
            // only that last FlexGrid_EndUpdate reaches FlexGrid.EndUpdate.
            FlexGrid_BeginUpdate();

            // 初回更新判断用フラグをTrueにセット
            m_bInitialUpdate = true;

            // The early returns on controller failure still pass through finally, so the flag is
            // reset and redraw resumes even when false is returned.
            try
            {
                m_llElementID = llElementID;

                m_szChildElementName = szChildElementName;

                m_wGroupID = wGroupID;

                m_wCategoryID = wCategoryID;

                // A new controller replaces any previous one on each initialisation.
                m_ItemController = new UserDefinedSettingItemController(m_EventTransferInstance);

                // Loading the element and building the item array must both succeed before grid
                // rows are built from ItemCount.
                if (!m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }

                if (!m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }

                // BuildForm creates one row per item, then UpdateForm copies each item's value
                // into column 1; the order matters because UpdateForm only fills rows that already
                // exist.
                BuildForm();
                UpdateForm();
                // Fits the row-number column to its contents.
                FlexGrid.AutoSizeCol(0);
                // Selects the first data row's value cell; because m_bInitialUpdate is still true,
                // FlexGrid_AfterSelChange skips the bold row marker and the guidance event for
                // this selection.
                FlexGrid.Select(1, 1);
            }
            finally
            {
                // 初回更新判断用フラグをFalseにセット
                m_bInitialUpdate = false;

                FlexGrid_EndUpdate();
            }
            // Reached only when both controller steps succeeded and the grid was built.
            return true;
        }
        /// <summary>
        /// 基準値への復元処理
        /// </summary>
        /// <param name="operation">UNDOに設定する前の状態情報</param>
        /// <returns>true:成功  false:失敗</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // Passes -1 for both row bounds, whereas RestoreDefaultCellRange passes the selected
            // rows; the returned operation goes back through the ref parameter.
            operation = m_ItemController.RestoreDefaultValue(-1, -1);
            // Tags the operation with this editor as its owner.
            operation.EditorControl = this;
            // Redraws the value column from the restored controller values.
            UpdateForm();

            return true;
        }
        /// <summary>
        /// 編集中の値を反映する処理
        /// </summary>
        /// <returns>true:成功  false:失敗</returns>
        public bool ApplyEditValue()
        {
            // Clearing the flag makes IsModified report false until the next change.
            m_ItemController.Modified = false;

            // Redraws the grid from the controller's current values.
            UpdateForm();

            return true;
        }
        /// <summary>
        /// 編集中の値をチェックする処理
        /// </summary>
        /// <param name="bCheckOnly">false:メッセージを表示するとき、 true:表示しないとき</param>
        /// <param name="Checker">チェッカー(未使用)</param>
        /// <returns>エラーフラグ(true:エラー有り　false:エラー無し)</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            return true;
        }
        /// <summary>
        /// 編集中の値をチェック、登録する処理
        /// </summary>
        /// <param name="Checker">チェッカー</param>
        /// <returns>エラーフラグ(true:エラー有り　false:エラー無し)</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registration is left entirely to the controller; Checker is not passed on.
            return m_ItemController.RegistEditValue();
        }
        /// <summary>
        /// 基準値チェック処理
        /// </summary>
        /// <param name="bSubWnd">子画面のチェックか</param>
        /// <returns>true:基準値  false:基準値でない</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is not consulted; the answer comes only from the controller.
            return m_ItemController.IsDefaultValue();
        }
        /// <summary>
        /// 値更新チェック処理
        /// </summary>
        /// <returns>true:更新している  false:更新してない</returns>
        public bool IsModified()
        {
            // Reads the controller's flag, which ApplyEditValue clears.
            return m_ItemController.Modified;
        }
        /// <summary>
        /// 対応するエレメントをアクティブ化し、指定されたパラメータにマウスカーソルを合わせる
        /// </summary>
        /// <param name="args">アクティブ化するパーツおよび列名と行番号</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // 列番号
            int iCol = (int)args.dwParam2;

            // 行番号
            int iRow = (int)args.dwParam3;

            // 列番号、行番号取得ができた場合のみセル選択
            if (0 <= iCol && 0 <= iRow)
            {
                // Negative values from the event arguments skip the selection and focus, but the
                // SetCategory event below is still fired.
                FlexGrid.Select(1 + iCol, iRow);

                FlexGrid.Focus();
            }

            // 選択のカテゴリイベントを発行
            m_EventTransferInstance.FireEvent<ushort>(m_llElementID, EventType.SetCategory, m_wCategoryID);
        }
        /// <summary>
        /// パラメータ状態取得処理
        /// </summary>
        /// <param name="bSubWnd">子画面のチェックか</param>
        /// <returns>パラメータ状態</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is ignored; the status code comes straight from the controller.
            return m_ItemController.CheckDataStatus();
        }
        /// <summary>
        /// ノードID取得処理
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>true:存在する  false:存在しない</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            // Node lookup is answered by the controller.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }
        /// <summary>
        /// 子画面表示処理
        /// </summary>
        /// <param name="ParentControl">プロパティウィンドウUserControlの親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // 親はつぶさない
            return;
        }
        /// <summary>
        /// 操作内容再現
        /// </summary>
        /// <param name="operation"></param>
        public void RestoreEditOperation(OperationData operation)
        {
            // Each recorded cell is written back with the string for the current direction, as
            // GetPasteString is told whether this replay is an undo.
            foreach (EdittingData editdata in operation)
            {
                m_ItemController.SetValueString(editdata.Row, editdata.Col, editdata.GetPasteString(operation.IsUndo));
            }

            // One redraw after all values are written rather than one per cell.
            UpdateForm();

            if (0 < operation.Count)
            {
                // Puts the selection on the last cell of the operation, using its stored Row and
                // Col, and focuses the grid.
                FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                FlexGrid.Focus();
            }

            //ApplyEnableControlがFalseのパーツエディタ部が変更された場合
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }
        /// <summary>
        /// コピー可能判断
        /// </summary>
        /// <returns></returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are offered only while the grid has focus.
            return FlexGrid.Focused;
        }
        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            // Each clipboard action rechecks its Can method, so a call while the grid lacks focus
            // does nothing.
            if (!CanCopy())
            {
                return;
            }

            // Builds the text from the controller, one value per selected row, each followed by a
            // carriage return; rows 2 to 3 holding A1 and B2 give "A1\rB2\r". Only the selected
            // rows are used, so the selected columns make no difference.
            string strClip = string.Empty;

            C1.Win.C1FlexGrid.CellRange CurrentRange = FlexGrid.Selection;
            for (int i = CurrentRange.r1; i <= CurrentRange.r2; ++i)
            {
                strClip += m_ItemController.GetValueString(i);
                strClip += "\r";
            }
            // クリップボード書き込み
            try
            {
                //クリップボードにﾃｷｽﾄ書きでｾｯﾄ
                Clipboard.SetDataObject(strClip);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                //ビジーエラー発生
            }
        }
        /// <summary>
        /// カット可能判断
        /// </summary>
        /// <returns></returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }
        /// <summary>
        /// カット
        /// </summary>
        public void Cut()
        {
            // Cut is Copy followed by restoring the selected rows to their defaults, which also
            // records the undo step.
            if (!CanCut())
            {
                return;
            }

            //コピー
            Copy();

            //デフォルト値復元
            RestoreDefaultCellRange();
        }
        /// <summary>
        /// ペースト可能判断
        /// </summary>
        /// <returns></returns>
        public bool CanPaste()
        {
            return FlexGrid.Focused;
        }
        /// <summary>
        /// ペースト
        /// </summary>
        public void Paste()
        {
            if (!CanPaste())
            {
                return;
            }

            // Stays empty unless the clipboard holds text.
            string strClip = string.Empty;

            // クリップボード取り込み
            try
            {
                // Reads through the application's clipboard helper; with no text present, nothing
                // is pasted.
                if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    return;
                }
                strClip = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                //ビジーエラー発生
                return;
            }

            // 改行の除去
            strClip = strClip.Replace("\n", "");

            // After the line-feed removal above, CRLF line ends become single carriage returns,
            // the same separator Copy writes. The operation collects only the cells whose value
            // actually changes.
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            List<PasteData> SelPasteList = new List<PasteData>();
            Point Start;
            Point End;

            // X holds the column and Y the row of each selection corner, so CalcPasteRange
            // receives the selected rectangle and fills SelPasteList with the entries to paste.
            Start = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            End = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            CommonFunction.CalcPasteRange(strClip, Start, End, ref SelPasteList);

            // Writes the accepted entries into the controller and records the changed ones in
            // operation.
            SelectRange_Paste(ref SelPasteList,ref operation);

            //開始時にデータが来ているのにペーストできないのは変なのでﾁｪｯｸを通してﾍﾟｰｽﾄされたかを確認
            if (0 < operation.Count)
            {
                //表示する
                UpdateForm();

                // The paste is registered as one undo step only when at least one cell changed; an
                // empty operation is dropped without redraw or events.
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);

                //ApplyEnableControlがFalseのパーツエディタ部が変更された場合
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }
        /// <summary>
        /// 選択範囲のペースト処理
        /// </summary>
        /// <param name="PasteDataList"></param>
        /// <param name="operation"></param>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
        {
            // Entries are applied in list order; the first entry outside the data rows ends the
            // whole paste and keeps the earlier entries applied, while an entry whose string fails
            // CheckInputString is skipped and the loop goes on.
            foreach (var item in PasteDataList)
            {
                //ペーストしてはだめな行か
                if (!CheckAllowPaste(item))
                {
                    return;
                }

                if (m_ItemController.CheckInputString(item.PasteString))
                {
                    // Writing returns the edit record used to decide whether the cell really
                    // changed.
                    EdittingData EditData = m_ItemController.SetValueString(item.Row, item.Col, item.PasteString);

                    PasteValueString(EditData, ref operation);
                }
            }
        }
        /// <summary>
        /// ペースト可能チェック処理
        /// </summary>
        /// <param name="PasteData">ペースト情報</param>
        /// <returns>true:可能　false:不可</returns>
        private bool CheckAllowPaste(PasteData PasteData)
        {
            // A row is pasteable only from Rows.Fixed up to Rows.Count - 1; with one header row
            // and three items Rows.Count is 4, so rows 1 to 3 pass and rows 0 and 4 fail.
            bool bRet = true;

            //貼り付ける行が下限値を超えていたらNG
            if (PasteData.Row >= FlexGrid.Rows.Count || FlexGrid.Rows.Fixed > PasteData.Row)
            {
                bRet = false;
            }

            return bRet;
        }
        /// <summary>
        /// 貼り付け文字列チェック処理
        /// </summary>
        /// <param name="EditData">編集領域に対しての情報</param>
        /// <param name="operation">保存領域</param>
        private void PasteValueString(EdittingData EditData, ref OperationData operation)
        {
            //同じ状態かチェック
            if (EditData.IsEditting())
            {
                // Writes that leave the value as it was are not recorded, so pasting the same text
                // over itself gives no undo step and no events.
                operation.AddData(EditData);
            }
        }
        /// <summary>
        /// バイナリセット処理
        /// </summary>
        /// <param name="binary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータ数</param>
        public void SetBinaryData(ref byte[] binary, UInt32 dwBinarySize)
        {
            // 処理なし
        }
        /// <summary>
        /// Window更新処理
        /// </summary>
        /// <param name="args">引数</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // 処理なし
        }
        #endregion
        #region イベントハンドラ
        #region FlexGrid
        /// <summary>
        /// 編集開始処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //固定行のとき
            if (IsFixedCell(e.Row, e.Col))
            {
                // Header cells and row-number cells return here without setting up the editor.
                return;
            }

            // Editing column 0 is cancelled.
            if (!CheckAllowItem(e))
            {
                e.Cancel = true;
                return;
            }

            if (FlexGrid.Editor != null)
            {
                // An empty context menu replaces the cell editor's default one. The Enter action
                // set next is restored on every edit start because FlexGrid_ValidateEdit switches
                // it off after rejected input.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            //エンターでのセル移動を有効にする
            FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
        }
        /// <summary>
        /// セルが固定で移動できないか
        /// </summary>
        /// <param name="Row">チェック行</param>
        /// <param name="Col">チェック列</param>
        private bool IsFixedCell(int Row, int Col)
        {
            // Rows.Fixed and Cols.Fixed are both 1 after BuildForm, so any cell in row 0 or column
            // 0 counts as fixed.
            return ((Col < FlexGrid.Cols.Fixed) || (Row < FlexGrid.Rows.Fixed));
        }
        /// <summary>
        /// 編集対象チェック処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>true:編集可能  false:不可</returns>
        private bool CheckAllowItem(C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //固定行のとき
            if (e.Col == 0)
            {
                // Only column 0 is tested; FlexGrid_StartEdit has already excluded the header row
                // before calling this.
                return false;
            }
            return true;
        }
        /// <summary>
        /// 編集後１のイベントハンドラチェック
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">編集終了イベント引数</param>
        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            //タブ画面にはないので
            if (!this.Visible)
            {
                // Validation is skipped while the control is hidden.
                return;
            }

            //選択範囲外の場合は無視
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // The editor's text is checked before anything is written to the controller.
            string szValue = FlexGrid.Editor.Text;

            if (!m_ItemController.CheckInputString(szValue))
            {
                // Rejected input leaves the controller value untouched and turns off Enter
                // movement, so Enter does not move off the bad cell; FlexGrid_StartEdit turns it
                // back on.
                FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                return;
            }

            // Valid input is written to the controller for this row and column.
            EdittingData EditData = m_ItemController.SetValueString(e.Row, e.Col, szValue);

            // Only an actual change becomes a single-cell undo operation, registered through
            // RegistOperationData.
            if (EditData.IsEditting())
            {
                OperationData Operation = new OperationData();
                Operation.EditorControl = this;
                Operation.AddData(EditData);

                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, Operation);
            }




        }
        /// <summary>
        /// 更新抑制(BeginUpdate)メソッド
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // 更新抑制カウンタを確認
            if (m_iSuspendCount <= 0)
            {
                // コントロール更新を抑制(再描画を停止する。描画アクションがあればメッセージ・キューに何かがあることを記録しておく)
                FlexGrid.BeginUpdate();

                // 更新抑制カウンタを１に設定
                m_iSuspendCount = 1;
            }
            else
            {
                // 更新抑制カウンタをインクリメント
                ++m_iSuspendCount;
            }
            // Only the outermost call, seen when the counter is 0 or below, calls
            // FlexGrid.BeginUpdate; nested calls only count, so after three calls the counter is
            // 3.
            return;
        }
        /// <summary>
        /// 更新抑制解除(EndUpdate)メソッド
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // 更新抑制カウンタを確認
            if (m_iSuspendCount > 1)
            {
                // 更新抑制カウンタをデクリメント
                --m_iSuspendCount;
            }
            else
            {
                // 更新抑制カウンタを０に設定
                m_iSuspendCount = 0;

                // コントロール更新を抑制しない(再描画を抑制しない。Begin呼び後の描画を一度に行う)
                FlexGrid.EndUpdate();
            }

            // Only the call that takes the counter from 1 or below to 0 calls FlexGrid.EndUpdate;
            // each FlexGrid_BeginUpdate needs exactly one matching call here, as in the
            // try/finally blocks of this class, or redraw stays suspended.
            return;
        }
        /// <summary>
        /// 編集変更後のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">編集グリッドイベント引数</param>
        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //固定行のとき
            if (e.Col < FlexGrid.Cols.Fixed || e.Row < FlexGrid.Rows.Fixed)
            {
                // Edits in the header row or the row-number column cause no refresh and no events.
                return;
            }

            // Redraws from the controller, so the cell shows the stored value; after input
            // rejected in FlexGrid_ValidateEdit that is the previous value.
            UpdateForm();

            //ApplyEnableControlがFalseのパーツエディタ部が変更された場合
            m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
        }
        /// <summary>
        /// 編集終了後のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">行列変更イベント引数</param>
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Leaving the editor runs the same refresh and tree-status event as a finished edit.
            FlexGrid_AfterEdit(sender, e);
        }
        /// <summary>
        /// セル変更前のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">範囲変更イベント引数</param>
        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            //イベントの前提条件がそろっているか
            if (!FlexGrid_CheckCallValidity(e))
            {
                // Selections whose new top-left corner lies outside the grid are ignored.
                return;
            }

            // Row 0 is the header, so only data rows get their fixed-cell font set back to
            // regular.
            if (0 < e.OldRange.TopRow)
            {
                // フォントを戻す
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }

        }
        /// <summary>
        /// セル変更後のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">範囲変更イベント引数</param>
        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            //イベントの前提条件がそろっているか
            if (!FlexGrid_CheckCallValidity(e) || m_bInitialUpdate)
            {
                // Besides invalid ranges, selections made while InitializeControl runs are
                // ignored.
                return;
            }

            // Marks the newly selected row's number cell in bold italic; FlexGrid_BeforeSelChange
            // resets the previous row.
            if (0 < e.NewRange.TopRow)
            {
                // フォントを太字に変更
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // セルイベントを実行するかチェック
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                // Guidance is fired only when the new selection covers a single row.
                return;
            }

            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, Description);

        }
        /// <summary>
        /// 呼び出し有効性チェック
        /// </summary>
        /// <param name="e">範囲変更イベント引数</param>
        /// <returns>true:有効  false:無効</returns>
        private bool FlexGrid_CheckCallValidity(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Both the column and the row of the new range's top-left corner must be valid.
            if (!FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }

            if (!FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 呼び出し有効性チェック(列)
        /// </summary>
        /// <param name="e">範囲変更イベント引数</param>
        /// <returns>true:有効  false:無効</returns>
        private bool FlexGrid_CheckCallValidityCol(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // 列番号の前提条件チェック
            if (0 > e.NewRange.LeftCol || (e.NewRange.LeftCol + 1) > FlexGrid.Cols.Count)
            {
                // Valid means 0 <= LeftCol < Cols.Count; with two columns, LeftCol 2 fails.
                return false;
            }

            return true;
        }
        /// <summary>
        /// 呼び出し有効性チェック(行)
        /// </summary>
        /// <param name="e">範囲変更イベント引数</param>
        /// <returns>true:有効  false:無効</returns>
        private bool FlexGrid_CheckCallValidityRow(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // 行番号の前提条件チェック
            if (0 > e.NewRange.TopRow || (e.NewRange.TopRow + 1) > FlexGrid.Rows.Count)
            {
                // Same rule for rows: 0 <= TopRow < Rows.Count.
                return false;
            }

            return true;
        }
        /// <summary>
        /// セルイベントを実行するかのチェック
        /// </summary>
        /// <param name="e">範囲変更イベント引数</param>
        /// <returns>true:実行  false:実行しない</returns>
        private bool FlexGrid_CheckDoCellEvent(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // A selection over several rows, such as rows 1 to 3, returns false.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// セル編集中のキー押下イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">編集グリッドイベント引数</param>
        private void FlexGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            //制御キーは処理しない
            if (IsControlKey(e))
            {
                // Backspace passes through so characters can still be deleted.
                return;
            }

            //数値キーでない時
            if (!IsNumberKey(e))
            {
                // Marking the key handled drops it, so only hexadecimal digits and backspace reach
                // the editor.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 制御キーチェック処理
        /// </summary>
        /// <param name="e">キー入力</param>
        /// <returns>true:制御キー false:制御キーではない</returns>
        private bool IsControlKey(C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            bool bControlKey = true;

            switch (e.KeyChar)
            {
                // Backspace is the only key counted as a control key; every other character, other
                // control characters included, goes on to the digit check.
                case '\b':      //BackSpace
                    break;      //全てTrue
                default:
                    bControlKey = false;
                    break;
            }

            return bControlKey;
        }
        /// <summary>
        /// 数値キーチェック処理
        /// </summary>
        /// <param name="e">キー入力</param>
        /// <returns>true:数値キー  false:数値キーではない</returns>
        private bool IsNumberKey(C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            bool bNumberKey = false;

            // Accepts 0-9, A-F and a-f, so hexadecimal digits in either case are accepted.
            if ((('0' <= e.KeyChar) && (e.KeyChar <= '9')) ||
                (('A' <= e.KeyChar) && (e.KeyChar <= 'F')) ||
                (('a' <= e.KeyChar) && (e.KeyChar <= 'f')))
            {
                bNumberKey = true;
            }
            return bNumberKey;
        }
        /// <summary>
        /// キー押下イベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">キーイベント引数</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete restores the selected rows to their defaults on key release; FlexGrid_KeyDown
            // has already marked the key handled.
            if (Keys.Delete == (System.Windows.Forms.Keys)e.KeyCode)
            {
                RestoreDefaultCellRange();
            }

            if (Keys.Apps == (System.Windows.Forms.Keys)e.KeyCode)
            {
                Rectangle rect = new System.Drawing.Rectangle();
                rect = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);//位置は変更される可能性があるので毎回実施
                rect = FlexGrid.RectangleToScreen(rect);
                // The menu point is the bottom-left corner of the current cell in screen
                // coordinates, so the menu opens just below that cell.
                Point point = new Point(rect.Left, rect.Bottom);

                // 配線コンテキストメニューイベント
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, point);
            }
        }
        /// <summary>
        /// キーダウンイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">キーイベント引数</param>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete==(System.Windows.Forms.Keys)e.KeyCode)
            {
                // Marks Delete handled on key down so the grid does not act on it; the restore is
                // done in FlexGrid_KeyUp.
                e.Handled = true;
            }
        }
        /// <summary>
        /// マウスボタンを上げたときに発生するイベント
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">コントロールの座標情報を格納したオブジェクト  MouseEventArgs</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // On right-click the hit test updates the grid's mouse position, then the click point,
            // converted to screen coordinates, is sent as the context menu position.
            if (MouseButtons.Right == e.Button)
            {
                // マウスカーソルの位置更新
                FlexGrid.HitTest(e.X, e.Y);

                // 右クリックの場合、コンテキストメニューを開く
                Point point = FlexGrid.PointToScreen(new Point(e.X, e.Y));

                // 配線コンテキストメニューイベント
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, point);
            }
        }
        /// <summary>
        /// フォーカスを取得
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Focus entering the grid updates the guidance text with Description.
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, Description);
        }
        /// <summary>
        /// 値変更時の処理
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_ChangeEdit(object sender, EventArgs e)
        {
            String szValue = FlexGrid.Editor.Text;

            // When the editor text has four or more characters it is cut to the first four; typing
            // "12345" leaves "1234", and a four-character text is rewritten unchanged.
            if (!string.IsNullOrEmpty(szValue))
            {
                //最大値より大きかったら
                if (4 <= szValue.Length)
                {
                    FlexGrid.Editor.Text = szValue.Substring(0, 4);
                }
            }

        }
        #endregion
        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void BuildForm()
        {
            // Every change to rows, columns and styles happens inside one redraw-suppression
            // block.
            FlexGrid_BeginUpdate();
            try
            {
                // Empty context menus replace the defaults of both this control and the grid;
                // right-click menus are requested through ShowContextMenu events instead.
                this.ContextMenu = new ContextMenu();

                FlexGrid.ContextMenu = new ContextMenu();

                // 行、列の数を1+cnt・2に設定
                FlexGrid.Rows.Count = 1;
                // Resets the grid to the header row alone; one row per item is then added below
                // it.
                FlexGrid.Rows.Fixed = 1;

                // Two columns: fixed column 0 holds the row number and column 1 holds the value.
                FlexGrid.Cols.Count = 2;
                FlexGrid.Cols.Fixed = 1;

                FlexGrid.Cols[0].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                FlexGrid.Cols[1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                // Header texts go into row 0 once it exists.
                DispHeader();

                // No rows are added when ItemCount is 0, leaving only the header.
                for (int Cnt = 0; Cnt < m_ItemController.ItemCount; ++Cnt)
                {
                    C1.Win.C1FlexGrid.Row myRow = FlexGrid.Rows.Add();

                    // Numbers shown start at 1 and equal the grid row index that UpdateForm uses
                    // to fetch each value.
                    myRow[0] = Cnt + 1;
                    myRow.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

                    //数値入力のみ可能なセルスタイルを生成
                    C1.Win.C1FlexGrid.CellStyle st = FlexGrid.Styles.Add("Setting" + Cnt.ToString());

                    // Each value cell gets its own named style with string data type, so values
                    // are held as text, not as numbers.
                    st.DataType = typeof(string);
                    //セルのスタイルを設定
                    FlexGrid.SetCellStyle(myRow.Index, 1, st);

                    {
                        // 列のスタイルを設定
                        C1.Win.C1FlexGrid.CellStyle StyleNo = FlexGrid.Styles.Add("No");

                        // The number column is drawn in the control background colour with
                        // matching borders.
                        StyleNo.BackColor = ColorDefine.BackColor_Control;
                        StyleNo.Border.Color = ColorDefine.BackColor_Control;
                        FlexGrid.SetCellStyle(myRow.Index, 0, StyleNo);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        /// <summary>
        /// ヘッダ部の表示
        /// </summary>
        private void DispHeader()
        {
            // Column headers come from the localised string table.
            FlexGrid[0, 0] = StringResource.Instance.GetString(GXW3StringID.ID_WORKWINDOW_PARAM_MATRIX_ROW);

            FlexGrid[0, 1] = StringResource.Instance.GetString(GXW3StringID.ID_WORKWINDOW_PARAM_MATRIX_BLOCK);
        }
        /// <summary>
        /// 画面表示更新処理
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // The value cell of every non-header row is refreshed from the controller, looked
                // up by grid row index.
                foreach (C1.Win.C1FlexGrid.Row row in FlexGrid.Rows)
                {
                    if (!IsFixedCell(row.Index, 1))
                    {
                        FlexGrid[row.Index, 1] = m_ItemController.GetValueString(row.Index);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }

        }
        /// <summary>
        /// 選択領域を主制御部にリクエスト
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // Only the selection's rows are passed; its columns are ignored.
            C1.Win.C1FlexGrid.CellRange CurrentRange = FlexGrid.Selection;

            OperationData operation = m_ItemController.RestoreDefaultValue(CurrentRange.r1, CurrentRange.r2);
            operation.EditorControl = this;

            // When no row changed, there is no redraw and no event.
            if(0 < operation.Count)
            {
                UpdateForm();
                // The restore becomes one undo step, followed by a tree-status update.
                m_EventTransferInstance.FireEvent<OperationData>(m_llElementID, EventType.RegistOperationData, operation);

                //ApplyEnableControlがFalseのパーツエディタ部が変更された場合
                m_EventTransferInstance.FireEvent<EventParam>(m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }
        #endregion
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base call then
            // disposes the control and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoutingControl));
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.DefaultSize = 40;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(400, 400);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.ChangeEdit += new System.EventHandler(this.FlexGrid_ChangeEdit);
            // 
            // UserDefinedSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "UserDefinedSettingControl";
            this.Size = new System.Drawing.Size(430, 430);
            this.Controls.Add(this.FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// FlexGrid
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        #endregion
    }
}
