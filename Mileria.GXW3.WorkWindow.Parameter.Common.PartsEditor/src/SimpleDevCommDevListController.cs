/*
 * Shows a read-only, ten-column grid of device-list entries held by a
 * SimpleDevCommDevListItemController, under a two-row merged header and a legend panel.
 * InitializeControl loads the items, rebuilds the grid with BuildForm and refreshes its cells with
 * UpdateForm. It then subscribes to an EventTransfer notification and to an Updated signal on a
 * related element; the Update button and both notifications repeat the rebuild and refresh. Each
 * data row stores its item index in UserData, which the selection, copy and refresh handlers use,
 * and the header rows keep it null. A shared counter nests redraw suppression so that nested
 * rebuilds draw only once.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;

    /// <summary>
    /// SimDevCommデバイスリスト画面の設定機能を提供するクラス
    /// </summary>
    public class SimpleDevCommDevListController : UserControl, IPartsEditorControl
    {
        /// <summary>この設定項目のElementID</summary>
        private ulong m_llElementID = 0;

        /// <summary>子要素の名前</summary>
        private string m_szChildName = string.Empty;

        /// <summary>所属する大項目のID</summary>
        private ushort m_wGroupID = 0;

        /// <summary>この設定項目のカテゴリ</summary>
        private ushort m_wCategoryID = 0;

        /// <summary>
        /// Item list behind the grid, indexed by item number. It is created in the constructor with
        /// the same EventTransfer and is read by every build, refresh, copy and guidance step.
        /// </summary>
        private SimpleDevCommDevListItemController m_ItemController;

        /// <summary>初回更新有無</summary>
        protected bool m_bInitialUpdate = false;

        /// <summary>画面描画抑止数</summary>
        protected int m_iSuspendCount = 0;

        /// <summary>
        /// 入出力部品間通信クラスのインスタンスを保持する
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// Signal handler that creates the slot connected to the related element. Both
        /// RegistEventHandler and UnRegistEventHandler replace it with a new instance.
        /// </summary>
        private SignalHandler m_signalHandler;

        /// <summary>
        /// Connection id returned by IElement.Connect. Zero means nothing is connected, and
        /// UnRegistEventHandler checks this before it tries to disconnect.
        /// </summary>
        private ulong m_slotID = 0U;

        /// <summary>
        /// Designer component container, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The grid itself. InitializeComponent gives it two fixed rows, which BuildFixedGrid turns
        /// into merged column titles.
        /// </summary>
        protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;

        private TableLayoutPanel tableLayoutPanel;

        private Panel panel1;

        private Mileria.GXW3.Standard.Managed.ButtonEx packageSetupButton;

        private System.Windows.Forms.GroupBox DevDispColorGroupBox;

        /// <summary>
        /// One of four legend labels in DevDispColorGroupBox; BuildFixedGrid loads their text from
        /// the string table. WordColorPink also gets the foreground colour that SetCellStyle uses
        /// for duplicated cells.
        /// </summary>
        protected System.Windows.Forms.Label WordColorBlack;

        protected System.Windows.Forms.Label WordColorPink;

        protected System.Windows.Forms.Label WordColorBlackDescription;

        protected System.Windows.Forms.Label WordColorPinkDescription;

        /// <summary>
        /// Its Click runs OnUpdataButtonClicked, and BuildFixedGrid sets its caption.
        /// </summary>
        private Mileria.GXW3.Standard.Managed.ButtonEx button_Updata;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="EventTransferInstance">親から渡された入出力部品間通信クラスのインスタンス</param>
        public SimpleDevCommDevListController(EventTransfer EventTransferInstance)
        {
            // Stored before InitializeComponent and later handed to the item controller, so both
            // use the same channel for notifications and guidance events.
            m_EventTransferInstance = EventTransferInstance;

            InitializeComponent();

            // These assignments repeat the field initialisers; InitializeControl overwrites all
            // four values.
            m_llElementID = 0;
            m_wGroupID = 0;
            m_wCategoryID = 0;
            m_szChildName = string.Empty;
            // The item controller starts here and is filled only by the Initialize and
            // BuildItemInfoArray calls in InitializeControl.
            m_ItemController = new SimpleDevCommDevListItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// リンクエディタの印刷ドキュメントを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>
        /// 常にnull
        /// </returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(
                ref ST_DISP_PATTERNINFO stDispPatternInfo,
                System.Windows.Forms.Control ParentControl)
        {
            // Writes through the ref parameter to tell the caller that there is no sub print
            // document, and the caller receives null as the document.
            stDispPatternInfo.bGetSubPrintDocument = false; // このクラスは、配下にSubFormを持たない
            return null;
        }

        /// <summary>
        /// サブエディタの印刷ドキュメントを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>
        /// 常にnull
        /// </returns>
        public virtual PrintDocument GetSubEditorPrintDocument(
                ref ST_DISP_PATTERNINFO stDispPatternInfo,
                System.Windows.Forms.Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false; // このクラスは、配下にSubFormを持たない
            return null;
        }

        /// <summary>
        /// FlexGridの描画を抑止する
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // 多重起動対策
            if (0 >= m_iSuspendCount)
            {
                // Only the first call, with the counter at zero or below, actually suspends
                // drawing. Example: InitializeControl sets the count to 1 and suspends the grid;
                // BuildForm raises it to 2 and drops it back to 1; UpdateForm does the same; the
                // final EndUpdate takes it to 0 and redraws once.
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
            }
            else
            {
                // A nested call only deepens the count. Each begin needs a matching
                // FlexGrid_EndUpdate, or drawing stays off.
                m_iSuspendCount++;
            }
        }

        /// <summary>
        /// FlexGridの描画を許可する
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // 多重起動対策
            if (1 < m_iSuspendCount)
            {
                // While more than one begin is outstanding, only the count drops and the grid
                // stays suspended.
                m_iSuspendCount--;
            }
            else
            {
                // The last end call resets the count to zero and resumes drawing. An unmatched
                // extra end call also lands here and leaves the count at zero rather than
                // negative.
                m_iSuspendCount = 0;
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 部品エディタControllerの更新
        /// </summary>
        /// <param name="llElementID">部品エディタが管理するElementID</param>
        /// <param name="szChildElementName">ElementNameString</param>
        /// <param name="wGroupID">GroupID</param>
        /// <param name="wCategoryID">CategoryID</param>
        /// <returns>
        /// 結果(true：正常,false：失敗)
        /// </returns>
        public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            // Suspends drawing once for the whole load, so the rebuilds nested below draw only
            // when the finally block ends the suspension.
            FlexGrid_BeginUpdate();
            // While this flag is true, FlexGrid_AfterSelChange ignores the selection changes
            // raised by the rebuild, so no guidance event fires during the load.
            m_bInitialUpdate = true;
            try
            {
                m_llElementID = llElementID;
                m_szChildName = szChildElementName;
                m_wGroupID = wGroupID;
                m_wCategoryID = wCategoryID;
                // Initialize and then BuildItemInfoArray must both succeed before the grid is
                // built. A false from either one returns false and skips the build and both
                // subscriptions, while the finally block still clears the flag and ends the
                // suspension.
                if (false == m_ItemController.Initialize(llElementID, szChildElementName, wCategoryID))
                {
                    return false;
                }
                if (false == m_ItemController.BuildItemInfoArray())
                {
                    return false;
                }
                // 表示を更新する
                BuildForm();
                // BuildForm writes the rows with named cell styles. UpdateForm then reapplies each
                // cell's value and colour through UpdateFlexGridCell for every data row.
                UpdateForm();
                ParameterDataAccessor PAAccessor = new ParameterDataAccessor();
                // Columns are sized after the content is written, so each width fits the header
                // titles and cell strings just placed.
                for (int i = 0; i < FlexGrid.Cols.Count; i++)
                {
                    FlexGrid.AutoSizeCol(i);
                }

                // SetColSize has an empty body, so widths stay as AutoSizeCol left them. The
                // notification hookup and RegistEventHandler that follow run only after a
                // successful load.
                SetColSize();
                // 他部品からのDevCommExtDevData更新イベントを接続する
                m_EventTransferInstance.SetNotify(m_llElementID, NID.ENET_SimpleDevComm_SettingLink, new EventFuncParamArgs(UpdateSimDevCommExtDevData));

                // イベント登録
                this.RegistEventHandler();
            }
            finally
            {
                // Runs on success and on an early false return alike, re-enabling the selection
                // handler and returning the suspend count to its previous level.
                m_bInitialUpdate = false;
                FlexGrid_EndUpdate();
            }

            return true;
        }

        /// <summary>
        /// Columnサイズの設定
        /// </summary>
        private void SetColSize()
        {
        }

        /// <summary>
        /// イベント登録処理
        /// </summary>
        private void RegistEventHandler()
        {
            // The EntityProvider is disposed at the end of this block; only the connection id
            // returned by Connect is kept.
            using (EntityProvider ep = new EntityProvider())
            {
                m_signalHandler = new SignalHandler();
                ulong slotID = 0UL;
                uint devType = 0U;
                uint devNum = 0U;
                // Asks the item controller for the related element of this element. If it reports
                // false, nothing is connected and m_slotID keeps its current value.
                if (m_ItemController.GetAnotherPortElementID(m_llElementID, ref slotID, ref devType, ref devNum) == true)
                {
                    IElement element = ep.FindElement(slotID);
                    // The slot calls SimDevCommExtDevDataUpdated on the element's Updated event,
                    // with no bubbling.
                    ISlot hSlot = m_signalHandler.CreateSlot(new CallBack(SimDevCommExtDevDataUpdated), Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                    m_slotID = element.Connect(hSlot);
                }
            }
        }

        /// <summary>
        /// イベント登録解除処理
        /// </summary>
        private void UnRegistEventHandler()
        {
            // Zero means no connection was made, so there is nothing to disconnect. After a
            // successful disconnect, this also makes a second Terminate do nothing.
            if (0 == m_slotID)
            {
                return;
            }
            using (EntityProvider ep = new EntityProvider())
            {
                m_signalHandler = new SignalHandler();
                ulong slotID = 0UL;
                uint devType = 0U;
                uint devNum = 0U;
                // The related element is looked up again in the same way as at registration. If
                // that lookup fails, the id is kept and no disconnect happens.
                if (m_ItemController.GetAnotherPortElementID(m_llElementID, ref slotID, ref devType, ref devNum) == true)
                {
                    IElement element = ep.FindElement(slotID);
                    element.Disconnect(m_slotID);
                    // Clearing the id marks the connection as gone for later calls.
                    m_slotID = 0;
                }
            }
        }

        /// <summary>
        /// 更新ボタンクリック時イベント
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Click Event Args.</param>
        private void OnUpdataButtonClicked(object sender, EventArgs e)
        {
            // The item controller re-reads its data first; on false the grid is left as it is.
            if (false == m_ItemController.UpdateFormData())
            {
                return;
            }
            // Runs the same rebuild-then-refresh pair as InitializeControl, without column
            // autosizing; each call suspends drawing itself.
            BuildForm();
            UpdateForm();
        }

        /// <summary>
        /// 部品エディタController破棄処理
        /// </summary>
        public void Terminate()
        {
            // イベント登録解除
            this.UnRegistEventHandler();
        }

        /// <summary>
        /// 表示を作り直す
        /// </summary>
        private void BuildForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // コンテキストメニューの設定
                this.ContextMenu = new ContextMenu();
                // Each rebuild assigns new empty ContextMenu objects to both the control and the
                // grid.
                FlexGrid.ContextMenu = new ContextMenu();

                // 行数を設定
                FlexGrid.Rows.Count = 2;
                // Setting Rows.Count to 2 just above drops every data row but keeps the two fixed
                // header rows. Ten columns with none fixed match the ten values each item
                // supplies, columns 0 to 9.
                FlexGrid.Cols.Count = 10;
                FlexGrid.Cols.Fixed = 0;
                // 固定部設定
                BuildFixedGrid();

                // Rows are appended in item order after the two header rows, so item i lands on
                // grid row i + 2; for example, item 0 is row 2 and item 3 is row 5.
                for (int i = 0; i < m_ItemController.Count; i++)
                {
                    Row row = FlexGrid.AddItem(string.Empty);
                    // The stored item index is how selection, copy and refresh map a grid row back
                    // to its item; header rows keep null.
                    row.UserData = i;
                    SimpleDevCommDevListItemInfo info = m_ItemController[i];
                    // The item records its grid row so that UpdateFlexGridCell can later write
                    // back to the same row.
                    info.DispRow = row.Index;

                    for (int Column = 0; Column <= 9; Column++)
                    {
                        string szValueString = string.Empty;
                        info.GetValueString(ref szValueString, Column);
                        FlexGrid[info.DispRow, Column] = szValueString;

                        // An empty value string marks a masked cell and takes priority over the
                        // duplicate flag. Otherwise a duplicated value gets the duplicate style
                        // and anything else the normal style; GetCellStyle creates each named
                        // style on first use.
                        if (string.Empty == szValueString)
                        {
                            FlexGrid.SetCellStyle(row.Index, Column, this.GetCellStyle("CellStyle_Mask"));
                        }
                        else if (info.GetDuplicateFlg(Column))
                        {
                            FlexGrid.SetCellStyle(row.Index, Column, this.GetCellStyle("CellStyle_Duplicated"));
                        }
                        else
                        {
                            FlexGrid.SetCellStyle(row.Index, Column, this.GetCellStyle("CellStyle_Normal"));
                        }
                    }

                    // 枠線のスタイルを設定する
                    row.StyleNew.Border.Direction = BorderDirEnum.Both;
                    // Border settings go on the row's own style, so every data row gets
                    // both-direction borders in the fixed border colour.
                    row.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// 固定部を作成する
        /// </summary>
        private void BuildFixedGrid()
        {
            // Custom merging is required for the MergedRanges added below to be drawn as merged
            // cells.
            FlexGrid.AllowMerging = AllowMergingEnum.Custom;

            // 要素描画
            this.DevDispColorGroupBox.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTINGPARAM_GROUP);
            // Legend and button captions are reloaded from the string table on every rebuild.
            this.WordColorBlack.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTING_DEVTYPE_SIMPLE_DATAEXCHANGE);
            this.WordColorPink.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTING_DEVTYPE_BITDEV);
            this.WordColorBlackDescription.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTING_DESTINATION_BASE);
            this.WordColorPinkDescription.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTING_DESTINATION_MODULE);

            this.WordColorPink.ForeColor = ColorDefine.ForeColor_Repeat;

            this.button_Updata.Text = StringResource.Instance.GetString(GXW3StringID.ID_SOURCE_LAYOUT);

            // Each title spans rows 0 and 1 within a single column, giving one centred title per
            // column, 0 through 9. The order matches the column numbers BuildForm passes to
            // GetValueString.
            FlexGridMergeHeader(0, 0, 1, 0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTING_DASTINATION_NOUSE));
            FlexGridMergeHeader(0, 1, 1, 1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_DEVICESETTING_DASTINATION_BUSAITEM));
            FlexGridMergeHeader(0, 2, 1, 2, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_NORMAL));
            FlexGridMergeHeader(0, 3, 1, 3, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_OFFSET_GROUP));
            FlexGridMergeHeader(0, 4, 1, 4, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_OFFSET_ADDR));
            FlexGridMergeHeader(0, 5, 1, 5, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_NUM_OF_CH));
            FlexGridMergeHeader(0, 6, 1, 6, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_PORT_SETTING));
            FlexGridMergeHeader(0, 7, 1, 7, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_PLC_TYPE));
            FlexGridMergeHeader(0, 8, 1, 8, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_FILL_FLOAT_VALUE));
            FlexGridMergeHeader(0, 9, 1, 9, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.ID_SIMP_DEV_COMM_TRANSFER_EDIT_DEVTYPE));
        }

        /// <summary>
        /// 列タイトル結合
        /// </summary>
        /// <param name="iRow1">開始行</param>
        /// <param name="iCol1">開始列</param>
        /// <param name="iRow2">終了行</param>
        /// <param name="iCol2">終了列</param>
        /// <param name="textAlign">文字列揃え</param>
        /// <param name="szCaption">タイトル</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign, string szCaption)
        {
            // The range is the inclusive rectangle from (iRow1, iCol1) to (iRow2, iCol2); the
            // caption and alignment apply to that whole range before it is registered for merging.
            CellRange mergeRange = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            mergeRange.Data = szCaption;
            mergeRange.StyleNew.TextAlign = textAlign;
            FlexGrid.MergedRanges.Add(mergeRange);
        }

        /// <summary>
        /// 表示を更新する
        /// </summary>
        /// <param name="RowList">更新する行の情報</param>
        private void UpdateForm(List<int> RowList = null)
        {
            FlexGrid_BeginUpdate();
            try
            {
                //全データのみ更新
                foreach (Row row in FlexGrid.Rows)
                {
                    // User Dataに格納したItemNoから表示を更新する
                    if (null != row.UserData)
                    {
                        // With no list, every data row is refreshed. A list is matched against
                        // grid row indexes (row.Index), not item numbers, so a caller passes 2 to
                        // refresh item 0.
                        if (RowList == null)
                        {
                            // The null check above skips the header rows, and the stored item
                            // index selects the item.
                            UpdateFlexGridRow((int)row.UserData);
                        }
                        else
                        {
                            if (RowList.Contains(row.Index) == true)
                            {
                                UpdateFlexGridRow((int)row.UserData);
                            }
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
        /// FlexGridの表示を更新する
        /// </summary>
        /// <param name="iRowID">itemno</param>
        private void UpdateFlexGridRow(int iRowID)
        {
            // Refreshes all ten columns on the item's own grid row, its DispRow.
            SimpleDevCommDevListItemInfo ItemInfo = m_ItemController[iRowID];
            this.UpdateFlexGridCell(ItemInfo, 0);
            this.UpdateFlexGridCell(ItemInfo, 1);
            this.UpdateFlexGridCell(ItemInfo, 2);
            this.UpdateFlexGridCell(ItemInfo, 3);
            this.UpdateFlexGridCell(ItemInfo, 4);
            this.UpdateFlexGridCell(ItemInfo, 5);
            this.UpdateFlexGridCell(ItemInfo, 6);
            this.UpdateFlexGridCell(ItemInfo, 7);
            this.UpdateFlexGridCell(ItemInfo, 8);
            this.UpdateFlexGridCell(ItemInfo, 9);
        }

        /// <summary>
        /// FlexGridの表示を更新する
        /// </summary>
        /// <param name="ItemInfo">表示対象</param>
        /// <param name="iCol">列</param>
        private void UpdateFlexGridCell(SimpleDevCommDevListItemInfo ItemInfo, int iCol)
        {
            // CellStyle
            UInt16 celltype = 0;
            // The duplicate check runs first and the empty check second, so an empty value ends up
            // as mask type 4 even when the duplicate flag is set. Example: an empty string with
            // the flag set gives 4, a non-empty string with the flag gives 6, and neither case
            // gives 0, the normal style.
            string valueString = string.Empty;
            ItemInfo.GetValueString(ref valueString, iCol);
            if (ItemInfo.GetDuplicateFlg(iCol))
            {
                celltype = 6;   // 重複
            }
            if (valueString == string.Empty)
            {
                celltype = 4;   // マスク
            }

            SetCellStyle(ItemInfo.DispRow, iCol, celltype);

            // The value is fetched a second time and written into the cell after its style is set.
            string szValueString = string.Empty;
            ItemInfo.GetValueString(ref szValueString, iCol);
            FlexGrid[ItemInfo.DispRow, iCol] = szValueString;

            // Hook for subclasses; the base version does nothing.
            this.ChangeComboBoxCellStyle(ref this.FlexGrid, ItemInfo.DispRow, iCol);
        }

        /// <summary>
        /// Cellをformatする
        /// </summary>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        /// <param name="wCellType">セル種別</param>
        private void SetCellStyle(int iRow, int iCol, UInt16 wCellType)
        {
            // Works on the cell's current style. When the cell has none, the method returns and
            // leaves the cell unchanged.
            CellStyle cs = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cs)
            {
                return;
            }

            // Only codes 0, 4 and 6 change colours; any other code writes the style back
            // unchanged.
            switch (wCellType)
            {
                case 0:     // 通常
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                case 4:     // マスク
                    cs.ForeColor = ColorDefine.ForeColor_Black;
                    cs.BackColor = ColorDefine.BackColor_Mask;
                    break;
                case 6:     // 重複
                    cs.ForeColor = ColorDefine.ForeColor_Repeat;
                    cs.BackColor = ColorDefine.BackColor_Default;
                    break;
                default:
                    break;
            }
            FlexGrid.SetCellStyle(iRow, iCol, cs);
        }

        /// <summary>
        /// combobox部色を変更
        /// </summary>
        /// <param name="flexGrid">変更するFlexGrid</param>
        /// <param name="iRow">対象行</param>
        /// <param name="iCol">対象列</param>
        protected virtual void ChangeComboBoxCellStyle(ref Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            // 処理なし
        }

        /// <summary>
        /// 選択されているセルの内容を削除
        /// </summary>
        private void ClearCellRange()
        {
        }

        /// <summary>
        /// 部品エディタに紐付く詳細情報を更新
        /// </summary>
        /// <param name="iRow">Change行番</param>
        /// <param name="iCol">Change列番</param>
        private void UpdataDescription(int iRow, int iCol)
        {
            // iRow is an item index, not a grid row; values outside 0 to Count - 1 return without
            // firing an event.
            if (iRow >= m_ItemController.Count || 0 > iRow)
            {
                return;
            }
            string szDescription = m_ItemController[iRow].GetDescription(iCol);
            // The guidance text for the chosen column is sent through EventTransfer under this
            // element's id.
            m_EventTransferInstance.FireEvent<string>(m_llElementID, EventType.UpdateGuidance, szDescription);
        }

        /// <summary>
        /// entryvalueがあるcellであるかを判定
        /// </summary>
        /// <param name="iRow">判定対象行番</param>
        /// <param name="iCol">判定対象列番</param>
        /// <returns>
        /// 正否
        /// </returns>
        private bool IsValidityCell(int iRow, int iCol)
        {
            // BuildForm sets Cols.Fixed to 0, so only the two header rows fail the first test. Any
            // row without an item index fails the second.
            if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
            {
                return false;
            }

            if (null == FlexGrid.Rows[iRow].UserData)
            {
                return false;
            }
            return true;
        }

        #region IPartsEditorControl メンバ
        /// <summary>
        /// デフォルト値取得メソッド
        /// </summary>
        /// <param name="OperationData">操作記録対象</param>
        /// <returns>
        /// 常にtrue
        /// </returns>
        public bool RestoreDefaultValue(ref OperationData OperationData)
        {
            // Nothing here is edited, since FlexGrid_StartEdit cancels every edit, so the restore,
            // apply, check and register members all report success without doing anything.
            return true;
        }

        /// <summary>
        /// 編集値適用メソッド
        /// </summary>
        /// <returns>
        /// 常にtrue
        /// </returns>
        public bool ApplyEditValue()
        {
            return true;
        }

        /// <summary>
        /// 編集値チェックメソッド
        /// </summary>
        /// <param name="bCheckOnly">チェックのみを行うフラグ</param>
        /// <param name="Checker">チェッククラス</param>
        /// <returns>
        /// 常にtrue
        /// </returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            return true;
        }

        /// <summary>
        /// 編集値登録メソッド
        /// </summary>
        /// <param name="Checker">チェッククラス</param>
        /// <returns>
        /// 常にtrue
        /// </returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return true;
        }

        /// <summary>
        /// 値更新チェックメソッド
        /// </summary>
        /// <returns>
        /// false
        /// </returns>
        public bool IsModified()
        {
            // Always reports unmodified, which matches the 0 returned by CheckDataStatus.
            return false;
        }

        /// <summary>
        /// デフォルト値チェックメソッド
        /// </summary>
        /// <param name="bSubWnd">サブEditor</param>
        /// <returns>
        /// 常にtrue
        /// </returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return true;
        }

        /// <summary>
        /// Windowアクティブ化メソッド
        /// </summary>
        /// <param name="args">利用しない</param>
        public void ActiveParameter(ParamEventArgs args)
        {
        }

        /// <summary>
        /// データ状態取得メソッド
        /// </summary>
        /// <param name="bSubWnd">利用しない</param>
        /// <returns>
        /// 常に0
        /// </returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // このWindowはModifiedが起きない
            return 0;
        }

        /// <summary>
        /// NodeID包含判定メソッド
        /// </summary>
        /// <param name="dwNodeID">検索対象NodeID</param>
        /// <returns>
        /// 常にfalse
        /// </returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return false;
        }

        /// <summary>
        /// OperationDataの復元処理
        /// </summary>
        /// <param name="operation">操作記録対象</param>
        public void RestoreEditOperation(Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operation)
        {
        }

        /// <summary>
        /// SubWindow表示メソッド
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // このWindowにはSubWindowがない
        }
        #endregion

        #region EditOperation メンバ
        /// <summary>
        /// clipboardに保存
        /// </summary>
        public void Copy()
        {
            if (false == CanCopy())
            {
                return;
            }

            string szClipBoardString = string.Empty;
            // Walks the selection rows top to bottom and columns left to right, joining cells with
            // tabs and ending each row with "\r". Example: rows 2-3 and columns 0-1 holding a, b,
            // c, d give "a\tb\rc\td\r".
            CellRange selectCellRange = FlexGrid.Selection;
            for (int selectRow = selectCellRange.r1; selectRow <= selectCellRange.r2; selectRow++)
            {
                // Hidden rows add nothing, not even a line break.
                if (false == FlexGrid.Rows[selectRow].Visible)
                {
                    continue;
                }
                for (int selectCol = selectCellRange.c1; selectCol <= selectCellRange.c2; selectCol++)
                {
                    // The clip text comes from the item, found through the row's stored index,
                    // rather than from the grid cell.
                    SimpleDevCommDevListItemInfo info = m_ItemController[(int)FlexGrid.Rows[selectRow].UserData];
                    szClipBoardString += info.GetClipString(selectCol);
                    if (selectCellRange.c2 != selectCol)
                    {
                        // TAB区切りにする
                        szClipBoardString += "\t";
                    }
                }
                // LineFeedで区切る
                szClipBoardString += "\r";
            }
            // Clipboard failures are swallowed: nothing is copied and no error surfaces.
            try
            {
                Clipboard.SetDataObject(szClipBoardString);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// clipboardに保存できるかを判定
        /// </summary>
        /// <returns>
        /// 保存できるならTrue
        /// </returns>
        public bool CanCopy()
        {
            // 項目がない場合はコピー不可
            if (0 == m_ItemController.Count)
            {
                return false;
            }
            // Besides having items, copying requires the grid to have keyboard focus.
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            if (false == CanCut())
            {
                return;
            }

            // ClearCellRange has an empty body, so after copying, Cut leaves the cells as they
            // are.
            Copy();
            ClearCellRange();
        }

        /// <summary>
        /// 切り取りできるかを判定
        /// </summary>
        /// <returns>
        /// 切り取りできるならTrue
        /// </returns>
        public bool CanCut()
        {
            // 項目がない場合は切り取り不可
            if (0 == m_ItemController.Count)
            {
                return false;
            }
            return FlexGrid.Focused;
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
        }

        /// <summary>
        /// 貼り付けできるかを判定
        /// </summary>
        /// <returns>
        /// 常にfalse
        /// </returns>
        public bool CanPaste()
        {
            // Paste is always refused and its body is empty.
            return false;
        }
        #endregion

        #region SimDevComm デバイスselect画面 メンバ
        /// <summary>
        /// SimDevCommExtDevData更新イベントメソッド
        /// </summary>
        /// <param name="args">更新イベント情報</param>
        public void UpdateSimDevCommExtDevData(ParamEventArgs args)
        {
            // Reached through the EventTransfer notification set up in InitializeControl. The item
            // controller takes in the new data, then the grid is rebuilt and refreshed.
            m_ItemController.UpdateSimDevCommExtDevData(args);
            // 表示を更新する
            BuildForm();
            UpdateForm();
        }

        /// <summary>
        /// SimDevCommExtDevData更新メソッド
        /// </summary>
        /// <param name="e">IElement情報</param>
        /// <param name="args">SignalArgs情報</param>
        /// <returns>
        /// 常にtrue
        /// </returns>
        private bool SimDevCommExtDevDataUpdated(IElement e, SignalArgs args)
        {
            // A null SignalArgs is answered with true and no refresh.
            if (null == args)
            {
                return true;
            }
            // Otherwise the item controller reads from the signalling element before the same
            // rebuild and refresh.
            m_ItemController.UpdateSimDevCommExtDevData(e);

            // 表示を更新する
            BuildForm();
            UpdateForm();
            return true;
        }
        #endregion

        #region Style
        /// <summary>
        /// FlexGridStyle取得
        /// </summary>
        /// <param name="szKey">styleName</param>
        /// <returns>
        /// format
        /// </returns>
        private CellStyle GetCellStyle(string szKey)
        {
            // Looks up a named style and creates it only on first use, so the settings below are
            // applied once per grid and later calls reuse the style. New styles are string-typed
            // and left-centred, and the mask style also gets the mask background.
            CellStyle cs = FlexGrid.Styles[szKey];
            if (null == cs)
            {
                // 作成
                cs = FlexGrid.Styles.Add(szKey);
                cs.DataType = typeof(string);
                cs.TextAlign = TextAlignEnum.LeftCenter;
                if ("CellStyle_Mask" == szKey)
                {
                    cs.BackColor = ColorDefine.BackColor_Mask;
                }
                else if ("CellStyle_Duplicated" == szKey)
                {
                    cs.ForeColor = ColorDefine.BackColor_Repeat;
                }
            }

            return cs;
        }
        #endregion

        #region IPartsEditorControl メンバ


        /// <summary>
        /// バイナリデータ設定メソッド
        /// </summary>
        /// <param name="binary">送信データへの参照</param>
        /// <param name="dwBinarySize">送信データのサイズ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }


        /// <summary>
        /// 画面を再描画するメソッド
        /// </summary>
        /// <param name="args">利用しない</param>
        public void UpdateWindow(ParamEventArgs args)
        {
        }
        #endregion
        /// <summary>
        /// A right click converts the click point to screen coordinates and asks the host, through
        /// EventTransfer, to show the context menu there.
        /// </summary>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                Point clickPoint = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, clickPoint);
            }
        }

        /// <summary>
        /// Cancelling every edit start keeps the grid read-only.
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // 編集を許可しない
            e.Cancel = true;
        }

        /// <summary>
        /// 選択セル変更時イベント
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">AfterSelChange event parameters.</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Ignores ranges outside the grid and any change raised while InitializeControl is
            // loading.
            if (0 > e.NewRange.TopRow || 0 > e.NewRange.LeftCol || e.NewRange.TopRow + 1 > FlexGrid.Rows.Count || e.NewRange.LeftCol + 1 > FlexGrid.Cols.Count || m_bInitialUpdate)
            {
                return;
            }
            // Multi-row selections show no guidance.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return;
            }
            // Header rows have no item index and are skipped.
            if (null == FlexGrid.Rows[e.NewRange.TopRow].UserData)
            {
                return;
            }

            // entry行の選択のみ詳細を表示
            int iRow = (int)FlexGrid.Rows[e.NewRange.TopRow].UserData;     // itemno
            // Passes the grid column directly; with no fixed columns, it equals the item's column
            // number.
            UpdataDescription(iRow, e.NewRange.LeftCol);
        }

        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
        }

        /// <summary>
        /// Delete calls ClearCellRange, whose body is empty. The Apps key shows the menu at the
        /// bottom-left corner of the selection's first cell, converted to screen coordinates.
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                ClearCellRange();
            }
            else if (Keys.Apps == e.KeyCode)
            {
                Rectangle rect = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                Rectangle displayrect = FlexGrid.RectangleToScreen(rect);

                m_EventTransferInstance.FireEvent<Point>(m_llElementID, EventType.ShowContextMenu, new Point(displayrect.Left, displayrect.Bottom));
            }
        }

        /// <summary>
        /// With disposing true, disposal also disconnects the element signal through Terminate
        /// before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                Terminate();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table: a 100-pixel top row holds the legend group and the Update
        /// button, and the grid fills the row below, with its events wired here. Its two fixed rows
        /// must agree with BuildForm, which resets Rows.Count to 2.
        /// </summary>
        private void InitializeComponent()
        {
            FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            tableLayoutPanel = new TableLayoutPanel();
            panel1 = new Panel();
            this.packageSetupButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.DevDispColorGroupBox = new System.Windows.Forms.GroupBox();
            this.WordColorBlack = new System.Windows.Forms.Label();
            this.WordColorPink = new System.Windows.Forms.Label();
            this.WordColorBlackDescription = new System.Windows.Forms.Label();
            this.WordColorPinkDescription = new System.Windows.Forms.Label();
            this.button_Updata = new Mileria.GXW3.Standard.Managed.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(FlexGrid)).BeginInit();
            tableLayoutPanel.SuspendLayout();
            panel1.SuspendLayout();
            this.DevDispColorGroupBox.SuspendLayout();
            this.button_Updata.SuspendLayout();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "44,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.DelayedCommit | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 72);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(764, 0);
            this.FlexGrid.TabIndex = 10;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(panel1, 0, 0);
            tableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            tableLayoutPanel.TabIndex = 1;
            // 
            // panel1
            // 
            panel1.Controls.Add(this.DevDispColorGroupBox);
            panel1.Controls.Add(this.button_Updata);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(4, 4);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(764, 94);
            panel1.TabIndex = 2;
            // 
            // DevDispColorGroupBox
            // 
            this.DevDispColorGroupBox.Controls.Add(this.WordColorBlack);
            this.DevDispColorGroupBox.Controls.Add(this.WordColorPink);
            this.DevDispColorGroupBox.Controls.Add(this.WordColorBlackDescription);
            this.DevDispColorGroupBox.Controls.Add(this.WordColorPinkDescription);
            this.DevDispColorGroupBox.Location = new System.Drawing.Point(5, 10);
            this.DevDispColorGroupBox.Name = "DevDispColorGroupBox";
            this.DevDispColorGroupBox.Size = new System.Drawing.Size(270, 80);
            this.DevDispColorGroupBox.Text = "DevDispColorGroupBox";
            this.DevDispColorGroupBox.TabIndex = 3;
            this.DevDispColorGroupBox.TabStop = false;
            // 
            // WordColorBlack
            // 
            this.WordColorBlack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WordColorBlack.Location = new System.Drawing.Point(15, 20);
            this.WordColorBlack.Name = "WordColorBlack";
            this.WordColorBlack.Size = new System.Drawing.Size(90, 25);
            this.WordColorBlack.Text = "WordColorBlack";
            this.WordColorBlack.TabIndex = 4;
            this.WordColorBlack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WordColorPink
            // 
            this.WordColorPink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WordColorPink.Location = new System.Drawing.Point(15, 44);
            this.WordColorPink.Name = "WordColorPink";
            this.WordColorPink.Size = new System.Drawing.Size(90, 25);
            this.WordColorPink.Text = "WordColorPink";
            this.WordColorPink.TabIndex = 5;
            this.WordColorPink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WordColorBlackDescription
            // 
            this.WordColorBlackDescription.Location = new System.Drawing.Point(95, 20);
            this.WordColorBlackDescription.Name = "WordColorBlackDescription";
            this.WordColorBlackDescription.Size = new System.Drawing.Size(170, 25);
            this.WordColorBlackDescription.Text = "WordColorBlackDescription";
            this.WordColorBlackDescription.TabIndex = 6;
            this.WordColorBlackDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WordColorPinkDescription
            // 
            this.WordColorPinkDescription.Location = new System.Drawing.Point(95, 44);
            this.WordColorPinkDescription.Name = "WordColorPinkDescription";
            this.WordColorPinkDescription.Size = new System.Drawing.Size(170, 25);
            this.WordColorPinkDescription.Text = "WordColorPinkDescription";
            this.WordColorPinkDescription.TabIndex = 7;
            this.WordColorPinkDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Updata
            // 
            this.button_Updata.Location = new System.Drawing.Point(290, 40);
            this.button_Updata.Name = "button_Updata";
            this.button_Updata.Size = new System.Drawing.Size(90, 26);
            this.button_Updata.TabIndex = 8;
            this.button_Updata.UseVisualStyleBackColor = true;
            this.button_Updata.Click += new System.EventHandler(this.OnUpdataButtonClicked);
            // 
            // SimpleDevCommDevListController
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(tableLayoutPanel);
            this.Name = "SimpleDevCommDevList";
            this.Size = new System.Drawing.Size(772, 217);
            ((System.ComponentModel.ISupportInitialize)(FlexGrid)).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.button_Updata.ResumeLayout(false);
            this.button_Updata.PerformLayout();
            this.DevDispColorGroupBox.ResumeLayout(false);
            this.DevDispColorGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
