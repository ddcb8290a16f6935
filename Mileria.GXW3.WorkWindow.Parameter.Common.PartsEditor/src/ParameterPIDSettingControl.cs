/*
 * Shows the PID settings of one element, or of one item of it, as a tree grid: an index column
 * followed by a pair of value columns for each parallel channel. InitializeControl registers the
 * control's callbacks with the shared event transfer object and has the item controller load its
 * items. BuildGrid then lays out two fixed title rows and one row per item, and stores each cell's
 * item ID as user data. The selection and jump handlers read that ID back to fire category,
 * guidance and channel events, and ApplyEditValue checks and commits edits through the controller
 * before redrawing. m_ItemController, set by CreateItemContoller, must exist before any of these
 * run.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パラメータPID設定コントロールクラス
    /// </summary>
    public partial class ParameterPIDSettingControl : ChannelParameterControl
    {
        /// <summary>
        /// データカラムの番号（動的設定）
        /// </summary>
        private const int DataColIndex = 1;

        /// <summary>
        /// 項目タイトルの行数
        /// </summary>
        private const int TitleRowCount = 2;

        #region メンバー変数

        /// <summary>
        /// 項目制御クラスの実体
        /// </summary>
        protected ParameterPIDSettingItemController m_ItemController;

        #endregion

        #region プロパティ

        /// <summary>
        /// ヘッダー行の下部の行番号
        /// </summary>
        protected int m_iHeaderFixedRowBtm;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// パラメータ共通設定画面用コントロールのインスタンスを初期化
        /// </summary>
        /// <param name="EventTransferInstance">イベント伝達クラスの実体</param>
        public ParameterPIDSettingControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Until BuildGrid runs, only row 0 counts as a header row, so the selection and
            // drawing handlers treat every row below it as an item row.
            m_iHeaderFixedRowBtm = 0;
        }

        #endregion

        #region 公開関数

        #region パラメータ初期化処理

        /// <summary>
        /// エレメントの項目を初期化する
        /// </summary>
        /// <param name="llElementID">対象のエレメントID</param>
        /// <param name="szItemID">対象の項目ID</param>
        /// <returns>処理が成功すれば０以外を返却</returns>
        public override bool InitializeControl(ulong llElementID, string szItemID)
        {
            // アイテムの初期化
            m_szItemID = szItemID;
            // An element ID of 0 skips callback registration and controller initialization and
            // leaves m_llElementID unchanged, but the item array is still rebuilt below.
            if (llElementID != 0)
            {
                m_llElementID = llElementID;
                // An empty item ID registers the control for the whole element.
                if (m_szItemID.Equals(""))
                {
                    // With these three registrations, firings of ActiveParameter, SetFocusFlexGrid
                    // and UpdateGrid for this element reach this control; every event this class
                    // fires uses the same element-only key whenever m_szItemID is empty.
                    m_EventTransferInstance.SetEvent(llElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.SetFocusFlexGrid, new EventFuncVoid(SetFocusFlexGrid));
                    m_EventTransferInstance.SetEvent(llElementID, EventType.UpdateGrid, new EventFuncVoid(UpdateGrid));
                }
                else
                {
                    // Here the same three callbacks are keyed by element plus the item ID parsed
                    // as an unsigned number, e.g. "12" gives key 12; Convert.ToUInt32 throws if
                    // the string is not numeric.
                    m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
                    m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.SetFocusFlexGrid, new EventFuncVoid(SetFocusFlexGrid));
                    m_EventTransferInstance.SetEvent(llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGrid, new EventFuncVoid(UpdateGrid));
                }

                // The callbacks registered above stay in place whichever way this returns.
                if (false == m_ItemController.Initialize(llElementID, szItemID))
                {
                    return false;
                }
            }

            // This also runs when llElementID is 0, in which case this call did not initialize the
            // controller.
            if (false == m_ItemController.BuildItemInfoArray(this.Parent))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region パラメータ項目制御クラス

        /// <summary>
        /// パラメータ項目制御クラスの実体生成
        /// </summary>
        protected override void CreateItemContoller()
        {
            //パラメータ項目制御クラスのインスタンスを生成
            m_ItemController = new ParameterPIDSettingItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// パラメータ項目制御クラスのインスタンス取得
        /// </summary>
        /// <returns>パラメータ項目制御クラスのインスタンス</returns>
        public override ParameterChannelItemController GetParameterItemController()
        {
            // Returns the PID controller through its base type ParameterChannelItemController,
            // i.e. whatever CreateItemContoller stored.
            return m_ItemController;
        }

        #endregion

        #region FlexGridイベント処理

        /// <summary>
        /// 選択セル変更前イベント処理（パラメータ詳細Grid用）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントの引数</param>
        public override void ParameterGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // GridのRange設定ずみで ヘッダーエリアを除く、最初の行・列に移動しようとした場合
            if (0 <= e.OldRange.TopRow &&
                0 <= e.OldRange.LeftCol)
            {
                // TopRow + 1 <= Rows.Count means TopRow < Rows.Count; together with the column
                // test it keeps the old range inside the grid, which may have shrunk since that
                // range was selected, e.g. after BuildGrid.
                if (e.OldRange.TopRow + 1 <= FlexGrid.Rows.Count &&
                   e.OldRange.LeftCol + 1 <= FlexGrid.Cols.Count)
                {
                    // 項目タイトル部の場合
                    if (m_iHeaderFixedRowBtm < e.OldRange.TopRow)
                    {
                        // Takes back the bold italic that AfterSelChange put on the row being
                        // left: level-0 rows return to bold and deeper rows to regular, matching
                        // how BuildGrid styles category rows. Header rows are never restyled.
                        if (0 == FlexGrid.Rows[e.OldRange.TopRow].Node.Level)
                        {
                            FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                        }
                        else
                        {
                            FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 選択セル変更後イベント処理（パラメータ詳細Grid用）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントの引数</param>
        public override void ParameterGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // GridのRange設定ずみで ヘッダーエリアを除く、最初の行・列に移動しようとした場合
            if (0 <= e.NewRange.TopRow &&
                0 <= e.NewRange.LeftCol)
            {
                // Same bounds test as BeforeSelChange but on the new range; an unset or
                // out-of-grid range ends the handler before any event fires.
                if (e.NewRange.TopRow + 1 <= FlexGrid.Rows.Count &&
                   e.NewRange.LeftCol + 1 <= FlexGrid.Cols.Count)
                {
                    // 項目タイトル部の場合
                    if (m_iHeaderFixedRowBtm < e.NewRange.TopRow)
                    {
                        // Marks the selected item row's header cell bold italic; BeforeSelChange
                        // undoes this when the selection moves away.
                        FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // 項目が選択された場合、説明文設定イベントを上げる
            if (e.NewRange.TopRow == e.NewRange.BottomRow)
            {
                // Events fire only for single-row selections and only when the anchor cell
                // (TopRow, LeftCol) has user data; cells without any end the handler here.
                if (null == FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol))
                {
                    return;
                }

                string szDescriptionText = "";
                // The user data is unboxed as uint, so whatever was stored must be a boxed uint;
                // BuildCell stores the item's ItemID there, and SetDescription turns it into the
                // guidance text.
                szDescriptionText = m_ItemController.SetDescription((uint)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol));
                // Element-wide controls fire on the element key and item-scoped controls fire on
                // element plus item ID, mirroring the registrations in InitializeControl.
                if (m_szItemID.Equals(""))
                {
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.ChangeCategoryStatus, m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol)).CategoryID);
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, szDescriptionText);
                    // The reserve-ID event is sent only when ie (the support flag the channel editor reads) is exactly 1.
                    if (1 == ie)
                    {
                        // A new argument object per selection: for an element-wide control
                        // dwParam1 is the selected cell's item ID and String the controller's unit
                        // kind.
                        ParamEventArgs paramArgs = new ParamEventArgs();
                        paramArgs.dwParam1 = m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol)).ItemID;
                        paramArgs.String = GetParameterItemController().GetUnitKind();
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCommunicationCHNum, paramArgs);
                    }
                }
                else
                {
                    // The item-scoped branch sends the same category and guidance events, only
                    // keyed by element plus the control's item ID.
                    m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.ChangeCategoryStatus, m_ItemController.GetItemInfo_ItemID((uint)FlexGrid.GetUserData(e.NewRange.TopRow, e.NewRange.LeftCol)).CategoryID);
                    m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, szDescriptionText);
                    if (1 == ie)
                    {
                        ParamEventArgs paramArgs = new ParamEventArgs();
                        // Unlike the element-wide branch, the channel event carries the control's
                        // own item ID, not the ID of the selected cell.
                        paramArgs.dwParam1 = Convert.ToUInt32(m_szItemID);
                        paramArgs.String = GetParameterItemController().GetUnitKind();
                        m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCommunicationCHNum, paramArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Grid上に矩形描画後のイベント処理（パラメータ詳細Grid用）
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベントの引数</param>
        public override void ParameterGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            // 既定の描画を行う
            e.DrawCell();

            // After the default drawing, header rows (rows 0 and 1 once BuildGrid has run) get
            // right and bottom borders in the fixed colour, each one pen width inside the cell
            // bounds.
            if (m_iHeaderFixedRowBtm >= e.Row)
            {
                // 固定行の枠線
                Pen fixed_pen = new Pen(ColorDefine.Boder_Color_Fixed, 1);
                float fixed_x;

                //縦(右角)
                fixed_x = e.Bounds.Right - fixed_pen.Width;
                // The vertical header line ends one pixel above the bottom edge, so it does not
                // overlap the horizontal line drawn next.
                e.Graphics.DrawLine(fixed_pen, fixed_x, e.Bounds.Top, fixed_x, e.Bounds.Bottom - 1);

                //横(下角)
                fixed_x = e.Bounds.Bottom - fixed_pen.Width;
                // fixed_x holds a y coordinate here: the bottom edge minus the pen width.
                e.Graphics.DrawLine(fixed_pen, e.Bounds.Left, fixed_x, e.Bounds.Right, fixed_x);
            }
            else
            {
                //全行の既定枠線描画
                Pen normal_pen = new Pen(ColorDefine.Boder_Color_Default, 1);
                float normal_x;

                //縦(右角)
                normal_x = e.Bounds.Right - normal_pen.Width;
                // Item rows get a full-height right border in the default colour in every column.
                e.Graphics.DrawLine(normal_pen, normal_x, e.Bounds.Top, normal_x, e.Bounds.Bottom);

                //横(下角)
                if (1 <= e.Col)
                {
                    // Only columns 1 and up get a bottom border, so item names in column 0 run
                    // together; the group-end line below is what separates them there.
                    normal_x = e.Bounds.Bottom - normal_pen.Width;
                    e.Graphics.DrawLine(normal_pen, e.Bounds.Left, normal_x, e.Bounds.Right, normal_x);
                }
            }

            //カテゴリ項目の下部に線を描画
            if (m_iHeaderFixedRowBtm < e.Row &&
                e.Row + 1 < FlexGrid.Rows.Count &&
                FlexGrid.Rows[e.Row + 1].Node.Level == 0)
            {
                // A row directly followed by a level-0 row, i.e. the last row before the next
                // top-level category, gets a bottom line across every column including column 0,
                // closing off the group. The last grid row is excluded by the e.Row + 1 <
                // Rows.Count test.
                Pen normal_pen = new Pen(ColorDefine.Boder_Color_Default, 1);
                float normal_x;

                // 横(下角)
                normal_x = e.Bounds.Bottom - normal_pen.Width;
                e.Graphics.DrawLine(normal_pen, e.Bounds.Left, normal_x, e.Bounds.Right, normal_x);
            }

            // 全行の枠線を描かなかったことにする。
            //（ブロック外のメモ欄のGridStyleがGX44Rと同じであるため）
            e.Handled = true;
        }

        #endregion

        #region FlexGridの設定

        /// <summary>
        /// パラメータ項目Gridを構築
        /// </summary>
        public override void BuildGrid()
        {
            // Paired with FlexGrid_EndUpdate in the finally block, so the end call runs even when
            // building throws.
            FlexGrid_BeginUpdate();

            // The edit and clipboard handlers are detached around Clear and the row removal and
            // then attached again; with one subscription from InitializeComponent, each -=
            // followed by += leaves exactly one.
            try
            {
                // Gridを初期化
                this.FlexGrid.ValidateEdit -= new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                this.FlexGrid.AfterEdit -= new RowColEventHandler(ParameterGrid_AfterEdit);
                this.FlexGrid.LeaveEdit -= new RowColEventHandler(ParameterGrid_LeaveEdit);
                this.btnCut.Click -= new EventHandler(this.Cut_Click);
                this.btnCopy.Click -= new EventHandler(this.Copy_Click);
                this.btnPaste.Click -= new EventHandler(this.Paste_Click);

                // 全てのデータをクリア
                this.FlexGrid.Clear();

                // Keeps only row 0 by removing Count - 1 rows from index 1, e.g. 40 rows removes
                // 39.
                this.FlexGrid.Rows.RemoveRange(1, this.FlexGrid.Rows.Count - 1);

                this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(ParameterGrid_ValidateEdit);
                this.FlexGrid.AfterEdit += new RowColEventHandler(ParameterGrid_AfterEdit);
                this.FlexGrid.LeaveEdit += new RowColEventHandler(ParameterGrid_LeaveEdit);
                this.btnCut.Click += new EventHandler(this.Cut_Click);
                this.btnCopy.Click += new EventHandler(this.Copy_Click);
                this.btnPaste.Click += new EventHandler(this.Paste_Click);

                // データカラムの数を更新
                this.FlexGrid.Cols.Count = m_wParallelCount;

                // 固定行数を設定
                this.FlexGrid.Rows.Count = TitleRowCount;
                // m_wParallelCount columns include column 0, so the pair loop below covers columns
                // 1 to m_wParallelCount - 1; the two title rows are then made fixed.
                this.FlexGrid.Rows.Fixed = TitleRowCount;
                // With two fixed rows the header ends at row 1; the controller is given the same
                // boundary.
                m_iHeaderFixedRowBtm = this.FlexGrid.Rows.Fixed - 1;
                m_ItemController.SetFlexGridHeaderFixedRow(m_iHeaderFixedRowBtm);

                // ヘッダー行を統合
                FlexGrid.AllowMerging = AllowMergingEnum.Custom;
                // The corners are (0,0) and (DataColIndex,0), so rows 0 and 1 of column 0 merge
                // vertically into one index caption.
                FlexGridMergeHeader(0, 0, DataColIndex, 0, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.STRID_GXW3_PARAM_TITLE_INDEX));
                // Each parallel channel takes two columns from column 1 on: row 0 merges the pair
                // under m_szParallelTitle plus a 1-based number, and row 1 captions each column
                // separately. With m_wParallelCount = 5, i = 1 gives columns 1-2 numbered 1 (1/2 +
                // 1 = 1) and i = 3 gives columns 3-4 numbered 2 (3/2 + 1 = 2).
                for (int i = DataColIndex; i < m_wParallelCount; i += 2)
                {
                    FlexGridMergeHeader(0, i, 0, i + 1, TextAlignEnum.CenterCenter, m_szParallelTitle + ((i / 2) + 1).ToString());
                    FlexGridMergeHeader(1, i, 1, i, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.STRID_GXW3_PARAM_TITLE_PID_P));
                    FlexGridMergeHeader(1, i + 1, 1, i + 1, TextAlignEnum.CenterCenter, StringResource.Instance.GetString(GXW3StringID.STRID_GXW3_PARAM_TITLE_PID_N));
                }

                // 「グループ」行を構築する
                Row GrpRow = null;
                // Walks the controller's items in its own order; an item is skipped only when both
                // DispCol and DispRow are -1.
                foreach (ParameterChannelItemInfo ItemInfo in m_ItemController)
                {
                    if ((-1 != ItemInfo.DispCol) ||
                        (-1 != ItemInfo.DispRow))
                    {
                        // Only the item whose ParallelIndex equals DataColIndex (1) inserts the
                        // row, at position DispRow with its name in column 0; items of other
                        // parallel indexes only fill cells in that row.
                        if (DataColIndex == ItemInfo.ParallelIndex)
                        {
                            GrpRow = this.FlexGrid.AddItem(ItemInfo.ItemName, ItemInfo.DispRow);
                            GrpRow.IsNode = true;
                            // Tree depth comes from ItemLevel, and only level-0 rows get a bold
                            // header font.
                            GrpRow.Node.Level = (int)ItemInfo.ItemLevel;
                            // 中カテゴリ
                            if (ItemInfo.ItemLevel == 0)
                            {
                                GrpRow.StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                            }
                            // The header cell gets the control background and a horizontal border
                            // drawn in that same colour.
                            GrpRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                            GrpRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            GrpRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                        }
                        // Every shown item, whatever its parallel index, has its cell built at its
                        // own DispRow and DispCol, so the item that creates a row must come
                        // earlier in the iteration than the other items placed in that row.
                        BuildCell(ItemInfo, ItemInfo.DispRow, ItemInfo.DispCol);
                    }
                }
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        /// <summary>
        /// パラメータ項目Gridのヘッダー行を統合
        /// </summary>
        /// <param name="iRow1">左上の行位置指定</param>
        /// <param name="iCol1">左上の列位置指定</param>
        /// <param name="iRow2">右下の行位置指定</param>
        /// <param name="iCol2">右下の列位置指定</param>
        /// <param name="textAlign">テキストの文字揃え</param>
        /// <param name="szCaption">テキストの文字列</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2, TextAlignEnum textAlign, string szCaption)
        {
            // Both corners are inclusive: (0,1)-(0,2) spans two cells of row 0, while (1,1)-(1,1)
            // is a single cell that only receives caption and alignment.
            CellRange mergedRange = FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            mergedRange.Data = szCaption;
            // StyleNew gives the range its own style, so the alignment affects only these cells.
            mergedRange.StyleNew.TextAlign = textAlign;
            // The merge takes effect because BuildGrid sets AllowMerging to Custom before calling
            // this.
            this.FlexGrid.MergedRanges.Add(mergedRange);
        }

        /// <summary>
        /// １個のセルを構築する
        /// </summary>
        /// <param name="ItemInfo">パラメータ項目の構造体</param>
        /// <param name="iRow">構築対象の行位置</param>
        /// <param name="iCol">構築対象の列位置</param>
        public override void BuildCell(ParameterChannelItemInfo ItemInfo, int iRow, int iCol)
        {
            // Each item type picks its cell style and every branch tags the cell with the item ID
            // as user data; each style is added under the item ID's text as its name.
            switch (ItemInfo.ItemType)
            {
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_CATEGORY:
                    // 項目空文字行はデフォルトのまま
                    FlexGrid.Rows[iRow].AllowEditing = false;
                    FlexGrid.Rows[iRow].DataType = typeof(string);
                    FlexGrid.Rows[iRow].TextAlign = TextAlignEnum.LeftCenter;
                    FlexGrid.Rows[iRow].StyleNew.BackColor = ColorDefine.BackColor_Control;
                    FlexGrid.Rows[iRow].StyleNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                    FlexGrid.Rows[iRow].AllowMerging = true;
                    // 値列の空文字を設定
                    for (int i = 1; i < m_wParallelCount; i++)
                    {
                        FlexGrid[iRow, i] = string.Empty;
                        FlexGrid.SetUserData(iRow, i, ItemInfo.ItemID);
                    }
                    FlexGridMergeHeader(iRow, iCol, iRow, m_wParallelCount - 1, TextAlignEnum.LeftCenter, string.Empty);
                    // Resizes DispRow rather than iRow; BuildGrid passes DispRow as iRow, so both
                    // name the same row.
                    FlexGrid.AutoSizeRow(ItemInfo.DispRow);
                    break;
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_VALUE:
                    // A value item shows ValueIndex as text when built; UpdateCell later replaces
                    // it with the text from GetValueString.
                    CellStyle valueStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());

                    valueStyle.DataType = typeof(string);
                    valueStyle.TextAlign = TextAlignEnum.LeftCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, valueStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    FlexGrid[iRow, iCol] = ItemInfo.ValueIndex.ToString();
                    break;
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_NUMLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_TEXTLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_DATALIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_NUMTEXT:
                    // Read-only lists are plain text cells; editable ones get a drop-down of the
                    // combo item names, each followed by "|", e.g. names A and B give "A|B|".
                    if (ItemInfo.ReadOnly)
                    {
                        CellStyle listStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());

                        listStyle.DataType = typeof(string);
                        listStyle.TextAlign = TextAlignEnum.LeftCenter;

                        FlexGrid.SetCellStyle(iRow, iCol, listStyle);
                        FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    }
                    else
                    {
                        string sztmpComboList = "";
                        for (int i = 0; i < ItemInfo.ComboInfo.Count; i++)
                        {
                            sztmpComboList += ItemInfo.ComboInfo[i].szItemName + "|";
                        }

                        CellStyle comboStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());
                        comboStyle.ComboList = sztmpComboList;
                        comboStyle.DataType = typeof(string);
                        comboStyle.TextAlign = TextAlignEnum.LeftCenter;

                        FlexGrid.SetCellStyle(iRow, iCol, comboStyle);
                        FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    }
                    break;
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_RADABLELIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_NUMRNGLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_OPNUMLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_OPENUMLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_AXISNUMLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_ENCODERNUMLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_LABELLIST:
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_LINKLIST:
                    // A ComboList of "..." makes C1FlexGrid show an ellipsis button in the cell,
                    // whose clicks go to ParameterGrid_CellButtonClick as wired in
                    // InitializeComponent.
                    CellStyle buttonStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());

                    buttonStyle.DataType = typeof(string);
                    buttonStyle.ComboList = "...";
                    buttonStyle.TextAlign = TextAlignEnum.LeftCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, buttonStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_DATAEDIT:
                    CellStyle ediStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());

                    ediStyle.DataType = typeof(string);
                    ediStyle.TextAlign = TextAlignEnum.LeftCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, ediStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
                case (ushort)ENUM_ELEMENT_ITEM_TAG.ELEMENT_NULL:
                    // ELEMENT_NULL cells get black text on the mask colour, the item is flagged
                    // invalid, and no text is written, so the cell stays blank.
                    CellStyle nullStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());

                    nullStyle.DataType = typeof(string);
                    nullStyle.TextAlign = TextAlignEnum.LeftCenter;
                    nullStyle.ForeColor = ColorDefine.ForeColor_Black;
                    nullStyle.BackColor = ColorDefine.BackColor_Mask;

                    FlexGrid.SetCellStyle(iRow, iCol, nullStyle);

                    // 項目は不正値とします
                    ItemInfo.ItemValid = false;

                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    // 値はブランクである
                    break;
                default:
                    // Any other type gets a plain left-aligned text style.
                    CellStyle DefaultStyle = FlexGrid.Styles.Add(ItemInfo.ItemID.ToString());

                    DefaultStyle.DataType = typeof(string);
                    DefaultStyle.TextAlign = TextAlignEnum.LeftCenter;

                    FlexGrid.SetCellStyle(iRow, iCol, DefaultStyle);
                    FlexGrid.SetUserData(iRow, iCol, ItemInfo.ItemID);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Gridの更新処理を実行
        /// </summary>
        /// <param name="dwItemID">パラメータ項目ID</param>
        public override void UpdateCell(uint dwItemID)
        {
            // Unknown IDs, hidden items (both positions -1) and categories leave the grid
            // untouched.
            ParameterChannelItemInfo itemInfo = m_ItemController.GetItemInfo_ItemID(dwItemID);
            if (null == itemInfo)
            {
                return;
            }
            if (-1 == itemInfo.DispCol &&
                -1 == itemInfo.DispRow)
            {
                return;
            }
            // ブロック名の場合
            if ((uint)ENUM_ELEMENT_ITEM_TAG.ELEMENT_CATEGORY == itemInfo.ItemType)
            {
                return;
            }

            // wKind selects the style passed to SetCellStyle, checked in this order: data-edit
            // 0x05, invalid 0x02, error or reference error 0x03, default value 0x01, otherwise 0.
            // An invalid item that also has an error therefore gets 0x02.
            ushort wKind = 0;
            if ((uint)ENUM_ELEMENT_ITEM_TAG.ELEMENT_DATAEDIT == itemInfo.ItemType)
            {
                wKind = 0x05;
            }
            else if (false == itemInfo.ItemValid)
            {
                wKind = 0x02;
            }
            else if (itemInfo.ItemError || itemInfo.ItemRefError)
            {
                wKind = 0x03;
            }
            else if (itemInfo.IsDefaultValue())
            {
                wKind = 0x01;
            }

            SetCellStyle(itemInfo.DispRow, itemInfo.DispCol, wKind);

            // エラー値が存在する場合は値部分にエラー値を表示
            if (0x02 == wKind && "" != itemInfo.InvalidValue)
            {
                // An invalid item with a non-empty InvalidValue shows that raw text and stops
                // here; one with an empty InvalidValue falls through to the normal text below.
                FlexGrid[itemInfo.DispRow, itemInfo.DispCol] = itemInfo.InvalidValue;

                return;
            }

            // 値部分に値文字列を設定
            if (true == itemInfo.ItemBlank)
            {
                // Blank items show empty text; otherwise GetValueString fills szValue by reference
                // and that text goes into the cell.
                FlexGrid[itemInfo.DispRow, itemInfo.DispCol] = "";
            }
            else
            {
                string szValue = "";
                itemInfo.GetValueString(ref szValue);
                FlexGrid[itemInfo.DispRow, itemInfo.DispCol] = szValue;
            }
        }

        /// <summary>
        /// 指定位置までカーソルを移動する
        /// </summary>
        /// <param name="dwItemID">項目ID</param>
        public override void JumpCursor(uint dwItemID)
        {
            string szDescriptionText = "";
            // dwItemID must be an item the controller knows, since Info is dereferenced at once.
            ParameterChannelItemInfo Info = m_ItemController.GetItemInfo_ItemID(dwItemID);

            // Item types 11 and 24 open the link editor instead of moving the cursor when the item
            // is valid; invalid ones fall through to the normal jump.
            if ((11 == Info.ItemType) ||
                (24 == Info.ItemType))
            {
                if (Info.ItemValid == true)
                {
                    Info.ShowLinkEditor(this);
                    return;
                }
            }

            // dwRow starts at the header's last row, which doubles as the not-found marker tested
            // after the search.
            uint dwRow = (uint)m_iHeaderFixedRowBtm;
            uint dwCol = 0;
            bool bIsFound = false;

            // Scans rows top to bottom and every column except 0 for the first cell whose user
            // data, unboxed as uint, equals dwItemID, then stops both loops.
            foreach (Row row in FlexGrid.Rows)
            {
                if (bIsFound == true) break;

                foreach (Column col in FlexGrid.Cols)
                {
                    if (col.Index == 0) continue;

                    if (FlexGrid.GetUserData(row.Index, col.Index) != null)
                    {
                        if (dwItemID == (uint)FlexGrid.GetUserData(row.Index, col.Index))
                        {
                            dwRow = (uint)row.SafeIndex;
                            dwCol = (uint)col.SafeIndex;
                            bIsFound = true;
                            break;
                        }
                    }
                }
            }

            // If nothing is found, the method returns without changing the selection or firing
            // events.
            if (m_iHeaderFixedRowBtm == (int)dwRow)
            {
                return;
            }

            // 表示期限切れの場合の表示更新
            if (CommonFunction.IsVisibleEditorControl(Parent, this) == false)
            {
                // A hidden editor gets its grid refreshed before it is shown.
                UpdateGrid();
            }

            // エディター表示を有効
            CommonFunction.ShowEditorControl(this.Parent, this);

            //フォーカスを設定してジャンプ。Afterイベントで説明文を表示
            this.FlexGrid.AfterSelChange -= new RangeEventHandler(ParameterGrid_AfterSelChange);

            // AfterSelChange is detached, so these two selections fire no category or guidance
            // events, but BeforeSelChange still restores the fonts of the row being left.
            // Selecting the last cell first scrolls to the end, so bringing the target into view
            // then places it near the top of the window.
            this.FlexGrid.Select(this.FlexGrid.Rows.Count - 1, this.FlexGrid.Cols.Count - 1, true);
            this.FlexGrid.Select((int)dwRow, (int)dwCol, true);

            //フォーカス色を再調整
            this.FlexGrid.Rows[(int)dwRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);

            // Bold italic is set by hand above because AfterSelChange is detached; guidance is
            // then fired directly with the same keys as InitializeControl, but unlike
            // AfterSelChange no ChangeCategoryStatus event is sent.
            szDescriptionText = "";
            szDescriptionText = m_ItemController.GetItemInfo_ItemID(dwItemID).GetDescription();
            if (m_szItemID.Equals(""))
            {
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateGuidance, szDescriptionText);
                if (1 == ie)
                {
                    ParamEventArgs paramArgs = new ParamEventArgs();
                    // The element-wide branch sends the requested item ID, matching what
                    // AfterSelChange sends for a clicked cell; the item-scoped branch sends the
                    // control's own item ID.
                    paramArgs.dwParam1 = dwItemID;
                    paramArgs.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCommunicationCHNum, paramArgs);
                }
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.UpdateGuidance, szDescriptionText);
                if (1 == ie)
                {
                    ParamEventArgs paramArgs = new ParamEventArgs();
                    paramArgs.dwParam1 = Convert.ToUInt32(m_szItemID);
                    paramArgs.String = GetParameterItemController().GetUnitKind();
                    m_EventTransferInstance.FireEvent(m_llElementID, EventType.SetCommunicationCHNum, paramArgs);
                }
            }
            // The handler is attached again only after the direct events have fired.
            this.FlexGrid.AfterSelChange += new RangeEventHandler(ParameterGrid_AfterSelChange);
        }

        #region 反映/取消処理
        /// <summary>
        /// Gridの値をパラメータデータにコピー
        /// </summary>
        /// <returns>更新に成功すれば true</returns>
        public override bool ApplyEditValue()
        {
            bool bRet = false;
            // The result of CheckAllEditValue is what this method returns when neither commit step
            // fails; if the check fails nothing is committed, but the grid is still refreshed and
            // the result event still fires.
            bRet = m_ItemController.CheckAllEditValue();
            if (true == bRet)
            {
                // An early return here skips UpdateGrid and the NotifyCheckEditValueResult event.
                if (false == m_ItemController.RegistDefaultInvalidItem())
                    return false;

                // Commits the edited values through the controller once the default and invalid
                // items have been registered.
                if (false == m_ItemController.ApplyEditValue())
                    return false;
            }
            // Redraws every cell from the controller, whether or not anything was committed.
            UpdateGrid();
            if (m_szItemID.Equals(""))
            {
                // The result event always carries 0 whatever bRet is, and is keyed the same way as
                // the InitializeControl registrations.
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, (EventParam)0);
            }
            else
            {
                m_EventTransferInstance.FireEvent(m_llElementID, Convert.ToUInt32(m_szItemID), EventType.NotifyCheckEditValueResult, (EventParam)0);
            }
            return bRet;
        }
        #endregion
        #endregion
    }
}
