/*
 * Drives a Syncfusion grid that shows device memory while online monitoring runs. It extends
 * MemoryGridControl with a TC layout of contact, coil, set value and count value columns. It also
 * adds optional number, text and comment columns after the memory columns and a narrow spacer
 * column. Cell contents are pulled through the grid's query events: the query handlers call
 * GetValue, which leaves the cell's data in m_memoryDataCache for the converter to turn into text.
 * Scrolling, resizing and font changes call RestartMonitor, which stops monitoring and uses a
 * timer so it resumes only once the changes settle. Column widths are kept in m_iColumnWidthList
 * divided by the font zoom ratio, so ResetColumnFormat and SetColSize can scale them back after a
 * zoom change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Syncfusion.ComponentModel;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using StringID = Mileria.GXW3.Resource.Common.StringID;
using MelDeviceAnalyzer = Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// 上下デバイス・メモリGridコントロール
    /// </summary>
    public class OnlineGridControl : MemoryGridControl
    {
        /// <summary>
        /// TCデバイスの場合のColIndex
        /// </summary>
        public enum TCDeviceColTypeIndex
        {
            /// <summary>接点</summary>
            Contact = 0,
            /// <summary>コイル</summary>
            Coil = 1,
            /// <summary>設定値</summary>
            SetVal = 2,
            /// <summary>カウント値</summary>
            Value = 3,
            /// <summary>カラム数</summary>
            MaxCol = 4,
        }

        #region メンバー

        /// <summary>
        /// オンラインコントローラー
        /// </summary>
        private OnlineController OnlineController {
            // This is a direct cast, so Controller must hold an OnlineController or an
            // InvalidCastException is thrown. A null Controller yields null, which RestartMonitor,
            // OnSizeChanged and OnUpdateFontInfo check for.
            get { return (OnlineController)Controller; }
        }

        /// <summary>
        /// オンラインセルデバイスマッパー
        /// </summary>
        private OnlineCellDeviceMapper OnlineMapper {
            // Same rule for Mapper: it must be an OnlineCellDeviceMapper, because CreateMemoryData
            // reads its TC flag and ApplyDeviceInfo sets the flag and the start number through
            // this property.
            get { return (OnlineCellDeviceMapper)Mapper; }
        }

        /// <summary>カラムの背景色を変えるかの判定フラグ</summary>
        protected int isShowTextCol = 0;

        /// <summary>コメント表示用ツールチップ</summary>
        protected ToolTip m_toolTip;

        /// <summary>
        /// マウスホバー行
        /// </summary>
        protected int m_hooverRow = -1;

        /// <summary>
        /// マウスホバー列
        /// </summary>
        protected int m_hooverCol = -1;

        /// <summary>
        /// 右クリックメニューの操作でのスクロールバー無効フラグ
        /// </summary>
        protected bool m_bScrollBarOperateFlg;

        /// <summary>
        /// オンラインモニタの列サイズリスト（ズーム対策）
        /// </summary>
        protected List<int> m_iColumnWidthList = new List<int> { -1, -1, -1, -1 };

        /// <summary>
        /// リフレッシュタイマー
        /// </summary>
        private System.Windows.Forms.Timer m_RefreshTimer = new System.Windows.Forms.Timer();


        /// <summary>
        /// リフレッシュ日時
        /// </summary>
        private DateTime m_RefreshDateTime;

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// イメージリスト
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenu m_contextMenu;

        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineGridControl()
        {
            // デザイナのサポートに必要です。
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineGridControl( System.ComponentModel.IContainer container )
            : base( container )
        {
            // Adding the control to the container makes the container's Dispose also dispose this
            // grid; the designer components are built afterwards.
            container.Add( this );
            InitializeComponent();
        } 

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Initialize()
        {
			// The RowEditText cell model is registered before base.Initialize, so the type name
			// exists whenever QueryTextCellInfo or the TC branch of QueryMemoryCellInfo assigns it
			// to a style.
			CellModels["RowEditText"] = new RowEditTextModel( Model );
            
            // The refresh timer's tick handler is attached only after base.Initialize; until
            // Initialize has run, RestartMonitor can start the timer but OnRestartMonitor never
            // fires.
            base.Initialize();
            
            //マウスホイール動かしたときにリフレッシュ動作時のタイマー
            m_RefreshTimer.Tick += new EventHandler(OnRestartMonitor);

            // A minimum resize size of 1 lets a column be dragged almost shut in the grid itself;
            // OnColWidthsChanging then applies its own zoom-scaled minimum.
            MinResizeColSize = 1;
            // The tooltip carries comment column text from OnMouseMove; a 100 ms initial delay and
            // zero reshow delay let it follow the pointer from cell to cell.
            m_toolTip = new System.Windows.Forms.ToolTip();
            m_toolTip.InitialDelay = 100;
            m_toolTip.ReshowDelay = 0;
        }

        /// <summary>
        /// 編集用コントローラのハンドルを登録する
        /// </summary>
        /// <param name="controller">対象のコントローラ</param>
        /// <returns>登録時のエラー発生の有無</returns>
        public override bool InitializeEditor( MemoryController controller )
        {
            bool ret = false;
            // The base registration must succeed before this grid subscribes to data updates; a
            // false result is returned unchanged.
            ret = base.InitializeEditor( controller );
            
            if( false == ret )
            {
                return( ret );
            }

            // Only a grid that is enabled at this moment subscribes to
            // UpdateMemoryDataEventHandler; a grid disabled here is not subscribed by this call,
            // even if it is enabled later.
            if( true == this.Enabled )
            {
                //監視結果更新対象登録
                controller.UpdateMemoryDataEventHandler += new System.EventHandler<MemoryDataEventArgs>( OnUpdateMemoryData );
            }
            return( ret );
        }
        #endregion

        #region

        /// <summary>
        /// 入力モードを開錠する
        /// </summary>
        /// <param name="e">キーイベントパラメータ</param>
        protected override void AccepEnterKey( KeyEventArgs e )
        {
            // Enter is turned into a synthetic double-click on the current cell, so keyboard entry
            // reaches the same CanInputString and InputString path as the mouse. Marking the key
            // handled stops further processing of that key.
            OnCellDoubleClick( new GridCellClickEventArgs( CurrentCell.RowIndex, CurrentCell.ColIndex, null, true ) );
            e.Handled = true;
        }

        /// <summary>
        /// 値を設定するイベントハンドラ
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        protected void OnContextMenuSetCurrentValue( object sender, EventArgs e )
        {
            // The context menu's set-value item reuses the double-click path, so a one-column
            // range selected on an input column is written as one range.
            OnCellDoubleClick( new GridCellClickEventArgs( CurrentCell.RowIndex, CurrentCell.ColIndex, null, true ) );
        }

        /// <summary>
        /// マウスのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        private void OnMouseClick( object sender, MouseEventArgs e )
        {
			// Only right-clicks open the menu. Its single item is refreshed on every click because
			// its enabled state depends on the selection and the monitor state at that moment.
			if( MouseButtons.Right == e.Button )
			{
				MenuItem setValueMenuItem = m_contextMenu.MenuItems[ 0 ];

				// The item is enabled only when a current cell or a selection exists and the
				// controller is monitoring live rather than offline. Its caption is loaded here
				// because InitializeComponent creates the item with empty text.
				setValueMenuItem.Enabled = ( ( CurrentCell.HasCurrentCell == true ) || ( Selections.Count > 0 ) )
					&& ( OnlineController.IsMonitor && !OnlineController.IsOfflineMonitoring() );
				setValueMenuItem.Text = OnlineController.OnlineDataAdapter.GetString( GXW3StringID.IDS_OnlineMonitor_MENU_CHANGE_CURRENT_VALUE );

				//ポップアップメニュー表示
				m_contextMenu.Show( this, e.Location );
			}
        }
        #endregion

        #region ボリューム制限処理

        /// <summary>
        /// セルアクティブ化
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnCurrentCellActivating( GridCurrentCellActivatingEventArgs e )
        {
            // The IME is switched off when the text column is activated, before the base
            // activation runs; other columns keep whatever IME mode is already set.
            if( IsTextCol( e.ColIndex ) )
            {
                this.ImeMode = System.Windows.Forms.ImeMode.Off;
            }

            base.OnCurrentCellActivating( e );
        }
        #endregion

        #region 入力系

        /// <summary>
        /// セル複数選択時、数値欄を選択しているかどうか
        /// </summary>
        /// <param name="selectColIndex">選択列番号</param>
        /// <param name="selectRowIndexStart">選択開始行番号</param>
        /// <param name="selectRowIndexEnd">選択終了行番号</param>
        /// <returns>数値欄のみを選択しているかどうか</returns>
        protected bool CheckForMultiSelection( ref int selectColIndex, ref int selectRowIndexStart, ref int selectRowIndexEnd )
        {
            // Returns true and overwrites the three ref values only when the selection is one
            // range, one column wide, lying on an input column. Otherwise the caller's single-cell
            // values stay as they were.
            bool ret = false;
            GridRangeInfoList gridRange;
            if( this.Selections.GetSelectedRanges( out gridRange, false ) )
            {
                if( 1 == gridRange.Count )
                {
                    GridRangeInfo info = gridRange[ 0 ];
                    //選択されているセルが入力可能な列かどうか
                    if( 1 == info.Width )
                    {
                        bool bAccessCol = false;

                        // For TC devices only the count value column accepts a range: Left - 1
                        // must equal MaxCol - 1, which is 3, so Left is column 4. Contact, coil
                        // and set value columns are refused.
                        if( m_deviceInfo.IsTCDevice )
                        {
                            if( info.Left - 1 == (int)TCDeviceColTypeIndex.MaxCol - 1 )
                            {
                                bAccessCol = true;
                            }
                        }
                        else
                        {
                            // For other devices only the number column qualifies. A range selected
                            // in memory columns falls through, so the caller keeps just the
                            // clicked cell.
                            if( true == IsNumberCol( info.Left ) )
                            {
                                bAccessCol = true;
                            }
                        }

                        if( bAccessCol )
                        {
                            // Top and Bottom become the row span. For example, rows 5 to 12
                            // selected in column 4 of a TC grid give start 5 and end 12.
                            selectColIndex = info.Left;
                            selectRowIndexStart = info.Top;
                            selectRowIndexEnd = info.Bottom;
                            ret = true;
                        }
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// セルダブルクリック
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnCellDoubleClick( GridCellClickEventArgs e )
        {
            //コントローラへの参照を取得
            OnlineController controller = OnlineController;

            //編集中のセルの行・列番号を取得
            int colIndex = e.ColIndex;
            // Start and end default to the clicked row, so when the multi-selection check fails
            // the range is that single row.
            int rowIndexStart = e.RowIndex;
            int rowIndexEnd = rowIndexStart;

            //クリックしたセルが複数選択されていて、
            //選択範囲の最左端が数値欄の場合は選択範囲を開始セル、終了セルとして入力可能なセルの判定をする
            CheckForMultiSelection( ref colIndex, ref rowIndexStart, ref rowIndexEnd );

            // The span is capped at 5121 rows past the start. A selection of rows 10 to 9000 is
            // therefore passed on as rows 10 to 5131.
            int iAdjustment = Math.Min( 5121, rowIndexEnd - rowIndexStart );
            rowIndexEnd = rowIndexStart + iAdjustment;

            int topRowIndex = -1;
            if( rowIndexStart == rowIndexEnd )
            {
                //モニタ画面で1つのセルを選択している場合、現在の先頭行をパラメータとして渡す
                topRowIndex = TopRowIndex;
            }
            else
            {
                topRowIndex = -1;
            }

            //行番号からデバイスを取る場合、TCの場合が異なる
            if( controller.CanInputString( rowIndexStart, colIndex, topRowIndex ) )
            {

                //ワード値として入力するか
                bool bInputWordValue = false;
                // Holding Shift in single-bit or bit/word display makes InputString take the entry
                // as a word value. In every other display type Shift has no effect.
                if( ( Form.ModifierKeys & Keys.Shift ) != 0 )
                {
                    if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType ||
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType )
                    {
                        bInputWordValue = true;
                    }
                }
                // The controller performs the input for the whole range. This grid only supplies
                // the start and end rows, the column, the top row (or -1 for a range) and the word
                // flag.
                controller.InputString( rowIndexStart, rowIndexEnd, colIndex, topRowIndex, bInputWordValue );
            }
            else
            {
                // A refused cell produces a message only while monitoring; outside monitoring the
                // double-click does nothing.
                if( OnlineController.IsMonitor )
                {
                    MessageBox.Show( OnlineController.OnlineDataAdapter.GetString( GXW3StringID.IDS_ONLINEDATA_MONITORERROR_CANTWRITETOREADONLYAREA ),
                        OnlineController.OnlineDataAdapter.GetString( StringID.IDS_COMMON_APPNAME ), MessageBoxButtons.OK, MessageBoxIcon.Information );
                }

            }
        }
        #endregion

        #region 列幅調整

        /// <summary>
        /// 列幅問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryColWidth( GridRowColSizeEventArgs e )
        {
            // Column 0 (the row header), and any query made before a mapper and device info exist,
            // go straight to the base class.
            if( null != Mapper && null != m_deviceInfo && 1 <= e.Index )
            {
                // Memory columns take their width from MemoryColWidth and are marked handled.
                if( IsMemoryCol( e.Index ) )
                {
                    MemoryColWidth( ref e );
                    e.Handled = true;
                }
                else if( IsNumberCol( e.Index ) || IsTextCol( e.Index ) || IsCommentCol( e.Index ) )
                {
                    // 独自処理を行う列の幅は基底クラスに任せる
                }
                else
                {
                    // Every other column at index 1 or above is pinned to width 2. This includes
                    // the spacer at Mapper.ColCount + 1, between the memory columns and the number
                    // column.
                    e.Size = 2;
                    e.Handled = true;
                }
            }
            base.OnQueryColWidth( e );
        }

        /// <summary>
        /// 列非表示問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnColsHiding( GridRowColHidingEventArgs e )
        {
            // The hide request is always cancelled, so no column of this grid can be hidden
            // through it.
            e.Cancel = true;
            base.OnColsHiding( e );
        }

        /// <summary>
        /// 列幅が変更される
        /// </summary>
        /// <param name="e">列幅引数</param>
        protected override void OnColWidthsChanging( GridRowColSizeChangingEventArgs e )
        {

            // サイズの変更割合をフォントを設定する
            double iZoomPow = m_gridFontInfo.GdipFont.Size / Font.Size;

            // iZoomPow is the grid font size divided by the control font size. A dragged width is
            // checked in zoom-free units: divided by iZoomPow, scaled by 0.1 and rounded, it must
            // reach 10, or it is replaced by 100 * iZoomPow. At zoom 1.5, a drag to 120 gives 80,
            // then 8, so the width becomes 150.
            for( int i = 0; i < e.Values.Length; i++ )
            {
                //列の最少サイズは10ピクセルに制限する
                int iColSize = Convert.ToInt32( Math.Round( ( ( e.Values[ i ] / iZoomPow ) * 0.1 ), 0, MidpointRounding.AwayFromZero ) );
                if( iColSize < 10 )
                {
                    e.Values[ i ] = Convert.ToInt32( Math.Round( ( 100 * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
            }

            // カラム幅の値を保持する
            for( int i = e.From; i <= e.To; i++ )
            {
                // New widths are stored divided by iZoomPow in m_iColumnWidthList: slot 0 row
                // header, 1 number, 2 text, 3 comment. At zoom 1.5, 150 is kept as 100. Memory
                // column widths are not stored, since OnQueryColWidth supplies them. e.Values
                // starts at e.From, hence i - e.From.
                if( IsNumberCol( i ) )
                {
                    m_iColumnWidthList[ 1 ] = Convert.ToInt32( Math.Round( ( e.Values[ i - e.From ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
                else if( IsTextCol( i ) )
                {
                    m_iColumnWidthList[ 2 ] = Convert.ToInt32( Math.Round( ( e.Values[ i - e.From ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
                else if( IsCommentCol( i ) )
                {
                    m_iColumnWidthList[ 3 ] = Convert.ToInt32( Math.Round( ( e.Values[ i - e.From ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
                else if( 0 == i )
                {
                    m_iColumnWidthList[ 0 ] = Convert.ToInt32( Math.Round( ( e.Values[ i - e.From ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
            }

            base.OnColWidthsChanging( e );
        }


        /// <summary>
        /// メモリー領域の列の幅の設定するメソッド
        /// </summary>
        /// <param name="e">サイズ引数</param>
        private void MemoryColWidthSub( ref GridRowColSizeEventArgs e )
        {

            // Memory column width depends on the display type: CalcColWidth(12) per cell in
            // single-bit, CalcColWidth(1) in bit/word, and CalcColWidth(6) times Mapper.CellWords
            // in word display. Any other display type leaves e.Size as it arrived.
            if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType )
            {
                e.Size = CalcColWidth( 12 );
            }
            else if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType )
            {
                e.Size = CalcColWidth( 1 );
            }
            else if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType )
            {
                // In bits display the first and sixth memory columns (zero-based 0 and 5) get
                // CalcColWidth(2) and the rest CalcColWidth(4). For example, e.Index 6 gives
                // colIndex 5 and the narrow width.
                int colIndex = e.Index - 1;
                if( 0 == colIndex || 5 == colIndex )
                {
                    e.Size = CalcColWidth( 2 );
                }
                else
                {
                    e.Size = CalcColWidth( 4 );
                }
            }
            else if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType )
            {
                e.Size = CalcColWidth( 6 ) * Mapper.CellWords;
            }
        }
        #endregion

        #region 表示系

        /// <summary>
        /// セル情報問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryCellInfo( GridQueryCellInfoEventArgs e )
        {
            // Nothing is styled before a controller is attached, and rows past RowCount are
            // ignored.
            if( null == Controller )
            {
                return;
            }

            if( RowCount < e.RowIndex )
            {
                return;
            }

            // Text cells below the header row are styled here first; base.OnQueryCellInfo still
            // runs for them afterwards.
            if( ( 0 < e.RowIndex ) && IsTextCol( e.ColIndex ) )
            {
                QueryTextCellInfo( e );
            }

            base.OnQueryCellInfo( e );
            // ReadOnly is forced after the base call, so every cell that passes both guards ends
            // up read-only whatever QueryTextCellInfo or the base set. Value changes in this class
            // go through OnCellDoubleClick and controller.InputString.
            e.Style.ReadOnly = true;
        }

        /// <summary>
        /// 文字カラムの情報問合せ
        /// </summary>
        /// <param name="e">情報引数</param>
        protected void QueryTextCellInfo( GridQueryCellInfoEventArgs e )
        {
            // The text column uses the RowEditText model registered in Initialize, and its
            // MaxLength equals Mapper.LineWords.
            e.Style.CellType = "RowEditText";

            e.Style.MaxLength = Mapper.LineWords;

            e.Style.Font = m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;

            e.Style.ReadOnly = m_deviceInfo.IsReadonly;
            // Read-only devices are grayed here; this ReadOnly value is later overwritten by
            // OnQueryCellInfo.
            if( m_deviceInfo.IsReadonly == true )
            {
                e.Style.BackColor = Color.LightGray;
            }
            e.Style.Borders.Right = new GridBorder( GridBorderStyle.Dotted, Color.FromArgb( 127, 127, 127 ) );
            e.Style.Borders.Bottom = new GridBorder( GridBorderStyle.Dotted, Color.FromArgb( 127, 127, 127 ) );

            // The converter reads m_memoryDataCache immediately after GetValue returns true,
            // before another cell query can replace it. When GetValue fails the cell gets no
            // value.
            if( false != GetValue( e.RowIndex, e.ColIndex ) )
            {
                e.Style.CellValue = Converter.MemoryDataToText( m_memoryDataCache );
            }

            e.Handled = true;
        }

        /// <summary>
        /// ヘッダセル情報問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void QueryHeaderCellInfoSub( GridQueryCellInfoEventArgs e )
        {
            // Base header styling runs first; only the text column then gets its own caption and
            // is marked handled.
            base.QueryHeaderCellInfo( e );
            if( IsTextCol( e.ColIndex ) )
            {
                e.Style.CellValue = Controller.DataAdapter.GetString( GXW3StringID.IDS_OnlineMonitor_HEADER_TEXT );

                e.Handled = true;
            }
        }

        /// <summary>
        /// 入力対象となる数値カラムかどうかを返す
        /// </summary>
        /// <param name="colIndex">対象カラム番号</param>
        /// <returns>入力対象かどうか</returns>
        public override bool IsMemoryCol( int colIndex )
        {
            // ダイアログから、ロウカラムネーム等は回ってこない
            if( 1 <= colIndex && Mapper.ColCount > ( colIndex - 1 ) )
            {
                // Memory columns are 1 through Mapper.ColCount, since column 0 is the row header.
                // With 8 mapper columns, indices 1 to 8 are memory columns and 9 is the spacer.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 数値カラムかどうかを返す
        /// </summary>
        /// <param name="colIndex">対象カラム番号</param>
        /// <returns>入力対象かどうか</returns>
        public override bool IsNumberCol( int colIndex )
        {
            // TC grids never have a number column.
            if( m_deviceInfo.IsTCDevice )
            {
                return false;
            }

            // 16BIT領域、もしくは　命令ワンビット　かで表示した場合に存在する
            if( isShowNumberCol != 0 )
            {
                // colIndex - 1 == Mapper.ColCount + 1 means colIndex is Mapper.ColCount + 2, just
                // after the spacer. With 8 mapper columns that is column 10.
                if( Mapper.ColCount + 1 == colIndex - 1 )
                {
                    return true;
                }
            }
			
            return false;
        }

        /// <summary>
        /// コメントカラムかどうかを返す
        /// </summary>
        /// <param name="colIndex">対象カラム番号</param>
        /// <returns>コメントカラムかどうか</returns>
        public override bool IsCommentCol( int colIndex )
        {
            if( 0 == isShowCommentCol )
            {
                return false;
            }

            if( isShowCommentCol != 0 )
            {
                // The comment column follows the number and text columns when they are shown, at
                // Mapper.ColCount + 2 + isShowNumberCol + isShowTextCol. With 8 mapper columns and
                // both shown it is 12, which equals ColCount as set by ResetColumnFormat.
                if( Mapper.ColCount + 1 + isShowNumberCol + isShowTextCol == colIndex - 1 )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// テキストカラムかどうかを返す
        /// </summary>
        /// <param name="colIndex">対象カラム番号</param>
        /// <returns>テキストカラムかどうか</returns>
        protected override bool IsTextCol( int colIndex )
        {
            if( m_deviceInfo.IsTCDevice )
            {
                return false;
            }

            if( isShowTextCol != 0 )
            {
                // The text column sits at Mapper.ColCount + 2 + isShowNumberCol, right after the
                // number column or in its place. With 8 mapper columns that is 11 or 10.
                if( Mapper.ColCount + 1 + isShowNumberCol == colIndex - 1 )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// デバイスを行列番号に変換する
        /// </summary>
        /// <param name="noSet">監視デバイス</param>
        /// <param name="colType">カラムタイプ</param>
        /// <param name="rowIndex">変換後の Row Index</param>
        /// <param name="colIndex">変換後の Col index</param>
        public override void DeviceToRowCol( DeviceNoSet noSet, int colType, out int rowIndex, out int colIndex )
        {
            // The base computes the memory-cell position; for the extra columns only colIndex is
            // replaced, using the same formulas as IsNumberCol, IsCommentCol and IsTextCol. If the
            // requested column is not shown, or colType is outside 1 to 3, the base column stays.
            base.DeviceToRowCol( noSet, colType, out rowIndex, out colIndex );
            switch( colType )
            {
                case 1: // ナンバーカラム
                    if( 0 != isShowNumberCol )
                    {
                        colIndex = Mapper.ColCount + 1 + 1;
                    }
                    break;

                case 2: // コメントカラム
                    if( 0 != isShowCommentCol )
                    {
                        colIndex = Mapper.ColCount + 1 + isShowNumberCol + isShowTextCol + 1;
                    }
                    break;

                case 3: // テキストカラム
                    if( 0 != isShowTextCol )
                    {
                        colIndex = Mapper.ColCount + 1 + isShowNumberCol + 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// 列表示方法を再設定する。
        /// </summary>
        public override void ResetColumnFormat()
        {
			// Nothing is reset before device info has been applied.
			if( null == m_deviceInfo )
			{
				return;
			}

            // The mapper is loaded from the current device info first, and the converter is
            // pointed at it, because every later step reads the mapper's column count, line bits
            // and display type.
            Mapper.DeviceString = m_deviceInfo.DeviceString;
            Mapper.Type = m_deviceInfo.RadixType;
            Mapper.DeviceCount = m_deviceInfo.Count;
            Mapper.DeviceBitCount = (uint)m_deviceInfo.Device.BitWidth;
            Converter.Mapper = Mapper;

            //ダミーのセル項目
            isShowNumberCol = 0;
            // For bit devices spread over several columns, DisplayOffset is where the first device
            // falls within a line: (DevNo - StartNo) mod LineBits. With StartNo 0, DevNo 37 and 16
            // bits per line it is 5. Single-bit display and word devices get no offset here.
            if( ( 1 == Mapper.DeviceBitCount ) && ( 1 < Mapper.ColCount ) )
            {
                if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType )
                {
                    // ビットデバイス、ビット・ワード表示または、ワード表示、ビット表示の場合
                    Mapper.DisplayOffset = (int)( (ulong)( (long)m_deviceInfo.Device.NoSet.DevNo - m_deviceInfo.StartNo ) % (ulong)Mapper.LineBits );
                }
                else if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType )
                {
                    Mapper.DisplayOffset = (int)( (ulong)( (long)m_deviceInfo.Device.NoSet.DevNo - m_deviceInfo.StartNo ) % (ulong)Mapper.LineBits );
                }
                else if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType )
                {
                    Mapper.DisplayOffset = (int)( (ulong)( (long)m_deviceInfo.Device.NoSet.DevNo - m_deviceInfo.StartNo ) % (ulong)Mapper.LineBits );
                }
            }

            // 末尾のセルを設定する
            if( 0 < DeviceCommentId )
            {
                isShowCommentCol = 1;
            }
            else
            {
                isShowCommentCol = 0;
            }
            // The extra-column flags are rebuilt on every call. The comment column appears when
            // DeviceCommentId is positive; the text column only as decided below.
            isShowTextCol = 0;
            // TCデバイスの場合
            if( m_deviceInfo.IsTCDevice )
            {
                // TC grids have the four TC columns, the spacer and an optional comment column, so
                // ColCount is 5 or 6 and there is no number or text column.
                ColCount = (int)TCDeviceColTypeIndex.MaxCol + 1 + isShowCommentCol;

                //ダミーのセル項目
                isShowNumberCol = 0;
            }
            else
            {
                // 16BIT領域、もしくは　命令ワンビット　かで表示した場合に存在する
                if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType )
                {
                    // In bit/word display the number and text columns are added together, for word
                    // devices or when Points has the PointsBitWord16 bit set. Bits and word
                    // display get only the text column.
                    if( ( 1 != m_deviceInfo.Device.BitWidth) || 
                        ( 0 != ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.PointsBitWord16 & Mapper.DisplayType.Points ) ) )
                    {
                        isShowNumberCol = 1;
                        isShowTextCol = 1;
                    }
                }
                else if( ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType ) ||
                    ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType ) )
                {
                    isShowTextCol = 1;
                }

                // ColCount is the highest column index: 0 is the row header, 1 to Mapper.ColCount
                // the memory columns, and the 1 added here is the spacer. With 8 mapper columns
                // and all three optional columns this is 1 + 8 + 1 + 1 + 1 = 12.
                ColCount = 1 + ( Mapper.ColCount ) + isShowNumberCol + isShowCommentCol + isShowTextCol;
            }

            // サイズの変更割合をフォントを設定する
            double iZoomPow = m_gridFontInfo.GdipFont.Size / Font.Size;

            // コメントカラムの横サイズを定義する
            if( 1 == isShowCommentCol )
            {
                // Each optional column gets its stored zoom-free width times iZoomPow. A -1 slot,
                // never set, gets a default of CalcColWidth(20) for comment, 16 for text or 23 for
                // number, and that value divided by iZoomPow is stored. Comment sits at ColCount,
                // text just before it, number before text.
                if( -1 == m_iColumnWidthList[ 3 ] )
                {
                    ColWidths[ ColCount ] = CalcColWidth( 20 );

                    // カラム幅サイズを1フォント座標単位に変換保存する
                    m_iColumnWidthList[ 3 ] = Convert.ToInt32( Math.Round( ( ColWidths[ ColCount ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
                else
                {
                    ColWidths[ ColCount ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 3 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
            }

            // 文字カラムのセルの横サイズを定義する
            if( 1 == isShowTextCol )
            {
                if( -1 == m_iColumnWidthList[ 2 ] )
                {
                    ColWidths[ ColCount - isShowCommentCol ] = CalcColWidth( 16 );

                    // カラム幅サイズを1フォント座標単位に変換保存する
                    m_iColumnWidthList[ 2 ] = Convert.ToInt32( Math.Round( ( ColWidths[ ColCount - isShowCommentCol ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
                else
                {
                    ColWidths[ ColCount - isShowCommentCol ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 2 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
            }

            // カラム番号のセルの横サイズを定義する
            if( 1 == isShowNumberCol )
            {
                if( -1 == m_iColumnWidthList[ 1 ] )
                {
                    ColWidths[ ColCount - isShowCommentCol - isShowTextCol ] = CalcColWidth( 23 );

                    // カラム幅サイズを1フォント座標単位に変換保存する
                    m_iColumnWidthList[ 1 ] = Convert.ToInt32( Math.Round( ( ColWidths[ ColCount - isShowCommentCol - isShowTextCol ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
                else
                {
                    ColWidths[ ColCount - isShowCommentCol - isShowTextCol ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 1 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
                }
            }

            // ロウカラムの幅を保持する
            if( -1 == m_iColumnWidthList[ 0 ] )
            {
                // The row header width is recorded only once, from the width column 0 has on the
                // first call; SetColSize reapplies it later.
                m_iColumnWidthList[ 0 ] = Convert.ToInt32( Math.Round( ( ColWidths[ 0 ] / iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
            }
        }
        #endregion

        #region 取得/設定系

        /// <summary>
        /// セル情報よりメモリーデータを割り当てる
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <returns>作成したメモリー情報</returns>
        public override DeviceMemoryData CreateMemoryData( int rowIndex, int colIndex )
        {
            // A null from the base means the cell has no device, and it is passed on.
            DeviceMemoryData memoryData = base.CreateMemoryData( rowIndex, colIndex );
            if( null == memoryData )
            {
                return( null );
            }

			//文字欄なら、1行分かデバイスワード分のバッファを確保する
			if( true == IsTextCol(colIndex) )
			{
				// The text column buffer covers a whole line, or the whole device when the device
				// is larger. LineWords 8 gives 8 for DeviceWords 2, and 16 for DeviceWords 16.
				uint memSize = (uint)Mapper.LineWords;
				if( Mapper.DeviceWords  > Mapper.LineWords )
				{
					memSize = (uint)Mapper.DeviceWords;
				}
				memoryData.MemSize = memSize;
				memoryData.MemData = new List<ushort>( (int)memSize );
			}

            //TCは数値欄に取りに行くならデバイスワード単位でバッファを確保する
            if( OnlineMapper.isTCDevice && IsMemoryCol( colIndex ) )
            {
                // TC memory cells read one device's worth of words, replacing whatever size the
                // base chose.
                memoryData.MemSize = (uint)Mapper.DeviceWords;
                memoryData.MemData = new List<ushort>( (int)memoryData.MemSize );
            }
            
            return( memoryData );
        }

        /// <summary>
        /// メモリー情報割り当て時のデバイスのオフセットを
        /// 割り当てる等の値を返却する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <returns>値</returns>
        protected override int CreateMemoryData_ColOffset( int rowIndex, int colIndex )
        {
            int value = base.CreateMemoryData_ColOffset( rowIndex, colIndex );

            if( IsNumberCol( colIndex ) )
            {
                // カラム [数値]
                if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType )
                {
					// In bit/word display the number column shows one value of 1, 2 or 4 words for
					// 16-, 32- or 64-bit data types. When the device is wider than that value, the
					// base offset becomes 0. For example, DeviceWords 4 with a 32-bit type gives 4
					// > 2 and offset 0, while a 64-bit type keeps the base offset.
					int lastCellData = 1;
					if( ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Bit == Mapper.DisplayType.DataType ) ||
						( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit == Mapper.DisplayType.DataType ) ||
						( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Real == Mapper.DisplayType.DataType ) )
					{
						lastCellData = 2;
					}
					else if( ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType64Bit == Mapper.DisplayType.DataType ) ||
						( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit == Mapper.DisplayType.DataType ) ||
						( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType64Real == Mapper.DisplayType.DataType ) )
					{
						lastCellData = 4;
					}

					if( Mapper.DeviceWords > lastCellData)
					{
						value = 0;
					}
				}
            }

            return( value );
        }
        #endregion

        #region イベント処理系
        /// <summary>
        /// Handler attached in InitializeEditor: each update from the controller triggers
        /// RefreshMemoryData(false).
        /// </summary>
        private void OnUpdateMemoryData( object sender, MemoryDataEventArgs e )
        {
            RefreshMemoryData( false );
        }

		/// <summary>
		/// モニタ先頭にデバイスを移動する
		/// </summary>
		/// <param name="deviceInfo">デバイス情報</param>
		/// <param name="bIsActive">true:アクティブにする</param>
		public void MoveToDeviceNameCell( DeviceInfo deviceInfo, bool bIsActive )
		{
			// Non-TC devices go through word and bit conversion in MoveToDeviceNameCellSub; TC
			// devices have one row per device.
			if( false == deviceInfo.IsTCDevice )
			{
				MoveToDeviceNameCellSub( deviceInfo , bIsActive );
			}
			else
			{
				// The TC row is DevNo - StartNo, plus 1 for the header row, and the cursor lands
				// on column 1, the contact column. StartNo 10 and DevNo 15 give row 6, which
				// SetTopRow then makes the top row.
				ulong row = deviceInfo.Device.NoSet.DevNo - (ulong)deviceInfo.StartNo;
				long col = 1;
				CurrentCell.MoveTo( (int)row + 1, (int)col );
				SetTopRow( CurrentCell.RowIndex );
				// アクティブ化依頼
				if( bIsActive )
				{
					Focus();
				}
			}
		}

		/// <summary>
		/// モニタ先頭のデバイス設定
		/// </summary>
		/// <param name="deviceInfo">デバイス情報</param>
		/// <param name="bIsActive">true:アクティブにする</param>
		public void MoveToDeviceNameCellSub( DeviceInfo deviceInfo, bool bIsActive )
		{
			//監視対象デバイスの変換処理
			DeviceNoSet word = Mapper.CnvToWordDeviceNo( deviceInfo.Device.NoSet );

			//先頭デバイスの変換処理
			DeviceNoSet wordW0 = Mapper.CnvToWordDeviceNo( new DeviceNoSet( (ulong)deviceInfo.StartNo, 0 ) );

			int row, col;

			// The target and the first displayed device are both converted to word numbering, and
			// the mapper turns their word and bit differences into a zero-based row and column.
			Mapper.CnvToCellIndex( ( word.DevNo - wordW0.DevNo ), (byte)( word.BitOffset - wordW0.BitOffset ), out row, out col );

			//可変デバイスで値が取りえない場合(上限以上、テーブルが小さい場合など)
			if( -1 == row )
			{
				//Grid表示できない大きい値を挿入
				row = int.MaxValue - 2;
			}

			// MoveToを行う
			CurrentCell.MoveTo( row + 1, col + 1 );

			//移動したカレント行に対してのスクロールバー制御を行わせる
			//モニタグリッドコントロールの場合は先頭行を移動してあげる必要がある
			SetTopRow( CurrentCell.RowIndex );

			// アクティブ化依頼
			if( bIsActive )
			{
				Focus();
			}
		}
        #endregion

        #region スクロールバー処理

        /// <summary>
        /// 先頭行変更時処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnTopRowChanged( GridRowColIndexChangedEventArgs e )
        {
            // In bit/word display with a data type other than the two 16-bit types, column
            // Mapper.ColCount + 2 (the number column position) is repainted. Every top-row change
            // then restarts monitoring.
            if( ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType ) &&
                ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit != Mapper.DisplayType.DataType ) &&
                ( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType16Bit != Mapper.DisplayType.DataType ) )
            {
                InvalidateRange( GridRangeInfo.Col( Mapper.ColCount + 2 ) ); // bit単位表示時の文字を描画する
            }
            base.OnTopRowChanged( e );
            RestartMonitor();
        }

        /// <summary>
        /// モニターを再開させる
        /// </summary>
        /// <remarks>
        /// モニター中の場合：監視要求を停止し、
        ///     現在モニター画面に表示されている範囲で再度発行しなおす
        /// </remarks>
        public override void RestartMonitor()
        {
            if( null == OnlineController )
            {
                return;
            }

            // An active monitor is stopped and flagged for restart. IsRestartMonitor stays set
            // until OnRestartMonitor resumes monitoring, so further calls in the meantime keep
            // pushing the restart back.
            if( OnlineController.IsMonitor )
            {
                OnlineController.IsRestartMonitor = true;
                OnlineController.StopMonitor();
            }

            //リフレッシュフラグOFF
            m_bScrollBarOperateFlg = false;
            // The scroll flag was just cleared so UpdateWindow can refresh again. Restarting the
            // 100 ms timer and setting the deadline 300 ms ahead absorbs bursts of scroll or
            // resize events. Monitoring resumes on the first tick after the deadline, roughly 300
            // to 400 ms after the last call.
            if( true == OnlineController.IsRestartMonitor )
            {
                //モニター再開をタイマーイベントで起動させる
                m_RefreshTimer.Stop();
                m_RefreshTimer.Interval = 100;
                m_RefreshTimer.Start();
                m_RefreshDateTime = DateTime.Now.AddMilliseconds( 300 );
            }
        }

        /// <summary>
        /// モニター再開処理
        /// </summary>
        /// <param name="o">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnRestartMonitor( Object o, EventArgs e )
        {
            //最後の操作から一定時間経過後に監視を再開する
            if( m_RefreshDateTime < DateTime.Now )
            {
                // Once the deadline has passed, the timer is stopped and the restart flag cleared
                // before StartMonitor(true) runs; earlier ticks do nothing.
                m_RefreshTimer.Stop();
                OnlineController.IsRestartMonitor = false;
                OnlineController.StartMonitor( true );
            }
        }
        /// <summary>
        /// サイズ変更時処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnSizeChanged( EventArgs e )
        {
            base.OnSizeChanged( e );

            // Resizing changes how many rows are visible, so monitoring restarts when the
            // controller's IsResizeMonitor flag is set.
            if( null != OnlineController )
            {
                if( true == OnlineController.IsResizeMonitor )
                {
                    RestartMonitor();
                }
            }
        }
        #endregion

        #region コメント表示

        /// <summary>
        /// マウス移動処理
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnMouseMove( MouseEventArgs e )
        {
            // コメントカラムのコメントを表示する
            int iColIndex = -1;
            int iRowIndex = -1;
            // Work is done only when the pointer moves into a new cell. m_hooverRow and
            // m_hooverCol, both -1 at first, hold the last cell, and the previous tooltip is
            // deactivated before any new one is set.
            if( PointToRowCol( new Point( e.X, e.Y ), out iRowIndex, out iColIndex ) )
            {
                if( iColIndex != m_hooverCol || iRowIndex != m_hooverRow )
                {
                    m_hooverCol = iColIndex;
                    m_hooverRow = iRowIndex;

                    // ここで一度ツールチップを終了しなければ
                    // 前のツールチップの残像が残る
                    if( ( null != m_toolTip ) && m_toolTip.Active )
                    {
                        m_toolTip.Active = false;
                    }

                    // コメントカラムでのみ処理を行う
                    if( IsCommentCol( iColIndex ) )
                    {
                        Graphics displayGraphics = CreateGraphics();

                        // ツールチップに表示する文字列
                        string displayString = this[ iRowIndex, iColIndex ].Text;

                        // The tooltip text is the comment cell's current Text, taken from the grid
                        // indexer.
                        m_toolTip.SetToolTip( this, displayString );
                        m_toolTip.Active = true;

                        displayGraphics.Dispose();
                    }
                }
            }
            else
            {
                if( ( null != m_toolTip ) && m_toolTip.Active )
                {
                    m_toolTip.Active = false;
                }
            }

            base.OnMouseMove( e );
        }
        #endregion

        public override CellDeviceMapper Mapper {
            get {
                return base.Mapper;
            }
            set {
                // Before the base stores a new mapper, an online mapper receives the TC flag and
                // start number of the current device. ApplyDeviceInfo sets the same two values
                // whenever device info is applied.
                OnlineCellDeviceMapper onlineCellDeviceMapper = value as OnlineCellDeviceMapper;
                if( null != onlineCellDeviceMapper && null != m_deviceInfo)
                {
                    onlineCellDeviceMapper.isTCDevice = m_deviceInfo.IsTCDevice;
                    onlineCellDeviceMapper.StartNo = m_deviceInfo.StartNo;
                }
                base.Mapper = value;
            }
        }

        /// <summary>
        /// ウィンドウの表示内容を更新する
        /// </summary>
        public void UpdateWindow()
        {
            try
            {
                // No refresh happens while monitoring is off, or while a scroll thumb is being
                // dragged and m_bScrollBarOperateFlg is set.
                if( !OnlineController.IsMonitor )
                {
                    return;
                }
                if( m_bScrollBarOperateFlg )
                {
                    return;
                }

                if( DeviceInfo.IsTCDevice )
                {

                    // TC devices fill three separate buffers in one ReadMonitorData call. Values
                    // are registered only when all three come back non-empty, and the TC setting
                    // values are then read for the top device.
                    List<uint>[] monitorValueList = new List<uint>[ 3 ];
                    for( int iCount = 0; iCount < 3; iCount++ )
                    {
                        monitorValueList[ iCount ] = new List<uint>();
                    }

                    if( !OnlineController.OnlineDataAdapter.ReadMonitorData( monitorValueList[ 0 ], monitorValueList[ 1 ], monitorValueList[ 2 ] ) )
                    {
                        // A failed read stops all monitoring and redraws once before returning.
                        OnlineController.StopAllMonitor();

                        //画面を更新する
                        RefreshMemoryData( false );
                        return;
                    }
                    else if( 0 < monitorValueList[ 0 ].Count && 0 < monitorValueList[ 1 ].Count && 0 < monitorValueList[ 2 ].Count )
                    {
                        OnlineController.OnlineDataAdapter.RegistrationValue( CreateTopDeviceSet(), DeviceInfo.IsTCDevice, monitorValueList[ 0 ], monitorValueList[ 1 ], monitorValueList[ 2 ] );
                        OnlineController.OnlineDataAdapter.ReadTCSetting( OnlineController.GetTopDeviceName(), OnlineController.ProgramRefIFId );
                    }
                }
                else
                {
                    //Valueの更新
                    List<uint> monitorValueList = new List<uint>();
                    // Other devices read a single value list, with the two unused buffers passed
                    // as null.
                    if( !OnlineController.OnlineDataAdapter.ReadMonitorData( monitorValueList, null, null ) )
                    {
                        OnlineController.StopAllMonitor();

                        //画面を更新する
                        RefreshMemoryData( false );
                        return;
                    }
                    else if( 0 < monitorValueList.Count )
                    {
                        // Values are registered against the device at the current top row, found
                        // by CreateTopDeviceSet.
                        OnlineController.OnlineDataAdapter.RegistrationValue( CreateTopDeviceSet(), DeviceInfo.IsTCDevice, monitorValueList, null, null );
                    }
                }

                // リフレッシュ指示
                RefreshMemoryData( false );
            }
            catch( System.Exception )
            {
            }
        }

        /// <summary>
        /// メモリー 問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        private void MemoryColWidth( ref GridRowColSizeEventArgs e )
        {
            // All TC memory columns get CalcColWidth(8), and the base width query is run here as
            // well. Other devices are sized by display type in MemoryColWidthSub.
            if( ( null != Mapper ) && IsMemoryCol( e.Index ) && m_deviceInfo.IsTCDevice )
            {
                e.Size = CalcColWidth( 8 );
                e.Handled = true;
                base.OnQueryColWidth( e );
                return;
            }

            MemoryColWidthSub( ref e );
        }

        /// <summary>
        /// メモリーセル情報問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void QueryMemoryCellInfo( GridQueryCellInfoEventArgs e )
        {
            // Before monitoring starts and before the first data has arrived, memory cells take
            // the disabled style but stay enabled.
            if( false == OnlineController.IsStartMonitor && false == OnlineController.IsFirstMonitorFlag )
            {
                QueryDisabledCellInfo( e );
                e.Style.Enabled = true;
                return;
            }


            // Non-TC devices use the base styling; the rest of this method lays out TC rows.
            if( false == m_deviceInfo.IsTCDevice )
            {
                base.QueryMemoryCellInfo( e );
                return;
            }

            // Row and column are made zero-based for the mapper. A null result, or a device number
            // at or past StartNo + Count, lies outside the device: StartNo 0 and Count 256 disable
            // DevNo 256 onward.
            DeviceNoSet cDevSet = Mapper.CreateDeviceNoSet( e.RowIndex - 1, e.ColIndex - 1 );

            // 存在エラー,Null
            if( ( null == cDevSet ) || ( (ulong)( (long)m_deviceInfo.Count + m_deviceInfo.StartNo ) <= cDevSet.DevNo ) )
            {
                QueryDisabledCellInfo( e );
                return;
            }

            // セルタイプ
            e.Style.CellType = "RowEditText";
            e.Style.Font = m_gridFontInfo;
            e.Style.ReadOnly = m_deviceInfo.IsReadonly;

            // TC設定値カウント値入力可能バージョン
            switch( e.ColIndex - 1 )
            {
                // Column index minus one matches TCDeviceColTypeIndex: contact 0, coil 1, set
                // value 2, count value 3. Contact allows one character, coil and set value are
                // disabled, and count value allows Mapper.GetNumberCellMaxLength() characters.
                case (int)TCDeviceColTypeIndex.Contact:
                    e.Style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
                    e.Style.MaxLength = 1;
                    break;
                case (int)TCDeviceColTypeIndex.Coil:
                    e.Style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
                    e.Style.Enabled = false;
                    break;
                case (int)TCDeviceColTypeIndex.SetVal:
                    e.Style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
                    e.Style.Enabled = false;
                    // With ProgramRefIFId 0 the set value cell is grayed. Otherwise it shows
                    // "-----" unless GetValue below supplies a value.
                    if( 0 == OnlineController.ProgramRefIFId )
                    {
                        e.Style.BackColor = Color.Gray; // トップデバイスから取得できない場合。
                    }
                    else
                    {
                       e.Style.CellValue = "-----";
                    }
                    break;
                case (int)TCDeviceColTypeIndex.Value:
                    e.Style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
                    e.Style.MaxLength = Mapper.GetNumberCellMaxLength();
                    break;
            }
            e.Style.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            // TCデバイスの最終列に右罫線を引く
            if( e.ColIndex == (int)TCDeviceColTypeIndex.MaxCol )
            {
                // e.ColIndex equal to MaxCol (4) is the count value column, the last TC column, so
                // the dotted right border closes the TC block before the spacer.
                e.Style.Borders.Right = new GridBorder( GridBorderStyle.Dotted, Color.FromArgb( 127, 127, 127 ) );
            }

            e.Style.Borders.Bottom = new GridBorder( GridBorderStyle.Dotted, Color.FromArgb( 127, 127, 127 ) );
            // The cell value comes from m_memoryDataCache, which GetValue sets in its TC branch.
            if( false != GetValue( e.RowIndex, e.ColIndex ) )
            {
                e.Style.CellValue = Converter.MemoryDataToCellValue( m_memoryDataCache );

                // TCで16進数表示の場合、表示桁を調整する
                if( Mileria.GXW3.Utility.Managed.DeviceAnalyzer.RadixType.HEXADECIMAL_NUMBER == (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.RadixType)m_deviceInfo.RadixType )
                {
                    // In hexadecimal, contact and coil texts "0000" and "0001" (or the 8-digit
                    // forms for long counters and long timers) are reduced to "0" and "1"; any
                    // other text is left as it is.
                    if( e.ColIndex - 1 == (int)TCDeviceColTypeIndex.Contact || e.ColIndex - 1 == (int)TCDeviceColTypeIndex.Coil )
                    {
                        if( null != e.Style.CellValue )
                        {
                            //2ワードのデバイスの対策
                            if( Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongCounter == m_deviceInfo.DeviceKind
                                || Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongTimer == m_deviceInfo.DeviceKind
                                || Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongRetentiveTimer == m_deviceInfo.DeviceKind )
                            {
                                if( "00000000" == (string)e.Style.CellValue )
                                {
                                    e.Style.CellValue = "0";
                                }
                                else if( "00000001" == (string)e.Style.CellValue )
                                {
                                    e.Style.CellValue = "1";
                                }
                            }
                            else
                            {
                                if( "0000" == (string)e.Style.CellValue )
                                {
                                    e.Style.CellValue = "0";
                                }
                                else if( "0001" == (string)e.Style.CellValue )
                                {
                                    e.Style.CellValue = "1";
                                }
                            }
                        }
                    }

                    if( e.ColIndex - 1 == (int)TCDeviceColTypeIndex.SetVal || e.ColIndex - 1 == (int)TCDeviceColTypeIndex.Value )
                    {
                        // Set and count values are cut to their last 4 hex digits, or 8 for the
                        // long kinds, and one extra digit is kept when the last one cut off is not
                        // 0. So "00001234" becomes "1234", while "00012345" keeps "12345" because
                        // the dropped digit before it is 1.
                        int monitorWidth = 4;
                        if( Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongCounter == m_deviceInfo.DeviceKind ||
                            Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongTimer == m_deviceInfo.DeviceKind ||
                            Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindLongRetentiveTimer == m_deviceInfo.DeviceKind )
                        {
                            monitorWidth = 8;
                        }

                        string displayCellValue = (string)( e.Style.CellValue );
                        int stringLength = displayCellValue.ToString().Length;

                        if( stringLength > monitorWidth )
                        {
                            int startLength = stringLength - monitorWidth;
                            int lastLength = monitorWidth;

                            //除外する桁の最下位が0でなければ1桁多く表示
                            if( "0" != displayCellValue.Substring( startLength - 1, 1 ) )
                            {
                                startLength--;
                                lastLength++;
                            }

                            displayCellValue = displayCellValue.Substring( startLength, lastLength );
                            e.Style.CellValue = displayCellValue;
                        }
                    }
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// コメントセル情報問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void QueryCommentCellInfo( GridQueryCellInfoEventArgs e )
        {
            // Comment cells keep the base content but are disabled.
            base.QueryCommentCellInfo( e );
            e.Style.Enabled = false;
        }

        /// <summary>
        /// ヘッダセル情報問合せ
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void QueryHeaderCellInfo( GridQueryCellInfoEventArgs e )
        {
            // TC memory columns use the ColHeaderEditMemory cell type with one caption per TC
            // column. A column outside the four cases keeps the base header and is not marked
            // handled.
            if( IsMemoryCol( e.ColIndex ) && m_deviceInfo.IsTCDevice )
            {
                base.QueryHeaderCellInfo( e );
                e.Style.CellType = "ColHeaderEditMemory";
                e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                switch( e.ColIndex - 1 )
                {
                    case (int)TCDeviceColTypeIndex.Contact:
                        e.Style.CellValue = Controller.DataAdapter.GetString( GXW3StringID.IDS_OnlineMonitor_TCData_C );
                        e.Handled = true;
                        break;
                    case (int)TCDeviceColTypeIndex.Coil:
                        e.Style.CellValue = Controller.DataAdapter.GetString( GXW3StringID.IDS_OnlineMonitor_TCData_K );
                        e.Handled = true;
                        break;
                    case (int)TCDeviceColTypeIndex.SetVal:
                        e.Style.CellValue = Controller.DataAdapter.GetString( GXW3StringID.IDS_OnlineMonitorm_TCData_SET );
                        e.Handled = true;
                        break;
                    case (int)TCDeviceColTypeIndex.Value:
                        e.Style.CellValue = Controller.DataAdapter.GetString( GXW3StringID.IDS_OnlineMonitorm_TCData_VALUE );
                        e.Handled = true;
                        break;
                }
                return;
            }
            // The number column gets its own caption. Everything else, including the text column
            // caption, goes through QueryHeaderCellInfoSub.
            if( IsNumberCol( e.ColIndex ) )
            {
                base.QueryHeaderCellInfo( e );
                e.Style.CellValue = Controller.DataAdapter.GetString( GXW3StringID.IDS_OnlineMonitor_HEADER_NUMBER );
                e.Handled = true;
                return;
            }
            QueryHeaderCellInfoSub( e );
        }

        protected override void QueryHeaderDeviceNameCellInfoSub( GridQueryCellInfoEventArgs e )
        {
            // The device for this row and for the row above is taken from column 0, and word-sized
            // devices are rebuilt with CreateDevice.
            DeviceMemoryData data = CreateMemoryData( e.RowIndex, 0 );
            DeviceSet dev = data.Device;
            if( 1 < data.Device.BitWidth )
            {
                dev = CreateDevice( e.RowIndex, 0 );
            }

            DeviceMemoryData preData = CreateMemoryData( e.RowIndex - 1, 0 );
            DeviceSet preDev = preData.Device;
            if( 1 < preData.Device.BitWidth )
            {
                preDev = CreateDevice( e.RowIndex - 1, 0 );
            }

            // 同じデバイス名が続く場合は表示しない
            if( ( 1 <= e.RowIndex - 1 ) && ( dev.NoSet.Equals( preDev.NoSet ) ) )
            {
                // When a row below row 1 repeats the previous row's device number, the name cell
                // is shown empty and disabled, so a device covering several rows is named once.
                e.Style.CellValue = new DeviceNameCellValue( 0, "", dev.NoSet, true );
                e.Style.Enabled = false;
                return;
            }

            // The device name is written only when device info exists and
            // CanDispTypeSingleBit(false) holds. Otherwise the cell carries the device number with
            // empty text.
            if( null != m_deviceInfo && OnlineController.CanDispTypeSingleBit( false ) )
            {
                e.Style.CellValue = new DeviceNameCellValue( m_deviceInfo.Device.BitWidth, OnlineController.DataAdapter.GetDeviceString( dev, OnlineController.GetActiveDisplayTypeData() ), dev.NoSet, true );
            }
            else
            {
                e.Style.CellValue = new DeviceNameCellValue( 0, "", dev.NoSet, true );
            }
        }

        /// <summary>
        /// 指定したセルが値を取得可能かを取得する
        /// </summary>
        /// <param name="rowIndex">GridControlBaseの行インデクッス</param>
        /// <param name="colIndex">GridControlBaseのカラムインデクッス</param>
        /// <returns>取得が可能かどうか</returns>
        public override bool GetValue( int rowIndex, int colIndex )
        {
            // No cell value can be read until the first monitor data has arrived
            // (IsFirstMonitorFlag).
            if( false == OnlineController.IsFirstMonitorFlag )
            {
                return false;
            }
            if( false == DeviceInfo.IsTCDevice )
            {
                return base.GetValue( rowIndex, colIndex );
            }

            // TC cells map their column to a TC device kind. Columns without a kind, such as the
            // spacer or comment column, return false.
            int tcDeviceKind = GetTCDevideKindForColIndex( colIndex );
            if( 0 > tcDeviceKind )
            {
                return false;
            }

            // The data adapter fills the memory data for that kind. On failure the cache is set to
            // null; on success it holds this cell's data for the caller to convert.
            DeviceMemoryData memoryData = CreateMemoryData( rowIndex, colIndex );
            if( null != memoryData )
            {
                if( false == OnlineController.OnlineDataAdapter.GetSettingValue( memoryData, tcDeviceKind ) )
                {
                    memoryData = null;
                }
                m_memoryDataCache = memoryData;
            }

            return ( null != memoryData );
        }

        protected int GetTCDevideKindForColIndex( int colIndex )
        {
            int tcDeviceKind = -1;
            // Columns 1 to 4 map through TCDeviceColTypeIndex: contact to TCS, coil to TCC, set
            // value to Setting, count value to TCN. Every other index returns -1.
            switch( colIndex - 1 )
            {
                case (int)TCDeviceColTypeIndex.Contact:
                    tcDeviceKind = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.TCDeviceKind.TCS;
                    break;
                case (int)TCDeviceColTypeIndex.Coil:
                    tcDeviceKind = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.TCDeviceKind.TCC;
                    break;
                case (int)TCDeviceColTypeIndex.Value:
                    tcDeviceKind = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.TCDeviceKind.TCN;
                    break;
                case (int)TCDeviceColTypeIndex.SetVal:
                    tcDeviceKind = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.TCDeviceKind.Setting;
                    break;
            }
            return tcDeviceKind;
        }

        public override bool ApplyDeviceInfo( DeviceInfo deviceInfo, bool bSet = true )
        {
            // The online mapper gets the TC flag and start number before the base applies the
            // device info.
            OnlineMapper.isTCDevice = deviceInfo.IsTCDevice;
            OnlineMapper.StartNo = deviceInfo.StartNo;
            bool bLast = base.ApplyDeviceInfo( deviceInfo, bSet );

            // For bit devices the controller gets PointBitWord16 for hexadecimal radix and
            // PointBitWord10 otherwise, only when bSet is true. The base result is returned either
            // way.
            if( 1 == deviceInfo.Device.BitWidth )
            {
                if( MelDeviceAnalyzer.RadixType.HEXADECIMAL_NUMBER == (MelDeviceAnalyzer.RadixType)(deviceInfo.RadixType) )
                {
                    if( bSet )
                    {
                        OnlineController.PointBitWord16();
                    }
                }
                else
                {
                    if( bSet )
                    {
                        OnlineController.PointBitWord10();
                    }
                }
            }
            return bLast;
        }

        public DeviceSet CreateTopDeviceSet()
        {
            // The top visible row is passed with column -1 to CreateMemoryData; a null result
            // means no device there and null is returned.
            int iRowIndex = TopRowIndex;
            int iColIndex = -1;
            DeviceMemoryData memoryData = CreateMemoryData( iRowIndex, iColIndex );
            if( null == memoryData )
            {
                return null;
            }
            // Word-sized devices are rebuilt with CreateDevice, as in the device name column.
            if( 1 < memoryData.Device.BitWidth )
            {
                memoryData.Device = CreateDevice( iRowIndex, iColIndex );
            }
            return memoryData.Device;
        }

        public string CreateTopDeviceName()
        {
            DeviceSet iDeviceSettopDevice = CreateTopDeviceSet();
            // For word devices a non-zero bit number is reset to 0, so the name refers to the
            // word. An empty string comes back when no data adapter exists.
            if( 1 < iDeviceSettopDevice.BitWidth &&
                0 != iDeviceSettopDevice.NoSet.BitNo )
            {
                iDeviceSettopDevice.NoSet = new DeviceNoSet( iDeviceSettopDevice.NoSet.DevNo, 0 );
            }
            OnlineDataAdapter dataAdapter = OnlineController.OnlineDataAdapter;
            if( null == dataAdapter )
            {
                return "";
            }
            return dataAdapter.GetDeviceString( iDeviceSettopDevice );
        }

        public DeviceSet CreateBottomDeviceSet( out bool bEnd )
        {
            uint uiRowIndex = (uint)TopRowIndex;
            int iColIndex = 1;
            bEnd = false;

            //表示されている最終行を求める
            uiRowIndex += (uint)Math.Ceiling( ( Height / (double)RowHeights[ 1 ] ) );
            // The last visible row is estimated as TopRowIndex plus Height over the height of row
            // 1, rounded up and capped at RowCount. Top row 10, height 200 and row height 18 give
            // 10 + 12 = 22.
            if( (uint)RowCount < uiRowIndex )
            {
                uiRowIndex = (uint)RowCount;
            }
            // In bits display the device is taken from column 2 instead of column 1.
            if( !DeviceInfo.IsTCDevice )
            {
                if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType )
                {
                        iColIndex++;
                }
            }
            // The device one row past that estimate marks the end of the monitored span.
            DeviceMemoryData memoryData = CreateMemoryData( (int)uiRowIndex + 1, iColIndex );
            if( null == memoryData )
            {
                return null;
            }
            if( 1 < memoryData.Device.BitWidth )
            {
                memoryData.Device = CreateDevice( (int)uiRowIndex + 1, iColIndex );
            }
            //終端から含めた場合
            uint uiCount = (uint)DeviceInfo.Count;
            uiCount += (uint)DeviceInfo.StartNo;
            // The range end is StartNo + Count, divided by 16 for bit devices so it compares as a
            // word number: StartNo 0 and Count 100 give 6. A device at or past that end is
            // replaced by the end number with bit 0, and bEnd reports it.
            if( 1 == memoryData.Device.BitWidth )
            {
                uiCount = ( uiCount / 16 );
            }
            if( uiCount <= memoryData.Device.NoSet.DevNo )
            {
                memoryData.Device.NoSet = new DeviceNoSet( uiCount, 0 );
                bEnd = true;
            }
            return memoryData.Device;
        }

        public int GetMonitorSize()
        {
            bool bEnd;
            DeviceSet iDeviceSettopDevice = CreateTopDeviceSet();
            // The size is the device-number distance from the top device to the bottom device.
            // Single-bit display adds one when the bottom was not clamped to the range end: top
            // 100 and bottom 112 give 12, or 13.
            int iBottomDeviceBitOffset = (int)(CreateBottomDeviceSet( out bEnd ).NoSet.DevNo - iDeviceSettopDevice.NoSet.DevNo);

            if( ( !DeviceInfo.IsTCDevice ) && ( !bEnd ) )
            {
                if( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType )
                {
                    iBottomDeviceBitOffset++;

                }
            }

            return iBottomDeviceBitOffset;
        }

        protected override void OnUpdateFontInfo( object sender, System.EventArgs e )
        {
            base.OnUpdateFontInfo( sender, e );

            // Font changes restart monitoring under the same IsResizeMonitor condition as
            // OnSizeChanged.
            if( null != OnlineController )
            {
                if( true == OnlineController.IsResizeMonitor )
                {
                    RestartMonitor();
                }
            }
        }

        /// <summary>
        /// The widths in m_iColumnWidthList are zoom-free. Multiplying by the current
        /// grid-to-control font ratio restores them before base.SetColSize runs: 100 at ratio 1.2
        /// gives 120. Column positions match ResetColumnFormat.
        /// </summary>
        protected override void SetColSize() // 内部で接続しているフォントサイズと比較して、サイズ補正を自動的に行うために処理を付加
        {
            // サイズの変更割合をフォントを設定する
            double iZoomPow = m_gridFontInfo.GdipFont.Size / Font.Size;

            // ロウカラムのセルの横サイズ
            ColWidths[ 0 ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 0 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );

            // カラム番号のセルの横サイズ
            if( 1 == isShowNumberCol )
            {
                ColWidths[ ColCount - isShowCommentCol - isShowTextCol ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 1 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );

            }

            // 文字カラムのセルの横サイズ
            if( 1 == isShowTextCol )
            {
                ColWidths[ ColCount - isShowCommentCol ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 2 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
            }

            // コメントカラムの横サイズを定義する
            if( 1 == isShowCommentCol )
            {
                ColWidths[ ColCount ] = Convert.ToInt32( Math.Round( ( m_iColumnWidthList[ 3 ] * iZoomPow ), 0, MidpointRounding.AwayFromZero ) );
            }

            base.SetColSize();
        }

        protected override void OnVerticalScroll( System.Windows.Forms.ScrollEventArgs e )
        {
            // Dragging the vertical thumb sets m_bScrollBarOperateFlg, which makes UpdateWindow
            // skip refreshes; any other vertical scroll event clears it.
            if( ScrollEventType.ThumbTrack == e.Type && ScrollOrientation.VerticalScroll == e.ScrollOrientation )
            {
                m_bScrollBarOperateFlg = true;
            }
            else
            {
                m_bScrollBarOperateFlg = false;
            }

            base.OnVerticalScroll( e );
        }

        protected override void OnHorizontalScroll( ScrollEventArgs e )
        {
            // The horizontal thumb works the same way. A non-drag horizontal event clears the flag
            // even if the vertical bar set it.
            if( ScrollEventType.ThumbTrack == e.Type && ScrollOrientation.HorizontalScroll == e.ScrollOrientation )
            {
                m_bScrollBarOperateFlg = true;
            }
            else
            {
                m_bScrollBarOperateFlg = false;
            }

            base.OnHorizontalScroll( e );
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose( bool disposing )
        {
            // Disposing the designer container also disposes imageList1, which was created in it;
            // the base grid is disposed after.
            if( disposing && ( null != components ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MemoryGridControl ) );
            this.imageList1 = new System.Windows.Forms.ImageList( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this ) ).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList1.ImageStream" ) ) );
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName( 0, "Collapsed.bmp" );
            this.imageList1.Images.SetKeyName( 1, "Expanded.bmp" );

            global::System.Windows.Forms.MenuItem tcSettingMenuItem = new MenuItem( "", new EventHandler( this.OnContextMenuSetCurrentValue ) );
            MenuItem[] contextMenu = new MenuItem[] { tcSettingMenuItem };
            m_contextMenu = new ContextMenu( contextMenu );
            this.BackColor2 = System.Drawing.Color.AliceBlue;
            this.UseRightToLeftCompatibleTextBox = true;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler( this.OnMouseClick );
            ( (System.ComponentModel.ISupportInitialize)( this ) ).EndInit();
            this.ResumeLayout( false );
        }
        #endregion
    }
}
