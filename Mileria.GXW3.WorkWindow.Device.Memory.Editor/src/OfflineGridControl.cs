/*
 * Implements the offline variant of the device-memory grid editor on a Syncfusion grid. Column 0
 * holds row numbers, columns 1 to Mapper.ColCount show memory, and after them come an optional
 * detail column, a text column and a comment column, whose positions the IsXxxCol methods and
 * DeviceToRowCol compute from the same formula. Edits, clipboard commands, clear, undo and redo
 * turn grid positions into DeviceMemoryData lists and write them through Controller.DataAdapter.
 * The adapter then raises UpdateMemoryData, and OnUpdateMemoryData moves the selection onto the
 * changed cells and refreshes the view. Many helpers share m_memoryDataCache: GetValue loads it
 * for one cell, and the caller reads it straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// オフラインデバイスメモリエディタ制御コントロール
    /// </summary>
    public class OfflineGridControl : MemoryGridControl
    {
        /// <summary>
        /// プロパティ
        /// テキスト列表示
        /// </summary>
        protected int isShowTextCol = 0;

        /// <summary>
        /// コンポーネント
        /// </summary>
        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// イメージリスト
        /// </summary>
        protected System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// プロパティ
        /// </summary>
        public DeviceFilterItem DeviceInitialValue { get; set; }

        /// <summary>
        /// オフラインコントローラ
        /// </summary>
        protected OfflineController OfflineController
        {
            get
            {
                // Hard cast: if Controller is not an OfflineController, this throws
                // InvalidCastException instead of returning null.
                return (OfflineController)this.Controller;
            }
        }

        /// <summary>
        /// オフラインセルマッパ
        /// </summary>
        protected OfflineCellDeviceMapper OfflineMapper
        {
            get
            {
                // Hard cast of the base Mapper. The InitRangeList and DeviceCode assignments and
                // SplitDeviceRange all need the mapper to be an OfflineCellDeviceMapper.
                return (OfflineCellDeviceMapper)Mapper;
            }
        }
        /// <summary>
        /// プロパティ
        /// 編集状態
        /// </summary>
        public bool IsEditing
        {
            get
            {
                // Counts as editing only when the in-cell editor control exists, has keyboard
                // focus and the cell is in edit mode. The edit-menu methods check Focused first
                // and IsEditing second, so focus in the text box sends them to the text-box
                // branches.
                if (this.CurrentCell.Renderer != null &&
                    this.CurrentCell.Renderer.Control != null &&
                    this.CurrentCell.Renderer.Control.Focused &&
                    this.CurrentCell.IsEditing)
                {
                    return true; //編集中
                }
                return false;
            }
        }

        #region デバイスメモリエディタ初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OfflineGridControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public OfflineGridControl( IContainer container ) : base( container )
        {
            // Adding the grid to the supplied container lets the container dispose it along with
            // its other components.
            container.Add( this );
            InitializeComponent();
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        public override void Initialize()
        {
            // Registers the custom cell model under "RowEditText". QueryTextCellInfo assigns that
            // cell type name to every text-column cell, so the name must resolve to a model.
            this.CellModels["RowEditText"] = new RowEditTextModel( this.Model );

            base.Initialize();
        }

        /// <summary>
        /// エディタ初期化処理
        /// </summary>
        /// <param name="controller">コントローラ</param>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        public override bool InitializeEditor( MemoryController controller )
        {
            bool ret = false;

            // If base initialisation fails, the method returns at once and does not subscribe to
            // updates.
            ret = base.InitializeEditor( controller );
            if (ret == false)
            {
                return ret;
            }

            // Subscribes to memory updates only while the grid is enabled. OnEnabledChanged adds
            // or removes the same handler when the enabled state changes afterwards.
            if (this.Enabled == true)
            {
                controller.UpdateMemoryDataEventHandler += (OnUpdateMemoryData);
            }
            return ret;
        }

        /// <summary>
        /// 使用可能状態更新
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnEnabledChanged( EventArgs e )
        {
            // No controller means no event to attach to, for example before InitializeEditor has
            // run. In that case only the base handler runs.
            if (this.Controller != null)
            {
                if (this.Enabled == true)
                {
                    this.Controller.UpdateMemoryDataEventHandler += (OnUpdateMemoryData);
                }
                else
                {
                    this.Controller.UpdateMemoryDataEventHandler -= (OnUpdateMemoryData);
                }
            }

            base.OnEnabledChanged( e );
        }

        #endregion デバイスメモリエディタ初期化

        #region 編集
        /// <summary>
        /// セル編集終了後
        /// </summary>
        /// <param name="e">キャンセルイベント引数</param>
        protected override void OnCurrentCellAcceptedChanges( CancelEventArgs e )
        {
            // Lets the base class validate first. If it cancels, the text-column write below is
            // skipped.
            base.OnCurrentCellAcceptedChanges( e );
            if (e.Cancel)
            {
                return;
            }

            bool ret = true;

            // Only the text column is written here, from the editor control's text. Changes to
            // memory cells are left to the base class.
            if (this.IsTextCol( this.CurrentCell.ColIndex ))
            {
                //編集した文字列データ反映
                ret = this.SetTextValue( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentCell.Renderer.Control.Text );
            }
            // Cancelling a failed text write makes the grid reject the edit, so the cell keeps its
            // previous value.
            if (ret == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// セルダブルクリック
        /// </summary>
        /// <param name="e">セルクリックイベント引数</param>
        protected override void OnCellDoubleClick( GridCellClickEventArgs e )
        {
            // Read-only devices ignore double-clicks, so neither string input nor bit inversion
            // can start.
            if (m_deviceInfo.IsReadonly)
            {
                return; //リードオンリーの場合
            }

            // Row 0 is the column header and column 0 is the row-number column. Double-clicks
            // there do nothing.
            if (e.RowIndex == 0 || e.ColIndex == 0)
            {
                return; //ヘッダ列は対象外
            }

            OfflineController controller = (OfflineController)Controller;
            // String input takes priority. A cell that accepts both actions never gets a bit
            // inversion from a double-click.
            if (controller.CanInputString())
            {
                controller.InputString();
                return;
            }
            if (controller.CanBitInverse())
            {
                controller.CellBitInverse();
            }
        }

        /// <summary>
        /// キーダウン時
        /// </summary>
        /// <param name="e">キーイベント</param>
        public override void OnCurrentCellKeyDown( KeyEventArgs e )
        {
            // Space runs the same action as a double-click: string input if allowed, otherwise bit
            // inversion. When either runs, Handled stops the base class from also treating the key
            // as input.
            if (Keys.Space == e.KeyCode)
            {
                OfflineController controller = (OfflineController)Controller;
                if (controller != null)
                {
                    // The priority order matches OnCellDoubleClick, so mouse and keyboard give the
                    // same result.
                    if (controller.CanInputString())
                    {
                        controller.InputString();
                        e.Handled = true;
                        return;
                    }
                    if (controller.CanBitInverse())
                    {
                        controller.CellBitInverse();
                        e.Handled = true;
                        return;
                    }
                }
            }
            // Any other key, or Space when neither action applies, gets the default grid handling.
            base.OnCurrentCellKeyDown( e );
        }
        #endregion 編集

        /// <summary>
        /// 編集可能文字列を取得します
        /// </summary>
        /// <returns>編集可能文字列</returns>
        public string GetEditableString()
        {
            return this.OfflineController.GetEditableString();
        }

        /// <summary>
        /// 列の表示サイズ取得
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryColWidth( GridRowColSizeEventArgs e )
        {
            // Before a mapper exists the column kind can't be found, so sizing falls back to the
            // base class.
            if (Mapper == null)
            {
                base.OnQueryColWidth( e );
                return;
            }

            // Index 0 is the row-number column, sized for 11 characters. The later branches use
            // the IsXxxCol tests, so their order decides which width a column gets.
            if (1 > e.Index)
            {
                //番号表示列
                e.Size = this.CalcColWidth( 11 );
            }
            else if (this.IsMemoryCol( e.Index ))
            {
                //デバイスメモリ表示列
                this.MemoryColWidth( ref e );
            }
            else if (this.IsNumberCol( e.Index ))
            {
                //詳細情報表示列数 25
                e.Size = this.CalcColWidth( 23 );
            }
            else if (this.IsTextCol( e.Index ))
            {
                //文字列表示列数 18
                e.Size = this.CalcColWidth( 16 );
            }
            else if (this.IsCommentCol( e.Index ))
            {
                // 追加情報
                //文字列表示列数 20+2
                e.Size = this.CalcColWidth( 20 );
            }
            else
            {
                // Columns that match no kind get a fixed size of 2. An example is Mapper.ColCount
                // + 1, which sits between the last memory column and the detail column. With
                // ColCount 8, column 9 is this narrow gap.
                e.Size = 2;
            }

            // Handled tells the grid to use e.Size. The base class is still called afterwards.
            e.Handled = true;
            base.OnQueryColWidth( e );
        }

        /// <summary>
        /// メモリ列サイズ取得
        /// </summary>
        /// <param name="e">イベント引数</param>
        private void MemoryColWidth( ref GridRowColSizeEventArgs e )
        {
            // The width depends on the display type. SingleBit uses 12 characters and BitWord uses
            // 1 character per column. Word uses 6 characters times CellWords, so CellWords 2 gives
            // twice the 6-character width. For any other display type, e.Size keeps the value it
            // came in with.
            if (Project.DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType)
            {
                //文字列表示列数 14 +2
                e.Size = this.CalcColWidth( 12 );
            }
            else if (Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                //列数 (データ16bit 3): 文字8＋文字1＋文字16＝列25
                //列数 (データ32bit 7): 文字8＋文字1＋文字32＝列41
                //列数 (16データ 3)   : 文字8＋文字1＋文字13＋文字3＝列25
                e.Size = this.CalcColWidth( 1 );
            }
            else if (Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType)
            {
                //文字列表示列数 行番地4＋列を８ 回繰り返した文字数40 → 44
                int col = e.Index - 1;

                // In the Bits layout, col is the zero-based memory column. Positions 0 and 5 (grid
                // columns 1 and 6) are narrow 2-character columns, and all others are 4 characters
                // wide.
                if (col == 0 ||
                    col == 5)
                {
                    //ヘッダ列は対象外
                    e.Size = this.CalcColWidth( 2 );
                }
                else
                {
                    e.Size = this.CalcColWidth( 4 );
                }
            }
            else if (Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
            {
                //列数 (データ16bit)          : ヘッダ列＋文字8＋( ４文字＋１スペース )＝列(ワード数×５)＋10
                //列数 (データ32bit or 実数)   : ヘッダ列＋文字8＋( ９文字＋１スペース )＝列(ワード数×５)＋10
                //文字列表示列数 6文字×ワード(行8文字を含む)
                e.Size = this.CalcColWidth( 6 ) * this.Mapper.CellWords;
            }
        }

        /// <summary>
        /// セルの情報取得
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnQueryCellInfo( GridQueryCellInfoEventArgs e )
        {
            if (this.Controller == null)
            {
                return;
            }
            // Rows beyond the grid's row count are left unfilled.
            if (this.RowCount < e.RowIndex)
            {
                return;
            }

            // Text-column cells below the header row get their style and value from
            // QueryTextCellInfo. The base handler still runs afterwards for every cell.
            if (0 < e.RowIndex && this.IsTextCol( e.ColIndex ))
            {
                this.QueryTextCellInfo( e );
            }
            base.OnQueryCellInfo( e );
        }

        /// <summary>
        /// テキスト列のセル情報取得
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected void QueryTextCellInfo( GridQueryCellInfoEventArgs e )
        {
            // Uses the cell type registered in Initialize, so text cells are edited by
            // RowEditTextModel and not by the default editor.
            e.Style.CellType = "RowEditText";
            e.Style.Font = m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;

            // On read-only devices text cells are read-only and shown on a light gray background,
            // which matches the double-click guard.
            e.Style.ReadOnly = m_deviceInfo.IsReadonly;
            if (m_deviceInfo.IsReadonly)
            {
                e.Style.BackColor = Color.LightGray;
            }

            e.Style.Borders.Right = new GridBorder( GridBorderStyle.Solid, Color.FromArgb( 127, 127, 127 ) );
            e.Style.Borders.Bottom = new GridBorder( GridBorderStyle.Solid, Color.FromArgb( 127, 127, 127 ) );

            // The text is filled only when GetValue succeeds. It is built from m_memoryDataCache,
            // which GetValue has just loaded for this row and column. When GetValue fails,
            // CellValue is not set.
            if (this.GetValue( e.RowIndex, e.ColIndex ))
            {
                e.Style.CellValue = Converter.MemoryDataToText( m_memoryDataCache, false );
            }

            e.Handled = true;
        }

        /// <summary>
        /// ヘッダ情報取得
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void QueryHeaderCellInfo( GridQueryCellInfoEventArgs e )
        {
            base.QueryHeaderCellInfo( e );
            // Keeps the base header style but replaces the caption with the localized string title
            // for the text column.
            if (this.IsTextCol( e.ColIndex ))
            {
                e.Style.CellValue = this.Controller.DataAdapter.GetString( GXW3StringID.IDS_MEMORYGRIDCONTROL_STRING );
                e.Handled = true;
            }
        }

        /// <summary>
        /// 先頭行変更
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnTopRowChanged( GridRowColIndexChangedEventArgs e )
        {
            // Only in BitWord display with a data type other than signed or unsigned 16-bit does
            // scrolling repaint column Mapper.ColCount + 2. That is the column IsNumberCol treats
            // as the detail column, and it is redrawn whenever the top row changes.
            if (Project.DisplayTypeData.DispTypeBitWord == this.Mapper.DisplayType.DispType &&
                Project.DisplayTypeData.DataTypeU16Bit != this.Mapper.DisplayType.DataType &&
                Project.DisplayTypeData.DataType16Bit != this.Mapper.DisplayType.DataType)
            {
                this.InvalidateRange( GridRangeInfo.Col( this.Mapper.ColCount + 2 ) );
            }
            base.OnTopRowChanged( e );
        }

        /// <summary>
        /// 文字列データ反映
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="colIndex">列位置</param>
        /// <param name="value">文字列</param>
        /// <returns></returns>
        protected virtual bool SetTextValue( int rowIndex, int colIndex, object value )
        {
            bool ret = false;
            List<DeviceMemoryData> memoryDataList = null;
            try
            {
                memoryDataList = new List<DeviceMemoryData>();
                // Loads m_memoryDataCache for the target row. If that fails, nothing is converted
                // or written.
                if (this.GetValue( rowIndex, colIndex ) == false)
                {
                    return false;
                }
                // Converts the edited string into the cached memory data. The size limit is
                // LineWords * 2 because each word holds two bytes, so 8 words per row allow 16
                // bytes of text.
                ret = Converter.TextToMemoryData( value.ToString(),
                                                  this.Mapper.LineWords * 2, //ワードデバイスは1ワード＝2ハート
                                                  m_memoryDataCache,
                                                  null );
                if (ret)
                {
                    memoryDataList.Add( m_memoryDataCache );
                }
            }
            catch (OutOfMemoryException)
            {
                return false;
            }
            if (ret)
            {
                // Writes directly through the adapter as InputText with continuous editing on.
                // This skips the size confirmation in the private SetValue. OnUpdateMemoryData
                // then sees InputText and moves the current cell down.
                ret = this.Controller.DataAdapter.SetValue( memoryDataList, SetValueType.InputText, true );
            }
            return ret;
        }

        /// <summary>
        /// メモリ列かどうか
        /// </summary>
        /// <param name="colIndex">列位置</param>
        /// <returns>メモリ列  true</returns>
        public override bool IsMemoryCol( int colIndex)
        {
            // メモリ. 1 ＜ =colIndex
            if (1 <= colIndex && 
                this.Mapper != null && 
                this.Mapper.ColCount > colIndex - 1)
            {
                //メモリを定義している
                return true;
            }
            // 詳細. Mapper.ColCount ＝ colIndex
            // コメント．Mapper.ColCount + isShowNumberColCount ＝ columnindex
            // テキスト． Mapper.ColCount + isShowNumberColCount + isShowTextCol ＝ columnindex
            return false;
        }

        /// <summary>
        /// 詳細列かどうか
        /// </summary>
        /// <param name="colIndex">列位置</param>
        /// <returns>詳細列 true</returns>
        protected override bool IsNumberCol( int colIndex  )
        {
            // 詳細. Mapper.ColCount ＝ colIndex
            // コメント．Mapper.ColCount - 1 + isShowNumberColCount + isShowTextCol ＝ columnindex
            // テキスト． Mapper.ColCount - 1 + isShowNumberColCount ＝ columnindex
            if (this.isShowNumberCol != 0 && 
                Mapper.ColCount + 1 == colIndex - 1)
            {
                //詳細列を表示
                return true;
            }
            // The detail column is recognized only when isShowNumberCol is non-zero, at index
            // Mapper.ColCount + 2. With ColCount 8 that is column 10, which leaves column 9 as the
            // unclassified gap.
            return false;
        }

        /// <summary>
        /// コメント列かどうか
        /// </summary>
        /// <param name="colIndex">列位置</param>
        /// <returns>コメント列 true</returns>
        protected override bool IsCommentCol( int colIndex )
        {
            // The comment column follows the gap, the detail column and the text column. Its index
            // is ColCount + 2 + isShowNumberCol + isShowTextCol, so with ColCount 8 and both flags
            // 1 it is column 12.
            if (this.isShowCommentCol != 0 &&
                Mapper.ColCount + 1 + isShowNumberCol + isShowTextCol == colIndex - 1)
            {
                //コメント列を表示している列
                return true;
            }
            return false;
        }

        /// <summary>
        /// テキスト列かどうか
        /// </summary>
        /// <param name="colIndex">列位置</param>
        /// <returns>テキスト列 true</returns>
        protected override bool IsTextCol( int colIndex )
        {
            // The text column sits right after the optional detail column, at ColCount + 2 +
            // isShowNumberCol. With ColCount 8 and the detail column shown it is column 11.
            // Without the detail column it is column 10.
            if (this.isShowTextCol != 0 &&
                Mapper.ColCount + 1 + isShowNumberCol == colIndex - 1)
            {
                //テキスト列を表示
                return true;
            }
            return false;
        }

        /// <summary>
        /// デバイス番号設定を指定した列種別の行位置、列位置に変換します
        /// </summary>
        /// <param name="noSet">列のデバイス番号設定</param>
        /// <param name="colType">列種別</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="colIndex">列位置</param>
        public override void DeviceToRowCol( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet,
                                            int colType,
                                            out int rowIndex, out int colIndex )
        {
            // The base class sets row and memory column first. The switch then moves colIndex to
            // the extra column that colType asks for, but only if that column is shown.
            base.DeviceToRowCol( noSet, colType, out rowIndex, out colIndex );

            switch (colType)
            {
                // Type 1 targets the detail column, at the same index IsNumberCol accepts
                // (ColCount + 2).
                case 1: //詳細表示対応？
                    if (this.isShowNumberCol != 0)
                    {
                        // detail columnindex = mapper.colcount + 1 （for header column)
                        // ＋ columnindex of tet column - 1 (cure merge bug)
                        colIndex = this.Mapper.ColCount + 1 + 1;
                    }
                    break;
                // Type 2 targets the comment column. The formula matches IsCommentCol, so a device
                // lands in the column that column tests identify.
                case 2: //コメント表示対応？
                    if (this.isShowCommentCol != 0)
                    {
                        // コメント列．Mapper.ColCount + isShowNumberColCount + isShowTextCol ＝ columnindex
                        colIndex = this.Mapper.ColCount + 1 + isShowNumberCol + this.isShowTextCol + 1;
                    }
                    break;
                // Type 3 targets the text column, at ColCount + 2 + isShowNumberCol, the same
                // index IsTextCol accepts.
                case 3:
                    if (this.isShowTextCol != 0)
                    {
                        // テキスト列 = colcount + columnindex - 1  for cure merge cell bug
                        colIndex = this.Mapper.ColCount + 1 + isShowNumberCol + 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// メモリ情報更新
        /// </summary>
        /// <param name="reload">再読み込み</param>
        /// <returns>
        /// 処理結果  bool
        ///  正常  : true
        ///  異常  : false
        /// </returns>
        public override bool RefreshMemoryData(bool reload)
        {
            // When a device initial-value filter with an element is set, the mapper gets that
            // filter's init range list and the device code before the base refresh redraws.
            if (this.DeviceInitialValue != null && DeviceInitialValue.Element != null )
            {
                this.OfflineMapper.InitRangeList = this.OfflineController.OfflineDataAdapter.GetDevInitRangeList( DeviceInitialValue );
                this.OfflineMapper.DeviceCode = m_deviceInfo.Device.CodeSet;
            }
            else
            {
                // Without a filter both values are cleared, so the refreshed grid shows no
                // initial-value ranges.
                this.OfflineMapper.InitRangeList = null;
                this.OfflineMapper.DeviceCode = null;
            }
            return base.RefreshMemoryData( reload );
        }

        /// <summary>
        /// 列のデータ形式を補正します
        /// </summary>
        public override void ResetColumnFormat()
        {
            // The base class lays out the memory, detail and comment columns. This override then
            // refreshes the init ranges and appends the text column.
            base.ResetColumnFormat();

            // The init range list is set the same way as in RefreshMemoryData. In the else branch
            // only the range list is cleared, and DeviceCode keeps its previous value.
            if (this.DeviceInitialValue != null && DeviceInitialValue.Element != null)
            {
                OfflineMapper.InitRangeList = this.OfflineController.OfflineDataAdapter.GetDevInitRangeList( DeviceInitialValue );
                OfflineMapper.DeviceCode = m_deviceInfo.Device.CodeSet;
            }
            else
            {
                OfflineMapper.InitRangeList = null;
            }

            //テキスト列表示
            this.isShowTextCol = 0;
            // BitWord shows a text column only for devices whose bit width is not 1, or when the
            // PointsBitWord16 flag is set in the display points. Bits and Word display always show
            // one. SingleBit and any other type never show one.
            if (Project.DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                if (1 != m_deviceInfo.Device.BitWidth ||
                    (Project.DisplayTypeData.PointsBitWord16 & this.Mapper.DisplayType.Points) != 0)
                {
                    this.isShowTextCol = 1;
                }
            }
            else if (Project.DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType ||
                 Project.DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
            {
                this.isShowTextCol = 1;
            }

            // The base class has already set ColCount. The text column adds exactly one more grid
            // column, which the comment-column position formula takes into account.
            this.ColCount += this.isShowTextCol;
        }

        /// <summary>
        /// デバイス情報生成
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="colIndex">列位置</param>
        /// <returns>デバイス情報</returns>
        public override DeviceMemoryData CreateMemoryData( int rowIndex, int colIndex )
        {
            // A null result from the base class, for example for an unmapped cell, is passed on
            // without change.
            DeviceMemoryData ret = base.CreateMemoryData( rowIndex, colIndex );
            if (ret == null)
            {
                return null;
            }

            // A text cell covers a whole row of memory, so its size is LineWords words and not the
            // size of a single cell.
            if (this.IsTextCol( colIndex ))
            {
                //文字列
                ret.MemSize = (uint)this.Mapper.LineWords;
                // A row that starts at a non-zero bit offset spans one extra word. LineWords 8
                // with BitOffset 4 gives MemSize 9.
                if (0 < ret.Device.NoSet.BitOffset)
                {
                    ret.MemSize++;
                }

                // A new list is created with capacity MemSize. It holds no words yet and is filled
                // by a later read.
                ret.MemData = new List<ushort>( (int)ret.MemSize );
            }

            return ret;
        }

        /// <summary>
        /// 選択範囲、文字列からデバイスメモリ情報リスト生成
        /// </summary>
        /// <param name="memData">文字列</param>
        /// <returns>デバイスメモリ情報</returns>
        protected List<DeviceMemoryData> CreateMemoryDataFromSelections( List<ushort> memData )
        {
            int rowIndex = 0;
            int colIndex = 0;

            // Finds the start cell and word count of the selection. When memData is given, the
            // count is adjusted to fit that data.
            uint words = this.GetSelectionWords( memData, ref rowIndex, ref colIndex );

            //編集中なら確定する
            if (this.CurrentCell.IsEditing)
            {
                // Commits a pending in-cell edit first, so the memory data built next reflects the
                // text typed so far. Focus is set before EndEdit.
                this.Focus();
                EndEdit();
            }
            // The mapper turns the start position and word count into device memory records for
            // this device, carrying memData for pastes.
            return Mapper.CreateMemoryData( m_deviceInfo.Device,
                                           rowIndex, colIndex,
                                           words,
                                           memData );
        }

        /// <summary>
        /// 選択範囲のワード数取得
        /// </summary>
        /// <returns>ワード数</returns>
        protected uint GetSelectionWords()
        {
            int offsetRowIndex = 0;
            int offsetColIndex = 0;

            // Overload used for copy limit checks. It passes no paste data, so the word count is
            // not rounded.
            return this.GetSelectionWords( null, ref offsetRowIndex, ref offsetColIndex );
        }

        /// <summary>
        /// 選択範囲のワード数取得
        /// </summary>
        /// <param name="memData">文字列</param>
        /// <param name="rowIndex">アップデート開始行位置</param>
        /// <param name="colIndex">アップデート開始列位置</param>
        /// <returns>ワード数</returns>
        protected uint GetSelectionWords( List<ushort> memData,
                                          ref int rowIndex, ref int colIndex )
        {
            rowIndex = 0;
            colIndex = 0;

            if (this.Selections.Ranges != null &&
                0 < this.Selections.Ranges.Count)
            {
                // The first selected range's top-left corner is the start point. With no ranges,
                // the current cell is used.
                rowIndex = this.Selections.Ranges[0].Top;
                colIndex = this.Selections.Ranges[0].Left;
            }
            else
            {
                rowIndex = this.CurrentCell.RowIndex;
                colIndex = this.CurrentCell.ColIndex;
            }

            uint words = 0;
            // A selection that is not of cells, such as whole rows, and that starts outside the
            // memory columns is counted by row. The row becomes zero-based, and column -1 means
            // the start of the row.
            if (this.IsMemoryCol( colIndex ) == false &&
                GridRangeInfoType.Cells != this.Selections.Ranges.ActiveRange.RangeType)
            {
                rowIndex = rowIndex - 1;
                colIndex = -1;
                if (this.Selections.Ranges.ActiveRange.RangeType == GridRangeInfoType.Empty)
                {
                    // Empty range type counts as one row, LineWords words.
                    words = (uint)Mapper.LineWords;
                }
                else
                {
                    // Multi-row selection counts LineWords per row. Rows 3 to 5 with LineWords 8
                    // give 8 * 3 = 24 words.
                    words = (uint)(Mapper.LineWords *
                                   (this.Selections.Ranges[0].Bottom - this.Selections.Ranges[0].Top + 1));
                }
            }
            else
            {
                //グリッド位置からデバイス番号取得
                rowIndex = rowIndex - 1;
                // Changes grid indices to mapper indices by removing the header row and the
                // row-number column. GetSelectedWords may then move them to the real start device.
                colIndex = colIndex - 1;

                //選択数取得
                words = Mapper.GetSelectedWords( this.Selections.Ranges, ref rowIndex, ref colIndex );
                // For a paste the count follows the clipboard data. Data longer than the selection
                // is pasted in full.
                if (memData != null)
                {
                    if (memData.Count > words)
                    {
                        words = (uint)memData.Count;
                    }
                    else
                    {
                        // Otherwise the count is rounded down to whole repeats of the clipboard
                        // data. A selection of 10 words with 4 words of data gives 8, two full
                        // copies.
                        words = (uint)(words / memData.Count) * (uint)memData.Count;
                    }
                }
            }
            return words;
        }

        #region メモリ情報更新
        /// <summary>
        /// メモリ情報更新
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnUpdateMemoryData( object sender, MemoryDataEventArgs e )
        {
            // Clears the cached cell data and the selection. The cache may hold data older than
            // the update, and the selection is rebuilt from the changed range.
            m_memoryDataCache = null;
            this.Selections.Clear();

            // Input and Delete updates leave the selection cleared and only refresh. Undo/redo,
            // text input and other types also set the selection to the changed range.
            if (this.IsInputType( e.Type ) == false &&
                e.MemoryDataList != null &&
                0 < e.MemoryDataList.Count)
            {
                //列範囲チェック
                Point firstPos;
                Point lastPos;
                List<DeviceMemoryData> memoryDataList = new List<DeviceMemoryData>();
                // Keeps only records for the device this grid shows. Updates for other devices do
                // not move this grid's selection.
                foreach (DeviceMemoryData memData in e.MemoryDataList)
                {
                    if (memData.Device.CodeSet.Equals( m_deviceInfo.Device.CodeSet ))
                    {
                        memoryDataList.Add( memData );
                    }
                }
                // If no record belongs to this device, the method returns before the final
                // RefreshMemoryData call.
                if (memoryDataList.Count == 0)
                {
                    return;
                }

                // One record gives both corners from its own start and end. With several records,
                // the first record's start and the last record's end span the whole change.
                if (1 == memoryDataList.Count)
                {
                    this.Mapper.CnvToGridPos( memoryDataList[0],
                                       out firstPos, out lastPos );
                    // Offset(1, 1) turns mapper coordinates into grid coordinates by skipping the
                    // header row and the row-number column. ResetMemoryDataPoint then clamps the
                    // point onto a memory cell.
                    firstPos.Offset( 1, 1 );
                    this.ResetMemoryDataPoint( ref firstPos );
                    lastPos.Offset( 1, 1 );
                    this.ResetMemoryDataPoint( ref lastPos );
                }
                else
                {
                    Point pos;
                    this.Mapper.CnvToGridPos( memoryDataList[0],
                                       out firstPos, out pos );
                    firstPos.Offset( 1, 1 );
                    this.ResetMemoryDataPoint( ref firstPos );

                    this.Mapper.CnvToGridPos( memoryDataList[memoryDataList.Count - 1],
                                       out pos, out lastPos );
                    lastPos.Offset( 1, 1 );
                    this.ResetMemoryDataPoint( ref lastPos );
                }

                // Point.Y is the row and Point.X the column, so every helper gets (Y, X) pairs.
                if (SetValueType.UndoRedo == e.Type)
                {
                    UndoRedoMemoryData( firstPos.Y, firstPos.X,
                                        lastPos.Y, lastPos.X );
                }
                else if (SetValueType.InputText == e.Type)
                {
                    InputTextMemoryData( firstPos.Y, firstPos.X,
                                        lastPos.Y, lastPos.X );
                }
                else
                {
                    UpdateSelection( firstPos.Y, firstPos.X,
                                     lastPos.Y, lastPos.X );
                }
            }

            // Repaints from current data in all cases except the early return for foreign-device
            // updates.
            this.RefreshMemoryData( false );
        }

        /// <summary>
        /// 更新セル範囲再設置
        /// </summary>
        /// <param name="p">範囲</param>
        private void ResetMemoryDataPoint( ref Point p )
        {
            // A row before the first data row moves the point to the first memory cell, (1, 1).
            if (p.Y < 1)
            {
                p.X = 1;
                p.Y = 1;
            }
            else if (this.Mapper.GetRowCount() < p.Y)
            {
                // A row past the last mapped row moves the point to the last memory column of the
                // last row.
                p.X = this.Mapper.ColCount;
                p.Y = this.Mapper.GetRowCount();
            }
            else
            {
                // For rows in range, only the column is clamped, to 1 through Mapper.ColCount. The
                // point never lands on the row-number column or on the extra columns.
                if (p.X < 1)
                {
                    p.X = 1;
                }
                else if (this.Mapper.ColCount < p.X)
                {
                    p.X = this.Mapper.ColCount;
                }
            }
        }

        /// <summary>
        /// 入力系更新指示
        /// </summary>
        /// <param name="type">更新指示タイプ</param>
        /// <returns></returns>
        private bool IsInputType( int type )
        {
            // Input and Delete updates come from direct cell input and from clears, including
            // EditClearSelectingCells. The update handler leaves the selection cleared for them.
            return (SetValueType.Input == type ||
                    SetValueType.Delete == type);
        }

        /// <summary>
        /// 元に戻す・やり直し、データ変更時のメモリデータ更新
        /// </summary>
        /// <param name="firstRowIndex">起点位置</param>
        /// <param name="firstColIndex">起点位置</param>
        /// <param name="lastRowIndex">最終位置</param>
        /// <param name="lastColIndex">最終位置</param>
        private void UndoRedoMemoryData( int firstRowIndex, int firstColIndex,
                                       int lastRowIndex, int lastColIndex )
        {
            // Undo or redo may change data behind the cache, so the cache is dropped before the
            // selection moves.
            m_memoryDataCache = null;

            this.UpdateSelection( firstRowIndex, firstColIndex,
                                  lastRowIndex, lastColIndex );
        }

        /// <summary>
        /// 選択範囲更新
        /// </summary>
        /// <param name="firstRowIndex">起点位置</param>
        /// <param name="firstColIndex">起点位置</param>
        /// <param name="lastRowIndex">最終位置</param>
        /// <param name="lastColIndex">最終位置</param>
        private void UpdateSelection( int firstRowIndex, int firstColIndex,
                                     int lastRowIndex, int lastColIndex )
        {
            //カレントセルと更新更新位置が同じ場合は、更新しない
            if (this.CurrentCell.RowIndex != firstRowIndex ||
                this.CurrentCell.ColIndex != firstColIndex)
            {
                // Moving the current cell onto itself is skipped. The range is added whether or
                // not the cell moved.
                this.CurrentCell.MoveTo( firstRowIndex, firstColIndex );
            }
            // The selection spans the changed cells so that the user sees what undo, redo or the
            // update changed.
            this.Selections.Add( GridRangeInfo.Cells( firstRowIndex, firstColIndex,
                                                          lastRowIndex, lastColIndex ) );
        }

        /// <summary>
        /// 文字列入力、データ変更時のメモリデータ更新
        /// </summary>
        /// <param name="firstRowIndex">起点位置</param>
        /// <param name="firstColIndex">起点位置</param>
        /// <param name="lastRowIndex">最終位置</param>
        /// <param name="lastColIndex">最終位置</param>
        private void InputTextMemoryData( int firstRowIndex, int firstColIndex,
                                          int lastRowIndex, int lastColIndex )
        {
            // After text input in a memory cell, the cursor goes past the last written cell.
            // MoveNextEnabledCell is tried first, and MoveRight is the fallback when it finds
            // none.
            if (this.IsMemoryCol( this.CurrentCell.ColIndex ))
            {
                this.CurrentCell.MoveTo( lastRowIndex, lastColIndex );
                if (this.MoveNextEnabledCell() == false)
                {
                    this.CurrentCell.MoveRight();
                }
                // The selection runs from the first written cell to where the cursor ended up, so
                // it includes the cursor cell.
                this.Selections.Add( GridRangeInfo.Cells( firstRowIndex, firstColIndex,
                                                          this.CurrentCell.RowIndex, this.CurrentCell.ColIndex ) );
            }
            else
            {
                // In the text column the written row range is selected, and the cursor moves down
                // one row so the next line can be typed.
                this.Selections.Add( GridRangeInfo.Cells( firstRowIndex, firstColIndex,
                                                          lastRowIndex, lastColIndex ) );
                this.CurrentCell.MoveDown();
            }
        }
        #endregion メモリ情報更新

        #region 編集メニュー
        /// <summary>
        /// クリア
        /// </summary>
        /// <returns>クリア 可能: true</returns>
        public bool CanEditClear()
        {
            // With focus on the grid, clear is allowed anywhere except the comment column or a
            // column, table or empty-grid selection. With focus in the cell editor it is always
            // allowed.
            if (this.Focused)
            {
                if (this.IsCommentCol( this.CurrentCell.ColIndex ) ||
                    this.IsColumnSelected())
                {
                    return false;
                }

                GridRangeInfoList rangeList = new GridRangeInfoList();
                this.Selections.GetSelectedRanges(out rangeList, true);
                return true;
            }
            else if (this.IsEditing)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 編集メニュー クリア
        /// </summary>
        /// <returns>クリアに成功: true</returns>
        public bool EditClear()
        {
            // Rechecks the same conditions as the menu, so a call made while clearing is not
            // allowed returns false without changes.
            bool ret = this.CanEditClear();
            if (ret == false)
            {
                return ret;
            }

            // Suspends painting during the clear. EndUpdate(true) below then repaints once.
            this.BeginUpdate( BeginUpdateOptions.Invalidate );
            if (this.IsEditing)
            {
                // While editing with whole rows selected, the selected device range is cleared.
                // Otherwise editing removes characters in the text box only.
                if (GridRangeInfoType.Rows == this.Selections.Ranges.ActiveRange.RangeType)
                {
                    ret = this.EditClearSelectingCells();
                }
                else
                {
                    ret = this.EditClearEdittingCell();
                }
            }
            else
            {
                ret = this.EditClearSelectingCells();
            }
            this.EndUpdate( true );

            return ret;
        }

        /// <summary>
        /// 選択範囲クリア
        /// </summary>
        /// <returns>選択範囲クリアに成功: true</returns>
        private bool EditClearSelectingCells()
        {
            // Drops the cached cell data before the selected devices are filled with zeros.
            m_memoryDataCache = null;

            //選択範囲
            DeviceInfo firstDevice;
            DeviceInfo lastDevice;
            // Gets the first and last selected device. A failure or a missing end means nothing is
            // cleared.
            if (this.GetSelectedDevice( false, out firstDevice, out lastDevice ) == false)
            {
                return false;
            }

            if (firstDevice == null || lastDevice == null)
            {
                return false;
            }

            // The mapper splits the span into sub-ranges. Each is filled separately, so the fill
            // follows the pieces the mapper returns.
            List<Tuple<DeviceInfo, DeviceInfo>> rangeList = this.OfflineMapper.SplitDeviceRange( firstDevice, lastDevice );

            List<DeviceMemoryData> memoryDataList = new List<DeviceMemoryData>();
            foreach (Tuple<DeviceInfo, DeviceInfo> range in rangeList)
            {
                // Converts both ends to word device numbers, because the fill records work in
                // whole words.
                DeviceNoSet firstWordDeviceNo = this.Mapper.CnvToWordDeviceNo( range.Item1.Device.NoSet );
                DeviceNoSet lastWordDeviceNo = this.Mapper.CnvToWordDeviceNo( range.Item2.Device.NoSet );
                OfflineDataAdapter dataAdapter = this.Controller.DataAdapter as OfflineDataAdapter;
                // Each piece becomes zero-valued memory data for the first device's code set.
                // Mapper.DeviceBitCount sets the device width.
                memoryDataList.AddRange( dataAdapter.CreateDeviceMemoryDataForFill( firstDevice.Device.CodeSet,
                                                                                   (int)Mapper.DeviceBitCount,
                                                                                   firstWordDeviceNo,
                                                                                   lastWordDeviceNo,
                                                                                   0u ) );
            }
            // Written as Delete type. SetValue asks for confirmation above the paste limit, and
            // the update handler refreshes without rebuilding the selection.
            return this.SetValue( memoryDataList, SetValueType.Delete );
        }

        /// <summary>
        /// 編集中セルのクリア
        /// </summary>
        /// <returns>クリアに成功: true</returns>
        private bool EditClearEdittingCell()
        {
            // Without an editor control nothing can be cleared, so the clear reports failure.
            if (this.CurrentCell.Renderer.Control == null)
            {
                return false;
            }

            // Assumes the cell editor is a TextBoxBase. Any other control type throws
            // InvalidCastException here.
            TextBoxBase textBox = (TextBoxBase)this.CurrentCell.Renderer.Control;
            int selectionStart = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;

            // Works like the Delete key. With no selection and the caret before the end, one
            // character after the caret is removed.
            if (textBox.TextLength > selectionStart &&
                selectionLength == 0)
            {
                selectionLength = 1;
            }

            // Caret at the end with no selection: nothing is removed, and the call still counts as
            // success.
            if (selectionLength == 0)
            {
                return true;
            }
            // Rebuilds the text without the selected span and puts the caret at the cut point. For
            // "ABCD" with the caret at 1, the result is "ACD" with the caret at 1.
            string text = textBox.Text.Substring( 0, selectionStart ) + textBox.Text.Substring( selectionStart + selectionLength );
            textBox.Text = text;
            textBox.SelectionStart = selectionStart;
            textBox.SelectionLength = 0;
            return true;
        }

        /// <summary>
        /// ビューイングコメント クリア
        /// </summary>
        /// <returns>クリアに成功: true</returns>
        public bool ClearViewingComments()
        {
            // Clears all values for the displayed device in one adapter call, inside the same
            // painting suspension as EditClear.
            this.BeginUpdate( BeginUpdateOptions.Invalidate );
            bool ret = this.Controller.DataAdapter.ClearAllValue( m_deviceInfo.Device );
            this.EndUpdate( true );

            return ret;
        }

        /// <summary>
        /// 編集メニュー (元に戻す)
        /// </summary>
        /// <returns>元に戻すが可能状態：true</returns>
        public bool CanEditUndo()
        {
            // Grid-level undo needs focus, a column that is not the comment column, a selection
            // that is not a column, and at least one undo step in the adapter.
            if (this.Focused)
            {
                if (this.IsCommentCol( this.CurrentCell.ColIndex ) ||
                    this.IsColumnSelected())
                {
                    return false;
                } 

                return 0 < this.Controller.DataAdapter.GetUndoCount();
            }
            else if (this.IsEditing)
            {
                // While editing, the menu item is enabled only when some text is selected in the
                // cell editor.
                string text;
                this.CurrentCell.Renderer.GetSelectedText( out text );
                if (string.IsNullOrEmpty( text ) == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニュー (元に戻す)
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        public bool EditUndo()
        {
            if (this.Focused)
            {
                // Undoes the adapter's last change. The update event moves the current cell, and
                // it is scrolled into view if it ended up off screen.
                bool ret = this.Controller.DataAdapter.Undo( string.Empty );
                if (this.CurrentCell.IsVisible == false)
                {
                    this.CurrentCell.ScrollInView();
                }
                return ret;
            }
            else if (this.IsEditing)
            {
                // While editing, undo is passed to the text box's own undo.
                if (this.CurrentCell.Renderer.Control is TextBoxBase)
                {
                    ((TextBoxBase)this.CurrentCell.Renderer.Control).Undo();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニュー (やり直し)
        /// </summary>
        /// <returns>やり直し可能状態：true</returns>
        public bool CanEditRedo()
        {
            if (this.Focused)
            {
                if (this.IsCommentCol( this.CurrentCell.ColIndex ) ||
                    this.IsColumnSelected())
                {
                    return false;
                } 

                return 0 < this.Controller.DataAdapter.GetRedoCount();
            }
            else if (this.IsEditing)
            {
                string text;
                this.CurrentCell.Renderer.GetSelectedText( out text );
                if (string.IsNullOrEmpty( text ) == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニュー (やり直し)
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        public bool EditRedo()
        {
            if (this.Focused)
            {
                // Redoes the adapter's next change and scrolls the moved current cell back into
                // view if needed.
                bool ret = this.Controller.DataAdapter.Redo( string.Empty );
                if (this.CurrentCell.IsVisible == false)
                {
                    this.CurrentCell.ScrollInView();
                }
                return ret;
            }
            else if (this.IsEditing)
            {
                if (this.CurrentCell.Renderer.Control is TextBoxBase)
                {
                    ((TextBoxBase)this.CurrentCell.Renderer.Control).Undo();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        /// <returns>切り取り 可能: true</returns>
        public bool CanEditCut()
        {
            if (this.Focused)
            {
                if (this.IsCommentCol( this.CurrentCell.ColIndex ) ||
                    this.IsColumnSelected())
                {
                    return false;
                }

                // Cut applies only to Word display and to memory or text columns. Bit-based
                // layouts can't be cut.
                return Project.DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType &&
                    (this.IsMemoryCol( this.CurrentCell.ColIndex ) ||
                     this.IsTextCol( this.CurrentCell.ColIndex ));
            }
            else if (this.IsEditing)
            {
                string text;
                this.CurrentCell.Renderer.GetSelectedText( out text );
                if (string.IsNullOrEmpty( text ) == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニュー (切り取り)
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        public bool EditCut()
        {
            bool ret = this.CanEditCut();
            if (ret == false)
            {
                return ret;
            }

            // Copies first and clears only after the copy succeeds, so a failed clipboard write
            // leaves the data in place.
            ret = this.EditCopy();
            if (ret == false)
            {
                return ret;
            }

            return this.EditClear();
        }

        /// <summary>
        /// コピー
        /// </summary>
        /// <returns>コピー 可能: true</returns>
        public bool CanEditCopy()
        {
            if (this.Focused)
            {
                if (this.IsCommentCol( this.CurrentCell.ColIndex ) ||
                    this.IsColumnSelected())
                {
                    return false;
                }

                return Project.DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType &&
                    (this.IsMemoryCol( this.CurrentCell.ColIndex ) ||
                     this.IsTextCol( this.CurrentCell.ColIndex ));
            }
            else if (this.IsEditing)
            {
                string text;
                this.CurrentCell.Renderer.GetSelectedText( out text );
                if (string.IsNullOrEmpty( text ) == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 編集メニュー (コピー)
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        public bool EditCopy()
        {
            bool ret = this.CanEditCopy();
            if (ret == false)
            {
                return ret;
            }

            if (this.Focused)
            {
                // In the text column, any selection except whole rows is copied as strings. Every
                // other case copies numeric values.
                if (this.IsTextCol( this.CurrentCell.ColIndex) &&
                    GridRangeInfoType.Rows != this.Selections.Ranges.ActiveRange.RangeType)
                {
                    return this.EditCopySelectingStrings();
                }
                return this.EditCopySelectingCells();
            }
            else if (this.IsEditing)
            {
                // While editing, only the text selected in the cell editor is copied.
                string text;
                this.CurrentCell.Renderer.GetSelectedText( out text );
                if (string.IsNullOrEmpty( text ) == false)
                {
                    try
                    {
                        // Clipboard access can fail with ExternalException, for example when
                        // another process holds the clipboard. The copy then reports failure and
                        // does not throw.
                        Mileria.GXW3.Standard.Managed.ClipBoard.SetDataObject( text );
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択範囲コピー
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常 : true
        ///  異常 : false
        /// </returns>
        public virtual bool EditCopySelectingCells()
        {
            bool ret = false;

            // Selections larger than OfflineCellDeviceMapper.LimitCopyWords are refused with an
            // informational message before any data is read.
            if (OfflineCellDeviceMapper.LimitCopyWords < this.GetSelectionWords())
            {
                MessageBox.Show( this.Controller.DataAdapter.GetString( GXW3StringID.IDS_MEMORYEDITOR_COPYERROR ),
                                 this.Controller.DataAdapter.GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ),
                                 MessageBoxButtons.OK, MessageBoxIcon.Information );
                return false;
            }

            // Builds memory records for the selection with no paste data. A null result stops the
            // copy.
            List<DeviceMemoryData> memoryDataList = this.CreateMemoryDataFromSelections( null );
            if (memoryDataList == null)
            {
                return false;
            }

            // Fills the records with current values from the adapter. The clipboard text is
            // produced only when that read succeeds.
            ret = this.Controller.DataAdapter.GetValue( memoryDataList );
            if (ret == false)
            {
                return ret;
            }

            return this.MemoryDataToClipboard( memoryDataList );
        }

        /// <summary>
        /// 選択範囲文字コピー
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常 : true
        ///  異常 : false
        /// </returns>
        public bool EditCopySelectingStrings()
        {
            bool ret = true;
            bool hasControlChar = false;

            // The same word limit applies to string copies, based on the word count of the
            // selection.
            if (OfflineCellDeviceMapper.LimitCopyWords < this.GetSelectionWords())
            {
                MessageBox.Show( this.Controller.DataAdapter.GetString( GXW3StringID.IDS_MEMORYEDITOR_COPYERROR ),
                                 this.Controller.DataAdapter.GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ),
                                 MessageBoxButtons.OK, MessageBoxIcon.Information );
                return false;
            }

            // The records are built only to check that the selection maps to memory. The text
            // itself is read cell by cell below.
            List<DeviceMemoryData> memoryDataList = this.CreateMemoryDataFromSelections( null );
            if (memoryDataList == null)
            {
                return false;
            }

            // Each selected range is written row by row, with tabs between columns and CRLF
            // between rows. With no ranges, only the current cell's text is copied.
            GridRangeInfoList rangeList = this.Selections.Ranges;
            string text = "";
            if (0 < rangeList.Count)
            {
                foreach (GridRangeInfo info in rangeList)
                {
                    int row;
                    int col;
                    // For a single-column range over rows 2 and 3 holding "A" and "B", the text
                    // becomes "A\r\nB", with no line break after the last row of the range.
                    for (row = info.Top; row <= info.Bottom; row++)
                    {
                        for (col = info.Left; col <= info.Right; col++)
                        {
                            text += this.GetMemoryText( row, col, ref hasControlChar );
                            if (col != info.Right)
                            {
                                text += "\t";
                            }
                        }
                        if (row != info.Bottom)
                        {
                            text += "\r\n";
                        }
                    }
                }
            }
            else
            {
                text += this.GetMemoryText( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, ref hasControlChar );
            }

            // If any cell's text changes between the two conversion modes, the user must confirm
            // with OK before it is copied. Cancel aborts without touching the clipboard.
            if (hasControlChar)
            {
                DialogResult result = MessageBox.Show( this.Controller.DataAdapter.GetString( GXW3StringID.IDS_MEMORYEDITOR_CONFIRMCONVERTING ),
                                 this.Controller.DataAdapter.GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ),
                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Information );
                if (DialogResult.OK != result)
                {
                    return false;
                }
            }

            try
            {
                Mileria.GXW3.Standard.Managed.ClipBoard.SetDataObject( text );
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// メモリのテキスト取得
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <param name="hasControlChar">制御文字存在有無</param>
        /// <returns>データがコードで置き換わってしまうデータならtrue</returns>
        private string GetMemoryText( int row, int col, ref bool hasControlChar )
        {
            // Cells whose value can't be loaded contribute an empty string, so tab and line
            // positions still line up.
            if (!this.GetValue( row, col ))
            {
                return "";
            }
            // The text is converted twice with the flag off and on. The form with the flag off is
            // the one copied. Any difference between the two sets hasControlChar, which the caller
            // turns into a confirmation prompt.
            string conv = Converter.MemoryDataToText( m_memoryDataCache, false );
            string conv2 = Converter.MemoryDataToText( m_memoryDataCache, true );
            if (conv != conv2)
            {
                hasControlChar = true;
            }
            return conv;
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <returns>貼り付け 可能: true</returns>
        public bool CanEditPaste()
        {
            // Paste needs text on the clipboard. A clipboard access failure counts as nothing to
            // paste.
            try
            {
                if (Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText() == false)
                {
                    return false;
                }
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return false;
            }

            if (this.Focused)
            {
                if (this.IsCommentCol( this.CurrentCell.ColIndex ) ||
                    this.IsColumnSelected())
                {
                    return false;
                }

                // Grid-level paste follows the same rule as copy and cut: Word display, with the
                // cursor in a memory or text column that is not the comment column and not a
                // column selection.
                return Project.DisplayTypeData.DispTypeWord == this.Mapper.DisplayType.DispType &&
                    (this.IsMemoryCol( this.CurrentCell.ColIndex ) ||
                     this.IsTextCol( this.CurrentCell.ColIndex ));
            }
            else if (this.IsEditing)
            {
                // While editing, any clipboard text may be pasted into the cell editor.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 編集メニュー (貼り付け)
        /// </summary>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        public bool EditPaste()
        {
            bool ret = this.CanEditPaste();
            if (ret == false)
            {
                return ret;
            }

            // While editing, the text box pastes at its caret, and the grid's memory is untouched
            // until the edit is accepted.
            if (this.IsEditing)
            {
                if (this.CurrentCell.Renderer.Control is TextBoxBase)
                {
                    ((TextBoxBase)this.CurrentCell.Renderer.Control).Paste();
                    ret = true;
                }
            }
            else if (this.IsTextCol( this.CurrentCell.ColIndex))
            {
                // The text column pastes line by line, starting at the current row.
                ret = this.EditPasteText( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex );
            }
            else
            {
                List<DeviceMemoryData> memoryDataList = null;
                try
                {
                    // Numeric clipboard text is parsed into words and passed to the selection
                    // builder, which sizes the write to fit the data.
                    List<ushort> memData = this.ClipboardToMemData();
                    if (memData != null)
                    {
                        memoryDataList = this.CreateMemoryDataFromSelections( memData );
                    }
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    ret = false;
                }
                catch (OutOfMemoryException)
                {
                    MessageBox.Show( this.Controller.DataAdapter.GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH ),
                                     this.Controller.DataAdapter.GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ),
                                     MessageBoxButtons.OK, MessageBoxIcon.Error );
                    ret = false;
                }
                ret = this.SetValue( memoryDataList, SetValueType.Paste );
            }
            return ret;
        }

        /// <summary>
        /// 文字列貼り付け
        /// </summary>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        private bool EditPasteText( int row, int col )
        {
            bool ret = true;
            List<DeviceMemoryData> memoryDataList = null;
            try
            {
                // Empty clipboard text means there is nothing to paste, which counts as failure.
                string text = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
                if (string.IsNullOrEmpty( text ))
                {
                    return false;
                }
                memoryDataList = new List<DeviceMemoryData>();
                // Each CRLF-separated line goes to one grid row, starting at the current row.
                string[] lines = text.Split( new string[] { "\r\n" }, StringSplitOptions.None );

                foreach (string line in lines)
                {
                    // An empty line writes nothing, but the row counter still moves on, so
                    // "AB\r\n\r\nCD" at row 3 writes rows 3 and 5 and leaves row 4 unchanged.
                    if (string.IsNullOrEmpty( line ))
                    {
                        //空行はスキップ
                    }
                    else
                    {
                        // Loads the cache for the target row, which the converter then overwrites
                        // with the line's text.
                        if (this.GetValue( row, col ) == false)
                        {
                            return false;
                        }

                        ret = Converter.TextToMemoryData( line,
                                                          0,    //文字列ぶん用に領域は多く取っているので指定不要
                                                          m_memoryDataCache,
                                                          null );
                        // A line that fails to convert stops the loop. ret stays false, so none of
                        // the collected lines are written.
                        if (ret == false)
                        {
                            break;
                        }
                        memoryDataList.Add( m_memoryDataCache );
                    }
                    // Lines beyond the last grid row are dropped.
                    if (++row > this.RowCount)
                    {
                        break;
                    }
                }
            }
            catch (System.OutOfMemoryException)
            {
                return false;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return false;
            }

            // All converted rows are written together as InputText, so the size confirmation
            // covers the whole paste.
            if (ret)
            {
                ret = this.SetValue( memoryDataList, SetValueType.InputText );
            }
            return ret;
        }

        #region サブルーチン
        /// <summary>
        /// 切り貼り可否判断
        /// </summary>
        /// <returns>切り貼り可</returns>
        public bool CanFill()
        {
            // Fill is offered only when the grid has focus and the current cell is a memory cell,
            // outside a column or table selection.
            if (this.Focused)
            {
                //切り貼り可能
                if (!this.IsCommentCol( this.CurrentCell.ColIndex ) &&
                    !this.IsColumnSelected() &&
                    this.IsMemoryCol( this.CurrentCell.ColIndex ))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ビットインバート可否判断
        /// </summary>
        /// <returns>ビットインバート可</returns>
        public bool CanBitInverse()
        {
            if (this.Focused)
            {
                // Bit inversion needs a memory cell, a selection that is not a table or rows, and
                // a bit-based display: SingleBit or BitWord.
                if (this.IsMemoryCol( this.CurrentCell.ColIndex ) &&
                    GridRangeInfoType.Table != this.Selections.Ranges.ActiveRange.RangeType &&
                    GridRangeInfoType.Rows != this.Selections.Ranges.ActiveRange.RangeType)
                {
                    if (Project.DisplayTypeData.DispTypeSingleBit == this.Mapper.DisplayType.DispType ||
                        Project.DisplayTypeData.DispTypeBitWord == this.Mapper.DisplayType.DispType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// メモリ形式→デバイスメモリ情報
        /// </summary>
        /// <param name="memoryDataList">デバイスメモリ情報リスト</param>
        /// <returns>true when the text was put on the clipboard</returns>
        protected bool MemoryDataToClipboard( List<DeviceMemoryData> memoryDataList )
        {
            MemoryDataToCellValueDelegate func = null;
            // Picks the value formatter for the display data type. Unknown types can't be copied,
            // and the method returns false without touching the clipboard.
            if (Project.DisplayTypeData.DataType16Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueInt16;
            }
            else if (Project.DisplayTypeData.DataTypeU16Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueUInt16;
            }
            else if (Project.DisplayTypeData.DataType32Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueInt32;
            }
            else if (Project.DisplayTypeData.DataTypeU32Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueUInt32;
            }
            else if (Project.DisplayTypeData.DataType64Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueInt64;
            }
            else if (Project.DisplayTypeData.DataTypeU64Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueUInt64;
            }
            else if (Project.DisplayTypeData.DataType32Real == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueSingle;
            }
            else if (Project.DisplayTypeData.DataType64Real == this.Mapper.DisplayType.DataType)
            {
                func = Converter.MemoryDataToCellValueDouble;
            }
            else
            {
                return false;
            }

            // Each record becomes a block of lines. Values are tab-separated, a new line starts
            // every Mapper.ColCount values, and each block ends with CRLF.
            StringBuilder sb = new StringBuilder();
            foreach (DeviceMemoryData memData in memoryDataList)
            {
                byte[] byteArray = memData.ToByteArray();

                // The number of values is the word size divided by words per value. If
                // DataTypeWords is 2 for 32-bit data, 32 words give 16 values, or two lines of 8
                // with ColCount 8.
                int words = (int)(memData.MemSize / this.Mapper.DataTypeWords);
                for (int col = 0; col < words; col++)
                {
                    // A separator comes before every value except the first. Every ColCount-th
                    // value starts a new line, and all others are separated by a tab.
                    if (0 < col)
                    {
                        if (col % this.Mapper.ColCount == 0)
                        {
                            sb.Append( "\r\n" );
                        }
                        else
                        {
                            sb.Append( "\t" );
                        }
                    }
                    sb.Append( func( byteArray, col ) );
                }
                sb.Append( "\r\n" );
            }
            try
            {
                // A clipboard failure returns false and is not thrown. Nothing has been changed at
                // this point.
                Mileria.GXW3.Standard.Managed.ClipBoard.SetDataObject( sb.ToString() );
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                //例外は発生させない
                return false;
            }
            return true;
        }

        /// <summary>
        /// メモリ情報文字列→デバイスデータリスト
        /// </summary>
        /// <returns>クリップボードのデータ</returns>
        private List<ushort> ClipboardToMemData()
        {
            // Returns null, meaning nothing to paste, when the clipboard can't be read or holds no
            // text.
            string text = string.Empty;
            try
            {
                text = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return null;
            }
            if (string.IsNullOrEmpty( text ))
            {
                return null;
            }

            // The parser matches the formatter used for copying, so text copied from this grid in
            // the same data type parses back to the same words.
            NumberToMemoryDataDelegate func = null;
            if (Project.DisplayTypeData.DataType16Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataInt16;
            }
            else if (Project.DisplayTypeData.DataTypeU16Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataUInt16;
            }
            else if (Project.DisplayTypeData.DataType32Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataInt32;
            }
            else if (Project.DisplayTypeData.DataTypeU32Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataUInt32;
            }
            else if (Project.DisplayTypeData.DataType64Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataInt64;
            }
            else if (Project.DisplayTypeData.DataTypeU64Bit == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataUInt64;
            }
            else if (Project.DisplayTypeData.DataType32Real == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataSingle;
            }
            else if (Project.DisplayTypeData.DataType64Real == this.Mapper.DisplayType.DataType)
            {
                func = Converter.NumberToMemoryDataDouble;
            }
            else
            {
                // Unknown data types produce null, and EditPaste then writes nothing.
                return null;
            }

            List<ushort> words = new List<ushort>();
            // Splits on CRLF only, matching the line breaks MemoryDataToClipboard writes.
            // "1\t2\r\n3\r\n" gives "1\t2", "3" and a final empty piece.
            string[] lines = text.Split( new string[] { "\r\n" }, StringSplitOptions.None );
            for (int idx = 0; idx < lines.Length; idx++)
            {
                // An empty line that is not the last one adds one grid row of zero words (ColCount
                // values of DataTypeWords words each), so the blank row keeps the same width as a
                // grid row. The empty piece after a trailing CRLF is
                // the last element and adds nothing, so text that ends in a newline does not gain
                // an extra zero row.
                if (string.IsNullOrEmpty( lines[idx] ))
                {
                    //末尾に改行がある場合は空行を１づつ追加
                    //連続拡張するようにすると０で埋まってしまう
                    //ただし、１行の場合は何もしない（粘性貼り付けは他の部分で行う）
                    if (idx < lines.Length - 1)
                    {
                        for (int cnt = 0; cnt < this.Mapper.ColCount * this.Mapper.DataTypeWords; cnt++)
                        {
                            words.Add( 0 );
                        }
                    }
                }
                else
                {
                    // Tab-separated fields are parsed one by one, and the words each returns are
                    // appended. "1\t2" and "3" add the words for 1, 2 and 3 in order.
                    string[] texts = lines[idx].Split( new char[] { '\t' } );
                    for (int col = 0; col < texts.Length; col++)
                    {
                        words.AddRange( func( texts[col] ) );
                    }
                }
            }

            return words;
        }
        #endregion サブルーチン

        #endregion 編集メニュー

        /// <summary>
        /// 指定デバイスのセルへ移動します
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        public void MoveToDeviceNameCell( DeviceInfo deviceInfo )
        {
            // Changes the device to word-based numbering, then to zero-based mapper row and
            // column.
            DeviceNoSet wordDeviceNo = this.Mapper.CnvToWordDeviceNo( deviceInfo.Device.NoSet );
            int rowIndex;
            int colIndex;
            this.Mapper.CnvToCellIndex( wordDeviceNo.DevNo, (byte)wordDeviceNo.BitOffset, out rowIndex, out colIndex );
            // An unmapped row (-1) becomes int.MaxValue - 2, so the move below targets a row far
            // past the end and not row 0, the header.
            if (-1 == rowIndex)
            {
                rowIndex = int.MaxValue - 2;
            }
            // Adds 1 to each index for the header row and the row-number column, puts that row at
            // the top of the view, and gives the grid focus.
            this.CurrentCell.MoveTo( rowIndex + 1, colIndex + 1 );
            this.SetTopRow( this.CurrentCell.RowIndex );
            this.Focus();
        }

        /// <summary>
        /// カレントセルを最初の有効2セルを見つけて移動します
        /// </summary>
        public void MoveCurrentCellToFirstEnabledCell()
        {
            // An empty grid has no cell to move to.
            if (this.RowCount == 0)
            {
                return;
            }

            int meoryCol = this.GetColStartPosition();
            try
            {
                // The update bracket hides the trial moves. The finally block ensures painting
                // resumes even if a move throws.
                this.BeginUpdate( BeginUpdateOptions.Invalidate );
                // The bit order decides the search direction. The 0F order scans memory columns
                // from the start position to the right, and the other order scans from the last
                // memory column leftward. The first column where MoveTo succeeds on row 1 is kept.
                if (this.Controller.IsBitOrderType0F())
                {
                    for (int tempcolIndex = meoryCol;
                         tempcolIndex <= Mapper.ColCount;
                         tempcolIndex++)
                    {
                        if (CurrentCell.MoveTo( 1, tempcolIndex, GridSetCurrentCellOptions.ScrollInView ))
                        {
                            break;
                        }
                    }
                }
                else
                {
                    for (int tempcolIndex = Mapper.ColCount;
                         tempcolIndex >= meoryCol;
                         tempcolIndex--)
                    {
                        if (CurrentCell.MoveTo( 1, tempcolIndex, GridSetCurrentCellOptions.ScrollInView ))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                this.EndUpdate( true );
            }
        }

        /// <summary>
        /// 文字列入力の可否を判断します
        /// </summary>
        /// <returns>文字列入力可: true</returns>
        public bool CanInputString()
        {
            // String input is refused on header cells, in the comment column and with column or
            // row selections. Any other cell, including the detail column, allows it.
            if (this.CurrentCell.RowIndex == 0 || this.CurrentCell.ColIndex == 0)
            {
                return false;    //ヘッダ列は対象外
            }
            else if (this.IsCommentCol( this.CurrentCell.ColIndex ))
            {
                return false;    //コメント列は対象外
            }
            else if (this.IsColumnSelected() ||
                GridRangeInfoType.Rows == this.Selections.Ranges.ActiveRange.RangeType)
            {
                return false;   //行単位の範囲選択も無効
            }

            return true;
        }

        /// <summary>
        /// 列範囲選択中かどうか
        /// </summary>
        /// <returns>列範囲中 : tue</returns>
        private bool IsColumnSelected()
        {
            // A grid with no data rows counts as a column selection, which disables every command
            // that checks IsColumnSelected.
            if (this.Mapper.GetRowCount() == 0)
            {
                return true;
            }

            switch (this.Selections.Ranges.ActiveRange.RangeType)
            {
                // An empty active range while the current cell is on header row 0 is treated as a
                // column selection.
                case GridRangeInfoType.Empty:
                    //行全体コピーはヘッダ行を"列は空:1"含めて選択するが
                    //シングルだと行選択が通る場合がある＝列番地０
                    if (this.CurrentCell.RowIndex == 0)
                    {
                        return true;
                    }
                    break;
                // Selecting the whole table counts as a column selection too.
                case GridRangeInfoType.Table:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// データ更新指示送信
        /// </summary>
        /// <param name="memoryDataList">デバイスメモリ情報</param>
        /// <param name="setValueType">更新指示タイプ</param>
        /// <returns>
        /// 処理結果 bool
        ///  正常：true
        ///  以上：false
        /// </returns>
        private bool SetValue( List<DeviceMemoryData> memoryDataList, int setValueType )
        {
            // A null list means there is nothing to write, and it counts as success. EditPaste
            // passes null when the clipboard gave no data.
            if (memoryDataList == null)
            {
                return true;
            }

            bool continuousEdit = true; //粘性編集を使用する
            ulong words = 0;
            // Sums MemSize over all records in a ulong, so the total for large selections fits.
            foreach (DeviceMemoryData data in memoryDataList)
            {
                words += data.MemSize;
            }
            //超えたら確認する
            if ((ulong)OfflineCellDeviceMapper.LimitPasteWordsForConfirm < words)
            {
                // Above LimitPasteWordsForConfirm words the user must confirm. Deletes and inputs
                // use different messages, and No is the default button.
                GXW3StringID confirmMsg = (setValueType == SetValueType.Delete) ? GXW3StringID.IDS_MEMORYEDITOR_DELETECONFIRM : GXW3StringID.IDS_MEMORYEDITOR_INPUTCONFIRM;
                DialogResult result = MessageBox.Show( this.Controller.DataAdapter.GetString( confirmMsg ),
                                 this.Controller.DataAdapter.GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ),
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 );
                if (DialogResult.Yes != result)
                {
                    return false;
                }
                // Confirmed large writes turn off continuous editing.
                continuousEdit = false; //大量の場合は粘性入力を使用しない
            }

            // The adapter applies the change and raises the update event, and OnUpdateMemoryData
            // then repositions the selection.
            return this.Controller.DataAdapter.SetValue( memoryDataList, setValueType, continuousEdit );
        }

        #region Component Designer generated code
        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合 true</param>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer's components, including imageList1, only on explicit disposal,
            // then lets the base grid release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MemoryGridControl ) );
            this.imageList1 = new System.Windows.Forms.ImageList( this.components );
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imageList1.ImageStream" )));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName( 0, "Collapsed.bmp" );
            this.imageList1.Images.SetKeyName( 1, "Expanded.bmp" );
            // 
            // OfflineGridControl
            // 
            this.BackColor2 = System.Drawing.Color.FromArgb( ((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(255))))   );
            this.UseRightToLeftCompatibleTextBox = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// メモリ形式=>デバイスメモリ情報
        /// </summary>
        /// <param name="btArray">デバイスメモリ</param>
        /// <param name="textIndex">文字位置</param>
        /// <returns>セル値文字列</returns>
        protected delegate string MemoryDataToCellValueDelegate( byte[] btArray, int textIndex );

        /// <summary>
        /// デバイスメモリ情報=>メモリ形式
        /// </summary>
        /// <param name="value">数値文字列</param>
        /// <returns>メモリデータ</returns>
        protected delegate List<ushort> NumberToMemoryDataDelegate( string value );
    }
}
