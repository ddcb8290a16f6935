/*
 * Shows a drop-down combo form under the grid's current cell for choosing an element type.
 * ShowCombo places the form below the cell, moving it up or left when it would leave the screen's
 * working area. It preselects the element type that matches the cell's ViewCell, initializes the
 * combo with the grid and that type, and then shows the form without blocking. The chosen type is
 * read back with GetSelectedElementType. IsSelected reports whether the combo has ever closed with
 * OK; m_isSelected is OR-accumulated and never reset, so once true it stays true for this
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using SELECTED_ELEMENT_TYPE = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.SELECTED_ELEMENT_TYPE;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// セル変更コンボボックス表示クラス
	/// </summary>
	class LDShowCellChangeCombo : IShowCellChangeCombo
	{
		/// <summary>
		/// 空の要素タイプのセルを表示するコンボ
		/// </summary>
		private LDCellDownComboBox m_combo;

		/// <summary>
		/// コンボを表示するグリッドコントロール
		/// </summary>
		private GridControl m_gridControl;

		/// <summary>
		/// コンボボックスが選択されたか？
		/// true:選択された,false:選択されていない
		/// </summary>
		private bool m_isSelected;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="gridControl">コンボを表示するGridControl</param>
		public LDShowCellChangeCombo( GridControl gridControl )
		{
			// One combo form is created here and reused by every ShowCombo call.
			m_combo = new LDCellDownComboBox();
			// The combo closes with OK only when an item is picked (Enter or click).
			m_combo.FormClosed += ( sender, e ) => { m_isSelected |= ( DialogResult.OK == m_combo.DialogResult ); };
			m_gridControl = gridControl;
			m_isSelected = false;
		}

		/// <summary>
		/// コンボボックスを表示するメソッド
		/// </summary>
		public void ShowCombo()
		{
			// A missing grid is reported as a PROGRAMMING_ERROR before anything is shown.
			if( m_gridControl == null )
			{
				throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
			}
			try
			{
				// The form is positioned before it is shown, so it appears at its final place.
				MoveComboBox();
				// コンボボックスの初期位置設定
				{
					object cellData = m_gridControl.CurrentCellRenderer.CurrentStyle.CellValue;
					// A cell value that is not a ViewCell leaves the combo's previous selection
					// unchanged.
					if ( ( ( null       != cellData )
								 && ( cellData is ViewCell ) )  )
					{
						ViewCell viewCell = cellData as ViewCell;
                    	
						CELL_TYPE type = LadderCellDefine.GetInstance().ToCellTyep( viewCell );
						// Cell types that have no mapping become NONE.
						m_combo.SelectedItem = ToElementType( type );
					}
				}
				// The type passed to InitializeData is the one just preselected, or the earlier
				// selection when the cell held no ViewCell.
				SELECTED_ELEMENT_TYPE elementType = GetSelectedElementType();
				m_combo.InitializeData( m_gridControl, elementType );
				// コンボボックス表示
				m_combo.Show();
			}
			catch( OutOfMemoryException oe )
			{
				// OutOfMemoryException and LDSystemException propagate; any other failure is
				// turned into a PROGRAMMING_ERROR.
				throw oe;
			}
			catch( LDSystemException se )
			{
				throw se;
			}
			catch
			{
				throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
			}
		}

		/// <summary>
		/// 選択された要素タイプを取得するメソッド
		/// </summary>
		/// <returns>選択された要素タイプ</returns>
		public SELECTED_ELEMENT_TYPE GetSelectedElementType()
		{
			return( m_combo.SelectedItem );
		}
	
		/// <summary>
		/// コンボボックスの状態取得
		/// </summary>
		/// <returns>
		/// true:キー項目が選択された
		/// false:キー項目が選択されたことは無い
		/// </returns>
		public bool IsSelected()
		{
			return( m_isSelected );
		}

		private void MoveComboBox()
		{
			GridCellRendererBase render = m_gridControl.CurrentCellRenderer;
			// The cell bounds are in grid client coordinates, and (X, Bottom) is the cell's
			// lower-left corner.
			System.Drawing.Rectangle cellRect = render.GetCellBoundsCore( render.RowIndex, render.ColIndex, false );
			// コンボボックスの座標をスクリーン座標に変換
			System.Drawing.Point showPoint = m_gridControl.PointToScreen( new System.Drawing.Point( cellRect.X, cellRect.Bottom ) );
			m_combo.Top = showPoint.Y;
			m_combo.Left = showPoint.X;
			// 画面外に出てしまうのを防ぐために位置調整
			System.Drawing.Rectangle screenRect = System.Windows.Forms.Screen.GetWorkingArea( m_combo );
			// Example: a working area with bottom 1040, a combo top of 1000 and a height of 200
			// give a combo bottom of 1200 > 1040, so Top becomes 1000 − 200 = 800.
			if( screenRect.Bottom < m_combo.Bottom )
			{
				m_combo.Top = showPoint.Y - m_combo.Height;
			}
			// Likewise, an overflow on the right moves the form left by its width, so its right
			// edge lands on the cell's left X.
			if( screenRect.Right < m_combo.Right )
			{
				m_combo.Left = showPoint.X - m_combo.Width;
			}
		}

		/// <summary>
		/// セルのタイプを要素のタイプに変換する
		/// </summary>
		/// <param name="cellType">セル</param>
		/// <returns>要素のタイプ</returns>
		private SELECTED_ELEMENT_TYPE ToElementType( CELL_TYPE cellType )
		{
			SELECTED_ELEMENT_TYPE type = SELECTED_ELEMENT_TYPE.NONE;
			try
			{
				// The table is rebuilt on every call and maps ten cell types; any other type falls
				// through to NONE.
				Dictionary<CELL_TYPE, SELECTED_ELEMENT_TYPE> dic = new Dictionary<CELL_TYPE, SELECTED_ELEMENT_TYPE>();
				// セルとボタンの対となる辞書
				dic.Add( CELL_TYPE.LDCell, SELECTED_ELEMENT_TYPE.LD );
				dic.Add( CELL_TYPE.LDICell, SELECTED_ELEMENT_TYPE.LDI );
				dic.Add( CELL_TYPE.CoilCell, SELECTED_ELEMENT_TYPE.COIL );
				dic.Add( CELL_TYPE.LDPCell, SELECTED_ELEMENT_TYPE.LDP );
				dic.Add( CELL_TYPE.LDPICell, SELECTED_ELEMENT_TYPE.LDPI );
				dic.Add( CELL_TYPE.LDFCell, SELECTED_ELEMENT_TYPE.LDF );
				dic.Add( CELL_TYPE.LDFICell, SELECTED_ELEMENT_TYPE.LDFI );
				dic.Add( CELL_TYPE.MEPCell, SELECTED_ELEMENT_TYPE.MEP );
				dic.Add( CELL_TYPE.MEFCell, SELECTED_ELEMENT_TYPE.MEF );
				dic.Add( CELL_TYPE.INVCell, SELECTED_ELEMENT_TYPE.INV );
			
				SELECTED_ELEMENT_TYPE keyType = SELECTED_ELEMENT_TYPE.NONE;
				// TryGetValue avoids an exception for unmapped types; type stays NONE when the
				// lookup fails.
				if( dic.TryGetValue( cellType, out keyType ) )
				{
					type = keyType;
				}
			}
			catch( OutOfMemoryException me )
			{
				throw me;
			}
			catch ( System.Exception )
			{
				// Any failure other than running out of memory is reported as a PROGRAMMING_ERROR.
				throw new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR );
			}
			return( type );
		}
	}
}
