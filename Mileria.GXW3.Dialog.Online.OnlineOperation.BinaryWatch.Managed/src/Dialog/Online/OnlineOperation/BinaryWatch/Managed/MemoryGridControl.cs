/*
 * Shows label-based device memory in a virtual Syncfusion grid. Row 0 is the header and grid row n
 * shows mapper row n-1; the columns are a device-name column, a data-type column, memory columns
 * from GetColTypeMemoryData to GetColTypeEndMemoryData, and optional number and comment columns.
 * Cells are built on demand in OnQueryCellInfo, which dispatches by column kind; memory and number
 * cells call GetValue, which fills the shared m_memoryDataCache from Controller.BinaryWatchCtrl,
 * and the cell then reads it back through Converter. Key, scroll and selection overrides keep
 * cursor moves and ranges inside the memory columns. They also re-read the data when the user
 * pushes upward past the first row. Initialize sets up the layout, and until InitializeEditor
 * supplies a controller, OnQueryCellInfo leaves every cell to the base grid.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Drawing;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Abstract base that leaves column positions, column-kind tests, monitor restart, Enter
    /// handling and label deletion to derived grids. Mapper is dereferenced without a null check
    /// everywhere except OnQueryRowCount, so it must be set before data cells or keys are
    /// processed.
    /// </summary>
    public abstract class MemoryGridControl : BaseGridControl
    {
        #region Type

        /// <summary>列タイプ</summary>
        protected class ColType
        {
            /// <summary>メモリ情報のみ</summary>
            public const int MemoryCol = 0; 
            /// <summary>数値のみ</summary>
            public const int NumberCol = 1;
            /// <summary>コメントのみ</summary>
            public const int CommentCol = 2; 
            /// <summary>テキスト</summary>
            public const int TextCol = 3; 
        }

        /// <summary>行種別インデックス</summary>
        public enum RowTypeIndex
        {
            /// <summary>
            /// Matches the row layout the class assumes: row 0 is rendered by QueryHeaderCellInfo
            /// and data starts at row 1, which is why grid rows are decremented before they reach
            /// the Mapper.
            /// </summary>
            Header = 0,       // ヘッダ部
            MemoryData = 1  // デバイス情報部
        }

        /// <summary>列種別インデックス</summary>
        public enum ColTypeIndex
        {
            /// <summary>
            /// Column 0 is the only one tested by number in this class; data-type and memory
            /// columns are located through IsDataTypeCol and GetColTypeMemoryData.
            /// </summary>
            HeaderDeviceName = 0,   // デバイス名ヘッダー部
            HeaderDataType = 1,     // デバイス形式ヘッダー部
            MemoryData = 2  // メモリ部
        }

        #endregion

        #region メンバー変数

	    /// <summary> 編集グリッドのデータタイプ列の表示設定フラグ. </summary>
        protected int isShowDataTypeCol = 0;

        /// <summary> 編集グリッドの番号列の表示設定フラグ. </summary>
        protected int isShowNumberCol = 0;

        /// <summary> 編集グリッドのコメント列の表示設定フラグ. </summary>
        protected int isShowCommentCol = 1;

        /// <summary> メモリデータキャッシュ. </summary>
        protected LabelMemoryData m_memoryDataCache;

        /// <summary> 範囲選択開始行位置. </summary>
        protected int mouseDownRowIndex = 0;

        /// <summary> 範囲選択開始列位置. </summary>
        protected int mouseDownColIndex = 0;

        /// <summary> カーソルキーによる範囲指定の列位置. </summary>
        protected int keySelectedCol = 0;

        /// <summary> カーソルキーによる範囲指定の行位置. </summary>
        protected int keySelectedRow = 0;

        /// <summary> コンポーネントコンテナ. </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> イメージリスト. </summary>
        private System.Windows.Forms.ImageList imageList1;

	    #endregion

	    #region プロパティ


        /// <summary>Controller</summary>
        public MemoryController Controller { get; set;}

        /// <summary>DataMapper</summary>
        public virtual CellDeviceMapper Mapper { get;set; }

        /// <summary summary="CellDeviceDataConverter">デバイスデータコンバーター</summary>
        protected CellDeviceDataConverter Converter
        {
            // Returns the m_Converter instance; QueryMemoryCellInfo and QueryNumberCellInfo use it
            // to turn m_memoryDataCache into display text.
            get { return m_Converter; }
        }

        #endregion

        #region Const

        /// <summary>
        /// Created once per control as an OnlineCellDeviceDataConverter; it is protected and not
        /// readonly, so a derived class can replace it, and Converter then returns the replacement.
        /// </summary>
        protected CellDeviceDataConverter m_Converter = new OnlineCellDeviceDataConverter();

        #endregion

        #region 抽象メソッド

        /// <summary>
        /// モニタを再開する
        /// </summary>
        public abstract void RestartMonitor();

        /// <summary>
        /// Enterキー受付
        /// </summary>
        /// <param name="e">キーイベント</param>
        protected abstract void AccepEnterKey(KeyEventArgs e);

        /// <summary>
        /// 表示ラベルを削除する
        /// </summary>
        protected abstract void DeleteDisplayLabel();

        /// <summary>
        /// Device名表示欄セル情報要求処理（派生クラス処理）
        /// </summary>
        /// <param name="e">セルへの参照情報</param>
        protected abstract void QueryHeaderDeviceNameCellInfoSub(GridQueryCellInfoEventArgs e);

        /// <summary>
        /// メモリデータ開始列を取得する
        /// </summary>
        /// <returns>メモリデータ開始列</returns>
        public abstract int GetColTypeMemoryData();

        /// <summary>
        /// メモリデータ終了列を取得する
        /// </summary>
        /// <returns>メモリデータ終了列</returns>
        public abstract int GetColTypeEndMemoryData();

        /// <summary>
        /// メモリ列かを判定する
        /// </summary>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>判定結果</returns>
        public abstract bool IsMemoryCol(int colIndex);

        /// <summary>
        /// 番号列かを判定する
        /// </summary>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>判定結果</returns>
        public abstract bool IsNumberCol(int colIndex);

        /// <summary>
        /// コメント列かを判定する
        /// </summary>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>判定結果</returns>
        public abstract bool IsCommentCol(int colIndex);

        /// <summary>
        /// テキスト列かを判定する
        /// </summary>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>判定結果</returns>
        protected abstract bool IsTextCol(int colIndex);

        /// <summary>
        /// データタイプ列かを判定する
        /// </summary>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>判定結果</returns>
        protected abstract bool IsDataTypeCol(int colIndex);

        /// <summary>
        /// 列フォーマットを再設定する
        /// </summary>
        public abstract void ResetColumnFormat();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryGridControl()
        {
            // Creates the designer components, which Dispose later releases through the components
            // container, and sets the grid controller options including Excel-like selection.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public MemoryGridControl(System.ComponentModel.IContainer container)
            : base(container)
        {
            // Registers the control with the container so that disposing the container also
            // disposes it; InitializeComponent then runs as in the other constructor.
            container.Add(this);
            InitializeComponent();
        }

	    #endregion

	    #region メソッド

        /// <summary>
        /// BinaryWatchGridControlの初期化
        /// </summary>
        public override void Initialize()
        {
            //先頭位置の設定
            DataStartCell = new Point(GetColTypeMemoryData(), 1);

            //列数の設定
            this.ColCount = GetColTypeMemoryData();

	        // The data start cell and column count set above both use the memory start column.
	        // These custom cell types are registered under the names later assigned to
	        // Style.CellType, RowHeaderDeviceName for the device-name and data-type columns and
	        // ColHeaderEditMemory for header cells, before base.Initialize runs.
	        this.CellModels["RowHeaderDeviceName"] = new RowHeaderDeviceNameModel(this.Model);
            this.CellModels["ColHeaderEditMemory"] = new ColHeaderEditMemoryModel(this.Model);

	        //基底クラスの初期化
	        base.Initialize();
        }

	    /// <summary>
	    /// UI初期化
	    /// </summary>
        /// <param name="controller">Controller</param>
	    public virtual bool InitializeEditor(MemoryController controller)
	    {
            bool result = false;
            
            // Controller must be assigned before ReloadFontInfo, which reads the font through
            // Controller.DataAdapter; OnQueryCellInfo also does nothing while Controller is null.
            this.Controller = controller;

	        // A failed base initialization returns false at once and leaves the previous font in
	        // place.
	        result = base.InitializeEditor();
	        if ( result != true )
	        {
	            return result;
	        }

	        // The final result is the font reload outcome, false when the data adapter cannot
	        // supply a font.
	        result = ReloadFontInfo();
	        
            return result;
	    }

	    /// <summary>
        /// スクロールバーの操作
        /// </summary>
        /// <param name="e">スクロールバーのイベント引数</param>
        protected override void OnVerticalScroll(ScrollEventArgs e)
        {
            //上矢印ボタンのクリック操作を検出
            if (ScrollEventType.SmallDecrement == e.Type && 1 == e.NewValue && 1 == this.TopRowIndex)
            {
                // Runs only when the up arrow is clicked while row 1 is already the top row, that
                // is, scrolling up past the first data row. The repaint re-reads memory because
                // GetValue always fetches fresh data for grid row 1, and the monitor is restarted
                // before the base scroll still runs.
                this.RefreshMemoryData(false);
                RestartMonitor();
            }

	        //OnVerticalScrollメソッドの実行
	        base.OnVerticalScroll(e);
        }

        /// <summary>
        /// マウスホイール
        /// </summary>
        /// <param name="e">引数</param>
	    protected override void OnMouseWheel(MouseEventArgs e)
	    {
            //先頭行でマウスホイールを上げる操作を検出
            if (1 == this.TopRowIndex && 0 < e.Delta)
            { 
                // A positive Delta means the wheel turned upward; at the top row this triggers the
                // same re-read and monitor restart as the scroll-bar up arrow.
                this.RefreshMemoryData(false);
                RestartMonitor();
            }

            //OnMouseWheelメソッドの実行
            base.OnMouseWheel(e);
	    }

	    #region グリッドカーソルキー処理

		/// <summary>
		/// PageDownキー受付、グリッドカーソルをPageDown
		/// </summary>
		/// <param name="e">キーアップイベント</param>
		private void AcceptPageDownKey(KeyEventArgs e)
		{
			// Without Shift the selection is discarded and only the current cell moves; with Shift
			// the selection is extended toward the moving end kept in keySelectedRow and
			// keySelectedCol.
			if(false == e.Shift)
			{
				//Shiftキー以外
				this.Selections.Clear();

				// Ctrl+PageDown jumps on the same row to column
				// end+1+isShowNumberCol+isShowCommentCol, using the two flags as 0-or-1 counts;
				// with memory ending at column 17, no number column and a comment column, that is
				// column 19.
				if(false == e.Control)
				{
					//コントロールキー以外
					this.BeginUpdate( BeginUpdateOptions.Invalidate);
					// After paging, the new current row is made the top row so the cursor sits at
					// the top of the view; BeginUpdate and EndUpdate(true) batch the repaint.
					this.CurrentCell.MovePageDown();
					this.SetTopRow( this.CurrentCell.RowIndex );
					this.EndUpdate(true);
				}
				else
				{
					//コントロールキー
					this.CurrentCell.MoveTo( this.CurrentCell.RowIndex, GetColTypeEndMemoryData() + 1 + this.isShowNumberCol + this.isShowCommentCol );
				}
			}
			else
			{
				// Seeds the anchor and moving end from the current cell only when nothing is
				// selected, so repeated Shift+PageDown presses keep extending one selection.
				InitSelectionPos();

				if(false == e.Control)
				{
					//コントロールキー以外
                    this.keySelectedRow += this.ViewLayout.LastVisibleRow - this.TopRowIndex;

                    // The moving end advanced by one visible page (LastVisibleRow - TopRowIndex)
                    // and is clamped to RowCount: with rows 1 to 20 visible, row 5 goes to 24, and
                    // in a 22-row grid it stops at 22.
                    if( this.RowCount < this.keySelectedRow )
                    {
                        this.keySelectedRow = this.RowCount;
                    }

					// The range always spans from the current cell to the moving end, and the view
					// then scrolls so the moving end's row is on top.
					this.Selections.Add( GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
                    this.TopRowIndex = keySelectedRow;
				}
				else
				{
					//コントロールキー
					this.keySelectedCol = GetColTypeEndMemoryData();
					// Ctrl+Shift+PageDown widens the selection to the last memory column without
					// changing the moving end's row.
					this.Selections.Add( GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
				}
			}
			// Marked handled in every branch so OnKeyDown does not pass the key on to the base
			// grid's own paging.
			e.Handled = true;
		}

		/// <summary>
		/// PageUpキー受付、グリッドカーソルをPageUp
		/// </summary>
		/// <param name="e">キーアップイベント</param>
		private void AcceptPageUpKey(KeyEventArgs e)
		{
			// Mirror of AcceptPageDownKey: without Shift the selection is cleared and the cursor
			// moves, with Shift the keyboard selection grows upward.
			if(false == e.Shift)
			{
				//Shiftキー以外
				this.Selections.Clear();

				// Plain PageUp pages and puts the current row on top. Ctrl+PageUp moves to the
				// column from GetColStartPosition, which skips the disabled first memory column in
				// display type 2.
				if(false == e.Control)
				{
					//コントロールキー以外
					this.BeginUpdate();
					this.CurrentCell.MovePageUp();
					this.SetTopRow( this.CurrentCell.RowIndex );

                    // Landing on row 1 also repaints and restarts the monitor, the same refresh
                    // used when scrolling up at the top.
                    if (1 == this.CurrentCell.RowIndex)
                    {
                        this.RefreshMemoryData(false);
                        RestartMonitor();
                    }

					this.EndUpdate();
				}
				else
				{
					//コントロールキー
					this.CurrentCell.MoveTo( this.CurrentCell.RowIndex, GetColStartPosition() );
				}
			}
			else
			{
				InitSelectionPos();

				if(false == e.Control)
				{
					//コントロールキー以外
                    this.keySelectedRow -= this.ViewLayout.LastVisibleRow - this.TopRowIndex;

                    // The moving end goes back one visible page and is clamped to row 1, so the
                    // header row 0 is never selected.
                    if (1 > this.keySelectedRow)
                    {
                        this.keySelectedRow = 1;
                    }

					this.Selections.Add( GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
                    this.TopRowIndex = keySelectedRow;
				}
				else
				{
					//コントロールキー
					this.keySelectedCol = GetColTypeMemoryData();
					// Ctrl+Shift+PageUp extends to GetColTypeMemoryData itself, without the
					// display-type-2 offset used by the unshifted Ctrl move.
					this.Selections.Add( GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Homeキー受付、グリッドカーソルをHome
		/// </summary>
		/// <param name="e">キーアップイベント</param>
        private void AcceptHomeKey(KeyEventArgs e)
		{
            // The result is discarded; a renderer control that is neither null nor a TextBoxBase
            // makes this cast throw InvalidCastException before any Home handling.
            _ = (TextBoxBase)this.CurrentCell.Renderer.Control;

            // Shift variants select back toward the start. Ctrl+Shift selects a block from row 1
            // at the start column in a memory column, or only the current column from row 1
            // elsewhere; plain Shift selects the current row from the start column to the cursor.
            if ( e.Shift )
			{
				//シフトキー押下
				if ( e.Control )
				{
					//コントロールキー押下
					if ( this.IsMemoryCol( this.CurrentCell.ColIndex ) )
					{
						//メモリ領域の場合は先頭までの選択
						GridRangeInfo range = GridRangeInfo.Cells( 1, GetColStartPosition(), this.CurrentCell.RowIndex, this.CurrentCell.ColIndex );
						this.Selections.SelectRange( range, true);
					}
					else
					{
						GridRangeInfo range = GridRangeInfo.Cells( 1, this.CurrentCell.ColIndex, this.CurrentCell.RowIndex, this.CurrentCell.ColIndex );
						this.Selections.SelectRange( range, true);
					}
				}
				else
				{
					//コントロールキー未押下
					GridRangeInfo range = GridRangeInfo.Cells( this.CurrentCell.RowIndex, GetColStartPosition(), this.CurrentCell.RowIndex, this.CurrentCell.ColIndex );
					this.Selections.SelectRange( range, true);
				}
			}
			else
			{
				//シフトキー押下しない
				this.Selections.Clear();

				// Ctrl+Home moves to row 1, keeping the column outside the memory area. Plain Home
				// moves only inside memory columns and otherwise leaves the cell where it is,
				// though the key is still consumed.
				if ( e.Control )
				{
					//コントロールキー押下
					if ( this.IsMemoryCol( this.CurrentCell.ColIndex ) )
					{
						//メモリ領域の場合は先頭へ移動
						this.GetCurrentCell().MoveTo( 1, GetColStartPosition(),GridSetCurrentCellOptions.MoveSelection);
					}
					else
					{
						this.GetCurrentCell().MoveTo( 1, this.CurrentCell.ColIndex, GridSetCurrentCellOptions.MoveSelection);
					}
				}
				else
				{
					//コントロールキー未押下
					if ( this.IsMemoryCol( this.CurrentCell.ColIndex ) )
					{
						//メモリ領域の場合は行先頭へ移動
						this.GetCurrentCell().MoveTo( this.CurrentCell.RowIndex, GetColStartPosition() );
					}
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Endキー受付、グリッドカーソルをEnd
		/// </summary>
		/// <param name="e">キーアップイベント</param>
		private void AcceptEndKey(KeyEventArgs e)
		{
			// Mirrors Home toward the end: rows stop at Mapper.GetRowCount(), the last mapper row,
			// and memory columns stop at GetColTypeEndMemoryData.
			if ( e.Shift )
			{
				//シフトキー押下
				if ( e.Control )
				{
					//コントロールキー押下
					if ( this.IsMemoryCol( this.CurrentCell.ColIndex ) )
					{
						//メモリ領域の場合は正しいデータが格納されている範囲の最後までの選択にする
						GridRangeInfo range = GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.Mapper.GetRowCount(), GetColTypeEndMemoryData() );
						this.Selections.SelectRange( range, true);
					}
					else
					{
						GridRangeInfo range = GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.Mapper.GetRowCount(), this.CurrentCell.ColIndex );
						this.Selections.SelectRange( range, true);
					}
				}
				else
				{
					//コントロールキー未押下
					GridRangeInfo range = GridRangeInfo.Cells( this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentCell.RowIndex, GetColTypeEndMemoryData() );
					this.Selections.SelectRange( range, true);
				}

			}
			else
			{
				//シフトキー未押下
				this.Selections.Clear();
				if ( e.Control )
				{
					//コントロールキー押下
					if ( this.IsMemoryCol( this.CurrentCell.ColIndex ) )
					{
						//メモリ領域の場合は正しいデータが格納されている範囲の最後に移動する
						this.GetCurrentCell().MoveTo( this.Mapper.GetRowCount(), GetColTypeEndMemoryData(),GridSetCurrentCellOptions.MoveSelection);
					}
					else
					{
						this.GetCurrentCell().MoveTo( this.Mapper.GetRowCount(), this.CurrentCell.ColIndex,GridSetCurrentCellOptions.MoveSelection);
					}
				}
				else
				{
					// Plain End outside memory columns moves nothing but still marks the key
					// handled, so the base grid does not move either.
					if ( this.IsMemoryCol( this.CurrentCell.ColIndex ) )
					{
						//メモリ領域の場合は行の所定の位置に移動する
						this.GetCurrentCell().MoveTo( this.CurrentCell.RowIndex, GetColTypeEndMemoryData() );
					}
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Tabキー受付、グリッドカーソルを移動
		/// </summary>
		/// <param name="e">キーアップイベント</param>
		private void AccepTabKey(KeyEventArgs e)
		{
            // Unlocks the current cell and drops any selection before the Tab move.
            this.CurrentCell.Unlock();

			this.Selections.Clear();

			bool isShiftKeyPressed = ((e.Modifiers & (Keys.Shift)) != 0);

			// Handled takes the move result, so when MoveNextEnabledCell or MovePrevEnabledCell
			// returns false the base grid performs its own Tab move.
			e.Handled = isShiftKeyPressed ? MovePrevEnabledCell() : MoveNextEnabledCell();
		}

		/// <summary>
		/// Shiftキー＋Direction受付、グリッドカーソルを移動
		/// </summary>
		/// <param name="e">キーアップイベント</param>
		private void AcceptShiftDirection(KeyEventArgs e)
		{
			// The anchor stays at the current cell; each key changes only the moving end in
			// keySelectedRow and keySelectedCol.
			this.InitSelectionPos();

			switch (e.KeyCode)
			{
				case Keys.Up:
					// Up stops at row 1 and Down stops at RowCount, so the header row is never
					// reached.
					if(1 < this.keySelectedRow)
					{
						this.keySelectedRow--;
					}
					break;
				case Keys.Down:
					if(this.RowCount > this.keySelectedRow)
					{
						this.keySelectedRow++;
					}
				    // When the moving end passes the last visible row, the view scrolls down one
				    // row to keep it visible; Up has no matching scroll.
				    if (this.ViewLayout.LastVisibleRow < this.keySelectedRow)
				    {
                        ++this.TopRowIndex;
				    }
					break;
				case Keys.Left:
					// Left and Right move only between memory columns, and only if the moving end
					// is already in one; elsewhere the column stays fixed.
					if(this.IsMemoryCol(this.keySelectedCol) && GetColTypeMemoryData() < this.keySelectedCol)
					{
						this.keySelectedCol--;
					}
					break;
				case Keys.Right:
					if(this.IsMemoryCol(this.keySelectedCol) && GetColTypeEndMemoryData() > this.keySelectedCol)
					{
						this.keySelectedCol++;
					}
					break;
			}

			// Adds the range from the current cell to the moving end and consumes the key.
			this.Selections.Add(GridRangeInfo.Cells(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.keySelectedRow, this.keySelectedCol));
			e.Handled = true;
		}

		/// <summary>
		/// Ctrl + Shift + Home キー受付
		/// </summary>
		private void CtrlShitHome()
		{
			// Builds the same ranges as the Ctrl+Shift branch of AcceptHomeKey: from row 1 and the
			// start column in a memory column, or the current column elsewhere, down to the
			// current cell.
			if(this.IsMemoryCol(this.CurrentCell.ColIndex))
			{
				GridRangeInfo range = GridRangeInfo.Cells(1, GetColStartPosition(), this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
				this.Selections.SelectRange(range, true);
			}
			else
			{
				GridRangeInfo range = GridRangeInfo.Cells(1, this.CurrentCell.ColIndex, this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
				this.Selections.SelectRange(range, true);
			}
		}

		/// <summary>
		/// 範囲選択開始位置、Shiftキー開始位置をクリアする。
		/// </summary>
		private void ClearSelectionPos()
		{
			// A zero mouseDownColIndex is the state that RevisionMemoryRange treats as a drag
			// without an anchor, which gives a full-width last row.
			this.mouseDownRowIndex = 0;
			this.mouseDownColIndex = 0;
			this.keySelectedRow = 0;
			this.keySelectedCol = 0;
		}

		/// <summary>
		/// 範囲選択開始位置、Shiftキー開始位置を初期化する。
		/// </summary>
		private void InitSelectionPos()
		{
			// With an existing selection the stored positions are kept, which lets a chain of
			// Shift+key presses grow one selection; the first press after the selection is cleared
			// re-seeds all four from the current cell.
			if(0 == this.Selections.Count)
			{
				this.mouseDownRowIndex = this.CurrentCell.RowIndex;
				this.mouseDownColIndex = this.CurrentCell.ColIndex;
				this.keySelectedRow = this.CurrentCell.RowIndex;
				this.keySelectedCol = this.CurrentCell.ColIndex;
			}
		}

		/// <summary>
		/// 次のEnableセルに移動する。処理が実行されなかった場合は、falseを返す。
		/// </summary>
		protected bool MoveNextEnabledCell()
		{
			bool result = false;

			// Outside memory columns Tab moves straight down and on the last mapper row clears the
			// selection instead; both cases return true so the base Tab is suppressed.
			if(false == this.IsMemoryCol(this.CurrentCell.ColIndex))
			{
				//メモリ領域でない場合は、下に移動する
				if( this.CurrentCell.RowIndex < this.Mapper.GetRowCount())
				{
					this.CurrentCell.MoveDown();
				}
			    else
			    { 
			        this.Selections.Ranges.Clear();
			    }

				result = true;
			}
			else
			{
				//メモリ領域の場合は、次の有効なセルを探して移動する。
				int rowIndex = this.CurrentCell.RowIndex;
				// The search starts one column right of the cursor; QueryNextEnabledCell updates
				// rowIndex and colIndex in place.
				int colIndex = this.CurrentCell.ColIndex + 1;

				// If a memory cell further right is enabled, nothing moves here and false is
				// returned, leaving the move to the base Tab handling. Otherwise the search wraps
				// to the next row from the first memory column: from the last memory column of row
				// 4 it searches row 5 from the memory start.
				if(! this.CurrentCell.QueryNextEnabledCell(GridDirectionType.Right, ref rowIndex, ref colIndex) || (! this.IsMemoryCol(colIndex)))
				{
					//次のEnable行に移動する
					rowIndex = this.CurrentCell.RowIndex + 1;

					//コラムインデックスを変更
					colIndex = GetColTypeMemoryData();

					//行数不足は処理を行わない
					if(this.RowCount >= rowIndex && this.CurrentCell.QueryNextEnabledCell(GridDirectionType.Right, ref rowIndex, ref colIndex))
					{
						// On the last row no wrap happens, but true is still returned, so the key
						// is swallowed and the cursor stays put.
						this.CurrentCell.MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.MoveSelection);
					}
					result = true;
				}
			}

			return (result);
		}

		/// <summary>
		/// 前のEnableセルに移動する。処理が実行されなかった場合は、falseを返す。
		/// </summary>
		protected bool MovePrevEnabledCell()
		{
			bool result = false;

			// Outside memory columns Shift+Tab moves straight up and on row 1 clears the
			// selection; both cases return true.
			if(false == this.IsMemoryCol(this.CurrentCell.ColIndex))
			{
				//メモリ領域でない場合は、上に移動する
				if( 1 < this.CurrentCell.RowIndex)
				{
					this.CurrentCell.MoveUp();
				}
                else
                {
                    this.Selections.Ranges.Clear();
                }

				result = true;
			}
			else
			{
				//メモリ領域の場合は、次のEnableなセルを探して移動する。
				int rowIndex = this.CurrentCell.RowIndex;
				int colIndex = this.CurrentCell.ColIndex - 1;

				// Mirror of MoveNextEnabledCell: the search goes left from one column before the
				// cursor and wraps to the last memory column of the previous row, never above row
				// 1.
				if(! this.CurrentCell.QueryNextEnabledCell(GridDirectionType.Left, ref rowIndex, ref colIndex) || (! this.IsMemoryCol(colIndex)))
				{
					//次のEnable行に移動する
					rowIndex = this.CurrentCell.RowIndex - 1;

					//コラムインデックスを変更
					colIndex = GetColTypeEndMemoryData();

					// 行数不足は処理を行わない
					if(1 <= rowIndex && this.CurrentCell.QueryNextEnabledCell(GridDirectionType.Left, ref rowIndex, ref colIndex))
					{
						this.CurrentCell.MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.MoveSelection);
					}
					result = true;
				}
			}

			return (result);
		}

		/// <summary>
		/// メモリデータ開始位置を取得する。
		/// </summary>
        /// <returns>int メモリデータ開始位置</returns>
		private int GetColStartPosition()
		{
			int startPos = GetColTypeMemoryData();

			// In display type 2 the first memory column is always disabled, because
			// QueryMemoryCellInfo disables offsets that are multiples of 5, so cursor moves start
			// one column later.
			if(2 == this.Mapper.DisplayType.DispType)
			{
				//ビット表示の場合は開始するカラムを１つ先に指定する
				startPos++;
			}

			return (startPos);
		}

	    #endregion

	    #region Event

        /// <summary>
	    /// セルが変更されるイベント
	    /// </summary>
	    /// <param name="e"></param>
        protected override void OnCurrentCellActivating(GridCurrentCellActivatingEventArgs e)
        {
            // Memory and number cells turn the IME off when activated, so keystrokes enter as
            // direct characters.
            if (this.IsMemoryCol(e.ColIndex) || this.IsNumberCol(e.ColIndex))
            {
                this.ImeMode = ImeMode.Off;
            }
           
	        base.OnCurrentCellActivating(e);
	    }

	    /// <summary>
	    /// セルが変更されるイベント
	    /// </summary>
	    /// <param name="e"></param>
	    protected override void OnCurrentCellMoving(GridCurrentCellMovingEventArgs e)
	    {
            //選択セルがない場合は座標を保存する
            if ( this.Selections.Count == 0 )
            {
                // Records where a selection starts; RevisionMemoryRange compares this anchor with
                // the new range to decide which columns the first and last rows keep.
                this.mouseDownRowIndex = e.RowIndex;
                this.mouseDownColIndex = e.ColIndex;
            }

	        base.OnCurrentCellMoving(e);
	    }

		/// <summary>
		/// キーイベント受信処理
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			// Each case either handles the key itself and sets Handled, or leaves the event for
			// base.OnKeyDown at the end.
			bool ctrlPressed = ((e.Modifiers & (Keys.Control)) != 0);
			bool shiftPressed = ((e.Modifiers & (Keys.Shift)) != 0);
			bool isAltPressed = ((e.Modifiers & (Keys.Menu)) != 0);

			switch(e.KeyCode)
			{
			// Tab is handled here only without Ctrl; Ctrl+Tab goes to the base grid.
			case Keys.Tab:
				if(false == ctrlPressed && false == isAltPressed)
				{
					this.AccepTabKey(e);
				}
				break;
			case Keys.Enter:
				// Enter handling belongs entirely to the derived class through the abstract
				// AccepEnterKey.
				this.AccepEnterKey(e);
				break;
			case Keys.Home:
				this.AcceptHomeKey(e);
				break;
			case Keys.End:
				this.AcceptEndKey(e);
				break;
			case Keys.PageUp:
				this.AcceptPageUpKey(e);
				break;
			case Keys.PageDown:
				this.AcceptPageDownKey(e);
				break;
			// Plain Up on row 1 re-reads memory and restarts the monitor but does not set Handled,
			// so the base grid still processes the key afterward.
			case Keys.Up:
			    if (shiftPressed)
			    {
			        this.AcceptShiftDirection(e);
			    }
                else if (1 == this.CurrentCell.RowIndex)
                {
                    this.RefreshMemoryData(false);
                    this.RestartMonitor();
                }
			    break;
			case Keys.Left:
			case Keys.Right:
			case Keys.Down:
				if(shiftPressed)
				{
					this.AcceptShiftDirection(e);
				}
				break;
			case Keys.F2:
                // F2 in a comment column returns before base.OnKeyDown, so the base never sees the
                // key there; comment cells are read-only in QueryCommentCellInfo as well.
                if (this.IsCommentCol(this.CurrentCell.ColIndex))
                {
                    return;
                }
				break;
			case Keys.Insert:
				if(shiftPressed)
				{
					// Eventを捕まえるだけでDefaultを呼ばないとデータ編集ができてしまう
					return;
				}
				break;
			case Keys.Delete:
                // The derived DeleteDisplayLabel runs first, and the key then reaches the base
                // grid unless that method set Handled.
                this.DeleteDisplayLabel();
                break;
	        default:
	            break;
			}
            if(!e.Handled)
			{
			    // 基底クラスのデフォルト処理を呼び出す
                base.OnKeyDown(e);
			}
		}

        /// <summary>
        /// 行数のデータを要求されたときに行われる事象イベント
        /// </summary>
        /// <param name="e">行と列の数に関する情報</param>
        protected override void OnQueryRowCount(GridRowColCountEventArgs e)
        {
            // Without a Mapper the event stays unhandled and the base row count applies. Otherwise
            // grid rows 1 to N map to mapper rows 0 to N-1, with N from GetRowCount.
            if (this.Mapper == null)
            {
                return;
            }

            e.Count = this.Mapper.GetRowCount();
            e.Handled = true;
        }

		/// <summary>
		/// セルの情報を要求された時の処理を実行する
		/// </summary>
		/// <param name="e">セルへの参照情報</param>
        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Returns without calling the base handler while no controller is set and for rows
            // past RowCount, leaving those cells to the grid's defaults.
            if (this.Controller == null)
            {
                return;
            }
            
            if (this.RowCount < e.RowIndex)
            {
                return;
            }
            
            // Data rows dispatch by column kind in a fixed order: column 0, data type, memory,
            // number, comment, then the separator column just after the memory block.
            if (0 < e.RowIndex)//データ部の場合
            {
                if (0 == e.ColIndex)
                {
                    this.QueryHeaderDeviceNameCellInfo(e);
                }
                else if (this.IsDataTypeCol(e.ColIndex))
                {
                    this.QueryHeaderDataTypeCellInfo(e);
                }
                else if (this.IsMemoryCol(e.ColIndex))
                {
                    this.QueryMemoryCellInfo(e);
                    // The last memory column gets a thick gray right border that separates the
                    // memory block from the following columns.
                    if (e.ColIndex == this.GetColTypeEndMemoryData())
                    {
                        e.Style.Borders.Right = new GridBorder( GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
                    }
                }
                else if (this.IsNumberCol(e.ColIndex))
                {
                    this.QueryNumberCellInfo(e);
                }
                else if (this.IsCommentCol(e.ColIndex))
                {
                    this.QueryCommentCellInfo(e);
                }
                else if (e.ColIndex == this.GetColTypeEndMemoryData() + 1)
                {
                    e.Style.CellType = "Static";
                    e.Style.Enabled = false;
                    e.Style.Borders.Right = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
                    e.Handled = true;
                }
            }
            else if(e.RowIndex == 0) // ヘッダ部の場合
            {
                this.QueryHeaderCellInfo(e);
            }
            
            // Every cell, header included, gets the thick bottom border after its handler and
            // before the base handler runs.
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
            base.OnQueryCellInfo(e);
        }

        /// <summary>
        ///  Device名表示欄セル情報要求処理
        /// </summary>
        /// <param name="e">セルへの参照情報</param>
        protected void QueryHeaderDeviceNameCellInfo(GridQueryCellInfoEventArgs e)
        {  
            // Shared defaults are set first, so the derived QueryHeaderDeviceNameCellInfoSub can
            // fill in the value and override any of them before the cell is marked handled.
            e.Style.CellType = "RowHeaderDeviceName";
            e.Style.Font = this.m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
            e.Style.Trimming = StringTrimming.EllipsisCharacter;
  
            this.QueryHeaderDeviceNameCellInfoSub(e);

            e.Handled = true;
        }

        /// <summary>
        ///  Data type表示欄セル情報要求処理
        /// </summary>
        /// <param name="e">セルへの参照情報</param>
        protected void QueryHeaderDataTypeCellInfo(GridQueryCellInfoEventArgs e)
        {
            if ( e != null )
            {
                // Uses the same cell type and look as the device-name column, plus a right border;
                // QueryHeaderDataTypeCellInfoSub supplies the value.
                e.Style.CellType = "RowHeaderDeviceName";
                e.Style.Font = this.m_gridFontInfo;
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
                e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
                e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
                e.Style.Borders.Right = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));

                this.QueryHeaderDataTypeCellInfoSub(e);

                e.Handled = true;
            }
        }

        /// <summary>
        ///  Data type表示欄セル情報要求処理
        /// </summary>
        /// <param name="e">セルへの参照情報</param>
        protected void QueryHeaderDataTypeCellInfoSub(GridQueryCellInfoEventArgs e)
        {
            if ( e != null )
            {
                int labelLineNumber = 0;
                LabelInfo labelInfo = null;

                // Grid data rows start at 1, while the mapper counts from 0.
                int rowIndex = e.RowIndex - 1;

                if ( !this.Mapper.CnvToRowLabelInfo( rowIndex, ref labelInfo, ref labelLineNumber ) )
                {
                    e.Style.CellValue = "";
                }
                else
                {
                    if ( 0 == labelLineNumber )
                    {
                        e.Style.CellValue = labelInfo.DataType;
                    }
                    else
                    {
                        e.Style.CellValue = "";
                    }
                }
            }
        }

        /// <summary>
	    /// メモリセル情報要求処理
	    /// </summary>
	    /// <param name="e">セルへの参照情報</param>
	    protected virtual void QueryMemoryCellInfo(GridQueryCellInfoEventArgs e)
	    {
            // In display type 2 every fifth memory column, starting with the first, renders
            // disabled: with memory starting at column 2, columns 2, 7, 12 and so on. These are
            // the offsets that QueryHeaderCellInfoDispTypeBits labels +0 and +1.
            if ( 2 == this.Mapper.DisplayType.DispType
                && (e.ColIndex - this.GetColTypeMemoryData()) % 5 == 0 )
            {
                this.QueryDisabledCellInfo( e );
                return;
            }

            int rowIndex = e.RowIndex - 1;
            int colIndex = e.ColIndex - this.GetColTypeMemoryData();

            // A false result from CheckMemoryColInvalidCell for the mapper row and memory-relative
            // column renders the cell disabled; a true result lets it be edited.
            if ( this.Mapper.CheckMemoryColInvalidCell( rowIndex, colIndex ) == false )
            {
                this.QueryDisabledCellInfo( e );
                return;
            }

	        e.Style.CellType = "RowEditText";
            e.Style.MaxLength = this.Mapper.GetMemoryCellMaxLength();
	        e.Style.Font = m_gridFontInfo;
	        e.Style.ReadOnly = false;

            // The edit length comes from the mapper; display type 3 centers the text and all other
            // types right-align it.
            if ( 3 == this.Mapper.DisplayType.DispType )
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
            else
            {
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
            }

	        e.Style.VerticalAlignment = GridVerticalAlignment.Middle;

	        if (e.ColIndex == GetColTypeEndMemoryData())
	        {
	            e.Style.Borders.Right = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
	        }
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));

            // GetValue refreshes m_memoryDataCache for this cell, so the conversion must follow it
            // immediately; when no bytes could be read the cell is shown disabled instead.
            if( this.GetValue(e.RowIndex, e.ColIndex) )
            {
                e.Style.CellValue = Converter.MemoryDataToCellValue(m_memoryDataCache);

                // In display types 0 and 1, a cell whose text is exactly "1" is drawn white on
                // blue.
                if ( ( 0 == this.Mapper.DisplayType.DispType
                    || 1 == this.Mapper.DisplayType.DispType)
                    && e.Style.CellValue.Equals("1") )
                {
                    e.Style.BackColor = Color.Blue;
                    e.Style.TextColor = Color.White;
                }
            }
            else
            {
                QueryDisabledCellInfo( e );
            }

	        e.Handled = true;
	    }

	    /// <summary>
	    /// 番号セル情報要求処理
	    /// </summary>
	    /// <param name="e">セルへの参照情報</param>
	    protected void QueryNumberCellInfo(GridQueryCellInfoEventArgs e)
	    {
            // CheckNumberCellDisabled returns true when the number cell should be shown; false
            // renders it disabled without reading any data.
            if ( !this.CheckNumberCellDisabled( e.RowIndex, e.ColIndex ) )
            {
                this.QueryDisabledCellInfo( e );
                return;
            }

            e.Style.CellType = "RowEditText";
            e.Style.MaxLength = Mapper.GetNumberCellMaxLength();
            e.Style.Font = m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.ReadOnly = false;
            e.Style.Borders.Right = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
            
            // On a failed read the editable style remains but no value is set.
            if( this.GetValue(e.RowIndex, e.ColIndex) )
            {
                e.Style.CellValue = Converter.MemoryDataToNumber(m_memoryDataCache);
            }
            e.Handled = true;
	    }

        /// <summary>
        /// 番号セルが無効かのチェックを行う
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>チェック結果</returns>
        protected bool CheckNumberCellDisabled( int rowIndex, int colIndex )
        {
            bool result = false;
            // Columns other than the number column, and layouts where a data value fits in one
            // grid line (DataTypeWords <= LineWords), always pass.
            if ( !this.IsNumberCol( colIndex ) )
            {
                result = true;
            }
            else if( this.Mapper.DataTypeWords <= this.Mapper.LineWords )
            {
                result = true;
            }
            else
            {
                CellLabelInfo cellLabelInfo = null;
                // Otherwise only rows whose first label cell starts a data value pass: with
                // DataTypeWords 2 and LineWords 1, rows whose first cell has WordNumber 0, 2 or 4
                // show a number and rows at 1, 3 or 5 are disabled. The grid row becomes a mapper
                // row first, and a row with no label cell fails.
                cellLabelInfo = this.CreateCellLabelInfo( rowIndex-1, this.Mapper.GetFirstLabelColInLine() );
                if ( cellLabelInfo != null && cellLabelInfo.WordNumber % this.Mapper.DataTypeWords == 0 )
                {
                    result = true;
                }
            }
            return result;
        }

	    /// <summary>
	    /// コメントセル情報要求処理
	    /// </summary>
	    /// <param name="e">セルへの参照情報</param>
	    protected virtual void QueryCommentCellInfo(GridQueryCellInfoEventArgs e)
	    {
            // Comment cells are always read-only on a light gray background.
            e.Style.CellType = "RowEditText";
            e.Style.Font = this.m_gridFontInfo;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
            e.Style.ReadOnly = true;
            e.Style.BackColor = Color.LightGray;
            e.Style.Borders.Right = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));
            e.Style.Borders.Bottom = new GridBorder(GridBorderStyle.ThickInset, Color.FromArgb(127, 127, 127));

            int rowIndex = e.RowIndex - 1;
            int labelLineNumber = 0;
            LabelInfo labelInfo = null;
            string valueString = "";
            bool invalidFlag = false;

            // In display type 0 each row of a label can show its own bit comment. In other types
            // only the label's first row shows the comment and the rest are disabled, while a row
            // the mapper cannot resolve gets an empty value.
            if ( this.Mapper.CnvToRowLabelInfo( rowIndex, ref labelInfo, ref labelLineNumber ) )
            {
                if ( this.Mapper.DisplayType.DispType == 0 )
                {
                    valueString = this.GetBitIndexLabelComment( labelInfo, labelLineNumber );
                }
                else
                {
                    if (labelLineNumber == 0)
                    {
                        if (labelInfo.Comment != null)
                        {
                            valueString = labelInfo.Comment.CommentString;
                        }
                    }
                    else
                    {
                        this.QueryDisabledCellInfo( e );
                        invalidFlag = true;
                    }
                }
            }

            // A disabled row keeps the disabled style with no value set here; other rows get the
            // text, which is empty when the label has no comment.
            if ( !invalidFlag )
            {
                e.Style.CellValue = valueString;
	            e.Handled = true;
	        }

	    }

        /// <summary>
        /// ビットインデックスのコメント情報をビットインデックスを考慮して取得する
        /// </summary>
        /// <param name="labelInfo">ラベル情報</param>
        /// <param name="labelLineNumber">行番号</param>
        /// <returns>ビットインデックスを考慮したコメント情報</returns>
        private string GetBitIndexLabelComment( LabelInfo labelInfo, int labelLineNumber )
        {
            string result = "";

            if ( labelInfo != null && labelInfo.Comment != null )
            {
                if ( labelInfo.IsBitIndex == false )
                {
                    result = labelInfo.Comment.CommentString;
                }
                else if ( labelInfo.Comment.BitIndexCommentString == null )
                {
                    result = labelInfo.Comment.CommentString;
                }
                else if ( labelLineNumber < 0 || labelInfo.Comment.BitIndexCommentString.Count <= labelLineNumber )
                {
                    result = labelInfo.Comment.CommentString;
                }
                else
                {
                    result = labelInfo.Comment.BitIndexCommentString[labelLineNumber];
                    if ( result == "" )
                    {
                        result = labelInfo.Comment.CommentString;
                    }
                }

            }
            return result;
        }


        /// <summary>
        /// ヘッダー部のセル情報取得
        /// </summary>
        /// <param name="e">セルへの参照情報</param>
        protected virtual void QueryHeaderCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Header cells all use the ColHeaderEditMemory type; the value and alignment depend on
            // the column kind.
            e.Style.CellType = "ColHeaderEditMemory";
            e.Style.Font = this.m_gridFontInfo;
            e.Style.VerticalAlignment = GridVerticalAlignment.Middle;

            if (0 == e.ColIndex)
            {
                //デバイス名ヘッダ部
                e.Style.CellValue = BinaryWatchMsg.Instance.GetString(GXW3StringID.S_BINARYWATCH_GRID_DEVICENAME);
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            }
            else if(this.IsDataTypeCol(e.ColIndex))
            {
                //デバイス形式ヘッダ部
                e.Style.CellValue = BinaryWatchMsg.Instance.GetString(GXW3StringID.S_BINARYWATCH_GRID_DATATYPE);
                e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            }
            else if(this.IsMemoryCol(e.ColIndex))
            {
                // Memory headers depend on the display type: blank for 0, the line offset in
                // hexadecimal for 1 (offset 10 shows A), bit-group labels for 2, and a decimal
                // +offset for 3 (offset 10 shows +10). Other types leave the value unset.
                if( 0 == this.Mapper.DisplayType.DispType )
                {
                    e.Style.CellValue = String.Empty;
                }
                else if( 1 == this.Mapper.DisplayType.DispType )
                {
                    int lineOffsetNumber = this.Mapper.CnvToLineOffsetNo(e.ColIndex - GetColTypeMemoryData());
                    e.Style.CellValue = lineOffsetNumber.ToString("X"); 
                }
                else if( 2 == this.Mapper.DisplayType.DispType )//ビット
                {
                    this.QueryHeaderCellInfoDispTypeBits( ref e );
                }
                else if( 3 == this.Mapper.DisplayType.DispType )
                {
                    int lineOffsetNumber = this.Mapper.CnvToLineOffsetNo(e.ColIndex - GetColTypeMemoryData());
                    e.Style.CellValue = string.Format("+{0}", lineOffsetNumber);
                }
            }
            else if(this.IsNumberCol(e.ColIndex))
            {
                e.Style.CellValue = string.Empty;
            }
            else if (this.IsCommentCol(e.ColIndex))
            {
                e.Style.CellValue = BinaryWatchMsg.Instance.GetString(GXW3StringID.S_BINARYWATCH_GRID_COMMENT);
            }
            e.Handled = true;
	    }

        /// <summary>
        /// Labels the display-type-2 memory columns by offset. Offsets 0 and 5 get +0 and +1
        /// markers and offsets 1 to 4 and 6 to 9 get four-digit bit groups: with BitOrderType 1
        /// these descend from FEDC and the markers read +1 then +0, otherwise they ascend from 0123
        /// and read +0 then +1. Offsets from 10 on leave the value unset.
        /// </summary>
        private void QueryHeaderCellInfoDispTypeBits( ref GridQueryCellInfoEventArgs e )
        {
            if ( this.Mapper.DisplayType.BitOrderType == 1 )
            {
                switch ( e.ColIndex - GetColTypeMemoryData() )
                {
                    case 0:
                        e.Style.CellValue = "+1";
                        break;
                    case 1:
                    case 6:
                        e.Style.CellValue = "FEDC";
                        break;
                    case 2:
                    case 7:
                        e.Style.CellValue = "BA98";
                        break;
                    case 3:
                    case 8:
                        e.Style.CellValue = "7654";
                        break;
                    case 4:
                    case 9:
                        e.Style.CellValue = "3210";
                        break;
                    case 5:
                        e.Style.CellValue = "+0";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch ( e.ColIndex - GetColTypeMemoryData() )
                {
                    case 0:
                        e.Style.CellValue = "+0";
                        break;
                    case 1:
                    case 6:
                        e.Style.CellValue = "0123";
                        break;
                    case 2:
                    case 7:
                        e.Style.CellValue = "4567";
                        break;
                    case 3:
                    case 8:
                        e.Style.CellValue = "89AB";
                        break;
                    case 4:
                    case 9:
                        e.Style.CellValue = "CDEF";
                        break;
                    case 5:
                        e.Style.CellValue = "+1";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 編集不可能な行を無効化させる
        /// </summary>
        /// <param name="e">セルへの参照情報</param>
        protected void QueryDisabledCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Any cell becomes a gray, disabled static cell marked handled.
            e.Style.CellType = "Static";
            
            e.Style.Enabled = false;
            e.Style.BackColor = Color.Gray;
            e.Handled = true;
            

            // A memory cell that the mapper reports valid, and that in display type 2 is not a
            // divider column, is enabled again while keeping the gray static look;
            // QueryMemoryCellInfo reaches this case when the cell's data could not be read.
            if( this.IsMemoryCol( e.ColIndex ) )
            {
                int rowIndex = e.RowIndex - 1;
                int colIndex = e.ColIndex - this.GetColTypeMemoryData();
                if ( this.Mapper.DisplayType.DispType == 2 )
                {
                    if ( colIndex % 5 != 0 && this.Mapper.CheckMemoryColInvalidCell( rowIndex, colIndex ) )
                    {
                        e.Style.Enabled = true;
                    }
                }
                else if ( this.Mapper.CheckMemoryColInvalidCell( rowIndex, colIndex ) )
                {
                    e.Style.Enabled = true;
                }
            }
        }

		/// <summary>
		/// 選択範囲変更時の分岐処理
		/// </summary>
		/// <param name="e">引数</param>
        protected override void OnSelectionChanging(GridSelectionChangingEventArgs e)
        {
            // Whole-row selections go straight to the base handler; cell and column ranges are
            // kept within the memory columns.
            if (false == e.Range.IsRows)
            {
                // A range confined to one non-memory column clears the existing selection,
                // repainting the old ranges, and is then allowed. A range reaching past the last
                // memory column or starting at header row 0 is cancelled.
                if (e.Range.Left == e.Range.Right && false == this.IsMemoryCol(e.Range.Left))
                {
                    //一行のみの指定で選択領域外の列反転防止
                    this.SuspendChangeEvents();
                    foreach (GridRangeInfo selectedRange in this.Selections.Ranges)
                    {
                        this.InvalidateRange(selectedRange);
                    }
                    this.Selections.Clear();
                    this.ResumeChangeEvents();
                }
                else if( this.GetColTypeEndMemoryData() < e.Range.Right || e.Range.Top == 0)
                {
                    //選択領域外の列まで含んだ場合または全行選択の場合 選択不可
                    e.Cancel = true;
                }
                else
                {
                    //反転処理サスペンド
                    this.SuspendChangeEvents();

                    //選択範囲の反転解除
                    foreach (GridRangeInfo selectedRange in this.Selections.Ranges)
                    {
                        this.InvalidateRange(selectedRange);
                    }
                    this.Selections.Clear();

                    // A multi-row range is rewritten into text-like memory ranges, and e.Range is
                    // replaced with the active range of the rebuilt selection before the base
                    // handler sees it; a single-row range passes unchanged.
                    if (e.Range.Top != e.Range.Bottom)
                    {
                        //指定開始位置からメモリ領域終端までを指定
                        this.RevisionMemoryRange(e);

                        //再指定したデータを使用
                        e.Range = this.Selections.Ranges.ActiveRange;

                    }

                    //反転解除した範囲を反転
                    foreach (GridRangeInfo selectedRange in this.Selections.Ranges)
                    {
                        // Each new range is invalidated so it repaints while change events are
                        // still suspended.
                        this.InvalidateRange(selectedRange);
                    }

                    //反転処理復帰
                    this.ResumeChangeEvents();
                }
            }
            base.OnSelectionChanging(e);
        }

        /// <summary>
        /// メモリ範囲の選択
        /// </summary>
        /// <param name="e">引数</param>
        private void RevisionMemoryRange(GridSelectionChangingEventArgs e)
        {
            // Builds up to three ranges like a text selection: the first row from a start column
            // to the memory end, full memory rows in between, and the last row from the memory
            // start to an end column. With memory columns 2 to 17, pressing at row 3 column 5 and
            // dragging to row 6 column 9 gives row 3 columns 5-17, rows 4-5 columns 2-17 and row 6
            // columns 2-9.
            if (this.mouseDownRowIndex == e.Range.Top)
            {
                //同じ行で指定
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Top, this.mouseDownColIndex, e.Range.Top, GetColTypeEndMemoryData()));
            }
            else if (this.mouseDownColIndex == e.Range.Left)
            {
                //開始位置を列右として指定
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Top, e.Range.Right, e.Range.Top, GetColTypeEndMemoryData()));
            }
            else
            {
                //通常の上指定
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Top, e.Range.Left, e.Range.Top, GetColTypeEndMemoryData()));
            }

            // The middle block is added only when at least one row lies between the first and last
            // rows.
            if (e.Range.Top + 1 != e.Range.Bottom)
            {
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Top + 1, GetColTypeMemoryData(), e.Range.Bottom - 1, GetColTypeEndMemoryData()));
            }

            // The last row's end column depends on where the drag began: full width with no
            // recorded anchor, the anchor column when the drag began on the bottom row, and
            // otherwise the range's right or left edge. Dragging up from row 6 column 9 to row 3
            // column 5 gives row 3 from column 5 and row 6 columns 2-9.
            if (this.mouseDownColIndex == 0)
            {
                //後処理:一覧初期状態からの矩形指定
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Bottom, GetColTypeMemoryData(), e.Range.Bottom, GetColTypeEndMemoryData()));
            }
            else if (this.mouseDownRowIndex == e.Range.Bottom)
            { 
                //後処理:矩形指定を逆向き指定した場合の1行のみの列操作の反転防止
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Bottom, GetColTypeMemoryData(), e.Range.Bottom, this.mouseDownColIndex));
            }
            else if (this.mouseDownColIndex == e.Range.Left)
            { 
                //後処理:複数行の場合の列指定を逆向き指定した場合列操作防止
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Bottom, GetColTypeMemoryData(), e.Range.Bottom, e.Range.Right));
            }
            else
            { 
                //後処理:先頭列指定で反対矩形指定の場合のケアレスミスの反転防止
                this.Selections.Ranges.Add(GridRangeInfo.Cells(e.Range.Bottom, GetColTypeMemoryData(), e.Range.Bottom, e.Range.Left));
            }
        }

        /// <summary>
	    /// Labelデータ取得処理
	    /// </summary>
        /// <param name="rowIndex">Grid行</param>
        /// <param name="colIndex">Grid列</param>
	    /// <returns>取得成否</returns>
	    public virtual bool GetValue(int rowIndex, int colIndex)
	    {
            // Returns true when m_memoryDataCache holds at least one byte for the cell at grid
            // rowIndex and colIndex; callers then read the cache itself.
            bool isSucceeded = true;
            bool isNewAccses = false;
            LabelMemoryData labelMemoryData = null;

            // ラベルメモリデータの生成
            labelMemoryData = this.CreateLabelMemoryData(rowIndex, colIndex);

            // A cell with no label gives false without touching the cache.
            if (null == labelMemoryData)
            {
                isSucceeded = false;
            }
            else
            {
                //先頭行のラベルサーチをする場合は参照データ再取得
                if (1 == rowIndex)
                {
                    isNewAccses = true;
                    m_memoryDataCache = labelMemoryData;
                }
                else if (this.CheckUseMemoryCache(labelMemoryData))
                {
                    m_memoryDataCache.BitOffset = labelMemoryData.BitOffset;
                }
                else
                {
                    //参照ラベル入替発生
                    isNewAccses = true;
                    m_memoryDataCache = labelMemoryData;
                }

                if (isNewAccses)
                {
                    // The cache is replaced before the read, so a failed read leaves the new label
                    // with an empty or missing byte list, which the check below reports as
                    // failure.
                    isSucceeded = this.GetMemoryData(ref this.m_memoryDataCache); 
                }
            }
            
            //データが取得できなかった場合
            if (null == this.m_memoryDataCache || null == this.m_memoryDataCache.ByteList || 0 >= this.m_memoryDataCache.ByteList.Count)
            {
                isSucceeded = false;
            }

	        return isSucceeded;
	    }

        /// <summary>
        /// メモリデータ取得処理
        /// </summary>
        /// <param name="labelMemoryData">ラベルメモリデータ</param>
        /// <returns>取得成否</returns>
	    public virtual bool GetMemoryData(ref LabelMemoryData labelMemoryData)
	    {
            bool isSucceeded = false;

            //データ取得
            if (null != labelMemoryData) 
            {
                int monitorType = 0;
                // The monitor type decides how the value is fetched; a failed type lookup returns
                // false, and a type outside 1 to 5 returns false with an empty ByteList.
                isSucceeded = this.Controller.BinaryWatchCtrl.GetMonitorType(labelMemoryData.LabelName, ref monitorType);

                if (isSucceeded)
                {
                    labelMemoryData.ByteList = new List<byte>();

                    ulong data = 0;
                    List<byte> valueArray = null;

                    uint bitSize = 0; 
                    // Single-value reads always produce at least 16 bits, so a bit size of 1 still
                    // yields two bytes.
                    if (16 > labelMemoryData.BitSize)
                    {
                        bitSize = 16;
                    }
                    else
                    {
                        bitSize = labelMemoryData.BitSize;
                    }

                    // Type 1 stores the whole value. Types 2 and 3 first shift it right by 16 bits
                    // per word, so WordNumber 2 drops the lowest 32 bits and the word at that
                    // position comes first.
                    if (1 == monitorType)
                    {
                        isSucceeded = this.Controller.BinaryWatchCtrl.GetMonitorValue(labelMemoryData.LabelName, 0, ref data);
                        GetByteArrayData(data, bitSize, ref valueArray);
                        labelMemoryData.ByteList.AddRange(valueArray);
                    }
                    else if (2 == monitorType)
                    {
                        isSucceeded = this.Controller.BinaryWatchCtrl.GetMonitorValue(labelMemoryData.LabelName, 0, ref data);
                        data >>= (ushort)(labelMemoryData.WordNumber * 16);
                        GetByteArrayData(data, bitSize, ref valueArray);
                        labelMemoryData.ByteList.AddRange(valueArray);
                    }
                    else if (3 == monitorType)
                    {
                        isSucceeded = this.Controller.BinaryWatchCtrl.GetMonitorValue(labelMemoryData.LabelName, 0, ref data);
                        data >>= (ushort)(labelMemoryData.WordNumber * 16);
                        GetByteArrayData(data, bitSize, ref valueArray);
                        labelMemoryData.ByteList.AddRange(valueArray);
                    }
                    else if (4 == monitorType || 5 == monitorType)
                    {
                        // Types 4 and 5 read WordSize consecutive words starting at WordNumber,
                        // one call and two bytes each. A failed read ends the loop: with no bytes
                        // yet the result is false, otherwise true with the words read so far, for
                        // example 4 bytes when the third of four reads fails.
                        for (uint i = 0; i < labelMemoryData.WordSize; ++i)
                        {
                            isSucceeded = this.Controller.BinaryWatchCtrl.GetMonitorValue(labelMemoryData.LabelName, labelMemoryData.WordNumber + i, ref data);
                            if (isSucceeded)
                            {
                                //ワード単位で常に１６ビット固定で取得
                                GetByteArrayData(data, 16, ref valueArray);
                                labelMemoryData.ByteList.AddRange(valueArray);
                                // AddRange has already copied the bytes into ByteList, so clearing
                                // the temporary list leaves them in place.
                                valueArray.Clear();
                            }
                            else
                            {
                                //一つも取得できない場合は監視失敗とする
                                if (0 >= labelMemoryData.ByteList.Count)
                                {
                                    break;
                                }
                                isSucceeded = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        isSucceeded = false;
                    }
                }
            }
            return isSucceeded;
	    }
        
        /// <summary>
        /// データバイト配列取得処理
        /// </summary>
        /// <param name="value">取得データ</param>
        /// <param name="bitSize">ビットサイズ</param>
        /// <param name="byteArray">結果格納バイト配列</param>
	    public virtual void GetByteArrayData(ulong value, uint bitSize, ref List<byte> byteArray)
	    {
            // Allocates a new list and fills it least-significant byte first with ceil(bitSize /
            // 8) bytes: 0x1234 with bitSize 16 gives 0x34, 0x12, and bitSize 12 also gives two
            // bytes; higher bits are dropped.
            byteArray = new List<byte>();

            int size = 0;
            size = (int)Math.Ceiling(bitSize / 8d);

            for(int i=0; i < size ; ++i)
            {
                byte data = (byte)(value & 0xFF);
                byteArray.Add(data);
                value >>= 8;
            }
	    }

        /// <summary>
        /// カラム位置からカラム種別を設定する。
        /// </summary>
        /// <param name="colIndex">GIRD上の列インデックス</param>
        /// <returns>カラム種別</returns>
        public int GetColType(int colIndex)
        {
            // Tests run memory, number, comment, text in that order and the first match wins; -1
            // means none of the four kinds.
            int colType = -1;
            if (this.IsMemoryCol(colIndex))
            {
                colType = ColType.MemoryCol;
            }
            else if (this.IsNumberCol(colIndex))
            {
                colType = ColType.NumberCol;
            }
            else if (this.IsCommentCol(colIndex))
            {
                colType = ColType.CommentCol;
            }
            else if (this.IsTextCol(colIndex))
            {
                colType = ColType.TextCol;
            }
            return colType;
        }

        /// <summary>
        /// CellLabelInfoからカラム位置をセットする。
        /// </summary>
        /// <param name="cellLabelInfo">CellLabelInfo</param>
        /// <param name="colType">カラム種別</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="colIndex">列位置</param>
        public virtual void LabelToRowCol(CellLabelInfo cellLabelInfo, int colType, ref int rowIndex, ref int colIndex)
        {
            // Inverse of the cell lookups: the mapper's zero-based row and memory-relative column
            // are shifted into grid coordinates. Mapper row 0, column 3 with memory starting at
            // column 2 becomes grid row 1, column 5.
            this.Mapper.CnvCellLabelToIndex(cellLabelInfo, ref rowIndex, ref colIndex);

            rowIndex = rowIndex + 1;
            colIndex = colIndex + this.GetColTypeMemoryData();
        }

        /// <summary>
        /// メモリデータキャッシュ準備の可否判定
        /// </summary>
        /// <param name="labelMemoryData">ラベルメモリデータ</param>
        /// <returns>判定結果</returns>
        private bool CheckUseMemoryCache(LabelMemoryData labelMemoryData)
        {
            bool result = false;
            // With no cache yet the result is false, forcing a read. BitOffset is not compared, so
            // cells that differ only in bit position share one read.
            if (null != m_memoryDataCache)
            {
                if (labelMemoryData.LabelName == m_memoryDataCache.LabelName &&
                    labelMemoryData.BitSize == m_memoryDataCache.BitSize &&
                    labelMemoryData.WordNumber == m_memoryDataCache.WordNumber)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ラベルをControlerから再取得してデータを再構築する。
        /// </summary>
        /// <returns>成否</returns>
        public bool ReloadLabelInfo()
        {
            // Reapplies the mapper's current label list, which rebuilds the columns and repaints
            // through RefreshMemoryData(true).
            return ApplyLabelInfo(this.Mapper.LabelInfoList);
        }

        /// <summary>
        /// ラベル情報をエディターに反映させる
        /// </summary>
        /// <param name="labelInfoList">ラベル情報リスト</param>
        /// <returns>成否</returns>
        public virtual bool ApplyLabelInfo(List<LabelInfo> labelInfoList)
        {
            // The mapper takes the new list before the column format is rebuilt; the result is
            // whatever RefreshMemoryData(true) returns.
            this.Mapper.LabelInfoList = labelInfoList;
            return this.RefreshMemoryData(true);
        }

        /// <summary>
        /// 編集グリッドの情報を更新する。
        /// </summary>
        /// <param name="reload">編集グリッド情報を再生成するか判定するフラグ（true:再編集、false：編集しない）</param>
        /// <returns>成否</returns>
        public virtual bool RefreshMemoryData(bool reload)
        {
            // With reload, the derived ResetColumnFormat rebuilds the columns first. In both cases
            // Refresh repaints, and the repaint re-queries cells so memory is read again; this
            // implementation returns true.
            if (reload)
            {
                //編集グリッド情報を再作成
                this.ResetColumnFormat();
            }

            //編集グリッドを更新
            this.Refresh();
            return true;
        }

        /// <summary>
        /// Empty by default; derived grids may override it.
        /// </summary>
        protected virtual void SetColSize()
        {
        }

        /// <summary>
        /// セルラベル情報を生成する
        /// </summary>
        /// <param name="rowIndex">列位置</param>
        /// <param name="colIndex">行位置</param>
        /// <returns>セルラベル情報</returns>
        public virtual CellLabelInfo CreateCellLabelInfo(int rowIndex, int colIndex)
        {
            // Passes the mapper's zero-based row through; overriding it also changes the lookup
            // CheckNumberCellDisabled uses.
            return this.Mapper.CreateCellLabelInfo(rowIndex, colIndex);
        }

        /// <summary>
        /// ラベルメモリデータの生成
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="colIndex">列インデックス</param>
        /// <returns>ラベルメモリデータ</returns>
	    public virtual LabelMemoryData CreateLabelMemoryData(int rowIndex, int colIndex)
	    {
            LabelMemoryData labelMemoryData = null;
            CellLabelInfo cellLabelInfo = null;
            bool isMemoryCol = this.IsMemoryCol(colIndex);
            bool isNumberCol = this.IsNumberCol(colIndex);

            rowIndex--;//Rowインデックスを編集グリッドの値からデータ上のインデックスに変換する

            // Memory columns become relative to the first memory column. Every other column, the
            // number column included, uses the first label column of the line, so a number cell
            // reads the value that starts at its row's first label.
            if (isMemoryCol)
            {
                colIndex -= GetColTypeMemoryData();
            }
            else
            {
                colIndex = this.Mapper.GetFirstLabelColInLine();
            }
            cellLabelInfo = this.Mapper.CreateCellLabelInfo(rowIndex, colIndex );

            if (null != cellLabelInfo)
            {
                // isNumberCol decides the read size: the number column reads a whole data value,
                // other columns a single cell.
                labelMemoryData = this.ConvertLabelMemoryData(cellLabelInfo, isNumberCol);
            }

            return labelMemoryData;
	    }

        /// <summary>
        /// セルラベル情報をラベルメモリ情報に変換する
        /// </summary>
        /// <param name="cellLabelInfo">セルラベル情報</param>
        /// <param name="isNumberCol">番号列の判定（true:番号列、false:データ列）</param>
        /// <returns>ラベルメモリ情報</returns>
        public LabelMemoryData ConvertLabelMemoryData(CellLabelInfo cellLabelInfo, bool isNumberCol)
        {
            LabelMemoryData labelMemoryData = null;
            if (null != cellLabelInfo)
            {
                labelMemoryData = new LabelMemoryData();
                labelMemoryData.LabelName = cellLabelInfo.LabelName;
                labelMemoryData.BitOffset = cellLabelInfo.BitNumber;
                labelMemoryData.WordNumber = cellLabelInfo.WordNumber;
                labelMemoryData.BitSize = (uint)this.Mapper.CellBits;
                labelMemoryData.WordSize = (uint)this.Mapper.CellWords;

                // The number column reads DataTypeWords words and DataTypeWords*16 bits, for
                // example 2 words and 32 bits; other columns keep the mapper's CellWords and
                // CellBits.
                if(isNumberCol)
                {
                    labelMemoryData.WordSize = (uint)this.Mapper.DataTypeWords;
                    labelMemoryData.BitSize = (uint)(this.Mapper.DataTypeWords * 16);
                }
                else
                {
                    labelMemoryData.WordSize = (uint)this.Mapper.CellWords;
                    labelMemoryData.BitSize = (uint)this.Mapper.CellBits;
                }
            }
            return labelMemoryData;
        }

        /// <summary>
        /// すべて選択処理
        /// </summary>
        /// <returns>成否</returns>
        public bool EditSelectAll()
        {
            // Resets the stored anchors to 0 and clears the selection, then selects every memory
            // cell from row 1 to the mapper's last row.
            this.ClearSelectionPos();
            this.Selections.Clear();

            this.Selections.SelectRange(GridRangeInfo.Cells(1, this.GetColTypeMemoryData(), this.Mapper.GetRowCount(), this.GetColTypeEndMemoryData()), true);

            // A current cell outside the memory block is moved into it, at the top visible row and
            // the first memory column.
            if (!this.IsMemoryCol(this.CurrentCell.ColIndex))
            {
                this.CurrentCell.MoveTo(this.TopRowIndex, this.GetColTypeMemoryData());
            }
            return true;
        }

        /// <summary>
        /// フォント情報の再取得処理
        /// </summary>
        /// <returns>成否</returns>
        protected bool ReloadFontInfo()
        {
            FontInfo fontInfo;
            // On failure the existing font stays in use and false is returned.
            if (!this.Controller.DataAdapter.GetFontInfo(out fontInfo))
            {
                return false;
            }

            // The previous GridFontInfo, created by an earlier reload, is disposed before it is
            // replaced.
            if (null != this.m_gridFontInfo)
            {
                this.m_gridFontInfo.Dispose();
                this.m_gridFontInfo = null;
            }
            this.m_gridFontInfo = new GridFontInfo(fontInfo.Font);

            // Row heights are reapplied only once the new font is in place.
            this.ApplyDefaultRowHight();

            return true;
        }
        
        /// <summary>
        /// ラベルコメントを更新する
        /// </summary>
        /// <param name="updateAll">全更新かを示すフラグ（TRUE:全更新 FALSE:コメントが格納されていないラベルのみ更新）</param>
        public void UpdateLabelComment(bool updateAll)
        {
            foreach(LabelInfo labelInfo in this.Mapper.LabelInfoList)
            {
                // With updateAll false, only labels without a comment are filled, each getting a
                // new CommentInfo. With true every label is fetched again and must already have a
                // Comment, since its fields are written directly.
                if(!updateAll)
                {
                    if(null != labelInfo.Comment)
                    {
                        continue;
                    }
                    labelInfo.Comment = new CommentInfo();
                }

                string labelComment = "";
                string labelCommentFromRowData = "";
                CommentInfo comment;

                // .Nの場合は、NodeCommentを取得しない
                if (this.CheckLabelCommentFromLabelName(labelInfo.LabelName))
                {
                    // The row-data comment is a fallback: empty if it cannot be read, and used
                    // only when GetLabelComment returns an empty string.
                    if (!this.Controller.DataAdapter.GetLabelCommentFromRowData(labelInfo.LabelID, labelInfo.LabelName, ref labelCommentFromRowData))
                    {
                        labelCommentFromRowData = "";
                    }

                    labelComment = this.Controller.DataAdapter.GetLabelComment(labelInfo.LabelID, labelInfo.LabelName);
                    if ("" == labelComment)
                    {
                        labelComment = labelCommentFromRowData;
                    }

                    labelInfo.Comment.CommentString = labelComment;

                    // Bit-indexed labels also get 16 per-bit comments, looked up under the label
                    // name plus a hexadecimal suffix from .0 to .F and stored in index order for
                    // GetBitIndexLabelComment.
                    if (labelInfo.IsBitIndex)
                    {
                        //ビットインデックスコメント情報を取得する
                        labelInfo.Comment.BitIndexCommentString = new List<string>();
                        for (int nIndex = 0; nIndex <= 0x0F; nIndex++)
                        {
                            string str = "";
                            string bitIndexLabelName = labelInfo.LabelName + "." + nIndex.ToString("X"); 
                            str = this.Controller.DataAdapter.GetLabelComment(labelInfo.LabelID, bitIndexLabelName);
                            labelInfo.Comment.BitIndexCommentString.Add(str);
                        }
                    }
                }
                else
                {
                    // Labels ending in .N skip every lookup; their existing comment, if any, is
                    // still passed on below.
                    labelComment = "";
                }

                // The controller receives a copy with its own bit list, so later changes to the
                // label's CommentInfo do not alter what the controller holds.
                comment = new CommentInfo();
                comment.CommentString = labelInfo.Comment.CommentString;
                if (null != labelInfo.Comment.BitIndexCommentString)
                {
                    comment.BitIndexCommentString = new List<string>(labelInfo.Comment.BitIndexCommentString);
                }

                this.Controller.BinaryWatchCtrl.SetCommentInfo(labelInfo.LabelName, comment);
            }
        }

        /// <summary>
        /// [.N]で元から終わっていないかを確認  TRUE：終わっていない　FALSE:終わっている
        /// </summary>
        /// <param name="arrayOffset">ARRAYOFFSET情報</param>
        /// <returns>確認結果</returns>
        public bool CheckLabelCommentFromLabelName(string arrayOffset)
        {
            bool result = true;
            int nStringLength = arrayOffset.Length;
            // Only the last two characters are compared: ARR.N gives false, while ARR.NX or a
            // one-character name gives true.
            string arrayOffsetInfo = (2 <= nStringLength) ? arrayOffset.Substring(nStringLength - 2) : arrayOffset;

            if (".N" == arrayOffsetInfo)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージリソースの開放を行うかの判定</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components and also the Controller passed to InitializeEditor,
            // which this control disposes; Controller is then nulled, so OnQueryCellInfo stops
            // producing cells.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
	        if (disposing && (this.Controller != null))
	        {
				this.Controller.Dispose();
				this.Controller = null;
	        }
			
        	base.Dispose(disposing);
		}

        #region Component Designer generated code

        /// <summary>
        /// コンポーネント初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryGridControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "Collapsed.bmp");
            this.imageList1.Images.SetKeyName(1, "Expanded.bmp");
            this.BackColor2 = System.Drawing.Color.AliceBlue;
            this.UseRightToLeftCompatibleTextBox = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

            this.Model.Options.ControllerOptions = GridControllerOptions.ClickCells
                | GridControllerOptions.DragSelectRowOrColumn
                | GridControllerOptions.OleDropTarget
                | GridControllerOptions.ResizeCells
                | GridControllerOptions.SelectCells
                | GridControllerOptions.ExcelLikeSelection;
        }
        #endregion
	        
	    #endregion

	    #endregion

	}
}
