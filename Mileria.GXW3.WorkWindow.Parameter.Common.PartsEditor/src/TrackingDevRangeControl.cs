/*
 * A WinForms user control that edits a table of tracking device ranges in a grid, with a group box
 * that shows a total block size and a button that recalculates it. InitializeControl creates the
 * item controller, and every later member works through it, so that call has to come first. The
 * controller's ItemInfo holds the values, and UpdateForm copies them back into the grid's cell
 * text and styles. Typed edits, paste, Delete, Cut and the range dialog all write into ItemInfo
 * and are checked by the controller. Each change that sticks is then wrapped in an OperationData
 * and raised through the EventTransfer as RegistOperationData, followed by UpdateTreeStatus. Grid
 * repaints are batched through the counted FlexGrid_BeginUpdate/FlexGrid_EndUpdate pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// エディタ部品 デバイス範囲 UIクラス
    /// </summary>
    public class TrackingDevRangeControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// 構造体要素ID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// 下位Element名
        /// </summary>
        private string m_szChildElementName;
        /// <summary>
        /// Device RangeのGroup ID
        /// </summary>
        private ushort m_wGroupID;
        /// <summary>
        /// パラメータカテゴリID
        /// </summary>
        private ushort m_wCategoryID;
        /// <summary>
        /// 項目コントローラ
        /// </summary>
        protected TrackingDevRangeController m_ItemController = null;
        /// <summary>
        /// イベント通知クラスのインスタンス
        /// </summary>
        protected EventTransfer m_EventTransferInstance = null;
        /// <summary>
        /// エディタコントロールインターフェース
        /// </summary>
        protected IBaseEditorControl m_BaseEditorCtrl = null;

        /// <summary>
        /// Control表示初期処理フラグ
        /// </summary>
        protected Boolean m_bInitialUpdate = false;
        /// <summary>
        /// Maps each CellType to a foreground and background colour pair. It stays null until
        /// CreateCellStyle calls InitialCellStyle. SetCellStyleObject leaves a style's colours
        /// untouched for any type that has no entry here.
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef = null;
        /// <summary>
        /// BeginUpdate/EndUpdateのコール回数
        /// </summary>
        protected int m_iSuspendCount = 0;
        /// <summary>
        /// Device Range採用ノードID
        /// </summary>
        private UInt32[] m_DeviceRangeNodeID;
        /// <summary>
        /// 汎用UINT32/IntMax型採用ノードID
        /// </summary>
        private UInt32[] m_UIntegerNodeID;
        /// <summary>
        /// ローカルデバイス汎用UINT32型採用ノードID
        /// </summary>
        private UInt32[] m_LocalDevUIntegerNodeID;
        /// <summary>
        /// 初回表示時のブロックサイズ計算済みか
        /// </summary>
        private bool m_bOpened = false;

        /// <summary>
        /// Stores the event hub, resets the identifiers, and fills the three node ID tables that
        /// InitializeControl later subscribes to. It then builds the designer layout.
        /// </summary>
        public TrackingDevRangeControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_ItemController = null;

            // Each ID here gets its own change handler in InitializeControl, which forwards the ID
            // and the event args to the controller's UpdateDeviceRange. Adding an ID to this list
            // is enough to subscribe to it.
            m_DeviceRangeNodeID = new UInt32[]
            {
                NID.DevRangeM,
                NID.DevRangeL,
                NID.DevRangeB,
                NID.DevRangeF,
                NID.DevRangeSB,
                NID.DevRangeV,
                NID.DevRangeT,
                NID.DevRangeST,
                NID.DevRangeC,
                NID.DevRangeLT,
                NID.DevRangeLST,
                NID.DevRangeLC,
                NID.DevRangeD,
                NID.DevRangeW,
                NID.DevRangeSW,
                NID.DevRangeS,
            };

            // IDs whose change notices InitializeControl routes to the controller's
            // UpdateUInteger, one handler per entry.
            m_UIntegerNodeID = new UInt32[]
            {
                NID.DevIndexReg_Z_Range,
                NID.DevIndexReg_LZ_Range,
                NID.PCDev_RefMemInfo_RDCapa,
            };

            // IDs whose change notices InitializeControl routes to the controller's
            // UpdateLocalDevUInteger, one handler per entry.
            m_LocalDevUIntegerNodeID = new UInt32[]
            {
                NID.DevIndexReg_Z_LocalRange,
                NID.DevIndexReg_LZ_LocalRange,
            };

            // FlexGrid is created inside InitializeComponent, so this call must come before
            // UpdateEditOptions. Otherwise FlexGrid would still be null.
            InitializeComponent();

            C1FlexGridEx.UpdateEditOptions(FlexGrid);
        }

        /// <summary>
        /// initial cell style
        /// </summary>
        private void InitialCellStyle()
        {
            // Rebuilt every time CreateCellStyle runs. Only these six types get colours; any other
            // CellType keeps the colours of the style it is applied to.
            m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
            {
                {CellType.Default, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)},
                {CellType.DefaultValue, new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)},
                {CellType.Readonly, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)},
                {CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)},
                {CellType.Total, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total)},
                {CellType.Warning, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Warning)},
            };
        }

        /// <summary>
        /// エディタ部品用の印刷ドキュメントを取得
        /// </summary>
        /// <param name="stDispPatternInfo">システムパラメータ表示パターン情報構造体</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷ドキュメントの配列</returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // Clearing the flag and returning null means this control supplies no print document
            // of its own.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// サブウインドウ用の印刷ドキュメントを取得
        /// </summary>
        /// <param name="stDispPatternInfo">システムパラメータ表示パターン情報構造体</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>印刷ドキュメントの配列</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // Same as the link variant: no sub-window print document is offered.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Controller作成
        /// </summary>
        /// <returns>作成されたコントローラ</returns>
        /// <remarks>
        /// 派生先で派生クラスを返す為仮想関数
        /// </remarks>
        protected virtual TrackingDevRangeController CreateItemContoller()
        {
            // Each InitializeControl call replaces the previous controller with the one returned
            // here.
            return new TrackingDevRangeController(m_EventTransferInstance);
        }

        /// <summary>
        /// Item Controller
        /// </summary>
        protected TrackingDevRangeController ItemController
        {
            get
            {
                // Null until InitializeControl has run CreateItemContoller.
                return m_ItemController;
            }
        }

        /// <summary>
        /// Contorlの初期化
        /// </summary>
        /// <param name="llElementID">構造体要素ID</param>
        /// <param name="szChildElementName">派生先で決まる下位Element名</param>
        /// <param name="wGroupID">Group ID</param>
        /// <param name="wCategoryID">パラメータカテゴリID</param>
        /// <returns>初期化結果 true:成功 false:失敗</returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Drawing is suspended before the try block, and the finally block resumes it. The
            // early false returns therefore still end the update batch.
            FlexGrid_BeginUpdate();
            // While this flag is set, FlexGrid_AfterSelChange does nothing. The Select(2, 1)
            // inside BuildForm therefore neither bolds a row header nor raises UpdateGuidance.
            this.m_bInitialUpdate = true;
            try
            {
                this.m_llElementID = llElementID;
                this.m_szChildElementName = szChildElementName;
                this.m_wGroupID = wGroupID;
                this.m_wCategoryID = wCategoryID;

                // コントローラ初期化
                this.m_ItemController = CreateItemContoller();
                // When controller setup fails, no grid is built and no change notification is
                // registered. The control is left with a controller that failed Initialize.
                if (!this.m_ItemController.Initialize(llElementID, szChildElementName))
                {
                    return false;
                }

                // 項目情報配列を作成する
                if (!m_ItemController.BuildItemInfoArray())
                {
                    // The item information must exist before BuildForm, which sizes the grid from
                    // ItemInfo.MaxBlockSize and reads its combo list and descriptions.
                    return false;
                }

                // 文字列の取得
                this.grpSettingSize.Text = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_20);
                // Captions come from the string table and replace the placeholder texts set in
                // InitializeComponent.
                this.btnCalcSize.Text = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_21);
                this.lblSizeTotal.Text = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_22);

                // Main画面生成
                BuildForm();

                // Runs after the grid is built and before the first UpdateForm. UpdateForm reads
                // each cell's error and warning state through ItemInfo to choose its style.
                this.m_ItemController.InitializeCheckResultMap();

                // Without the block-size flag, only the text of columns that ItemInfo does not
                // report as read-only is written. Read-only cells and the total label wait for
                // UpdateForm(true).
                UpdateForm();
                
                // col0のサイズ調整
                FlexGrid.AutoSizeCol(0);
                // col1のサイズ調整
                FlexGrid.AutoSizeCol(1);
                // col2のサイズ調整
                FlexGrid.AutoSizeCol(2);
                // col3のサイズ調整
                FlexGrid.AutoSizeCol(3);
                // col4のサイズ調整
                FlexGrid.AutoSizeCol(4);
                // col6のサイズ調整
                FlexGrid.AutoSizeCol(6);
                // col5のサイズ調整
                FlexGrid.AutoSizeCol(5);

                // Change handlers are registered only after the grid has been built and filled.
                // Each call captures its own nodeID, so every handler forwards the ID it was
                // registered for.
                foreach (var nodeID in m_DeviceRangeNodeID)
                {
                    this.SetNotifyUpdateDevRange(nodeID);
                }

                // Integer nodes get the same per-ID registration, but forward to UpdateUInteger.
                foreach (var nodeID in m_UIntegerNodeID)
                {
                    this.SetNotifyUpdateUInteger(nodeID);
                }

                // Local-device integer nodes forward to UpdateLocalDevUInteger.
                foreach (var nodeID in m_LocalDevUIntegerNodeID)
                {
                    this.SetNotifyUpdateLocaDevUInteger(nodeID);
                }

                // ローカルデバイス設定の変更通知イベントを設定
                this.m_EventTransferInstance.SetNotify(
                    this.m_llElementID,
                    NID.LocalDev_RangeList,
                    new EventFuncParamArgs(this.m_ItemController.UpdateLocalDeviceSetting));

                // プログラム設定の変更通知イベントを設定
                this.m_EventTransferInstance.SetNotify(
                    this.m_llElementID,
                    NID.ProgramSetting_List,
                    new EventFuncParamArgs(this.m_ItemController.UpdateProgramSetting));
            }
            finally
            {
                // Reset here rather than at the end of the try block, so a failed initialisation
                // does not leave selection events silenced.
                this.m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            // Reached only when both controller steps succeeded and every notification has been
            // registered.
            return true;
        }

        /// <summary>
        /// 初期値に戻す
        /// </summary>
        /// <param name="operation">[out]元に戻す操作情報</param>
        /// <returns>true:変更した false:変更なし</returns>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            // The controller fills the operation. Tagging it with this control marks which editor
            // the undo entry belongs to.
            this.m_ItemController.RestoreDefaultValue(ref operation);
            operation.EditorControl = this;

            // Clears the error flag on ItemInfo before redrawing, so the cell styles chosen by
            // UpdateForm reflect the restored values.
            m_ItemController.ItemInfo.SetError(false);

            // 表示内容を更新
            UpdateForm(true);

            // Returns true in every case, whether or not any value actually changed.
            return true;
        }

        /// <summary>
        /// 編集値の確定
        /// </summary>
        /// <returns>trueならば確定できた</returns>
        public bool ApplyEditValue()
        {
            // On failure the grid is left as it was; a redraw happens only when the controller
            // accepted the values.
            if (!this.m_ItemController.ApplyEditValue())
            {
                return false;
            }
            UpdateForm();
            return true;
        }

        /// <summary>
        /// 編集値のチェック
        /// </summary>
        /// <param name="bCheckOnly">true:チェックのみを行う false:確定も行う</param>
        /// <returns>確認結果 true:正常に確認終了 false:確認結果の受け渡しに失敗</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Holds the controller's result, which is returned as is. UpdateForm runs whichever
            // branch is taken.
            bool bRet = true;

            // A check-only call shows the results without storing them. The full path also stores
            // the values and then notifies the host with UpdateTreeStatus.
            if (bCheckOnly)
            {
                // Only this branch passes the Checker on to the controller.
                bRet = m_ItemController.CheckEditValue(Checker, false, true);
                UpdateForm();
            }
            else
            {
                bRet = m_ItemController.CheckAndRegistEditValue();
                UpdateForm();
                // UpdateTreeStatus is raised only after the values have been stored and the grid
                // redrawn.
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            return bRet;
        }

        /// <summary>
        /// 編集値の登録
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Delegates straight to the controller; the grid is not redrawn here.
            return m_ItemController.RegistNodeEdittingValue();
        }

        /// <summary>
        /// 全要素が初期値か
        /// </summary>
        /// <param name="bSubWnd">true:サブウインドウが開かれている時 false:メインウィンドウ表示時</param>
        /// <returns>true:初期値 false:初期値でない</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // Delegates to the controller whatever bSubWnd is.
            return (m_ItemController.IsDefaultValue());
        }

        /// <summary>
        /// 編集値が変更されているか
        /// </summary>
        /// <returns>
        /// true:変更されている
        /// false:変更されていない
        /// </returns>
        public bool IsModified()
        {
            // Delegates to the controller, which tracks the edited state.
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// アクティブチェック
        /// </summary>
        /// <param name="args">パラメータ</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // dwParam2 is a registration index, and ItemInfo turns it into a data-row index; a
            // negative result means no row matches. Rows.Fixed is added because the grid has two
            // header rows. Example: data row 0 becomes grid row 2.
            var row = m_ItemController.ItemInfo.ConvRegistIndexToRowIndex((int)args.dwParam2);
            if (0 <= row)
            {
                // The target column comes from the controller's GetErrorPosition for dwParam3.
                FlexGrid.Select(row + FlexGrid.Rows.Fixed, m_ItemController.GetErrorPosition(args.dwParam3));
                FlexGrid.Focus();
            }

            // The check is re-run only on a direct jump; every jump selects the target cell, if it
            // maps to a row, and raises SetCategory with the category.
            if (args.JumpType == ParamEventArgs.JumpTypes.JumpCheck)
            {
                // Re-checks without storing, then redraws and refreshes the tree status.
                m_ItemController.CheckEditValue();
                UpdateForm();
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }

            // Raised on every call, even when no row matched, so the host switches to this
            // control's category.
            m_EventTransferInstance.FireEvent<ushort>(this.m_llElementID, EventType.SetCategory, this.m_wCategoryID);
        }

        /// <summary>
        /// パラメータ編集状況確認
        /// </summary>
        /// <param name="bSubWnd">true:サブウインドウが開かれている時 false:メインウィンドウ表示時</param>
        /// <returns>パラメータ編集状況</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Delegates to the controller whatever bSubWnd is.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 指定されたノードIDは含まれているか
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Answers through the controller's own node list.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// サブウインドウの表示
        /// </summary>
        /// <param name="ParentControl">親ウィンドウに渡す場合に使用</param>
        public void ShowSubWindow(Control ParentControl)
        {
        }

        /// <summary>
        /// 操作の再実行
        /// </summary>
        /// <param name="operation">操作情報</param>
        public void RestoreEditOperation(OperationData operation)
        {
            // 再実行処理
            m_ItemController.ItemInfo.RestoreEditOperation(operation);
            // Redraws after ItemInfo has replayed the operation, so the cells show the replayed
            // values before one of them is selected.
            UpdateForm();

            // アクティブなCellを更新した操作対象のCellに変更
            if (0 < operation.Count)
            {
                // The last entry's cell is selected. Example: an operation with 3 entries selects
                // operation[2]'s row and column. An empty operation leaves the selection
                // unchanged.
                this.FlexGrid.Select(operation[operation.Count - 1].Row, operation[operation.Count - 1].Col);
                this.FlexGrid.Focus();
            }

            // EditValue状態を維持できない場合は、以前のチェック結果に戻す
            m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// コピー可否の判定
        /// </summary>
        /// <returns>true: コピー可能状態 false:コピー不可能状態</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are all enabled only while the grid itself has input focus.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            // コピー可能状態でない場合は処理を抜ける
            if (CanCopy() == false)
            {
                return;
            }

            // Cells are joined with a tab between columns and "\r" after every row, including the
            // last. Example: a 2×2 selection gives "a\tb\rc\td\r". Each cell's text comes from
            // ItemInfo.GetClipString, not from the grid.
            string szCopyString = String.Empty;

            // 選択中のCellの先頭列を取得
            var selection = FlexGrid.Selection;

            // 左上から右下に向かって
            for (int iRow = selection.r1; iRow <= selection.r2; iRow++)
            {
                for (int iCol = selection.c1; iCol <= selection.c2; iCol++)
                {
                    // The text comes from ItemInfo, so the clipboard gets the stored form of each
                    // value.
                    szCopyString += m_ItemController.ItemInfo.GetClipString(iRow, iCol);
                    if (selection.c2 != iCol)
                    {
                        szCopyString += "\t";
                    }
                }
                // Paste strips "\n" from incoming text, so rows separated by CRLF from another
                // program also split on "\r".
                szCopyString += "\r";
            }

            // If the clipboard cannot be set, the ExternalException is swallowed and the copy
            // simply has no effect.
            try
            {
                //クリップボード設定
                Clipboard.SetDataObject(szCopyString);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
        }

        /// <summary>
        /// 切り取り可否の判定
        /// </summary>
        /// <returns>true: 切り取り可能状態 false:切り取り不可能状態</returns>
        public bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            // 切り取り可能状態でない場合
            if (CanCut() == false)
            {
                return;
            }

            // Copy records no operation, so the undo entry for the cut comes from the default
            // restore that follows.
            Copy();

            // CopyでOperationは発行されないため初期値入力処理を行う
            RestoreDefaultCellRange();
        }

        /// <summary>
        /// 貼り付け可否の判定
        /// </summary>
        /// <returns>true: 貼り付け可能状態 false:貼り付け不可能状態</returns>
        public bool CanPaste()
        {
            // Same focus rule as copy and cut.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            // 貼り付け可能状態でない場合は処理を抜ける
            if (CanPaste() == false)
            {
                return;
            }

            // Stays empty when the clipboard holds no text or cannot be read; both cases return
            // before anything is edited.
            string szClipText = String.Empty;

            try
            {
                // クリップボードの内容が文字列かを判定
                if (ClipBoard.ContainsText() == false)
                {
                    return;
                }

                // クリップボードからデータを取得
                szClipText = ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return;
            }

            // 余分な改行文字削除
            szClipText = szClipText.Replace("\n", string.Empty);

            // One operation collects every pasted cell, so a multi-cell paste becomes a single
            // undo entry.
            var Operation = new OperationData();
            Operation.EditorControl = this;
            var PasteDataList = new List<PasteData>();

            // 貼り付け範囲の算出
            var StartPoint = new Point(
                FlexGrid.Selection.c1,
                FlexGrid.Selection.r1);
            // Points hold the column in X and the row in Y. CalcPasteRange turns the text and
            // these two selection corners into PasteDataList entries.
            var EndPoint = new Point(
                  FlexGrid.Selection.c2,
                  FlexGrid.Selection.r2);

            // The returned entries are applied in list order by SelectRange_Paste.
            CommonFunction.CalcPasteRange(szClipText, StartPoint, EndPoint, ref PasteDataList);

            // 貼り付け処理
            SelectRange_Paste(ref PasteDataList, ref Operation);

            // 貼り付け値が格納されていれば
            if (0 < Operation.Count)
            {
                // 画面更新
                UpdateForm();

                // イベント発火
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, Operation);

                // EditValue状態を維持できない場合は、以前のチェック結果に戻す
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// 選択範囲の貼り付け
        /// </summary>
        /// <param name="PasteDataList">貼り付けデータリスト</param>
        private void SelectRange_Paste(ref List<PasteData> PasteDataList, ref OperationData operation)
        {
            // エラー回数を初期化
            m_ItemController.ErrorCounter = 0;

            // The first entry whose row lies beyond the grid ends the loop with return, so any
            // later entries are dropped. Entries that CheckAllowPaste rejects are skipped one by
            // one.
            foreach (var PasteData in PasteDataList)
            {
                if (FlexGrid.Rows.Count <= PasteData.Row)
                {
                    return;
                }

                if (this.CheckAllowPaste(PasteData))
                {
                    // The value is written into ItemInfo before it is checked. When the check
                    // fails, that write is handed to ItemInfo.RestoreEditOperation as a one-entry
                    // operation and is not added to the paste operation.
                    var EditData = m_ItemController.ItemInfo.SetValueString(PasteData.Row, PasteData.Col, PasteData.PasteString);
                    if (!this.m_ItemController.CheckPasteString(PasteData.Row, PasteData.Col, PasteData.PasteString))
                    {
                        var opeData = new OperationData();
                        opeData.EditorControl = this;
                        opeData.AddData(EditData);

                        m_ItemController.ItemInfo.RestoreEditOperation(opeData);
                        continue;
                    }
                    // Entries that passed are added only if they actually changed a value.
                    this.PasteValueString(EditData, ref operation);
                }
            }
        }

        /// <summary>
        /// 貼り付け可否の判定
        /// </summary>
        /// <param name="PasteData">貼り付けデータ</param>
        /// <returns>true: 貼り付け可能 false:貼り付け不可能</returns>
        private Boolean CheckAllowPaste(PasteData PasteData)
        {
            bool bRet = false;
            // A cell accepts paste only if it is below the two header rows and right of the label
            // column. Its column must also not be read-only, and its style must not use the "..."
            // button list. Example: (2, 1) carries a "..." style and so takes no paste, while (2,
            // 3) does.
            if ((PasteData.Row >= 2) &&
                (PasteData.Row < FlexGrid.Rows.Count) &&
                (PasteData.Col >= 1) &&
                (PasteData.Col < FlexGrid.Cols.Count) &&
                (!m_ItemController.ItemInfo.IsReadOnlyCol(PasteData.Col)) &&
                (FlexGrid.GetCellStyle(PasteData.Row, PasteData.Col).ComboList != "..."))
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// paste value string
        /// </summary>
        /// <param name="EditData">edit data</param>
        /// <param name="operation">operation</param>
        private void PasteValueString(EdittingData EditData, ref OperationData operation)
        {
            // A cell whose value did not change adds nothing, so unchanged cells produce no undo
            // data.
            if (EditData.IsEditting())
            {
                operation.AddData(EditData);
            }
        }

        /// <summary>
        /// 中間値をバイナリデータに変換して、返却
        /// </summary>
        /// <param name="binary">バイナリデータの返却先</param>
        /// <param name="dwBinarySize">バイナリデータサイズの返却先</param> 
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        /// <summary>
        /// 設定値更新通知
        /// </summary>
        /// <param name="args">パラメータ</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // Any other iParam1 value leaves the grid as it is.
            if (args.iParam1 == 1)   // 自ウインドウからの設定値更新通知
            {
                UpdateForm();
            }
        }

        /// <summary>
        /// The block size is calculated once, the first time the grid accepts focus after a
        /// visibility change. Until that happens, every visibility change moves focus to the grid.
        /// </summary>
        private void TrackingDevRangeControl_VisibleChanged(object sender, EventArgs e)
        {
            if(FlexGrid.Focus() && !m_bOpened)
            {
                m_bOpened = true;
                // The false argument is used on first show; the button uses true.
                this.m_ItemController.CheckTrackingBlockSize(false);
                UpdateForm(true);
            }
        }

        private void btnCalcSize_Click(object sender, EventArgs e)
        {
            // Recalculates on demand. UpdateForm(true) then also rewrites the read-only columns
            // and the total label.
            this.m_ItemController.CheckTrackingBlockSize(true);
            UpdateForm(true);
        }

        #region イベント処理
        /// <summary>
        /// Edit開始時(編集可不可設定)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Header and label cells are left to the grid's default behaviour and are not
            // cancelled here.
            if (IsFixedCell(e.Row, e.Col))
            {
                // Fixedまたはヘッダーの場合
                return;
            }
            // 編集不可の場合
            if (m_ItemController.ItemInfo.IsReadOnlyCol(e.Col))
            {
                // Read-only columns never open an editor.
                e.Cancel = true;
                return;
            }

            // コンテキストメニューを非表示にする対応
            if (FlexGrid.Editor != null)
            {
                // Gives the editor an empty ContextMenu, which suppresses its default popup.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // Set on every edit start. A failed validation turns it to None, and the next edit
            // start turns it back on.
            FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
        }

        /// <summary>
        /// Fixed Cell判定
        /// </summary>
        /// <param name="iRow">対象の行</param>
        /// <param name="iCol">対象の行</param>
        /// <returns>true:Fixed Cell false:Normal Cell</returns>
        protected Boolean IsFixedCell(int iRow, int iCol)
        {
            // After BuildForm there is one fixed column and two fixed rows. Example: (1, 3) counts
            // as fixed and (2, 1) does not.
            if ((iCol < FlexGrid.Cols.Fixed)
                || (iRow < FlexGrid.Rows.Fixed))
            {
                // Fixedまたはヘッダーの場合
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 編集済みCellの値の妥当性チェック(C1FlexGrid)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Edits that arrive while the control is hidden are accepted without checking.
            if (!Visible)
            {
                return;
            }
            // Fixedまたはヘッダー行の場合
            if (IsFixedCell(e.Row, e.Col))
            {
                // すべて正当の値として判定
                return;
            }
            //
            // SetValueString
            // ValueStringを変更することでEdittingValueを操作
            //

            string ValueString = FlexGrid.Editor.Text;

            // The editor text is written into ItemInfo before it is checked. The ref check may
            // rewrite ValueString, but that result is not written back to the grid here.
            var EditData = m_ItemController.ItemInfo.SetValueString(e.Row, e.Col, ValueString);
            
            if (!m_ItemController.CheckInputString(e.Row, e.Col, ref ValueString))
            {
                // A failed check replays the single write through RestoreEditOperation and records
                // no operation. e.Cancel is not set.
                var opData = new OperationData();
                opData.EditorControl = this;
                opData.AddData(EditData);
                m_ItemController.ItemInfo.RestoreEditOperation(opData);
                // With no Enter action, pressing Enter does not move the cursor away from the
                // rejected cell.
                this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                return;
            }

            //再実行数格納
            if (EditData.IsEditting())
            {
                // Only a real change is reported, as a one-entry operation for the undo history.
                OperationData operation = new OperationData();
                operation.EditorControl = this;
                operation.AddData(EditData);

                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, operation);
            }
        }

        /// <summary>
        /// BeginUpdate
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // Updateの回数が最小値以下の場合はすべて停止
            if (this.m_iSuspendCount <= 0)
            {
                // Only the outermost Begin suspends the grid. Nested calls just add to the count.
                this.FlexGrid.BeginUpdate();
                this.m_iSuspendCount = 1;   //1回目をStart処理
            }
            else
            {
                // Example: InitializeControl raises the count to 1, BuildForm to 2 and back to 1,
                // and UpdateForm to 2 and back to 1. The final End returns it to 0 and repaints.
                this.m_iSuspendCount++;
            }
        }

        /// <summary>
        /// EndUpdate
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Updateの回数が指定値より多い場合は回数を減らす
            if (this.m_iSuspendCount > 1)
            {
                // Inner End calls only lower the count; the grid stays suspended.
                this.m_iSuspendCount--;
            }
            else
            {
                // The outermost End resets the count and resumes drawing. An End with no matching
                // Begin also reaches this branch and calls EndUpdate.
                this.m_iSuspendCount = 0;
                this.FlexGrid.EndUpdate();  //最終回だけ実行する
            }

        }

        /// <summary>
        /// 編集後イベント
        /// C1FlexGrid イベント用
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Edits on header or label cells trigger no redraw.
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // LeaveEdit calls this same handler, so a finished edit can redraw and raise
            // UpdateTreeStatus more than once.
            UpdateForm();
            m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        /// <summary>
        /// LeaveEdit
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Shares the AfterEdit handling.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// 行選択変更前イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Only the new range is checked, both here and in AfterSelChange.
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            // 行ヘッダーのフォントを元に戻す
            if (0 < e.OldRange.TopRow)
            {
                // Row 0 is skipped, but header row 1 and the data rows get their regular font
                // back.
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 行選択変更後イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // The initial selection made during InitializeControl is ignored.
            if (!FlexGrid_CheckCallValidity(e) || m_bInitialUpdate)
            {
                return;
            }

            // 行ヘッダーのフォントを強調表示に設定
            if (0 < e.NewRange.TopRow)
            {
                // Marks the newly selected top row's header cell in bold italic; BeforeSelChange
                // clears it again on the next change.
                this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Italic | FontStyle.Bold);
            }

            // UpdateGuidance is sent only for selections within a single row; a multi-row selection
            // sends nothing.
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }

            // Column n maps to Description[n - 1]. Example: a selection that starts in column 3
            // sends Description[2]. BuildForm uses the same mapping when it reads Description[4]
            // for column 5.
            m_EventTransferInstance.FireEvent(
                this.m_llElementID,
                EventType.UpdateGuidance,
                m_ItemController.ItemInfo.Description[e.NewRange.LeftCol - 1]);
        }

        /// <summary>
        /// FlexGridの無効選択の判定
        /// </summary>
        /// <param name="e">引数</param>
        /// <returns>判定結果</returns>
        private Boolean FlexGrid_CheckCallValidity(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // A new range is valid only when both its left column and its top row lie inside the
            // grid.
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
        /// FlexGridの無効選択の判定(列)
        /// </summary>
        /// <param name="e">イベントの引数</param>
        /// <returns>判定結果</returns>
        private Boolean FlexGrid_CheckCallValidityCol(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Column check: the left column must be between 0 and Cols.Count - 1.
            if ((0 <= e.NewRange.LeftCol) &&
                (e.NewRange.LeftCol < FlexGrid.Cols.Count))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// FlexGridの無効選択の判定(行)
        /// </summary>
        /// <param name="e">イベントの引数</param>
        /// <returns>判定結果</returns>
        private Boolean FlexGrid_CheckCallValidityRow(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Row check: the top row must be between 0 and Rows.Count - 1.
            if ((0 <= e.NewRange.TopRow) &&
                (e.NewRange.TopRow < FlexGrid.Rows.Count))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 各CellのEventの有効性判定
        /// </summary>
        /// <param name="e">イベントの引数</param>
        /// <returns>判定結果</returns>
        private Boolean FlexGrid_CheckDoCellEvent(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Only rows are compared, so a selection spanning several columns within one row still
            // counts as a single-cell event.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// FlexGrid KeyUp
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete is handled on key-up, and KeyDown marks it handled so the grid does not also
            // act on it.
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCellRange();
            }

            # region アプリケーションキー押し下げ時処理
            if (Keys.Apps == e.KeyCode)
            {
                // The menu is anchored at the bottom-left corner of the current cell, converted to
                // screen coordinates.
                Rectangle Reacttmp = FlexGrid.GetCellRect(FlexGrid.Row, FlexGrid.Col, true);
                Reacttmp = FlexGrid.RectangleToScreen(Reacttmp);

                Point ConvPoint = new Point(Reacttmp.Left, Reacttmp.Bottom);

                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ShowContextMenu, ConvPoint);
            }
            #endregion
        }

        /// <summary>
        /// FlexGrid KeyDown
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if(Keys.Delete == e.KeyCode)
            {
                // Stops the grid's own Delete handling; the restore to defaults runs on key-up
                // instead.
                e.Handled = true;
            }
        }

        /// <summary>
        /// FlexGrid MouseUp
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Only hits on row 1 or below open the menu. Row 0 and points outside any cell
            // (negative rows) are ignored.
            if (MouseButtons.Right == e.Button)
            {
                C1.Win.C1FlexGrid.HitTestInfo hit = FlexGrid.HitTest(e.X, e.Y);
                //Cell位置取得
                if (0 < hit.Row)
                {
                    Point ConvPoint = FlexGrid.PointToScreen(new Point(e.X, e.Y));

                    m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ShowContextMenu, ConvPoint);
                }
            }
        }

        /// <summary>
        /// FlexGrid CellButtonClick
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The cell button comes from the "..." list on column-1 styles.
            this.FlexGrid_ShowDialog(e.Row, e.Col);
        }

        /// <summary>
        /// FlexGrid ShowDialog
        /// </summary>
        /// <param name="row">イベント発生元の行番号</param>
        /// <param name="col">イベント発生元の列番号</param>
        private void FlexGrid_ShowDialog(int row, int col)
        {
            // Double-clicks anywhere also arrive here, so the fixed, read-only and column checks
            // do the filtering.
            if (IsFixedCell(row, col))
            {
                // Fixedまたはヘッダーの場合
                return;
            }
            // 編集不可の場合
            if (m_ItemController.ItemInfo.IsReadOnlyCol(col))
            {
                return;
            }

            // Device Rangeのセルの場合はダイアログを表示する
            if (col == 1)
            {
                // 履歴用ダイアログ情報生成
                OperationData operation = new OperationData();
                // A dialog result becomes a single undo entry, tagged with this control.
                operation.EditorControl = this;

                // 実行値
                EdittingData editData = new EdittingData();
                editData.BeforeListData = new List<object>();
                // The no-argument GetValueString supplies both the before and the after snapshot.
                // If the dialog is cancelled or its result is rejected, this before snapshot is
                // discarded and no operation is recorded.
                editData.BeforeListData.Add(m_ItemController.ItemInfo.GetValueString());

                //  ダイアログ表示
                Dictionary<int, ST_PARAM_TRACKINGDEVRANGE_EX> outValues = null;
                // Only OK applies outValues. Any other result leaves ItemInfo and the grid
                // unchanged.
                if (DialogResult.OK == this.m_ItemController.ShowWindow(row, col, out outValues))
                {
                    // 表示を更新
                    if (!this.m_ItemController.ItemInfo.SetValueString(outValues))
                    {
                        return;
                    }

                    // 実行値
                    editData.Row = row;
                    // Row and column are set only once the new values have been accepted.
                    editData.Col = col;
                    editData.AfterListData = new List<object>();
                    editData.AfterListData.Add(m_ItemController.ItemInfo.GetValueString());
                    operation.AddData(editData);

                    // Form更新
                    UpdateForm();

                    // イベント発火
                    m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, operation);
                    // Raised after the undo entry, following the same order as the other edit
                    // paths.
                    m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
                }
            }
        }

        /// <summary>
        /// FlexGridFocus遷移時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Column n maps to Description[n - 1]. Example: focus on column 2 sends
            // Description[1].
            m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.Description[FlexGrid.Col - 1]);
        }

        /// <summary>
        /// FlexGrid MouseDoubleClick
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                C1.Win.C1FlexGrid.HitTestInfo hit = FlexGrid.HitTest(e.X, e.Y);
                // The hit-test row and column are passed on unchecked; FlexGrid_ShowDialog rejects
                // fixed, read-only and non-range cells.
                this.FlexGrid_ShowDialog(hit.Row, hit.Column);
            }
        }

        #endregion

        #region プライベート
        /// <summary>
        /// Mainウィンドウの作成(Flexgrid作成)
        /// </summary>
        private void BuildForm()
        {
            // Nested inside InitializeControl's batch, so the grid repaints only when the outer
            // End runs.
            FlexGrid_BeginUpdate();

            try
            {
                // ポップアップ禁止
                this.ContextMenu = new ContextMenu();

                // Cellのポップアップ禁止
                FlexGrid.ContextMenu = new ContextMenu();
                // 列と行のサイズ指定
                FlexGrid.Rows.Count = ItemController.ItemInfo.MaxBlockSize + 2;
                // Two header rows sit above MaxBlockSize data rows. Example: MaxBlockSize 8 gives
                // 10 rows, with data in rows 2 to 9.
                FlexGrid.Rows.Fixed = 2;
                // Column 0 holds the line labels, column 1 the range opened by a dialog, columns 2
                // to 5 the list cells, and column 6 the value that is shown only.
                FlexGrid.Cols.Count = 7;
                // Only the label column is fixed. IsFixedCell and the guidance lookups rely on
                // data columns starting at 1.
                FlexGrid.Cols.Fixed = 1;

                // Cellスタイル生成
                CreateCellStyle();

                //0列は非編集固定
                FlexGrid.Cols[0].Style = FlexGrid.Styles[0.ToString() + CellType.Default.ToString()];

                // 結合セルはMergedRangesで指定
                FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;

                // ヘッダ
                FlexGridMergeHeader(
                    0,
                    0,
                    1,
                    0,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                // Row 0 header spans columns 1 to 2. Column 0 above and column 6 below span both
                // header rows instead.
                FlexGridMergeHeader(
                    0,
                    1,
                    0,
                    2,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                // Single-cell ranges such as this one are not truly merged; the call just centres
                // their text.
                FlexGridMergeHeader(
                    1,
                    1,
                    1,
                    1,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(
                    1,
                    2,
                    1,
                    2,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                // Row 0 header spans columns 3 to 5, above the three captions in row 1.
                FlexGridMergeHeader(
                    0,
                    3,
                    0,
                    5,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(
                    1,
                    3,
                    1,
                    3,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(
                    1,
                    4,
                    1,
                    4,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                // Column 6's caption fills both header rows.
                FlexGridMergeHeader(
                    0,
                    6,
                    1,
                    6,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);
                FlexGridMergeHeader(
                    1,
                    5,
                    1,
                    5,
                    C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter);

                // Header captions come from the string table and fill the merged areas built
                // above.
                FlexGrid[0, 0] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_11);
                FlexGrid[0, 1] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_16);
                
                FlexGrid[1, 1] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_03);
                FlexGrid[1, 2] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_12);

                // The caption over columns 3 to 5 sits in the first cell of that merge.
                FlexGrid[0, 3] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_17);

                FlexGrid[1, 3] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_13);
                FlexGrid[1, 4] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_14);

                FlexGrid[0, 6] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_15);

                // Caption for column 5, the column that is hidden when Description[4] is empty.
                FlexGrid[1, 5] = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_23);

                // 行(Line項目)
                string szFormat = StringResource.Instance.GetString(GXW3StringID.STRID_XPE_USER_0174_09);
                // Line numbers start at 1 on the first data row. Example: grid row 2 gets the
                // format text followed by "1".
                int iLine = 1;
                for (int iRow = FlexGrid.Rows.Fixed; iRow < FlexGrid.Rows.Count; iRow++)
                {
                    FlexGrid[iRow, 0] = szFormat + iLine.ToString();
                    iLine++;
                }

                // 編集不可項目へのスタイル設定
                FlexGrid.Cols[0].AllowEditing = false;

                // 6列はリサイズ不可
                FlexGrid.Cols[6].AllowResizing = false;

                //未使用備考欄を非表示
                FlexGrid.Cols[5].Visible = !m_ItemController.ItemInfo.Description[4].Equals("");

                // 最終列をFlexGridエリアの横幅まで広げる
                this.FlexGrid.ExtendLastCol = true;

                // Selects the first data cell. During InitializeControl this selection triggers no
                // guidance because m_bInitialUpdate is set.
                this.FlexGrid.Select(2, 1);
            }
            finally
            {
                // Control再開処理
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// Cellのスタイル設定
        /// </summary>
        /// <remarks>CreateFlexGrid内でのみの呼び出し</remarks>
        private void CreateCellStyle()
        {
            C1.Win.C1FlexGrid.CellStyle cs = null;
            string Key = "";

            // The colour table must exist before the SetCellStyleObject calls below.
            InitialCellStyle();

            // コンボボックスのリスト(行をまたいでスタイルを使用するため共通化)
            string ComboList = m_ItemController.ItemInfo.GetComboList(2);
            
            // 通常セル
            //読込専用はCellスタイルで設定
            Key = 0.ToString() + CellType.Default.ToString();
            // Style names are a column key followed by the CellType name. SetCellStyle builds the
            // same keys, with "2" standing for columns 2 to 5. This one styles the label column
            // and is not given table colours.
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

            // 背景色
            cs.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Control;
            // 枠線色
            cs.Border.Color = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Control;

            // The "..." list puts a button on column 1 cells, which raises CellButtonClick and
            // opens the range dialog. CheckAllowPaste also uses it to refuse paste.
            Key = 1.ToString() + CellType.Default.ToString();
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.ComboList = "...";
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.Default, ref cs);    // 通常セル

            // Columns 2 to 5 all share the "2" styles, so one combo list, fetched for column 2,
            // serves all four.
            Key = 2.ToString() + CellType.Default.ToString();
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.ComboList = ComboList;
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.Default, ref cs);    // 通常セル

            // Same as the column 1 style, but coloured as an unchanged default value.
            Key = 1.ToString() + CellType.DefaultValue.ToString();
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.ComboList = "...";
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.DefaultValue, ref cs);   // デフォルト値セル
  
            // Same as the column 2 to 5 style, but coloured as an unchanged default value.
            Key = 2.ToString() + CellType.DefaultValue.ToString();
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.ComboList = ComboList;
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.DefaultValue, ref cs);   // デフォルト値セル

            // コンボボックスのセル エディタ有
            Key = 1.ToString() + CellType.Error.ToString();
            // Error variant for column 1, which keeps the dialog button.
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.ComboList = "...";
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.Error, ref cs);           // エラーセル
            // Error variant for columns 2 to 5, which keeps the shared combo list.
            Key = 2.ToString() + CellType.Error.ToString();
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.ComboList = ComboList;
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.Error, ref cs);          // エラーセル
            
            // 読み取りセル
            Key = 6.ToString() + CellType.Total.ToString();
            // Column 6 has only Total and Warning variants. The first is used when ItemInfo
            // reports the column read-only and there is no error or warning.
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.Total, ref cs);  // 編集不可セル

            // 読み取りセル・警告
            Key = 6.ToString() + CellType.Warning.ToString();
            // Warning colouring for column 6, chosen ahead of the read-only style.
            cs = this.FlexGrid.Styles.Add(Key);
            cs.DataType = typeof(string);
            cs.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.SetCellStyleObject(CellType.Warning, ref cs);
        }
        
        /// <summary>
        /// Cellの色設定
        /// </summary>
        /// <param name="cellType">Cell type</param>
        /// <param name="cellStyle">reference cellStyle</param>
        private void SetCellStyleObject(CellType cellType, ref C1.Win.C1FlexGrid.CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;
            // TryGetValue means a missing type leaves the style's colours as they were, rather
            // than throwing.
            if (this.m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                // 文字色
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                // 背景色
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }


        /// <summary>
        /// セルの結合設定
        /// </summary>
        /// <param name="iRow1">左上行</param>
        /// <param name="iCol1">左上列</param>
        /// <param name="iRow2">右下行</param>
        /// <param name="iCol2">右下列</param>
        /// <param name="textAlign">テキストの配置</param>
        private void FlexGridMergeHeader(
            int iRow1,
            int iCol1,
            int iRow2,
            int iCol2,
            C1.Win.C1FlexGrid.TextAlignEnum textAlign)
        {
            // With AllowMerging set to Custom, only ranges added to MergedRanges are merged, and
            // each gets its own alignment through StyleNew.
            C1.Win.C1FlexGrid.CellRange Range = FlexGrid.GetCellRange(
                                                  iRow1,
                                                  iCol1,
                                                  iRow2,
                                                  iCol2);
            Range.StyleNew.TextAlign = textAlign;

            FlexGrid.MergedRanges.Add(Range);
        }

        /// <summary>
        /// Mainウィンドウの更新
        /// </summary>
        /// <param name="updateBlockSize">ブロックサイズの再計算と更新を行うかどうか</param>
        protected void UpdateForm(bool updateBlockSize = false)
        {
            // May run nested inside another batch; the repaint then waits for the outermost End.
            FlexGrid_BeginUpdate();

            try
            {
                // 全項目更新
                foreach (C1.Win.C1FlexGrid.Row row in FlexGrid.Rows)
                {
                    //ヘッダーを除外処理
                    if (row.Index >= 2)
                    {
                        // Rows 0 and 1 are headers and are skipped. Every data row is restyled
                        // and, depending on the flag, rewritten.
                        UpdateFlexGridCell(row.Index, updateBlockSize);

                        if (updateBlockSize)
                        {
                            // Set from ItemInfo on each data-row pass, so the last write stands.
                            // With no data rows the label keeps its old text.
                            this.lblSizeTotalValue.Text = this.m_ItemController.ItemInfo.GetTotalTrackingBlockSizeToString();
                        }
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }
        
        /// <summary>
        /// FlexGridCell更新
        /// </summary>
        /// <param name="iRow">行</param>
        /// <remarks>UpdateFormのみの呼び出し</remarks>
        private void UpdateFlexGridCell(int iRow, bool updateBlockSize)
        {
            // Header rows never reach this method from UpdateForm, but the check keeps them
            // untouched.
            if (iRow == 0 || iRow == 1)
            {
                return;    // ヘッダー
            }
            // Column 0 is never rewritten, so the line labels written by BuildForm stay in place.
            UpdateFlexGridCell(iRow, 1, updateBlockSize);
            UpdateFlexGridCell(iRow, 2, updateBlockSize);
            UpdateFlexGridCell(iRow, 3, updateBlockSize);
            UpdateFlexGridCell(iRow, 4, updateBlockSize);
            UpdateFlexGridCell(iRow, 5, updateBlockSize);
            UpdateFlexGridCell(iRow, 6, updateBlockSize);
        }

        /// <summary>
        /// FlexGridCell更新
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <remarks>UpdateFlexGridCell(int)のみの呼び出し</remarks>
        private void UpdateFlexGridCell(int iRow, int iCol, bool updateBlockSize)
        {
            var itemInfo = this.m_ItemController.ItemInfo;

            // Cell 種別判定
            ushort wCellType = (ushort)CellType.Default;
            // Styles are chosen in priority order: error, then warning, then read-only, then
            // default value, then normal. Example: a read-only cell in error gets the Error style.
            if (itemInfo.IsError(iRow, iCol))
            {
                wCellType = (ushort)CellType.Error;
            }
            else if (itemInfo.IsWarning(iRow, iCol))
            {
                wCellType = (ushort)CellType.Warning;
            }
            else if (itemInfo.IsReadOnlyCol(iCol))
            {
                wCellType = (ushort)CellType.Total;
            }
            else if (itemInfo.IsDefaultValue(iRow, iCol))
            {
                wCellType = (ushort)CellType.DefaultValue;
            }

            // Cell 装飾設定
            SetCellStyle(iRow, iCol, wCellType);

            // ブロックサイズ更新時以外は編集可能な列のみ更新
            if (updateBlockSize ? iCol != 0 : !itemInfo.IsReadOnlyCol(iCol))
            {
                // This overload is only called with columns 1 to 6. With updateBlockSize set,
                // every one of them is rewritten, including read-only ones; otherwise read-only
                // cells keep their last text.
                string szValue = String.Empty;
                itemInfo.GetValueString(iRow, iCol, ref szValue);

                FlexGrid[iRow, iCol] = szValue;
            }
        }

        /// <summary>
        /// FlexGridCell装飾設定
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">Cell種別</param>
        /// <remarks>
        /// UpdateFlexGridCell(int, int)のみの呼び出し
        /// </remarks>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            string szCs = "";            
            // Columns 2 to 5 share style keys. Example: column 4 in the default-value state uses
            // "2DefaultValue", and read-only column 6 uses "6Total".
            if(2 <= iCol && iCol <= 5) // ドロップダウンのみのセル
            {
                szCs = 2.ToString();
            }
            else
            {
                szCs = iCol.ToString();
            }

            szCs += ((CellType)wCellType).ToString();
            C1.Win.C1FlexGrid.CellStyle cs = this.FlexGrid.Styles[szCs];

            // Applies the style looked up under the built key directly to the single cell.
            this.FlexGrid.SetCellStyle(iRow, iCol, cs);
        }

        /// <summary>
        /// 選択範囲の初期値入力
        /// </summary>
        private void RestoreDefaultCellRange()
        {
            // All cells reset by one Delete or Cut become a single undo entry.
            OperationData operation = new OperationData();
            operation.EditorControl = this;

            // 実行値
            EdittingData editDataList = null;
            // editDataList keeps the first changed cell and editData the last. Their before data
            // are combined into one entry below.
            EdittingData editData = null;

            // 選択中のSellの先頭列を取得
            var selection = FlexGrid.Selection;

            // 左上から右下に向かって
            for (int iRow = selection.r1; iRow <= selection.r2; iRow++)
            {
                for (int iCol = selection.c1; iCol <= selection.c2; iCol++)
                {
                    if (!m_ItemController.ItemInfo.IsReadOnlyCol(iCol))
                    {
                        var EditData = m_ItemController.ItemInfo.RestoreDefaultValue(iRow, iCol);
                        // Cells already at their default report no edit and add nothing.
                        if (EditData.IsEditting())
                        {
                            if (editDataList == null)
                            {
                                editDataList = EditData;
                            }

                            editData = EditData;
                        }
                    }
                }
            }

            if (editDataList != null)
            {
                // The single recorded entry carries the last changed cell and the before data of
                // the first. Example: if cells A, B and C change, the entry is C's, with A's
                // before data.
                editData.BeforeListData = editDataList.BeforeListData;
                operation.AddData(editData);
            }

            // 変更がある場合のみハンドラ呼び出し
            if (0 < operation.Count)
            {
                // 表示内容を更新
                UpdateForm();

                // 操作履歴と比較結果をクリア
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.RegistOperationData, operation);
                // Both events are raised only when something changed. Deleting cells that were
                // already at their defaults stays silent.
                m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
            }
        }

        /// <summary>
        /// デバイス範囲の変更通知イベントを発火するイベントを設定する
        /// </summary>
        /// <param name="nodeID">[in]NodeID</param>
        public void SetNotifyUpdateDevRange(UInt32 nodeID)
        {
            // Registers one handler per element and node. nodeID is captured from the parameter,
            // so the handler forwards the ID it was registered for.
            m_EventTransferInstance.SetNotify(
                this.m_llElementID,
                nodeID,
                new EventFuncParamArgs((ParamEventArgs arg) =>
                {
                    this.m_ItemController.UpdateDeviceRange(nodeID, arg);
                }));
        }

        /// <summary>
        /// UINT32型の値の変更通知イベントを発火するイベントを設定する
        /// </summary>
        /// <param name="nodeID">[in]NodeID</param>
        public void SetNotifyUpdateUInteger(UInt32 nodeID)
        {
            // Same registration pattern, but forwarding to UpdateUInteger.
            m_EventTransferInstance.SetNotify(
                this.m_llElementID,
                nodeID,
                new EventFuncParamArgs((ParamEventArgs arg) =>
                {
                    this.m_ItemController.UpdateUInteger(nodeID, arg);
                }));
        }

        /// <summary>
        /// ローカルデバイスUINT32型の値の変更通知イベントを発火するイベントを設定する
        /// </summary>
        /// <param name="nodeID">[in]NodeID</param>
        public void SetNotifyUpdateLocaDevUInteger(UInt32 nodeID)
        {
            // Same registration pattern, but forwarding to UpdateLocalDevUInteger.
            m_EventTransferInstance.SetNotify(
                this.m_llElementID,
                nodeID,
                new EventFuncParamArgs((ParamEventArgs arg) =>
                {
                    this.m_ItemController.UpdateLocalDevUInteger(nodeID, arg);
                }));
        }
        #endregion

        #region コンポーネント デザイナー
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its top panel has a fixed height (SplitterDistance 79) and holds the size group box. The
        /// grid fills the bottom panel.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        /// <summary>
        /// Protected so that derived controls can reach the grid, as they can the controller.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        private System.Windows.Forms.GroupBox grpSettingSize;
        private System.Windows.Forms.Button btnCalcSize;
        private System.Windows.Forms.Label lblSizeTotal;
        /// <summary>
        /// Shows placeholder text until the first UpdateForm(true) writes the total.
        /// </summary>
        private System.Windows.Forms.Label lblSizeTotalValue;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The controller exists only after InitializeControl, so a control that was never
            // initialised skips DeleteGlobalDevRangeDialog.
            if (disposing && (m_ItemController != null))
            {
                m_ItemController.DeleteGlobalDevRangeDialog();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCalcSize = new System.Windows.Forms.Button();
            this.lblSizeTotal = new System.Windows.Forms.Label();
            this.lblSizeTotalValue = new System.Windows.Forms.Label();
            this.grpSettingSize = new System.Windows.Forms.GroupBox();
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.grpSettingSize.SuspendLayout();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // TrackingDevRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "TrackingDevRangeControl";
            this.Size = new System.Drawing.Size(584, 445);
            this.VisibleChanged += new System.EventHandler(this.TrackingDevRangeControl_VisibleChanged);
            // 
            // btnCalcSize
            // 
            this.btnCalcSize.Location = new System.Drawing.Point(5, 20);
            this.btnCalcSize.Size = new System.Drawing.Size(230, 28);
            this.btnCalcSize.Name = "btnCalcSize";
            this.btnCalcSize.Text = "Calc Size(&S)";
            this.btnCalcSize.TabIndex = 2;
            this.btnCalcSize.Click += new System.EventHandler(this.btnCalcSize_Click);
            // 
            // lblSizeTotal
            // 
            this.lblSizeTotal.Location = new System.Drawing.Point(5, 59);
            this.lblSizeTotal.AutoSize = true;
            this.lblSizeTotal.Name = "lblSizeTotal";
            this.lblSizeTotal.Text = "Size Total";
            this.lblSizeTotal.TabIndex = 3;
            // 
            // lblSizeTotalValue
            // 
            this.lblSizeTotalValue.Location = new System.Drawing.Point(90, 59);
            this.lblSizeTotalValue.Size = new System.Drawing.Size(145, 18);
            this.lblSizeTotalValue.AutoSize = false;
            this.lblSizeTotalValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblSizeTotalValue.Name = "lblSizeTotalValue";
            this.lblSizeTotalValue.Text = "xxxxxxxxxKWord";
            this.lblSizeTotalValue.TabIndex = 4;
            // 
            // grpSettingSize
            // 
            this.grpSettingSize.Location = new System.Drawing.Point(440, 5);
            this.grpSettingSize.Size = new System.Drawing.Size(250, 69);
            this.grpSettingSize.Name = "grpSettingSize";
            this.grpSettingSize.Text = "Block Setting Size";
            this.grpSettingSize.Controls.Add(this.btnCalcSize);
            this.grpSettingSize.Controls.Add(this.lblSizeTotal);
            this.grpSettingSize.Controls.Add(this.lblSizeTotalValue);
            this.grpSettingSize.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpSettingSize.TabIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Size = new System.Drawing.Size(281, 261);
            this.splitContainer.SplitterDistance = 79;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            this.splitContainer.Panel1.Controls.Add(this.grpSettingSize);
            this.splitContainer.Panel2.Controls.Add(this.FlexGrid);
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick
                | C1.Win.C1FlexGrid.EditFlags.MultiCheck
                | C1.Win.C1FlexGrid.EditFlags.UseMnemonic
                | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys
                | C1.Win.C1FlexGrid.EditFlags.UseNumericEditor;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 104);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 2;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(576, 289);
            this.FlexGrid.TabIndex = 5;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            this.FlexGrid.AutoResize = true;
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            // 
            // TrackingDevRangeControl
            // 
            this.Controls.Add(this.splitContainer);
            this.grpSettingSize.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(true);
        }
        #endregion
    }
}
