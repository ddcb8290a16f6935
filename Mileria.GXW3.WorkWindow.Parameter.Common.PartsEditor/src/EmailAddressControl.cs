/*
 * Hosts a grid that edits a fixed number of email addresses, one per row, with each row's 1-based
 * number in the fixed first column and the address in column 1. InitializeControl creates an item
 * controller, loads the item's data, builds the rows and then fills them. After that, in-cell
 * edits, paste, cut, the Delete key, undo/redo and restore-default each write through the
 * controller's ItemInfo and then call UpdateForm to copy the stored values back into column 1.
 * Changes that report editing data are wrapped in an OperationData and sent through the
 * EventTransfer as RegistOperationData, mostly followed by UpdateTreeStatus. Grid drawing is
 * suspended through a nesting counter shared by the BeginUpdate/EndUpdate wrappers, and a flag set
 * during initialization silences selection-change handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// メール送付先入力メインコントロールクラスです。
    /// </summary>
    public class EmailAddressControl : UserControl, IPartsEditorControl
    {
        #region プロパティ
        /// <summary>メール送付先アクセスオブジェクト</summary>
        private EmailAddressItemController m_ItemController;
        /// <summary>イベント送受信オブジェクト</summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>ユーザ定義</summary>
        private ulong m_llElementID;
        /// <summary>ユーザ定義</summary>
        private string m_szChildElementName;
        /// <summary>ユーザ定義</summary>
        private ushort m_wGroupID;
        /// <summary>ユーザ定義</summary>
        private ushort m_wCategoryID;
        /// <summary>初期化フラグ</summary>
        protected bool m_bInitialUpdate;
        /// <summary>画面更新抑止カウンタ</summary>
        protected int m_iSuspendCount;
        /// <summary>フレックスグリッド</summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        /// <summary>グリッドヘッダー文字列配列</summary>
        private string[] m_stringArray = new string[3];
        /// <summary>コンポーネントデザイナーの管理を行います。</summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント送受オブジェクト</param>
        public EmailAddressControl(EventTransfer EventTransferInstance)
        {
            // Only the event channel is kept from the caller. The identifiers are cleared, and the
            // item controller stays null until InitializeControl runs. Any interface method that
            // reaches m_ItemController before that fails with a null reference.
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_llElementID = 0;
            this.m_szChildElementName = "";
            this.m_wGroupID = 0;
            this.m_wCategoryID = 0;
            this.m_ItemController = null;
            // The captions are loaded before the grid is created, but they are only read later,
            // when BuildForm writes the column headers.
            this.InitializeResource();
            this.InitializeComponent();
        }
        #endregion

        #region インターフェース
        #region IPartsEditorControl
        /// <summary>
        /// リンク子ウインドウ用の印刷物の作成を行う
        /// </summary>
        /// <param name="stDispPatternInfo">表示順情報</param>
        /// <param name="ParentControl">表示する親コントロール</param>
        /// <returns>印刷物</returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // This editor produces no linked print document. The flag is cleared in the caller's
            // struct through the ref parameter, and null is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return (null);
        }

        /// <summary>
        /// アイテム編集子ウインドウ用の印刷物の作成を行う
        /// </summary>
        /// <param name="stDispPatternInfo">表示順情報</param>
        /// <param name="ParentControl">表示する親コントロール</param>
        /// <returns>印刷物</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // The same applies to the item sub-editor: the caller's flag is cleared through ref
            // and no document is returned.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return (null);
        }

        /// <summary>
        /// コントロールの初期化を行う
        /// </summary>
        /// <param name="llElementID">ユーザ定義</param>
        /// <param name="szChildElementName">ユーザ定義</param>
        /// <param name="wGroupID">ユーザ定義</param>
        /// <param name="wCategoryID">ユーザ定義</param>
        /// <returns>True（成功）/False（失敗）</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Suspension starts before the try so that the EndUpdate in the finally is always
            // paired with it. BuildForm and UpdateForm make their own nested Begin/End calls
            // inside, and those only move the counter up and down, so the grid is redrawn once, at
            // the end.
            this.FlexGrid_BeginUpdate();
            // タブ制御されているコントロールではすべての子コントロールのイベントが走る為、
            // FlexGridが1列目にフォーカスされた際にAfterSelChangeイベントが無駄に３回も走り、
            // パフォーマンスの低下を招く為、初期化時は別フラグを使って抑止させる。
            this.m_bInitialUpdate = true;
            try
            {
                this.m_llElementID = llElementID;
                this.m_szChildElementName = szChildElementName;
                this.m_wGroupID = wGroupID;
                this.m_wCategoryID = wCategoryID;
                //>─────────────────────────────────────
                // アクセスオブジェクト生成
                //──────────────────────────────────────<
                this.m_ItemController = new EmailAddressItemController(this.m_EventTransferInstance);
                //>─────────────────────────────────────
                // アイテム情報取得
                //──────────────────────────────────────<
                if (this.m_ItemController.Initialize(llElementID, szChildElementName) == false)
                {
                    // An early false return still runs the finally, which clears the flag and
                    // resumes drawing. BuildForm has not run yet, so the grid keeps whatever rows
                    // it had, while m_ItemController already points to the new controller.
                    return (false);
                }
                //>─────────────────────────────────────
                // ノード情報を保持（初期配置情報セット）
                //──────────────────────────────────────<
                if (this.m_ItemController.BuildItemInfoArray() == false)
                {
                    return (false);
                }
                //>─────────────────────────────────────
                // 初期データ表示
                //──────────────────────────────────────<
                this.BuildForm();
                // The order matters. BuildForm creates the rows, and UpdateForm can only write
                // values into rows that already exist.
                this.UpdateForm();
                // Column 0 is sized to fit the index numbers after they are written, which
                // replaces the fixed width of 50 that BuildForm set.
                this.FlexGrid.AutoSizeCol(0);
            }
            finally
            {
                // The flag is cleared before drawing resumes, so any selection change after this
                // point gets the full highlight and guidance handling.
                this.m_bInitialUpdate = false;
                this.FlexGrid_EndUpdate();
            }
            return (true);
        }

        /// <summary>
        /// リソースから文字列を取得する。
        /// </summary>
        private void InitializeResource()
        {
            // Slot 0 becomes the caption of the index column and slot 1 the caption of the address
            // column (BuildForm reads them by these positions).
            this.m_stringArray[0] = StringResource.Instance.GetString(GXW3StringID.SID_LABEL_INDEX);
            this.m_stringArray[1] = StringResource.Instance.GetString(StringIDNew.SID_TEXT_EMAIL_ADDRESS_INPUT);
        }

        /// <summary>
        /// 初期値に戻す。
        /// </summary>
        /// <param name="operation">Undo用スタックに積む為の引数</param>
        /// <returns>True（成功）/False（失敗）</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // The controller fills operation with the undo data for the reset. The control then
            // names itself as the operation's editor, the same way the other edit paths in this
            // class do.
            this.m_ItemController.RestoreDefaultValue(ref operation);
            operation.EditorControl = this;
            // The result is always true, whatever the controller did. The grid is refreshed so
            // that it shows the restored values.
            this.UpdateForm();
            return (true);
        }

        /// <summary>
        /// 設定値変更を適用する。
        /// </summary>
        /// <returns>True（成功）/False（失敗）</returns>
        public bool ApplyEditValue()
        {
            // On failure the method returns at once, and the grid is not refreshed.
            if(this.m_ItemController.ApplyEditValue() == false)
            {
                return (false);
            }

            this.UpdateForm();
            return (true);
        }

        /// <summary>
        /// 設定値変更のチェックを実行する。
        /// </summary>
        /// <param name="bCheckOnly">チェックのみ実行フラグ</param>
        /// <param name="Checker">チェック要求の依頼先</param>
        /// <returns>True（成功）/False（失敗）</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool bRet = true;
            if (bCheckOnly  == true)
            {
                // In check-only mode nothing is registered and OnChangedEndEdit is not sent. Both
                // branches refresh the grid so that it shows the values after the check.
                bRet = this.m_ItemController.CheckEditValue(Checker);
                this.UpdateForm();
            }
            else
            {
                // The register path calls CheckAndRegistEditValue without the Checker, so the
                // supplied Checker is used only in check-only mode.
                bRet = this.m_ItemController.CheckAndRegistEditValue();
                this.UpdateForm();
                // OnChangedEndEdit is sent whatever bRet is, so listeners also hear about a failed
                // check.
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.OnChangedEndEdit , 0);
            }

            return bRet;

        }

        /// <summary>
        ///  Undo情報が内在しない時間を示すフラグをセットする(ペースト等はDone指定、ローカル編集はUnDone)
        /// </summary>
        /// <param name="Checker"></param>
        /// <returns></returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // The call goes straight to the controller, and the Checker argument is not used.
            return this.m_ItemController.RegistNodeEdittingValue();
        }

        /// <summary>
        /// 初期値と同じ値かチェックを行う
        /// </summary>
        /// <param name="bSubWnd">個別ウィンドウ　Trueで開いている</param>
        /// <returns>True（成功）/False（失敗）</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // bSubWnd is ignored, so the answer is the same whether or not a separate window is
            // open.
            return this.m_ItemController.IsDefaultValue();
        }

        /// <summary>
        /// 変更されているかチェックを行う。
        /// </summary>
        /// <returns>アイテム修正フラグ</returns>
        public bool IsModified()
        {
            return (this.m_ItemController.IsModified());
        }

        /// <summary>
        ///  パラメータjump
        /// </summary>
        /// <param name="args"></param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // dwParam2 and dwParam3 are taken as zero-based offsets past the one fixed row and the
            // one fixed column. For example, 0 and 0 select grid cell (1,1), which is the first
            // address, and 2 and 0 select the third address.
            this.FlexGrid.Select((int)args.dwParam2 + 1, (int)args.dwParam3 + 1);
            this.FlexGrid.Focus();
            // Only a search jump runs the check, refreshes the grid and announces the end of the
            // edit. It uses the parameterless CheckEditValue overload, which is separate from the
            // Checker-based check in CheckEditValue above. The category notification below is sent
            // for every jump type.
            if(args.JumpType == ParamEventArgs.JumpTypes.Search)
            {
                // 値の設定を行う
                this.m_ItemController.CheckEditValue();
                this.UpdateForm();
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.OnChangedEndEdit, 0);
            }

            // カテゴリ切替総通知
            this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.SetCategory, this.m_wCategoryID);        // ナビゲータ部カテゴリスイッチ通知
        }

        /// <summary>
        /// UIに表示している子ノードのステータスチェック
        /// </summary>
        /// <param name="bSubWnd">個別ウィンドウ　Trueで開いている</param>
        /// <returns>アクティブG部 ステータス[data.h ST_GXW_DATA_STATUS参照]</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is ignored, and the controller's status word is returned unchanged.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        ///  引数のノードIDがあるか
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return this.m_ItemController.IsIncludeNodeID(dwNodeID);
        }
        #endregion

        #region IPartsEditorSubControl
        /// <summary>
        /// 個別ウインドウを開く
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
        }
        #endregion

        #region IMenuEditOperation
        /// <summary>
        /// Undo/Redo処理
        /// </summary>
        /// <param name="operation">OperationData</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // The IsUndo flag chooses which string each entry supplies, so the same operation
            // object serves both undo and redo. Only the entry's row is used to address the value,
            // because every entry belongs to the single address column.
            foreach (EdittingData data in operation)
            {
                this.m_ItemController.ItemInfo.SetValueString(data.Row, data.GetPasteString(operation.IsUndo));
            }

            // The grid is refreshed once, after every entry has been written.
            this.UpdateForm();

            // The grid moves to the last entry's cell. With an empty operation the selection stays
            // where it is, but UpdateTreeStatus below still fires.
            if(0 < operation.Count)
            {
                //>─────────────────────────────────────
                // 編集セルに移動
                //──────────────────────────────────────<
                EdittingData data = operation[operation.Count - 1];
                this.FlexGrid.Select(operation[operation.Count-1].Row, operation[operation.Count - 1].Col);
                this.FlexGrid.Focus();
            }
            //>─────────────────────────────────────
            // 編集状態ON
            //──────────────────────────────────────<
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        /// <summary>
        /// 見えるグリッドセルのコピー可能判定処理
        /// </summary>
        /// <returns></returns>
        public bool CanCopy()
        {
            // Copy is enabled exactly when the grid has focus. Neither the selection nor the
            // clipboard is checked.
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// 見えるグリッドセルのコピー処理
        /// </summary>
        public void Copy()
        {
            if(this.CanCopy() == false)
            {
                return;
            }
            // The text is built cell by cell. Cells in a row are joined by a tab, and every row
            // ends in a CR, including the last one. For example, if GetClipString gives A and B
            // for two selected rows of one column, the clipboard receives "A\rB\r".
            string strCopy = "";

            // r1..r2 and c1..c2 are inclusive bounds. If the selection covers the fixed index
            // column, the loop visits it too, and what it yields there is up to GetClipString.
            CellRange TargetRange = this.FlexGrid.Selection;
            // 選択行でCSVテキスト作成
            for(int rowIdx = TargetRange.r1; rowIdx <= TargetRange.r2; rowIdx++)
            {
                for(int colIdx = TargetRange.c1; colIdx <= TargetRange.c2; colIdx++)
                {
                    strCopy += this.m_ItemController.ItemInfo.GetClipString(rowIdx, colIdx);
                    // 最終列でなければ
                    if(TargetRange.c2 != colIdx)
                    {
                        strCopy += "\t";
                    }
                }
                // 行単位には CR を付ける
                strCopy += "\r";
            }
            // Clipboardへのコピー
            try
            {
                // SetDataObject throws ExternalException when the clipboard cannot be opened, for
                // example while another process holds it. The exception is swallowed, so a failed
                // copy is silent.
                Clipboard.SetDataObject(strCopy);
            }
            catch(ExternalException)
            {
                // ExternalExceptionが発生しても、処理を継続する
            }
        }

        /// <summary>
        /// コピー可能な内容かを判定する
        /// </summary>
        /// <returns>true:コピー可能</returns>
        public bool CanCut()
        {
            // Cut is enabled under the same condition as copy and paste: the grid only needs
            // focus.
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// 該当コピー処理
        /// </summary>
        public void Cut()
        {
            // チェック
            if (this.CanCut() == false)
            {
                return;
            }

            // The order is copy, then reset. Cut values are not blanked but restored to their
            // defaults, and the reset of all selected rows is registered as one operation.
            this.Copy();
            this.RestoreDefaultCellRange();
        }

        /// <summary>
        /// ペーストが可能かを返す
        /// </summary>
        /// <returns>true:ペースト可能</returns>
        public bool CanPaste()
        {
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// 見えるグリッドセルのペースト処理
        /// </summary>
        public void Paste()
        {
            // チェック
            if (this.CanPaste() == false)
            {
                // Without focus nothing happens, even when the clipboard holds text.
                return;
            }

            string strPasteData = string.Empty;
            // If the clipboard has no text, or reading it throws ExternalException, the paste is
            // abandoned with no message and no change.
            try
            {
                if (ClipBoard.ContainsText() == false)
                {
                    return;
                }
                strPasteData = ClipBoard.GetText();
            }
            catch (ExternalException)
            {
                return;
            }

            //クリップボードから取得した文字列に行末にゴミ(\n)が入っている可能性がある
            //よって\nが含まれていたら置換して消す
            strPasteData = strPasteData.Replace("\n", "");

            // Every accepted cell of this paste goes into this one OperationData, so a single undo
            // step reverts the whole paste.
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            //>─────────────────────────────────────
            // ペースト時の貼り付け予定始点終点(Row,Col)を取得。
            //──────────────────────────────────────<
            List<PasteData> PasteDataList = new List<PasteData>();
            // The points are built as (column, row), so X carries the column and Y the row of the
            // selection's corners.
            Point StartPoint = new Point(this.FlexGrid.Selection.c1, this.FlexGrid.Selection.r1);
            Point EndPoint = new Point(this.FlexGrid.Selection.c2, this.FlexGrid.Selection.r2);
            // CalcPasteRange fills PasteDataList with a target row and a string for each piece of
            // the clipboard text. How the text is split, and how it is spread over the selection,
            // is decided there.
            CommonFunction.CalcPasteRange(strPasteData, StartPoint, EndPoint, ref PasteDataList);//Data取得

            this.SelectRange_Paste(ref PasteDataList, ref operation);

            // When nothing was accepted, no refresh and no events happen. A paste whose rows all
            // failed their check shows the message from SelectRange_Paste but leaves no undo
            // entry.
            if (0 < operation.Count)
            {
                this.UpdateForm();
                this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, operation);
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }

        /// <summary>
        /// 範囲外と編集禁止セルだと失敗として処理していく
        /// </summary>
        /// <param name="PasteDataList"></param>
        /// <param name="operation"></param>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
        {
            // Entries are handled in list order. An entry outside the data rows ends the loop, so
            // the entries after it are dropped. A value that fails its check is reverted and the
            // loop goes on. For example, with rows 1–5 on screen and entries for rows 3, 9 and 4,
            // row 3 is written, row 9 stops the loop, and row 4 is never touched.
            bool bFlagDataError = false;
            // 格納してある編集前データをすくい出す
            foreach (PasteData pd in PasteDataList)
            {
                if (!this.CheckAllowPaste(pd))
                {
                    break;
                }

                //>─────────────────────────────────────
                // 値変更を行う。貼り付け予定の値にまず変更を加えていく。
                //──────────────────────────────────────<
                EdittingData data = this.m_ItemController.ItemInfo.SetValueString(pd.Row, pd.PasteString);

                //>─────────────────────────────────────
                // チェックに通過しない場合はもとの値に戻す処理が入ってくる。
                //──────────────────────────────────────<
                if (!this.m_ItemController.CheckPasteString(pd.Row, pd.PasteString))
                {
                    // The value was written before it was checked. BeforeString from that first
                    // write restores the old text, and the reverted entry is left out of the
                    // operation.
                    data = this.m_ItemController.ItemInfo.SetValueString(pd.Row, data.BeforeString);
                    bFlagDataError = true;
                    //続ける(データエラー禁止、ノードデータだけ可能)
                }
                else//正常が戻った場合はUndo用にプールする
                {
                    // Only accepted values reach the undo pool, and only when their editing data
                    // says they are being edited.
                    this.PasteValueString(data, ref operation);
                }
            }
            
            // A single message covers the whole paste, however many rows failed.
            if (bFlagDataError)
            {
                string sCaption = StringResource.Instance.GetString(GXW3StringID.SID_DIALOG_TITLE_INFORMATION);
                MessageBox.Show(StringResource.Instance.GetString(StringIDNew.SID_TEXT_MAIL_PASTE_ERROR), sCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 行が範囲外か編集禁止セルかどうか
        /// </summary>
        /// <param name="PasteData"></param>
        /// <returns></returns>
        private bool CheckAllowPaste(PasteData PasteData)
        {
            // Rows from Rows.Fixed up to Rows.Count - 1 pass, and the column is not checked. For
            // example, if MailAddressMaxNum is 10, Rows.Count is 11 and rows 1 to 10 are accepted.
            bool bAllow = true;
            //範囲外になか
            if (PasteData.Row >= this.FlexGrid.Rows.Count ||
                this.FlexGrid.Rows.Fixed > PasteData.Row)
            {
                bAllow = false;
            }

            return bAllow;
        }

        /// <summary>
        /// ペーストを行った文字列をペーストできたかどうかを確認し、OperationDataに積む
        /// </summary>
        /// <param name="EditData"></param>
        /// <param name="operation"></param>
        private void PasteValueString(EdittingData EditData, ref OperationData operation)
        {
            // Entries whose IsEditting is false are not added, so they never appear in the undo
            // data.
            if(EditData.IsEditting())
            {
                operation.AddData(EditData);
            }
        }

        /// <summary>
        /// バイナリデータをセットする
        /// </summary>
        /// <param name="binary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }
        #endregion

        #region IPartsEditorNotify
        /// <summary>
        /// ウィンドウ更新処理
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // Only iParam1 equal to 1 refreshes the grid. Any other value is ignored.
            if(args.iParam1 == 1)
            {
                this.UpdateForm();
            }
        }
        #endregion
        #endregion

        #region 内部処理メソッド
        #region フレックスグリッド関連処理
        #region ●イベント
        /// <summary>
        /// FlexGrid StartEdit イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //>─────────────────────────────────────
            // 固定セルは処理対象外
            //──────────────────────────────────────<
            if (this.IsFixedCell(e.Col, e.Row))
            {
                return;
            }

            //>─────────────────────────────────────
            // 行が入力前チェックに通過しなかった場合
            //──────────────────────────────────────<
            if (!this.CheckAllowItem(e))
            {
                // Cancelling here keeps the editor from opening on a column that ItemInfo reports
                // as read-only. The row plays no part in this test.
                e.Cancel = true;
                return;
            }

            //>─────────────────────────────────────
            // C1FlexGrid 独自拡張機能
            // コンテキストメニューを出さない
            //──────────────────────────────────────<
            if (this.FlexGrid.Editor != null)
            {
                // An empty ContextMenu replaces the editor's default text-box menu, so a
                // right-click inside the editor shows nothing.
                this.FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            //>─────────────────────────────────────
            // 編集確定時のEnterキーで下の行へ移動させる
            //──────────────────────────────────────<
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
        }

        /// <summary>
        /// 固定セルか判定する
        /// </summary>
        /// <param name="iCol">列番号</param>
        /// <param name="iRow">行番号</param>
        /// <returns>True:固定セル / False:固定セル以外</returns>
        private bool IsFixedCell(int iCol, int iRow)
        {
            // A cell counts as fixed if it lies in any fixed column or any fixed row. With the
            // layout from BuildForm, that means column 0 or row 0.
            return (iCol < this.FlexGrid.Cols.Fixed || iRow < this.FlexGrid.Rows.Fixed);
        }

        /// <summary>
        /// 入力前のチェックを行う
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>True:チェックを通過 / False:通過しない</returns>
        private bool CheckAllowItem(C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //>─────────────────────────────────────
            // 編集不可のカラムである
            //──────────────────────────────────────<
            bool bRet = true;
            // Whether editing is allowed depends on the column alone, as reported by ItemInfo.
            if (this.m_ItemController.ItemInfo.IsReadOnlyCol(e.Col))
            {
                bRet = false;
            }

            return (bRet);
        }

        /// <summary>
        /// FlexGrid ValidateEdit イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // While the control is hidden, validation is skipped completely, and ItemInfo keeps
            // its old value.
            if(this.Visible == false)
            {
                return;
            }

            //>─────────────────────────────────────
            // 固定セルは処理対象外
            //──────────────────────────────────────<
            if (this.IsFixedCell(e.Col, e.Row))
            {
                return;
            }

            //>─────────────────────────────────────
            // 入力された値を特定する
            //──────────────────────────────────────<
            string strInputData = this.FlexGrid.Editor.Text;

            //>─────────────────────────────────────
            // 値変更を行う
            //──────────────────────────────────────<
            EdittingData data = this.m_ItemController.ItemInfo.SetValueString(e.Row, strInputData);

            //>─────────────────────────────────────
            //  入力時の内容チェック
            //──────────────────────────────────────<
            //>─────────────────────────────────────
            // UserDataは文字列しか取得できない為、uint型にキャストしてから渡す。
            //──────────────────────────────────────<
            if (!this.m_ItemController.CheckInputString((uint)this.FlexGrid.Rows[e.Row].UserData, ref strInputData))
            {
                // The typed text has already been written to ItemInfo, so a failed check puts
                // BeforeString back. The row's UserData is the ItemID stored in BuildForm. The
                // unboxing cast requires it to have been stored as a uint. CheckInputString
                // receives the text by ref.
                data = this.m_ItemController.ItemInfo.SetValueString(e.Row, data.BeforeString);
                // After a rejected value, Enter no longer moves down, so the cursor stays on the
                // row. StartEdit sets MoveDown again when the next edit begins.
                this.FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
                return;
            }

            //>─────────────────────────────────────
            // 編集状態ON
            //──────────────────────────────────────<
            if (data.IsEditting())
            {
                // Each accepted in-cell edit becomes its own single-entry operation. Paste and
                // Delete, by contrast, group several rows into one operation.
                OperationData oData = new OperationData();
                oData.EditorControl = this;
                oData.AddData(data);
                this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, oData);
            }
        }

        /// <summary>
        /// FlexGridの更新を止める
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Only the outermost call suspends drawing, and nested calls just count. For example,
            // InitializeControl takes the counter to 1, BuildForm to 2 and back to 1, UpdateForm
            // to 2 and back to 1, and the final EndUpdate sets it to 0 and redraws once.
            if (this.m_iSuspendCount <= 0)
            {
                this.FlexGrid.BeginUpdate();
                this.m_iSuspendCount = 1;
            }
            else
            {
                this.m_iSuspendCount++;
            }
        }

        /// <summary>
        /// FlexGridの更新を行う
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // A call made while the counter is already 0 still calls FlexGrid.EndUpdate and leaves
            // the counter at 0.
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
        /// FlexGrid AfterEdit イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //>─────────────────────────────────────
            // 引数チェック
            //──────────────────────────────────────<
            if (e.Col < this.FlexGrid.Cols.Fixed || e.Row < this.FlexGrid.Rows.Fixed)
            {
                return;
            }

            // This runs after ValidateEdit, so the refresh shows what ItemInfo holds. A value that
            // ValidateEdit reverted therefore replaces the typed text in the cell.
            this.UpdateForm();
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.UpdateTreeStatus, 0);
        }

        /// <summary>
        /// FlexGrid LeaveEdit イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // LeaveEdit repeats the AfterEdit work, so UpdateForm and UpdateTreeStatus can run twice
            // for one edit. Both are expected to be harmless when repeated.
            this.FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// FlexGrid BeforeSelChangeイベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            //>─────────────────────────────────────
            // テキストBOXから遷移された処理時などで行が変になる場合がある
            // チェック処理走らせて、悪ければ抜ける
            //──────────────────────────────────────<
            if (this.FlexGrid_CheckCallValidity(e) == false)
            {
                return;
            }

            // The row leaving the selection has its fixed-cell font set back to regular, which
            // undoes the bold italic applied in AfterSelChange. Row 0, the header, is skipped.
            if(0 < e.OldRange.TopRow)
            {
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// FlexGrid AfterSelChangeイベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            //>─────────────────────────────────────
            // テキストBOXから遷移された処理時などで行が変になる場合がある
            // チェック処理走らせて、悪ければ抜ける
            //──────────────────────────────────────<
            if (this.FlexGrid_CheckCallValidity(e) == false)
            {
                return;
            }
            // While m_bInitialUpdate is set, the handler returns before highlighting or sending
            // guidance, so selection changes made during InitializeControl have no effect here.
            if (this.m_bInitialUpdate)
            {
                return;
            }

            if(0 < e.NewRange.TopRow)
            {
                // The index cell of the newly selected top row is shown in bold italic, using a
                // new Font object on each selection change.
                this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Italic|FontStyle.Bold);
            }

            //>─────────────────────────────────────
            // テキストボックスに値をセットしてしまうのでセルイベントを起こさないパターンを記述する。
            //──────────────────────────────────────<
            if(this.FlexGrid_CheckDoCellEvent(e) == false)
            {
                // A selection spanning several rows still gets its top row highlighted, but no
                // guidance update is sent.
                return;
            }

            //>─────────────────────────────────────
            // セルが切り替わったので、ステータスバーの表示を切り替える
            //──────────────────────────────────────<
            this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateGuidance, this.m_ItemController.ItemInfo.GetDescription());
        }

        /// <summary>
        /// FlexGrid イベントをかける前に行うチェック処理
        /// 列が不適正な値になっている場合はイベントを発生させる判定として利用される
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>False:mousedownで行を決定するが、行選択より前に行が切り替わっていた時に止めるためfalseとする</returns>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            //>─────────────────────────────────────
            // 入力で行が変になっている事が判定する
            //──────────────────────────────────────<
            if (this.FlexGrid_CheckCallValidityCol(e) == false)
            {
                return (false);
            }
            if (this.FlexGrid_CheckCallValidityRow(e) == false)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// 列を判定して、不適正な値だった場合チェック通過しないようにする
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>False:列が不適正だった場合</returns>
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            // Events whose new left column is negative, such as -1, or at or past Cols.Count are
            // rejected before any row styling is touched.
            if (0 > e.NewRange.LeftCol || e.NewRange.LeftCol >= this.FlexGrid.Cols.Count)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// 行を判定して、不適正な値だった場合チェック通過しないようにする
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>False:行が不適正だった場合</returns>
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            // The same bounds test is applied to the new top row against Rows.Count, so the
            // Rows[...] indexing in the handlers stays in range.
            if (0 > e.NewRange.TopRow || e.NewRange.TopRow >= this.FlexGrid.Rows.Count)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// セルイベントを発生させるかどうか判定する
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <returns>False:発生させない(範囲選択)</returns>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            // A selection within one row passes, however many columns it spans.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return (false);
            }

            return (true);
        }
        #endregion

        #region ●Key/Mouse入力
        /// <summary>
        /// FlexGrid KeyUp イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete is acted on at KeyUp because KeyDown marks it as handled. Every selected row
            // is reset to its default as one operation, as in Cut.
            if(Keys.Delete == e.KeyCode)
            {
                // デフォルト値に方法処理を行う
                this.RestoreDefaultCellRange();
            }
            if(Keys.Apps == e.KeyCode)
            {
                // ポップアップを表示させる
                Rectangle posRect = this.FlexGrid.GetCellRect(this.FlexGrid.Row, this.FlexGrid.Col, true);
                posRect = this.FlexGrid.RectangleToScreen(posRect);
                Point pos = new Point(posRect.Left, posRect.Bottom);
                this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ShowContextMenu, pos);
            }
        }

        /// <summary>
        /// FlexGrid KeyDown イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // DELキー押下の時は、
            if (Keys.Delete == e.KeyCode)
            {
                // 非編集中の為、イベントには達せず処理は終了される
                e.Handled = true;          // XPスタイルの動作ではイベントが発生しないので、ここで処理しイベントを発生させない
            }
        }

        /// <summary>
        /// FlexGrid　MouseUp イベント
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // 右クリックの場合はコンテキストメニューを表示する
            if (MouseButtons.Right == e.Button)
            {
                // The menu opens only when the hit row index is above 0. Clicks on the header row,
                // and hits that report a negative row, show nothing.
                HitTestInfo info = this.FlexGrid.HitTest(e.X, e.Y);
                // ヘッダー部以外の場合はコンテキストメニューを表示する
                if (0 < info.Row)
                {
                    Point pos = this.FlexGrid.PointToScreen(new Point(e.X, e.Y));
                    this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ShowContextMenu, pos);
                }
            }
        }

        /// <summary>
        /// FlexGridにフォーカスが入った時の処理
        /// </summary>
        /// <param name="sender">イベント発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            //>─────────────────────────────────────
            // セル遷移の際に切り替わったわけではないが、タブ移動の時はタブ先のコントロールで
            // 表示を切り替える事ができないので、ここでやる必要があった。
            //──────────────────────────────────────<
            this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateGuidance, this.m_ItemController.ItemInfo.GetDescription());
        }
        #endregion
        #endregion

        /// <summary>
        /// フォームを作成する
        /// </summary>
        private void BuildForm()
        {
            this.FlexGrid_BeginUpdate();
            try
            {
                // Empty menus on the control and on the grid replace any default menu. The menu
                // that is actually shown is requested through the ShowContextMenu event.
                this.ContextMenu = new ContextMenu();
                this.FlexGrid.ContextMenu = new ContextMenu();
                // The grid is cut back to just the header row with one fixed column and one data
                // column, and the item rows are then appended below it.
                this.FlexGrid.Rows.Count = 1;
                this.FlexGrid.Rows.Fixed = 1;
                this.FlexGrid.Cols.Count = 2;
                this.FlexGrid.Cols.Fixed = 1;
                CellRange cr = this.FlexGrid.GetCellRange(0, 1, 0, 1);
                //テキストを中央にする
                cr.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
                //隣のセルとつなげる
                this.FlexGrid.MergedRanges.Add(cr);
                this.FlexGrid.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.FlexGrid.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
                this.FlexGrid.Cols[0].Caption = this.m_stringArray[0];
                this.FlexGrid.Cols[1].Caption = this.m_stringArray[1];
                int row = 0;
                for(int i = 0;i < this.m_ItemController.ItemInfo.MailAddressMaxNum;i++)
                {
                    // AddItem inserts each row at position ++row, that is 1, 2 and so on up to
                    // MailAddressMaxNum. ItemName goes into the first cell and is then overwritten
                    // with the 1-based number. For example, with MailAddressMaxNum 3, the rows are
                    // labelled "1", "2" and "3".
                    Row wRow = this.FlexGrid.AddItem(this.m_ItemController.ItemInfo.ItemName, ++row);
                    wRow[0] = (i + 1).ToString();
                    // Every row carries the same ItemID, so ValidateEdit passes the same id
                    // whichever row is edited. Rows differ only by their index.
                    wRow.UserData = this.m_ItemController.ItemInfo.ItemID;

                    //>─────────────────────────────────────
                    // セルスタイルを一律 CaptionStyle で行う
                    //──────────────────────────────────────<
                    wRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;       //CaptionStyle
                    wRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                    wRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                    //>─────────────────────────────────────
                    // 行初期化
                    //──────────────────────────────────────<
                    this.BuildFlexGridRow(row);
                }

                //>─────────────────────────────────────
                // ソート禁止の為、変えれない設定
                //──────────────────────────────────────<
                this.FlexGrid.Cols[0].AllowEditing = false;

                //>─────────────────────────────────────
                // 設定UI表示初期化
                //──────────────────────────────────────<
                this.FlexGrid.Cols[0].Width = 50;
                // The address column is stretched to fill the rest of the grid's width.
                this.FlexGrid.ExtendLastCol = true;
            }
            finally
            {
                this.FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// FlexGrisの行を初期化
        /// </summary>
        /// <param name="iRow">追加する行</param>
        private void BuildFlexGridRow(int iRow)
        {
            //TYPE_STRING
            CellStyle style = this.FlexGrid.Styles.Add("");
            // Each call adds two new, unnamed styles, one for each column of the row, so every
            // cell gets a style of its own. The empty ComboList keeps the cell a plain text
            // editor. Column 0 is centred on the control colour, and column 1 is left-aligned on
            // the default background.
            style.ComboList = "";
            style.DataType = typeof(string);
            style.TextAlign = TextAlignEnum.CenterCenter;
            style.BackColor = ColorDefine.BackColor_Control;
            this.FlexGrid.SetCellStyle(iRow, 0, style);

            //TYPE_STRING
            style = this.FlexGrid.Styles.Add("");
            style.ComboList = "";
            style.DataType = typeof(string);
            style.TextAlign = TextAlignEnum.LeftCenter;
            style.BackColor = ColorDefine.BackColor_Default;
            this.FlexGrid.SetCellStyle(iRow, 1, style);
        }

        /// <summary>
        /// 状態に合わせてフォームの更新
        /// </summary>
        private void UpdateForm()
        {
            this.FlexGrid_BeginUpdate();
            try
            {
                // Every row except index 0 gets column 1 rewritten from GetValueString using its
                // grid index, so grid row n reads item value n. The header is skipped by its
                // index, 0, rather than by Rows.Fixed.
                foreach (Row item in this.FlexGrid.Rows)
                {
                    if (item.Index != 0)
                    {
                        // The string starts empty for each row, so if GetValueString leaves it
                        // unchanged, the cell is cleared.
                        string strEditData = "";
                        this.m_ItemController.ItemInfo.GetValueString(item.Index, ref strEditData);
                        this.FlexGrid[item.Index, 1] = strEditData;
                    }
                }
            }
            finally
            {
                this.FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// スタイルのセット
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">スタイル</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // The cell's existing style has its colours changed and is then assigned back. Because
            // BuildFlexGridRow gives each cell its own style, only this cell is affected. A
            // missing style, or a wCellType that matches no case, leaves the cell as it was.
            CellStyle style = this.FlexGrid.GetCellStyle(iRow, iCol);
            if (style == null)
            {
                return;
            }
            switch (wCellType)
            {
                case (ushort)CellType.Normal:										                // 未接続(入力可能)
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                case (ushort)CellType.Default:											                // 編集済みセル（赤字）
                    style.ForeColor = ColorDefine.ForeColor_Default;
                    style.BackColor = ColorDefine.BackColor_Default;
                    break;
                case (ushort)CellType.Mask:										                        // 接続中(入力不可能)
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Mask;
                    break;
                case (ushort)CellType.Readonly:										                // 無効セル(入力不可能)
                    style.ForeColor = ColorDefine.ForeColor_Black;
                    style.BackColor = ColorDefine.BackColor_Control;
                    break;
                case (ushort)CellType.Error:                                                        // 設定値誤り
                    style.ForeColor = ColorDefine.ForeColor_Error;
                    style.BackColor = ColorDefine.BackColor_Error;
                    break;
                case (ushort)CellType.SafetyMark:                                                     // アドバンスドなセル（未接続の文字=青色）
                    style.ForeColor = ColorDefine.ForeColor_Default;
                    style.BackColor = ColorDefine.BackColor_Safety;
                    break;
                default:
                    return;
            }
            this.FlexGrid.SetCellStyle(iRow, iCol, style);
        }

        /// <summary>
        /// 選択しているセルのデータをデフォルト値に方法を行う処理
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            // Column 1 is reset for every row in the selection, whichever columns were selected.
            CellRange OneRange = this.FlexGrid.Selection;
            for (int rowIdx = OneRange.r1; rowIdx <= OneRange.r2; rowIdx++)
            {
                EdittingData data = this.m_ItemController.ItemInfo.RestoreDefaultValue(rowIdx, 1);

                if (data.IsEditting())
                {
                    operation.AddData(data);
                }
            }

            // Nothing is refreshed or sent when no row's editing data was marked as editing.
            if (0 < operation.Count)
            {
                this.UpdateForm();
                this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, operation);
                this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llElementID, EventType.UpdateTreeStatus, 0);
            }
        }
        /// <summary>
        /// 使用するリソースの解放
        /// </summary>
        /// <param name="disposing">true:リソースを破棄する、false:破棄しない</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. The grid is in Controls,
            // so the base class disposes it as a child control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.SuspendLayout();
            // 
            // EmailAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Name = "EmailAddressControl";
            this.Size = new System.Drawing.Size(584, 445);
            this.ResumeLayout(false);
            //
            //この下はフレキシブルフォンジフォッププロパティ
            //
            FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 2;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(576, 289);
            this.FlexGrid.TabIndex = 2;
            // FlexGrid
            // 
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new EventHandler(FlexGrid_GotFocus);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new KeyEventHandler(FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new KeyEventHandler(FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new MouseEventHandler(FlexGrid_MouseUp);
            this.FlexGrid.AutoResize = true;
            this.Controls.Add(this.FlexGrid);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(true);
        }
        #endregion
        #endregion
    }
}
