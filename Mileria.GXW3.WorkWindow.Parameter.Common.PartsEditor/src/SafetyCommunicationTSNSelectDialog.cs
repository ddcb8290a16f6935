/*
 * Shows a grid of safety communication stations for the station described by m_CCIEN, lets the
 * user tick rows and edit each row's connection count, and can import an IP address from another
 * project. Initialize must run first: it stores m_CCIEN, which the label text, button visibility
 * and import matching all read. It then builds one row per item and binds the caller's item
 * objects to those rows as UserData. Grid edit events write into those objects, and UpdateForm
 * redraws the cells from them. GetSelectItemInfo returns the ticked objects, and after an import
 * that closes the dialog with Yes, m_dwIPAddress holds the found address.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SafetyCommunicationTSNSelectDialog : SafetyCommunicationSelectDialog
    {
        public int m_LoadOtherProjectNum = 0;
        /// <summary>
        /// Station description passed to Initialize. Its station kind picks the label and button
        /// visibility, and its network number, IP address and station number are the keys that
        /// ImportCCIETSNUnit matches against.
        /// </summary>
        public Mileria.GXW3.Utility.Managed.Parameter.ST_CCIE_NEXUS_MSF_PARAM m_CCIEN;
        ///<summary>
        ///import 時のCCIE-TSN局のIPアドレス
        ///</summary>
        public uint m_dwIPAddress;

        /// <summary>
        /// ユニット名
        /// </summary>
        public string UnitName { private get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SafetyCommunicationTSNSelectDialog()
        {
            InitializeComponent();
            // Runs once per instance, before Initialize writes headers and cell styles for each
            // column index up to COL_UNITNAME.
            FlexGrid.Cols.Add( 2 );
        }

        /// <summary>
        /// Dialog情報表示項目を初期化する。
        /// </summary>
        /// <param name="itemInfoList"></param>
        public bool Initialize(List<SafetyCommunicationTSNSelectItemInfo> itemInfoList, Mileria.GXW3.Utility.Managed.Parameter.ST_CCIE_NEXUS_MSF_PARAM CCIEN )
        {
            InitializeDialog( itemInfoList, CCIEN );
            // Always reports success, because InitializeDialog has no failure path that is checked
            // here.
            return true;
        }

        /// <summary>
        /// Dialog初期化
        /// </summary>
        protected void InitializeDialog(List<SafetyCommunicationTSNSelectItemInfo> itemInfoList, Mileria.GXW3.Utility.Managed.Parameter.ST_CCIE_NEXUS_MSF_PARAM CCIEN )
        {
            // Must be stored first, because InitializeControlString and ShowButton below both read
            // dwStationKind from it.
            m_CCIEN = CCIEN;
            //メッセージ、ボタン文字列 外部化対応
            InitializeControlString();

            // Station kind 0 hides the Import and Manual buttons; any other kind shows them.
            ShowButton();

            // Rows are built with placeholder items first so that each one records its grid row
            // index. SetItemInfo then swaps in the caller's objects, so the list must not change
            // size between these two calls.
            SetupFlexGrid( itemInfoList.Count );
            SetItemInfo( itemInfoList );

            // Runs after SetItemInfo, so the refresh sees the caller's items rather than the
            // placeholders.
            UpdateForm();

            // Auto-sizes first, then raises narrow columns to fixed minima: column 0 to 30, IP
            // address to 120, and station type, connection count and unit name to 150. For
            // example, an IP column auto-sized to 95 becomes 120, while one sized to 140 is left
            // alone.
            FlexGrid.AutoSizeCols();
            if( 30 > FlexGrid.Cols[0].Width )
            {
                FlexGrid.Cols[0].Width = 30;
            }
            if( 120 > FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_IPADDRESS].Width )
            {
                FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_IPADDRESS].Width = 120;
            }
            if( 150 > FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONTYPE].Width )
            {
                FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONTYPE].Width = 150;
            }
            if( 150 > FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT].Width )
            {
                FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT].Width = 150;
            }
            if( 150 > FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME].Width )
            {
                FlexGrid.Cols[(int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME].Width = 150;
            }

            // The size reached after layout becomes the floor, so the user can enlarge the dialog
            // but not shrink it below this.
            this.MinimumSize = this.Size;
        }

        protected override void InitializeControlString()
        {
            base.InitializeControlString();
            // Station kind 1 gets one label text; every other kind, including 0, gets the other.
            if( 0x00000001 == m_CCIEN.dwStationKind )
            {
                this.Label.Text = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_SAFETYCOMMUNICATIONSETTING_DIALOG_LABEL_10 );
            }
            else
            {
                this.Label.Text = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_SAFETYCOMMUNICATIONSETTING_DIALOG_LABEL_04 );
            }
            this.ImportSetting.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_SAFETYCOMMUNICATIONSETTING_IMPORTBUTTON);
            this.ManualInput.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_SAFETYCOMMUNICATIONSETTING_MANUALBUTTON);
        }

        private void ShowButton()
        {
            if( 0 == m_CCIEN.dwStationKind )
            {
                this.ImportSetting.Visible = false;
                this.ManualInput.Visible = false;
            }
            else
            {
                this.ImportSetting.Visible = true;
                this.ManualInput.Visible = true;
            }
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        protected override void SetupFlexGrid( int maxRow )
        {
            // Empty context menus on the form and on the grid mean that a right-click offers no
            // items.
            this.ContextMenu = new ContextMenu();       //V7.12
            FlexGrid.ContextMenu = new ContextMenu();   //V7.12

            // Cell buttons are drawn at all times, not only on the cell being edited.
            FlexGrid.ShowButtons = ShowButtonsEnum.Always;

            // Header text goes into row 0 and data rows are appended after it, so the item at list
            // index i sits in grid row 1 + i.
            BuildFixedGridHeader();
            BuildFixedGridRow( maxRow );
        }

        /// <summary>
        /// グリッドの行作成
        /// </summary>
        protected void BuildFixedGridRow( int maxRow )
        {
            for( int iRow = 0; iRow < maxRow; iRow++ )
            {
                // Each row starts with a placeholder item whose DispRow records the new row's
                // index; SetItemInfo later copies that index onto the real item.
                Row addRow = FlexGrid.AddItem( SafetyCommunicationDialog.STR_NULL );

                // 情報追加.
                SafetyCommunicationTSNSelectItemInfo itemInfo = new SafetyCommunicationTSNSelectItemInfo();
                if( itemInfo == null )
                {
                    return;
                }
                itemInfo.DispRow = addRow.Index;

                addRow.UserData = itemInfo;

                // Gives every cell from column 0 through COL_UNITNAME its own style, chosen by the
                // item's input type for that column: a centred Boolean for the select check box,
                // right-aligned text for station number and connection count, left-aligned text
                // for station type and unit name, and a decimal IP address editor for the IP
                // column.
                for( int iCol = 0; iCol <= ((int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME); iCol++ )
                {
                    CellStyle cellStyle = FlexGrid.Styles.Add( SafetyCommunicationDialog.STR_NULL );
                    switch( itemInfo.GetInputType( iCol ) )
                    {
                        case SafetyCommunicationSelectItemInfo.INPUT_TYPE_TEXTBOX_EX:
                            cellStyle.DataType = typeof( System.Boolean );
                            cellStyle.ImageAlign = ImageAlignEnum.CenterCenter;
                            break;
                        case SafetyCommunicationSelectItemInfo.INPUT_TYPE_TEXTBOX:
                            cellStyle.DataType = typeof( System.String );
                            cellStyle.TextAlign = TextAlignEnum.RightTop;
                            break;
                        case SafetyCommunicationSelectItemInfo.INPUT_TYPE_TEXTBOX_LEFT:  //V7.25 追加
                            cellStyle.DataType = typeof( System.String );
                            cellStyle.TextAlign = TextAlignEnum.LeftTop;
                            break;
                        case SafetyCommunicationTSNSelectItemInfo.INPUT_TYPE_IPADDRESS:
                            cellStyle.Editor = new IPAddressControl( IPAddress.TypeNomal, BaseNumber.Decimal );
                            break;
                        default:
                            break;
                    }
                    FlexGrid.SetCellStyle( addRow.Index, iCol, cellStyle );
                }
                // Draws the row's cell borders in both directions using the fixed border colour.
                addRow.StyleNew.Border.Direction = BorderDirEnum.Both;
                addRow.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;     /* ボーダー線の色設定 */
            }

            return;
        }

        /// <summary>
        /// グリッドの列ヘッダ生成
        /// </summary>
        protected override void BuildFixedGridHeader()
        {
            // 文字列書き込み
            FlexGrid[0, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONNO]         = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_PARAM_GXW_TEXT_CCIEN_STATION_NO);                        //局番号
            FlexGrid[0, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_IPADDRESS]         = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_PARAM_GXW_TEXT_CCIEN_STATION_IPADDRESS);              //IPアドレス
            FlexGrid[0, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONTYPE]       = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_SC_COMMUNICATIONSETTING_DIALOG_STTYPE);                //局種別
            FlexGrid[0, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT]   = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_PARAM_GXW_TEXT_CCIEN_STATION_CONNECTION_COUNT);           //コネクション数
            FlexGrid[0, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME]          = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_SC_COMMUNICATIONSETTING_DIALOG_UNITNAME);             //ユニット名
            //文字位置指定
            FlexGrid.GetCellRange( 0,
                                     (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONNO,
                                     0,
                                     (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME ).StyleNew.TextAlign = TextAlignEnum.CenterTop;
        }

        /// <summary>
        ///  情報設定
        /// </summary>
        /// <param name="itemInfoList"></param>
        protected void SetItemInfo( List<SafetyCommunicationTSNSelectItemInfo> itemInfoList )
        {
            // Assumes BuildFixedGridRow already made itemInfoList.Count rows, with grid row 1 + i
            // holding the placeholder for item i. The caller's object takes over the placeholder's
            // DispRow and replaces it as UserData, so the caller's items are modified and shared
            // with the grid from here on.
            for( int i = 0; i < itemInfoList.Count; i++ )
            {
                SafetyCommunicationTSNSelectItemInfo cloneInfo = (SafetyCommunicationTSNSelectItemInfo)FlexGrid.Rows[1 + i].UserData;
                itemInfoList[i].DispRow = cloneInfo.DispRow;
                FlexGrid.Rows[1 + i].UserData = itemInfoList[i];
            }
        }

        /// <summary>
        ///  情報表示
        /// </summary>
        /// <param name="itemInfo"></param>
        protected override void UpdateFlexGridRow( SafetyCommunicationSelectItemInfo itemInfo )
        {
            //選択の更新
            UpdateIsSelect( itemInfo );
            //局番号の更新
            UpdateStationNo( itemInfo );
            //IPアドレスの更新
            UpdateIPAddress( itemInfo );
            //局種別
            UpdateStationType( itemInfo );
            //コネクション数
            UpdateConnectionCount( itemInfo );
            //ユニット名の更新
            UpdateUnitName( itemInfo );
        }

        /// <summary>
        /// 選択の更新
        /// </summary>
        /// <param name="itemInfo"></param>
        protected override void UpdateIsSelect( SafetyCommunicationSelectItemInfo itemInfo )
        {
            // Each Update method follows the same two steps: restyle the cell as normal or
            // read-only through UpdateFlexGridCell, then write the item's current value into it.
            UpdateFlexGridCell( itemInfo, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_ISSELECT );
            bool isEnable = false;
            itemInfo.GetIsSelect( ref isEnable );   // 選択状態取得
            // Writes a bool because this column's cell style has DataType Boolean, which shows it
            // as a check box.
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_ISSELECT] = isEnable;   // 選択状態設定
        }

        /// <summary>
        /// 局番号の更新
        /// </summary>
        /// <param name="itemInfo"></param>
        protected override void UpdateStationNo( SafetyCommunicationSelectItemInfo itemInfo )
        {
            UpdateFlexGridCell( itemInfo, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONNO );
            string dispStr = String.Empty;
            itemInfo.GetStationNo( ref dispStr );   // 局番号取得
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONNO] = dispStr;   // 表示文字列設定
        }

        /// <summary>
        /// IPアドレスの更新
        /// </summary>
        /// <param name="itemInfo"></param>
        protected void UpdateIPAddress( SafetyCommunicationSelectItemInfo itemInfo )
        {
            UpdateFlexGridCell( itemInfo, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_IPADDRESS );
            string dispStr = String.Empty;
            // An item that is not a TSN item has no IP address, so its cell is written as an empty
            // string.
            SafetyCommunicationTSNSelectItemInfo itemInfoTSN = itemInfo as SafetyCommunicationTSNSelectItemInfo;
            if( null != itemInfoTSN )
            {
                itemInfoTSN.GetIPAddress( ref dispStr );
            }
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_IPADDRESS] = dispStr;
        }

        /// <summary>
        /// 局種別の更新
        /// </summary>
        /// <param name="itemInfo"></param>
        protected override void UpdateStationType( SafetyCommunicationSelectItemInfo itemInfo )
        {
            UpdateFlexGridCell( itemInfo, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONTYPE );
            string dispStr = String.Empty;
            itemInfo.GetStationType( ref dispStr );
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONTYPE] = dispStr;   // 表示文字列設定
        }

        /// <summary>
        /// コネクション数の更新
        /// </summary>
        /// <param name="itemInfo"></param>
        protected virtual void UpdateConnectionCount( SafetyCommunicationSelectItemInfo itemInfo )
        {
            UpdateFlexGridCell( itemInfo, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT );
            string dispStr = String.Empty;
            // Uses the same fallback as the IP column: a non-TSN item shows an empty cell.
            SafetyCommunicationTSNSelectItemInfo itemInfoTSN = itemInfo as SafetyCommunicationTSNSelectItemInfo;
            if( null != itemInfoTSN )
            {
                itemInfoTSN.GetConnectionCount( ref dispStr );
            }
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT] = dispStr;
        }

        /// <summary>
        /// ユニット名の更新
        /// </summary>
        /// <param name="itemInfo"></param>
        protected override void UpdateUnitName( SafetyCommunicationSelectItemInfo itemInfo )
        {
            UpdateFlexGridCell( itemInfo, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME );
            string dispStr = String.Empty;
            itemInfo.GetUnitName( ref dispStr );   // ユニット名取得
            FlexGrid[itemInfo.DispRow, (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_UNITNAME] = dispStr;   // 表示文字列設定
        }

        /// <summary>
        /// セル編集開始(チェックボックス以外)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FlexGrid_StartEdit( object sender, RowColEventArgs e )
        {
            // Cells rejected by the base dialog's IsValidityCell are left to FlexGrid's default
            // handling and are not cancelled here.
            if( !IsValidityCell( e.Row, e.Col ) )
            {
                return;
            }

            // Read-only columns cancel the edit. Under IsReadOnlyCol this leaves only the select
            // column, and the connection count of RCCIETSN rows, editable.
            if( ((SafetyCommunicationTSNSelectItemInfo)FlexGrid.Rows[e.Row].UserData).IsReadOnlyCol(e.Col))
            {
                e.Cancel = true;
                return;
            }

            if( null != FlexGrid.Editor )
            {
                // The editor also gets an empty context menu, matching the grid and the form.
                FlexGrid.Editor.ContextMenu = new ContextMenu();      //V7.12
            }
            //Enterキー操作後にセル選択を行う
            FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
        }

        /// <summary>
        /// セル編集終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FlexGrid_ValidateEdit( object sender, ValidateEditEventArgs e )
        {
            //画面表示が行われていない場合、処理を行わない
            if( false == this.Visible )
            {
                return;
            }

            //チェックボックス更新
            if( ((int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_ISSELECT) == e.Col )
            {
                ((SafetyCommunicationTSNSelectItemInfo)FlexGrid.Rows[e.Row].UserData).SetIsSelect();
                // Edits in the select column stop here, so they never reach EdittingDataUpdate and
                // its text handling.
                return;
            }

            // Passes the editor's raw text; for the connection count column, this is where the
            // range check happens.
            if( false == this.EdittingDataUpdate( e.Row, e.Col, FlexGrid.Editor.Text ) )
            {
                //無効入力の場合
                //Enterキー操作後にセル選択を行わない
                FlexGrid.KeyActionEnterEx = KeyActionEnum.None;
            }
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="edittingData"></param>
        /// <returns></returns>
        private bool EdittingDataUpdate( int row, int col, string edittingData )
        {
            // If the row's UserData is null, a fresh default item is created and bound to the row
            // so that the edit still has a target.
            SafetyCommunicationTSNSelectItemInfo itemInfo = (SafetyCommunicationTSNSelectItemInfo)FlexGrid.Rows[row].UserData;
            if( null == itemInfo )
            {
                itemInfo = new SafetyCommunicationTSNSelectItemInfo();
                itemInfo.DispRow = row;
                FlexGrid.Rows[row].UserData = itemInfo;
            }

            //データ設定
            if( (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT == col )
            {
                // Only the connection count holds editable text data. SetConnectionCount rejects
                // anything outside 1 to 3 with a message and keeps the old value.
                itemInfo.SetConnectionCount( edittingData );
            }
            else
            {
                // Other columns only get their normal or read-only style reapplied; their values
                // are not changed.
                UpdateFlexGridCell( itemInfo, col );
            }

            return true;
        }

        /// <summary>
        /// セル編集時、キー入力時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FlexGrid_KeyPressEdit( object sender, KeyPressEditEventArgs e )
        {
            // In the connection count editor only '\a', backspace and the digits 0 to 9 get
            // through. Every other key, and every key in any other column's editor, is marked
            // handled and dropped. Together with MaxLength 1 this allows a single digit, so '4'
            // can be typed but is then refused by SetConnectionCount.
            if( (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT == e.Col )
            {
                if( '\a' == e.KeyChar || chrBackspace == e.KeyChar || ( '0' <= e.KeyChar && '9' >= e.KeyChar ) )
                {
                    return;
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Deleteキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FlexGrid_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
        {
            // UpdateForm follows because ExecuteClear changes item values without writing them
            // back into the cells.
            if( Keys.Delete == e.KeyCode )
            {
                ExecuteClear();
                UpdateForm();
            }
        }

        //V7.31 空欄入力によるクリアは行わない
        /// <summary>
        /// 選択の全クリア
        /// </summary>
        private void ExecuteClear()
        {
            // Walks every cell of the current selection and skips read-only columns, so only the
            // select column and an editable connection count are reset. For the select column the
            // reset only restyles the cell, so the tick state is kept.
            CellRange cellRange = FlexGrid.Selection;
            for( int row = cellRange.r1; row <= cellRange.r2; row++ )
            {
                SafetyCommunicationTSNSelectItemInfo itemInfo = (SafetyCommunicationTSNSelectItemInfo)FlexGrid.Rows[row].UserData;

                for( int col = cellRange.c1; col <= cellRange.c2; col++ )
                {
                    if( false == itemInfo.IsReadOnlyCol( col ) )
                    {
                        DefaultDataUpdate( row, col );
                    }
                }
            }
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        private bool DefaultDataUpdate( int row, int col )
        {
            // The connection count resets to 1, the lowest value SetConnectionCount accepts, so
            // the reset always passes validation. Other columns pass an empty string, which
            // EdittingDataUpdate uses only to restyle the cell.
            if( (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT == col )
            {
                // デフォルト値はコネクション数のみ１を設定する
                this.EdittingDataUpdate( row, col, ((int)1).ToString()  );
            }
            else
            {
                this.EdittingDataUpdate( row, col ,String.Empty );
            }

            return true;
        }

        /// <summary>
        /// セル選択色更新(前)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_BeforeSelChange( object sender, RangeEventArgs e )
        {
            // データ行(ID行+2行=3)番目以上 不活性色
            if( (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONNO + 2 <= e.OldRange.TopRow )
            {
                // Only rows at or beyond COL_STATIONNO's index plus 2 are touched. The row being
                // left has its fixed cells set back to a regular font, which undoes the bold
                // italic set in FlexGrid_AfterSelChange.
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font( DefaultFont, FontStyle.Regular );
            }
        }

        /// <summary>
        /// セル選択色更新(後)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterSelChange( object sender, RangeEventArgs e )
        {
            // データ行(ID行+2行=3)番目以上 活性色
            if( (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_STATIONNO + 2 <= e.NewRange.TopRow )
            {
                // The newly selected top row's fixed cells are shown in bold italic to mark the
                // current row, using the same row threshold.
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font( DefaultFont, FontStyle.Bold | FontStyle.Italic );
            }
        }

        /// <summary>
        ///  入力文字数制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_SetupEditor( object sender, RowColEventArgs e )
        {
            // Limits the connection count editor to one character. The cast assumes that the
            // editor for this column is a TextBox.
            if( (int)SafetyCommunicationTSNSelectItemInfo.LIST_COL_INDEX.COL_CONNECTIONCOUNT == e.Col )
            {
                ((System.Windows.Forms.TextBox)FlexGrid.Editor).MaxLength = 1;
            }
        }

        /// <summary>
        /// スタイル設定（セルごとの処理）
        /// </summary>
        /// <param name="itemInfo"></param>
        /// <param name="iCol"></param>
        protected override void UpdateFlexGridCell( SafetyCommunicationSelectItemInfo itemInfo, int iCol )
        {
            // Chooses between the base dialog's two cell types using the item's read-only rule.
            // For example, a CCIETSN row's connection count is drawn Readonly while an RCCIETSN
            // row's is drawn Normal.
            UInt16 sytleKind = (UInt16)CellType.Normal;

            if( itemInfo.IsReadOnlyCol( iCol ) )
            {
                sytleKind = (UInt16)CellType.Readonly;
            }

            SetCellStyle( itemInfo.DispRow, iCol, sytleKind );
        }

        /// <summary>
        /// Importボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportSetting_Click( object sender, System.EventArgs e )
        {
            //対象プロジェクト名取得
            string szProjectName;
            // A false return from the project picker means the user cancelled, and nothing
            // changes.
            if( false == PartsEditorBridge.OpenParamReadProjectDlgBridge.BrowseProject( out szProjectName ) )
            {
                return;//プロジェクト選択がキャンセルされた
            }
            // The cursor is saved and then restored in finally, so the wait cursor does not remain
            // if the import throws.
            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ImportResult importResult = ImportCCIETSNUnit( szProjectName );
                // Logical (not a safety project, or no match found) shows an information message
                // and keeps the dialog open. Success sets DialogResult.Yes, which closes the modal
                // dialog with m_dwIPAddress filled. Invalid (the project failed to open) shows
                // nothing.
                if( ImportResult.Logical == importResult )
                {
                    //CCIEN局がプロジェクト内に無い場合
                    MessageBox.Show(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_CCIEN_IMPORT_ERRORMESSAGE),
                                StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRING_MB_TITLE_INFORMATION),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                }
                else if( ImportResult.Success == importResult )
                {
                    this.DialogResult = DialogResult.Yes;
                }
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }

        /// <summary>
        /// 選択データ取得
        /// </summary>
        /// <returns></returns>
        public void GetSelectItemInfo( ref List<SafetyCommunicationTSNSelectItemInfo> itemInfoList )
        {
            // Scans every grid row and skips rows whose UserData is null. Ticked items are
            // appended to the caller's list, which is not cleared first, and they are the same
            // objects passed to Initialize.
            foreach( Row row in FlexGrid.Rows )
            {
                if( null == row.UserData )
                {
                    continue;
                }
                SafetyCommunicationTSNSelectItemInfo itemInfo = (SafetyCommunicationTSNSelectItemInfo)row.UserData;
                if( true == itemInfo.m_IsSelect )
                {
                    itemInfoList.Add( itemInfo );
                }
            }
            return;
        }

        /// <summary>
        /// The designer sets this button's DialogResult to Abort, so clicking it closes the modal
        /// dialog with Abort even though this handler does nothing.
        /// </summary>
        private void ManualInput_Click( object sender, EventArgs e )
        {

        }

        private static class CheckErrorType
        {
            public const int None = 0;
            public const int Range = 1;
        }

        /// <summary>
        /// Outcome of ImportCCIETSNUnit: Success when a matching unit was found, Logical when the
        /// project opened but held nothing usable, and Invalid when the project could not be
        /// opened.
        /// </summary>
        private enum ImportResult
        {
            Success = 0,
            Logical = 1,
            Invalid = 2,
        }
        private ImportResult ImportCCIETSNUnit( string szProjectName )
        {
            // The using block closes the referenced project on every return path below.
            using( ReferenceProject refProject = new ReferenceProject() )
            {
                //引用先プロジェクトを開く
                if( false == refProject.OpenProject( szProjectName ) )
                {
                    // プロジェクトのロードに失敗しました。
                    return ImportResult.Invalid;
                }

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject project = refProject.GetProject();
                // Only projects in safety mode are searched.
                if( (int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety != project.ProjectMode )
                {
                    return ImportResult.Logical;
                }
                Mileria.GXW3.Entity.Managed.Framework.IElement[] elementArray;
                ReferenceProject.ParamErr err = refProject.GetTypeElementList(
                                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo,
                                                out elementArray );
                if( ReferenceProject.ParamErr.Success != err || null == elementArray )
                {
                    return ImportResult.Logical;
                }
                //検索して最初に一致したユニットを採用
                foreach( Mileria.GXW3.Entity.Managed.Framework.IElement element in elementArray )
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo paramInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                    if( null == paramInfo )
                    {
                        continue;
                    }

                    // A unit qualifies only if its module kind string is exactly "RJ71GN11", it is
                    // mounted in the system, its network start number parameter is 0, and its
                    // group number equals m_CCIEN.dwNetworkNo. The first qualifying unit that also
                    // has a matching setting entry wins.
                    string szModuleKind = paramInfo.GetModuleKindStr();
                    if( "RJ71GN11" != szModuleKind )
                    {
                        continue;
                    }
                    if( false == paramInfo.GetSystemMounting() )
                    {
                        continue;
                    }

                    //ネットワークNoチェック都合の悪いものは、読み飛ばす
                    uint dwNetWorkNo = 0;
                    refProject.GetParameterValue( paramInfo, (uint)Mileria.GXW3.Utility.Managed.Parameter.NID.MELSECNET_DataLink_NetworkStartNo, out dwNetWorkNo );   // ネットワーク番号
                    if( 0 != dwNetWorkNo )
                    {
                        continue;
                    }
                    // dwNetWorkNo is reused here: it held the network start number and now holds
                    // the group number.
                    refProject.GetParameterValue( paramInfo, (uint)Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_GroupNo, out dwNetWorkNo );    // ネットワークグループNo.
                    if( m_CCIEN.dwNetworkNo != dwNetWorkNo )
                    {
                        continue;
                    }
                    // 設定情報取得
                    Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SafetyCommunicationSetting safetyCommunicationSettingObj
                            = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_SafetyCommunicationSetting();
                    paramInfo.GetParameterData( (uint)Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_SafetyCommunication_Setting,
                           (Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam)safetyCommunicationSettingObj );
                    if( null == safetyCommunicationSettingObj )
                    {
                        // データなし
                        continue;
                    }

                    uint dwSize = 0;
                    safetyCommunicationSettingObj.GetListSize( ref dwSize );

                    // Looks for a setting entry whose IP address and station number both equal
                    // those in m_CCIEN.
                    for( uint dwSubIndex = 0; dwSubIndex < dwSize; dwSubIndex++ )
                    {
                        Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SAFETYCOMMUNICATION_SETTING setting = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SAFETYCOMMUNICATION_SETTING();
                        safetyCommunicationSettingObj.GetAtData( dwSubIndex, ref setting );

                        if( m_CCIEN.dwIPAddress != setting.dwIPAddress ) continue;
                        if( m_CCIEN.dwStationNo != setting.dwStationNo ) continue;
                        //一致したユニットのIPアドレスを格納
                        uint IPAddress = 0;
                        // The address stored is the unit's own port 1 IP address, not the matched
                        // entry's dwIPAddress.
                        refProject.GetParameterValue( paramInfo, Mileria.GXW3.Utility.Managed.Parameter.NID.MNET_Port1_IpAddress, out IPAddress );
                        m_dwIPAddress = IPAddress;
                        return ImportResult.Success;
                    }
                }
                // Reached when no unit or entry matched, including when the element array is
                // empty.
                return ImportResult.Logical;
            }
        }
    }
}
