/*
 * Wraps a WinForms DataGridView as a fixed-size sheet addressed by 1-based column and row numbers.
 * Every public method turns these into 0-based grid indices by subtracting one, and every callback
 * turns them back by adding one. Callers first pick a working cell or range with SetCol and
 * SetRow, optionally widened with SetCol2 and SetRow2; the type, colour, read-only and combo-box
 * methods then act on that shared selection rather than on explicit arguments. A button cell keeps
 * two prebuilt cell objects, one for enabled and one for disabled, in a three-dimensional table,
 * and SetButtonEnable swaps one of them into the grid. Title rectangles passed to SetPaintTitle
 * are made read-only and painted over the cells on each Paint event, while edit start and end
 * handlers compare the cell value before and after editing to decide what to report through the
 * registered callbacks.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{

	public class CSpreadSheet : DataGridView
	{

		/// <summary>
		/// Indexes the third dimension of m_tblCellClass; COUNT is not a state but the size of that
		/// dimension, so it must stay the last member.
		/// </summary>
		private enum CELL_ENABLE_CLASS
		{
			ENABLE,		//!< 使用可能
			DISABLE,	//!< 使用不可能

			COUNT,
		}


		/// <summary>
		/// Callback signatures stored by the Set...Method functions; every col and row argument
		/// arrives 1-based because the handlers add one to the grid's 0-based indices.
		/// </summary>
		public delegate void CellContentClickMethod(int col, int row);
		/// <summary>
		/// sMode is 1 when reported at edit start and 0 at edit end; bChangeMade is true only at
		/// edit end, when the text differs from the value buffered at edit start.
		/// </summary>
		public delegate void CellValidatingMethod(int col, int row, short sMode, bool bChangeMade);
		/// <summary>
		/// SelChange carries the position of the chosen item in the combo box list, or -1 when the
		/// value is not found in the list.
		/// </summary>
		public delegate void CellValueChangedMethod(int col, int row, short SelChange);
		public delegate void SelectionChangedMethod(int col, int row);

		/// <summary>
		/// Each stays null until its setter is called, and every handler checks for null before
		/// invoking, so an unregistered callback is simply skipped.
		/// </summary>
		private SelectionChangedMethod selectionChangedMethod;
		private CellContentClickMethod cellContentClickMethod;
		private CellValueChangedMethod cellValueChangedMethod;
		private CellValidatingMethod   cellValidatingMethod;


		/// <summary>
		/// One title rectangle: x1,y1 and x2,y2 are 1-based, inclusive cell coordinates of its
		/// corners, and both colours use the byte layout read by the ARGB_ helpers.
		/// </summary>
		public struct DISPLAY_PAINT_TITLE
		{
			public int					x1;				//!< DataGridView矩形左上隅の開始位置(横)
			public int					y1;				//!< DataGridView矩形左上隅の開始位置(縦)
			public int					x2;				//!< DataGridView矩形右下隅の終了位置(横)
			public int					y2;				//!< DataGridView矩形右下隅の終了位置(縦)
			public uint					foreColor;		//!< 文字色
			public uint					backColor;		//!< 背景色
			public string				text;			//!< 文字
		};


		public void ASSERT(bool p)
		{
		}

		public void ASSERT(bool p, string s)
		{
		}

		//! @param  color   INT_32のうち24ビット利用。
		//! @retval R
		private int ARGB_R(uint color)
		{
			// The lowest byte is red, the next is green and bits 16-23 are blue, so 0x00FF8000
			// gives red 0x00, green 0x80 and blue 0xFF; bits 24-31 are ignored and alpha is always
			// 255, so every colour built here is opaque.
			return (int)(color & 0x000000FF);
		}
		//! @param  color   INT_32のうち24ビット利用。
		//! @retval G
		private int ARGB_G(uint color)
		{
			return (int)((color & 0x0000FF00) >> 8);
		}
		//! @param  color   INT_32のうち24ビット利用。
		//! @retval B
		private int ARGB_B(uint color)
		{
			return (int)((color & 0x00FF0000) >> 16);
		}

		private int ARGB_A(uint color)
		{
			return (255);
		}

		private int GetCol(int col)
		{
			// Converts a 1-based public column number to a 0-based grid index, as GetRow does for
			// rows; passing 0 yields -1, which is outside the grid.
			return (col - 1);
		}

		private int GetRow(int row)
		{
			return (row - 1);
		}



		/// <summary>
		/// Columns whose 0-based index is below this count are ignored by the content-click and
		/// end-edit handlers; with 1, that is public column 1.
		/// </summary>
		private int					m_iFixedColCount = 1;
		/// <summary>
		/// The four selection fields hold 1-based numbers exactly as passed to SetCol and SetRow;
		/// they are converted only where they are used.
		/// </summary>
		private int					m_SelectColStart;                              //!< 矩形左上隅のカラム位置
		private int					m_SelectColEnd;                                //!< 矩形右下隅のカラム位置
		private int					m_SelectRowStart;                              //!< 矩形左上隅のロー位置
		private int					m_SelectRowEnd;                                //!< 矩形右下隅のロー位置
		/// <summary>
		/// Both default colours are applied only when SetCellType replaces a cell; until set they
		/// are 0, which converts to opaque black.
		/// </summary>
		private uint				m_uiDefaultForeColor;                          //!< 新規セル挿入時の前景色
		private uint				m_uiDefaultBackColor;                          //!< 新規セル挿入時の背景色
		/// <summary>
		/// Stays null until SetPaintTitle runs; the Paint handler substitutes an empty list for
		/// null.
		/// </summary>
		private List<DISPLAY_PAINT_TITLE> m_tblPaintTitle;	                       //!< DataGridView矩形の文字書き込み配列
		/// <summary>
		/// Dimensions are [col, row, ENABLE or DISABLE], 0-based; entries stay null except at cells
		/// made into buttons by SetCellType, so every method that reads this table needs a button
		/// cell at that position.
		/// </summary>
		private DataGridViewCell[,,]  m_tblCellClass;                              //!< DataGridViewセルの配列(CELL_DISABLEのみ)
		/// <summary>
		/// Holds the value a text or combo cell had when editing began, for comparison at edit end;
		/// reset to an empty string after each end.
		/// </summary>
		private string				m_bufCellValue = "";


		//! @param  maxCol  設定可能なカラム数
		//! @param  maxRow  設定可能なロー数
		public CSpreadSheet(int maxCol, int maxRow, TabPage parent, System.Drawing.Rectangle margin)
		{
			// ColumnCount becomes maxCol - 1 while RowCount becomes maxRow, because SetMaxRows
			// adds one back: maxCol 5 and maxRow 10 give 4 columns and 10 rows. The cell table is
			// sized maxCol by maxRow, so it covers every grid index.
			SetMaxCols(GetCol(maxCol));
			SetMaxRows(GetRow(maxRow));
			m_tblCellClass = new DataGridViewCell[maxCol, maxRow, (int)CELL_ENABLE_CLASS.COUNT];

			// 親クラスにセットした後ウインドウを表示
			parent.Controls.Add(this);
			// The parent's size is taken with the origin reset to 0,0, so the next two lines leave
			// the height unchanged and shrink the width by 2.
			Rectangle clientRect = parent.Bounds;
			clientRect.Location = new System.Drawing.Point(0, 0);
			clientRect.Height += clientRect.Location.Y;
			clientRect.Width += (clientRect.Location.X - 2);

			// A non-empty margin moves the sheet by its Left and Top, sets the height to
			// margin.Height minus 8 and subtracts margin.Width from the width; a 400x300 parent
			// with margin (10, 20, 50, 200) gives a sheet at (10, 20) that is 348 wide and 192
			// high.
			if (System.Drawing.Rectangle.Empty != margin)
			{
				clientRect.Y += margin.Top;
				clientRect.X += margin.Left;
				clientRect.Height -= ((clientRect.Height - margin.Height) + 8);
				clientRect.Width -= (margin.Width);
			}

			Bounds = clientRect;

			// With row headers hidden, grid column index 0 is the first visible column, and
			// blocking user-added rows keeps the row count at what SetMaxRows set.
			RowHeadersVisible = false;                                 
			AllowUserToResizeRows = false;
			AllowUserToAddRows = false;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Header colours from SetHeaderForeColor and SetHeaderBackColor show only because
			// themed header drawing is off.
			EnableHeadersVisualStyles = false;                          // Windowsのテーマのヘッダ作成機能を無効化
			CellBorderStyle = DataGridViewCellBorderStyle.Single;
            // Tab moves focus out of the grid to the next control instead of to the next cell.
            StandardTab = true;
            // With no scroll bars and columns filling the width, a row only stays reachable if it
            // fits inside the bounds computed above.
            ScrollBars = ScrollBars.None;                              // スクロールバーの表示状態
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			TabIndex = 0;

			BackgroundColor = Color.White;
			DoubleBuffered = true;

			// Handlers are attached once here; the public setters only store the callbacks that
			// these handlers forward to.
			CellClick += new DataGridViewCellEventHandler(this.dataGridView_CellClick);
			CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
			Paint += new PaintEventHandler(this.dataGridView_Paint);
			RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.DataGridView_RowPrePaint);
			SelectionChanged += new EventHandler(this.DataGridView_SelectionChanged);
			CellContentClick += new DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
			CellBeginEdit += new DataGridViewCellCancelEventHandler(this.DataGridView_CellBeginEdit);
			CellEndEdit += new DataGridViewCellEventHandler(this.DataGridView_CellEndEdit);
		}


		/// <summary>
		/// Registering again replaces the earlier callback, and passing null turns that
		/// notification off; the three setters below work the same way.
		/// </summary>
		public void SetSelectionChangedMethod(SelectionChangedMethod method)
		{
			selectionChangedMethod = method;
		}

		public void SetCellContentClickMethod(CellContentClickMethod method)
		{
			cellContentClickMethod = method;
		}

		public void SetCellValueChangedMethod(CellValueChangedMethod method)
		{
			cellValueChangedMethod = method;
		}

		public void SetCellValidatingMethod(CellValidatingMethod method)
		{
			cellValidatingMethod = method;
		}


		//! @param  color   INT_32のうち24ビット利用。上位8ビットは0x00である必要あり。
		public void SetDefaultForeColor(uint color)
		{
			// Only stored; it affects cells created by later SetCellType calls, not existing
			// cells.
			m_uiDefaultForeColor = color;
		}

		//! @param  color   INT_32のうち24ビット利用。上位8ビットは0x00である必要あり。
		public void SetDefaultBackColor(uint color)
		{
			m_uiDefaultBackColor = color;
		}

		//! 列ヘッダ高さ
		//! @param  height  高さ(pixel)
		public void SetHeaderHeight(int height)
		{
			ColumnHeadersHeight = height;
		}

		//! 列ヘッダ文字色
		//! @param  color   INT_32のうち24ビット利用。上位8ビットは0x00である必要あり。
		public void SetHeaderForeColor(uint color)
		{
			// Set on the default header style, so the colour applies to every column header at
			// once.
			ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! 列ヘッダ背景色
		//! @param  color   INT_32のうち24ビット利用。上位8ビットは0x00である必要あり。
		public void SetHeaderBackColor(uint color)
		{
			ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! 行高さ
		//! @param  height  高さ(pixel)
		public void SetCellHeight(int height)
		{
			//! 行が複数ある場合は注意すること。
			foreach (DataGridViewRow dr in Rows)
			{
				// Only rows present now are resized; rows added afterwards by SetMaxRows keep the
				// grid's default height.
				dr.Height = height;
			}
		}

		//! 文字
		//! @param  arrayTable  矩形のテーブル
		public void SetPaintTitle(List<DISPLAY_PAINT_TITLE> arrayTable)
		{
			// The list is copied, so later changes to the caller's list are not painted. Every
			// cell inside each rectangle, x1 to x2 and y1 to y2 inclusive, becomes read-only so it
			// cannot be edited under the painted title, and GetCellType then reports a text cell
			// there as static.
			m_tblPaintTitle = new List<DISPLAY_PAINT_TITLE>(arrayTable);
			foreach (DISPLAY_PAINT_TITLE arg in m_tblPaintTitle)
			{
				for (int col = GetCol(arg.x1); col <= GetCol(arg.x2); col++)
				{
					for (int row = GetRow(arg.y1); row <= GetRow(arg.y2); row++)
					{
						this[col,row].ReadOnly = true;			//無効にするとセル配色が禁止色になる。
					}
				}
			}
		}

		//! 線カラー
		//! @param  color   INT_32のうち24ビット利用。上位8ビットは0x00である必要あり。
		public void SetLineColor(uint color)
		{
			GridColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! ヘッダ属性の変更(引数で渡ってくる数値は、1始まり。0ではないので注意)
		//! @param  col     変更するカラム位置の前位置
		//! @param  text    ヘッダ文字列
		//! @note           ※１２６文字までです
		public void SetHeaderAttr(int col, string text)
		{
			// Sorting is turned off so a header click never reorders rows, which would move data
			// away from the fixed row numbers every other method addresses.
			Columns[GetCol(col)].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[GetCol(col)].HeaderCell.Value = text;
		}

		//! ヘッダ属性の変更
		//! @param  col     変更するカラム位置の前位置
		//! @param  width   カラムの横幅
		//! @param  text    ヘッダ文字列
		//! @note           ※１２６文字までです
		public void SetHeaderAttr(int col, int width, string text)
		{
			Columns[GetCol(col)].Width = width;
			Columns[GetCol(col)].SortMode = DataGridViewColumnSortMode.NotSortable;
			Columns[GetCol(col)].HeaderCell.Value = text;
		}

		//! セル文字指定
		//! @param  col     設定するカラム位置
		//! @param  row     設定するロー位置
		//! @param  text    文字列
		//! @note           ※１２６文字までです
		public void SetText(int col, int row, string text, bool copy = false)
		{
			// With copy set, the text also goes into both stored button variants, so it is only
			// valid where SetCellType made a button; the text then stays the same whichever
			// variant SetButtonEnable puts into the grid.
			this[GetCol(col), GetRow(row)].Value = text;

			if(copy)
			{
				m_tblCellClass[GetCol(col), GetRow(row), (int)CELL_ENABLE_CLASS.ENABLE    ].Value = text;
				m_tblCellClass[GetCol(col), GetRow(row), (int)CELL_ENABLE_CLASS.DISABLE ].Value = text;
			}
		}


		//! セル文字取得
		//! @param  col     設定するカラム位置
		//! @param  row     設定するロー位置
		public string GetText(int col, int row)
		{
			// A cell that never received a value returns an empty string rather than null.
			if (this[GetCol(col), GetRow(row)].Value == null)
			{
				return "";
			}
			return (this[GetCol(col), GetRow(row)].Value.ToString());
		}

		/// <summary>
		/// Only this value is handled; any other alignment leaves the cell unchanged.
		/// </summary>
		public const int TypeHAlignCenter = 2;

		//! セル文字水平方法
		//! @param  alignment   文字列の方法
		public void SetTypeHAlign(int alignment)
		{
			if (TypeHAlignCenter == alignment)
			{
				// Acts on the selection's start cell only; both indices pass through the same
				// minus-one conversion.
				this[GetCol(m_SelectColStart), GetCol(m_SelectRowStart)].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}

		}

		/// <summary>
		/// Numeric codes accepted by SetCellType and returned by GetCellType.
		/// </summary>
		public const int CellTypeEdit = 1;
		public const int CellTypeStaticText = 5;
		public const int CellTypeButton = 7;
		public const int CellTypeComboBox = 8;
		
		//! 再描画の設定
		//! @param  redraw  再描画の設定(TRUE=再描画 / FALSE=固定)
		public void SetReDraw(bool redraw)
		{
			// Calls must be paired: each false suspends layout and a later true resumes it.
			if (false == redraw)
			{
				SuspendLayout();
			}
			else
			{
				ResumeLayout();
			}
		}

		//! 作業中のカラム位置を設定
		//! @param  col     カラム位置
		//! @note           seCol=他 seCol2=最後のカラムが実行される
		public void SetCol(int col)
		{
			// Resets the end to the same column, so SetCol2 must follow SetCol to form a range;
			// SetCol(2) then SetCol2(4) covers columns 2 to 4.
			m_SelectColStart = col;
			m_SelectColEnd   = col;
		}

		//! 作業中のカラム位置を設定
		//! @param  col     カラム位置
		//! @note           seCol=他 seCol2=最後のカラムが実行される
		public void SetCol2(int col)
		{
			m_SelectColEnd = col;
		}

		//! 作業中のロー位置を設定
		//! @param  row     ロー位置
		//! @note           seRow=他 seRow2=最後のローが実行される
		public void SetRow(int row)
		{
			// Resets the end row too, so SetRow2 must follow SetRow; SetRow(3) then SetRow2(5)
			// covers rows 3 to 5.
			m_SelectRowStart = row;
			m_SelectRowEnd   = row;
		}

		//! 作業中のロー位置を設定
		//! @param  row     ロー位置
		//! @note           seRow=他 seRow2=最後のローが実行される
		public void SetRow2(int row)
		{
			m_SelectRowEnd = row;
		}

		//! 表示非表示を変更
		//! @param  visible TRUE=表示 / FALSE=非表示
		public void SetRowHidden(bool visible)
		{
			// true shows and false hides the row; only the selection's start row is changed,
			// whatever SetRow2 set.
			Rows[GetRow(m_SelectRowStart)].Visible = visible;
		}

		//! 最大カラム入力数
		//! @param  col     最大値をセットする
		public void SetMaxCols(int col)
		{
			ColumnCount = col;
		}

		//! 最大ロー入力数
		//! @param  row     最大値をセットする
		public void SetMaxRows(int row)
		{
			// Creates one more row than requested, so GetMaxRows returns n + 1 after
			// SetMaxRows(n); the constructor relies on this to end up with maxRow rows.
			RowCount = row + 1;
		}

		//! 最大カラム入力数取得
		public int GetMaxCols()
		{
			return (ColumnCount);
		}

		//! 最大ロー入力数取得
		public int GetMaxRows()
		{
			return (RowCount);
		}

		//! セルタイプを変更する
		//! @param  cellType    セルのタイプ
		public void SetCellType(int cellType)
		{
			// Every case puts a new cell object into the grid at the selection's start, so earlier
			// settings on that cell are lost; the default colours are copied into the selection
			// colours so a selected cell looks the same as an unselected one.
			switch (cellType)
			{
			case CellTypeEdit:			//!< 編集セル
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] = new DataGridViewTextBoxCell();
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].ReadOnly = false;
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor = Color.FromArgb(ARGB_A(m_uiDefaultForeColor), ARGB_R(m_uiDefaultForeColor), ARGB_G(m_uiDefaultForeColor), ARGB_B(m_uiDefaultForeColor));
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor = Color.FromArgb(ARGB_A(m_uiDefaultBackColor), ARGB_R(m_uiDefaultBackColor), ARGB_G(m_uiDefaultBackColor), ARGB_B(m_uiDefaultBackColor));
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionForeColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor;
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionBackColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor;
				break;
			case CellTypeStaticText:	//!< 固定セル
				// Static text is the only case that carries the old value across; the cast
				// requires that value to be a string or null.
				String strTmp = (string)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Value;
				if (strTmp == null) strTmp = "";
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] = new DataGridViewTextBoxCell();
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].ReadOnly = true;
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor = Color.FromArgb(ARGB_A(m_uiDefaultForeColor), ARGB_R(m_uiDefaultForeColor), ARGB_G(m_uiDefaultForeColor), ARGB_B(m_uiDefaultForeColor));
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor = Color.FromArgb(ARGB_A(m_uiDefaultBackColor), ARGB_R(m_uiDefaultBackColor), ARGB_G(m_uiDefaultBackColor), ARGB_B(m_uiDefaultBackColor));
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionForeColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor;
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionBackColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor;
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Value = strTmp;
				break;
			case CellTypeButton:		//!< ボタンセル
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] = new DataGridViewButtonCell();
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].ReadOnly = false;					// ボタンは入力禁止にしない
				((DataGridViewButtonCell)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)]).FlatStyle = FlatStyle.Flat;
				// The new button itself is stored as the enabled variant, while a separate text
				// box with centred, grey styling is built as the disabled variant; SetButtonEnable
				// later swaps between these two objects.
				m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.ENABLE   ] = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)];
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor = Color.FromArgb(ARGB_A(m_uiDefaultForeColor), ARGB_R(m_uiDefaultForeColor), ARGB_G(m_uiDefaultForeColor), ARGB_B(m_uiDefaultForeColor));
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor = Color.FromArgb(ARGB_A(m_uiDefaultBackColor), ARGB_R(m_uiDefaultBackColor), ARGB_G(m_uiDefaultBackColor), ARGB_B(m_uiDefaultBackColor));
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionForeColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor;
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionBackColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor;
				m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.DISABLE] = new DataGridViewTextBoxCell();
				m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.DISABLE].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.DISABLE].Style.ForeColor = Color.LightSkyBlue;
                m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.DISABLE].Style.BackColor = Color.Gray;
				break;
			case CellTypeComboBox:		//!< コンボボックスセル
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] = new DataGridViewComboBoxCell();
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].ReadOnly = false;
				((DataGridViewComboBoxCell)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)]).FlatStyle = FlatStyle.Popup;
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor = Color.FromArgb(ARGB_A(m_uiDefaultForeColor), ARGB_R(m_uiDefaultForeColor), ARGB_G(m_uiDefaultForeColor), ARGB_B(m_uiDefaultForeColor));
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor = Color.FromArgb(ARGB_A(m_uiDefaultBackColor), ARGB_R(m_uiDefaultBackColor), ARGB_G(m_uiDefaultBackColor), ARGB_B(m_uiDefaultBackColor));
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionForeColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor;
                this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.SelectionBackColor = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor;
				break;
			default:
				// An unknown code leaves the cell as it was.
				ASSERT(false, "cellType=" + cellType.ToString());
				break;
			}
		}

		//! 編集禁止
		//! @param  readOnly TRUE=編集禁止 / FALSE=編集可
		public void SetReadOnly(bool readOnly)
		{
			// Walks the inclusive range from the start to the end of the selection; if an end is
			// below its start, the loop does not run.
			for (int col = GetCol(m_SelectColStart); col <= GetCol(m_SelectColEnd); col++)
			{
				for (int row = GetRow(m_SelectRowStart); row <= GetRow(m_SelectRowEnd); row++)
				{
					this[col,row].ReadOnly = readOnly;
				}
			}
		}

		//! セルタイプを取得する
		public int GetCellType()
		{
			// The type name decides the category, and for text boxes the ReadOnly flag separates
			// edit from static text, so SetReadOnly or SetPaintTitle changes the type reported
			// here.
			Type celltype = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].GetType();
			if (celltype.Name.Contains("DataGridViewTextBoxCell"))
			{
				if (false == this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].ReadOnly)
				{
					return (CellTypeEdit);
				}
				else
				{
					return (CellTypeStaticText);
				}
			}
			else if (celltype.Name.Contains("DataGridViewButtonCell"))
			{
				return (CellTypeButton);

			}
			else if (celltype.Name.Contains("DataGridViewComboBoxCell"))
			{
				return (CellTypeComboBox);

			}
			ASSERT(false, "CellType=" + celltype.Name.ToString());
			// 0 matches none of the CellType constants and marks an unrecognised cell.
			return (0);
		}

		//! セル書き込み文字色
		//! @param  col     カラム位置
		//! @param  row     ロー位置
		//! @param  color   文字色指定 (RGB(a,b,c))
		//! @note           便利なように(RGB)でセットすると逆転して書き込むので注意!!
		public void SetForeColor(int col, int row, uint color)
		{
			// The selection colour is set too, so the text keeps its colour while the cell is
			// selected.
			this[GetCol(col), GetRow(row)].Style.ForeColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
			this[GetCol(col), GetRow(row)].Style.SelectionForeColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! セル書き込み文字色
		//! @param  color   文字色指定 (RGB(a,b,c))
		//! @note           便利なように(RGB)でセットすると逆転して書き込むので注意!!
		public void SetForeColor(uint p1)
		{
			for (int col = GetCol(m_SelectColStart); col <= GetCol(m_SelectColEnd); col++)
			{
				for (int row = GetRow(m_SelectRowStart); row <= GetRow(m_SelectRowEnd); row++)
				{
					this[col, row].Style.ForeColor = Color.FromArgb(ARGB_A(p1), ARGB_R(p1), ARGB_G(p1), ARGB_B(p1));
					this[col, row].Style.SelectionForeColor = Color.FromArgb(ARGB_A(p1), ARGB_R(p1), ARGB_G(p1), ARGB_B(p1));
				}
			}
		}
		//! ボタンタイプを無効化時の文字色
		//! @param  col             カラム位置
		//! @param  row             ロー位置
		//! @param  color           文字色指定 (RGB(a,b,c))
		public void SetForeColorDisable(int col, int row, uint color)
		{
			// Writes to the stored disabled variant, so the colour shows only after
			// SetButtonEnable(false); the cell must have been made a button first, or the table
			// entry is null.
			m_tblCellClass[GetCol(col), GetRow(row), (int)CELL_ENABLE_CLASS.DISABLE].Style.ForeColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
			m_tblCellClass[GetCol(col), GetRow(row), (int)CELL_ENABLE_CLASS.DISABLE].Style.SelectionForeColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! 作業中のカラム位置とロー位置の文字色を返します
		//! @retval     設定されている色
		public uint GetForeColor()
		{
			// ToArgb puts alpha in the top byte and red in bits 16-23, so the returned value does
			// not use the byte order the setters read: opaque red, set with 0x000000FF, comes back
			// as 0xFFFF0000.
			return ((uint)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.ForeColor.ToArgb());
		}


		//! セル背景色
		//! @param  col             カラム位置
		//! @param  row             ロー位置
		//! @param  color           背景色指定 (RGB(a,b,c))
		public void SetBackColor(int col, int row, uint color)
		{
			this[GetCol(col), GetRow(row)].Style.BackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
			this[GetCol(col), GetRow(row)].Style.SelectionBackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! セル背景色
		//! @param  color   背景色指定 (RGB(a,b,c))
		public void SetBackColor(uint p1)
		{
			for (int col = GetCol(m_SelectColStart); col <= GetCol(m_SelectColEnd); col++)
			{
				for (int row = GetRow(m_SelectRowStart); row <= GetRow(m_SelectRowEnd); row++)
				{
					this[col,row].Style.BackColor = Color.FromArgb(ARGB_A(p1), ARGB_R(p1), ARGB_G(p1), ARGB_B(p1));
					this[col,row].Style.SelectionBackColor = Color.FromArgb(ARGB_A(p1), ARGB_R(p1), ARGB_G(p1), ARGB_B(p1));
				}
			}
		}
		//! セル背景色
		//! @param   colStart       カラム開始位置
		//! @param   rowStart       ロー開始位置
        //! @param   colMax         カラムの最大位置
        //! @param   rowMax         ローの最大位置
		//! @param   color          背景色指定 (RGB(a,b,c))
		public void SetBackColor(int colStart, int rowStart, int colMax, int rowMax, uint color)
		{
			// Covers an inclusive rectangle given by explicit 1-based corners, leaving the stored
			// selection untouched.
			for (int col = GetCol(colStart); col <= GetCol(colMax); col++)
			{
				for (int row = GetRow(rowStart); row <= GetRow(rowMax); row++)
				{
					this[col,row].Style.BackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
					this[col,row].Style.SelectionBackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
				}
			}
		}
		//! ボタンタイプを無効化時の背景色
		//! @param  col             カラム位置
		//! @param  row             ロー位置
		//! @param  color           背景色指定 (RGB(a,b,c))
		public void SetBackColorDisable(int col, int row, uint color)
		{
			// Like SetForeColorDisable, this only shows once the disabled variant is swapped in,
			// and it needs a button cell at that position.
			m_tblCellClass[GetCol(col), GetRow(row), (int)CELL_ENABLE_CLASS.DISABLE].Style.BackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
			m_tblCellClass[GetCol(col), GetRow(row), (int)CELL_ENABLE_CLASS.DISABLE].Style.SelectionBackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! ボタンタイプの背景色
        //! @param  color   背景色指定 (RGB(a,b,c))
        //! @note           ※VisualStyleを有効にしていない必要があります
        //!                 ※FlatStyle.StandardとFlatStyle.Systemには無効
		public void SetTypeButtonColor(uint color)
		{
			ASSERT(this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] as DataGridViewButtonCell != null);
			// Changes the cell now in the grid, which after SetCellType is the enabled variant;
			// the disabled variant keeps the colour set through SetBackColorDisable.
			this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].Style.BackColor = Color.FromArgb(ARGB_A(color), ARGB_R(color), ARGB_G(color), ARGB_B(color));
		}

		//! ボタンタイプのボタン内容
		//! @param  text    ボタン内容
        //! @note           ※VisualStyleを有効にしていない必要があります
        //!                 ※FlatStyle.StandardとFlatStyle.Systemには無効
		public void SetTypeButtonText(string text)
		{
			ASSERT(this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] as DataGridViewButtonCell != null);
			((DataGridViewButtonCell)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)]).Value = text;
		}

		//! ボタン使用可能
		//! @param  enable  TRUE=可能 / FALSE=不可
        //! @note           ※VisualStyleを有効にしていない必要があります
        //!                 ※FlatStyle.StandardとFlatStyle.Systemには無効
		public void SetButtonEnable(bool enable)
		{
			if (enable)
			{
				// Enabling puts the stored button object back, with the value and style it had
				// when swapped out; disabling swaps in the text box variant and makes it
				// read-only. Both require SetCellType(CellTypeButton) on this cell first.
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] = m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.ENABLE];
			}
			else
			{
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] = m_tblCellClass[GetCol(m_SelectColStart), GetRow(m_SelectRowStart), (int)CELL_ENABLE_CLASS.DISABLE];
				this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)].ReadOnly = true;
			}
		}

		//! ブロック配色モード
		//! @param  enable  TRUE=有効 / FALSE=無効
		public void SetBlockMode(bool enable)
		{
		}

		//! コンボボックスのリスト設定
		//! @param  szText  表示文字列(タブ区切り)
		public void SetTypeComboBoxList(string szText)
		{
			// Items are appended to whatever the list already holds; "A\tB\tC" adds three items,
			// and an empty string adds one empty item.
			string[] tmp = szText.Split('\t');

			ASSERT(this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] as DataGridViewComboBoxCell != null);
			foreach (var item in tmp)
			{
				((DataGridViewComboBoxCell)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)]).Items.Add(item);
			}
		}

		//! コンボボックスでデフォルトの文字
		//! @param  selIndex    表示文字列の何番目か選択する
        //! @note               ①setComboBoxListしてから
        //!                     ②setTypeComboBoxCurSel
		public void SetTypeComboBoxCurSel(int selIndex)
		{
			// An index outside the list throws inside the try and falls back to the first item, so
			// the list must hold at least one item; that is why SetTypeComboBoxList has to come
			// first.
			DataGridViewComboBoxCell comboBox = this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] as DataGridViewComboBoxCell;
			ASSERT(this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)] as DataGridViewComboBoxCell != null);
			try
			{
				((DataGridViewComboBoxCell)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)]).Value = comboBox.Items[selIndex];
			}
			catch
			{
				((DataGridViewComboBoxCell)this[GetCol(m_SelectColStart), GetRow(m_SelectRowStart)]).Value = comboBox.Items[0];
			}
		}

		//! セル編集の上書き方法(setCellType後必要)
		//! @param  editMode    FALSE=追加 / TRUE=上書き
		public void SetEditModeReplace(bool editMode)
		{
			// EditOnEnter applies to the whole grid and starts editing as soon as a cell becomes
			// current.
			EditMode = DataGridViewEditMode.EditOnEnter;	//Replaceは無いので、取り合えず、DataGridViewのデフォルトとした
		}

		//! 再描画要求
		//! @param  p2      TRUE=子コントロールも無効化
		public void InvalidateRect(Control p1, bool p2)
		{
			// Invalidates the whole grid; p2 true also invalidates its child controls, such as an
			// open editing control.
			Invalidate(p2);
		}

		//! 選択中のカラム位置の取得
		public int GetActiveCol()
		{
			// Needs at least one selected cell; the first entry of SelectedCells is turned back
			// into a 1-based number.
			return (SelectedCells[0].ColumnIndex + 1);
		}

		//! 選択中のロー位置の取得
		public int GetActiveRow()
		{
			return (SelectedCells[0].RowIndex + 1);
		}





		private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks arrive with index -1, so they and anything past the grid are dropped
			// before the grid indexer is used.
			if (0 > e.ColumnIndex || ColumnCount <= e.ColumnIndex)
			{
				return;		// 矩形外
			}
			if (0 > e.RowIndex || RowCount <= e.RowIndex)
			{
				return;		// 矩形外
			}
			// BeginEdit must run first so that EditingControl exists; dropping the list down then
			// saves the user a second click.
			if (this[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
			{
				// コンボボックスは１回クリックでドロップさせる
				BeginEdit(true);
				((DataGridViewComboBoxEditingControl)EditingControl).DroppedDown = true;
			}
		}

		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
		}

		private void dataGridView_Paint(object sender, PaintEventArgs e)
		{
			// Runs after the grid has painted its cells, so each title covers them, from the
			// top-left of its first cell to the bottom-right of its last, one pixel smaller to
			// keep the grid line. The text is left-aligned and vertically centred, so a
			// 40-pixel-high area with a 12-pixel font starts the text 14 pixels down.
			foreach(DISPLAY_PAINT_TITLE arg in m_tblPaintTitle ?? new List<DISPLAY_PAINT_TITLE>())
			{
				Rectangle rect1 = GetCellDisplayRectangle(GetCol(arg.x1), GetRow(arg.y1), false);
				Rectangle rect2 = GetCellDisplayRectangle(GetCol(arg.x2), GetRow(arg.y2), false);
				Rectangle rect4 = new Rectangle(rect1.Left, rect1.Top, rect2.Right - rect1.Left - 1, rect2.Bottom - rect1.Top - 1);
				SolidBrush brushp = new SolidBrush(Color.FromArgb(ARGB_A(arg.backColor), ARGB_R(arg.backColor), ARGB_G(arg.backColor), ARGB_B(arg.backColor)));
				SolidBrush brushc = new SolidBrush(Color.FromArgb(ARGB_A(arg.foreColor), ARGB_R(arg.foreColor), ARGB_G(arg.foreColor), ARGB_B(arg.foreColor)));
				e.Graphics.FillRectangle(brushp, rect4);
				e.Graphics.DrawString(arg.text, ((DataGridView)sender).Font, brushc, rect4.Left, rect4.Top + ((rect4.Height - Font.Height) / 2));
				// Brushes are created and disposed per rectangle because each title carries its
				// own colours.
				brushp.Dispose();		brushp = null;
				brushc.Dispose();		brushc = null;
			}

			// カレントフォーカス再描写
			Rectangle recta = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
			// The focus outline is drawn here because RowPrePaint removes focus painting from
			// rows. It is inset one pixel, or further for a button, whose own border would
			// otherwise cover it; CurrentCell must be set when this runs.
			Rectangle rectb = new Rectangle(recta.Left, recta.Top, recta.Width - 1, recta.Height - 1);
			if (CurrentCell.GetType().Equals(typeof(DataGridViewButtonCell)))
			{
				// ボタンは元から罫線付き
				rectb = new Rectangle(recta.Left + 2, recta.Top + 2, recta.Width - 5, recta.Height - 5);
			}

			ControlPaint.DrawFocusRectangle(e.Graphics, rectb);
		}

		/// <summary>
		/// Clearing the Focus part stops the grid from drawing its own row focus outline, so the
		/// Paint handler's outline is the only one shown.
		/// </summary>
		private void DataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// 行の周り罫線描写を消しゴム
			e.PaintParts &= ~DataGridViewPaintParts.Focus;
		}

		private void DataGridView_SelectionChanged(object sender, EventArgs e)
		{
			// Reports the grid's current cell rather than anything in the event arguments,
			// converted to 1-based numbers.
			DataGridViewCell cell = (sender as DataGridView).CurrentCell;
			if (selectionChangedMethod != null)
			{
				selectionChangedMethod(cell.ColumnIndex + 1, cell.RowIndex + 1);
			}
		}

		private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Only cells that are buttons and lie outside the fixed columns reach the callback;
			// clicks on text or combo contents stop here.
			DataGridViewCell cell = (sender as DataGridView).CurrentCell;
			if (m_iFixedColCount > cell.ColumnIndex)
			{
				return;					// 固定列は無視
			}
			if (this[cell.ColumnIndex, cell.RowIndex].GetType().Equals(typeof(DataGridViewButtonCell)) == false)
			{
				return;					// ボタン以外は無視
			}
			if (cellContentClickMethod != null)
			{
				cellContentClickMethod(cell.ColumnIndex + 1, cell.RowIndex + 1);
			}
		}

		private void DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// For a text box the validating callback fires with sMode 1 before editing starts and
			// the old value is buffered; the casts require the cell value to be a string or null.
			DataGridViewCell cell = (sender as DataGridView).CurrentCell;
			if (this[cell.ColumnIndex, cell.RowIndex].GetType().Equals(typeof(DataGridViewTextBoxCell)))
			{
				// Validatingは、押下時とEnter時の２回呼ばれる。押下時だと前のオブジェクトに対してになる。
				// この仕様に合わせて処理するには、BeginEditのタイミングより前のタイミングにしなければならない。
				if (cellValidatingMethod != null)
				{
					cellValidatingMethod(cell.ColumnIndex + 1, cell.RowIndex + 1, 1, false);
				}
				m_bufCellValue = (string)this[cell.ColumnIndex, cell.RowIndex].Value;
			}
			else if (this[cell.ColumnIndex, cell.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
			{
				// ドロップダウンボックスの場合は、予めバッファに選択文字列を格納しておきます。
				m_bufCellValue = (string)this[cell.ColumnIndex, cell.RowIndex].Value;
			}
		}

		private void DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewCell cell = (sender as DataGridView).CurrentCell;
			// Unlike edit start, fixed columns are skipped here, so a text cell in column 1 gets a
			// start notification but no end notification.
			if (m_iFixedColCount > cell.ColumnIndex)
			{
				return;					// 固定列は無視
			}
			if (this[cell.ColumnIndex, cell.RowIndex].GetType().Equals(typeof(DataGridViewTextBoxCell)))
			{
				// Strings compare by value here, so typing the same text back reports bChangeMade
				// false.
				if (m_bufCellValue != (string)this[cell.ColumnIndex, cell.RowIndex].Value)
				{
					if (cellValidatingMethod != null)
					{
						cellValidatingMethod(cell.ColumnIndex + 1, cell.RowIndex + 1, 0, true);
					}
				}
				else
				{
					if (cellValidatingMethod != null)
					{
						cellValidatingMethod(cell.ColumnIndex + 1, cell.RowIndex + 1, 0, false);
					}
				}
				m_bufCellValue = "";
			}
			else if (this[cell.ColumnIndex, cell.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
			{
				// ドロップダウンボックスの場合は、リストが出ている間にカレントが移動してきた場合に、GetValueの値が変わっていることがあります
				string value = (string)this[cell.ColumnIndex, cell.RowIndex].Value;
				// The value is compared with the one buffered at edit start rather than read from
				// the grid alone; the callback runs only when the two differ.
				if (m_bufCellValue != value)
				{
					// 選択文字列のリスト内位置を通知する。
					Int16 selPos = (Int16)((DataGridViewComboBoxCell)this[cell.ColumnIndex, cell.RowIndex]).Items.IndexOf(value);
					// selPos is the item's index in the list, or -1 when IndexOf finds no match,
					// narrowed to a short for the callback.
					if (cellValueChangedMethod != null)
					{
						cellValueChangedMethod(cell.ColumnIndex + 1, cell.RowIndex + 1, selPos);
					}
				}
				m_bufCellValue = "";
			}
		}
	}
}
