/*
 * Shows a dialog where the user edits a fixed number of boot-file entries in a three-column
 * C1FlexGrid: a row number, a data type name and a file name or path. The constructor caches UI
 * strings, creates the controls and the colour table, then BuildForm adds the rows and fills them
 * from the item info. Editing handlers, Delete-key clearing and the class sub-dialog all change
 * the shared m_BootFileList, and UpdateForm then repaints every data row from that list. Per-cell
 * error state lives in the item info. On OK, the controller checks the whole list and either
 * accepts it or marks the errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// Modal editor for the boot file list that the given controller supplies; the list stays in
	/// m_BootFileList while the dialog is open.
	/// </summary>
	public class BootFileSettingDialog : Form
	{
		#region Constructor

		/// <summary>
		/// The order of calls matters. InitializeResource fills the string arrays that
		/// InitialString reads. InitialCellStyle must finish before BuildForm, because BuildForm
		/// ends in UpdateForm → SetCellStyle → SetCellStyleObject, which reads m_CellStyleDef.
		/// </summary>
		public BootFileSettingDialog( BootFileSettingController bootFileController )
		{
			m_bootFileItemInfo = bootFileController.ItemInfo;
			m_bootFileController = bootFileController;
			m_BootFileList = null;
			// Sized by FormCapType.Max (5), so each FormCapType constant below Max is a valid
			// slot.
			m_szArrayFormCap = new string[ (int)FormCapType.Max ];
			m_szArrayGridHeder = new string[ 3 ];
			// Indexed by ErrorValue; five slots cover Succeed through Duplication, and Succeed is
			// never filled.
			m_szArrayMsg = new string[ 5 ];

			// Starts with no recorded errors, so the first UpdateForm paints no cell in the Error
			// colours.
			m_bootFileItemInfo.ItemErrorInfoClear();

			InitializeResource();

			InitializeComponent();

			InitialCellStyle();

			BuildForm();
		}

		#endregion

		#region Initialize
		private void InitialCellStyle()
		{
			// Maps each cell type to a fore/back colour pair; SetCellStyleObject leaves a style's
			// colours unchanged for any type missing here.
			m_CellStyleDef = new Dictionary<CellType, CellStyleDef>( )
			{
				{ CellType.Normal, new CellStyleDef( ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default ) },
				{ CellType.Readonly, new CellStyleDef( ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default ) },
				{ CellType.Mask, new CellStyleDef( ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask ) },
				{ CellType.Error, new CellStyleDef( ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error ) },
				{ CellType.Total, new CellStyleDef( ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total ) }
			};

		}

		#region UI文字列
		private void InitializeResource()
		{
			m_szArrayFormCap[ (int)FormCapType.Title ] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start+70000 );
			m_szArrayFormCap[ (int)FormCapType.Ok ] = StringResource.Instance.GetString( (GXW3StringID)StringID.IDS_COMMON_BUTTON_OK );
			m_szArrayFormCap[ (int)FormCapType.Cancel ] = StringResource.Instance.GetString( (GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL );
			// AppTitle is used only as the caption of the message boxes raised by DispErrMsg.
			m_szArrayFormCap[ (int)FormCapType.AppTitle ] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start+10000 );
			m_szArrayFormCap[ (int)FormCapType.Description ] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start+10003 );

			m_szArrayGridHeder[ 0 ] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start+70001 );
			m_szArrayGridHeder[ 1 ] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start+70002 );
			m_szArrayGridHeder[ 2 ] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start+70003 );

			// Each message is stored at its ErrorValue position so DispErrMsg can look it up
			// directly by error code.
			m_szArrayMsg[(int)ErrorValue.Empty] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start + 70100 );
			m_szArrayMsg[(int)ErrorValue.IllegalChar] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start + 70101 );
			m_szArrayMsg[(int)ErrorValue.LengthOver] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start + 70102 );
			m_szArrayMsg[(int)ErrorValue.Duplication] = StringResource.Instance.GetString( GXW3StringID.eDSID_Start + 70103 );

		}

		/// <summary>
		/// Copies the cached strings onto the form, buttons and header row 0; BuildForm calls it
		/// after the grid has its three columns.
		/// </summary>
		private void InitialString()
		{
			this.Text = m_szArrayFormCap[ (int)FormCapType.Title ];
			OK.Text = m_szArrayFormCap[ (int)FormCapType.Ok ];
			Cancel.Text = m_szArrayFormCap[ (int)FormCapType.Cancel ];
			InfoLbl.Text = m_szArrayFormCap[ (int)FormCapType.Description ];

			FlexGrid[0, 0] = m_szArrayGridHeder[ 0 ];
			FlexGrid[0, 1] = m_szArrayGridHeder[ 1 ];
			FlexGrid[0, 2] = m_szArrayGridHeder[ 2 ];

		}
		#endregion

		#region データ
		/// <summary>
		/// Loads the entries from the item info and draws them; UpdateForm puts list entry n on
		/// grid row n+1.
		/// </summary>
		private void InitialData()
		{
			m_BootFileList = m_bootFileItemInfo.GetValueString();
			UpdateForm();
		}
		#endregion

		#endregion

		#region FlexGrid Event

		/// <summary>
		/// Runs before the grid opens an editor; setting e.Cancel keeps the cell read-only.
		/// </summary>
		private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{

			if( IsFixedCell(e.Row, e.Col ) )
			{
				return;
			}

			if( FlexGrid.Editor != null )
			{
				// An empty context menu replaces the editor's own text-box menu.
				FlexGrid.Editor.ContextMenu = new ContextMenu();
			}

			int iIndex;
			if( m_bootFileItemInfo.ConvRowToIndex( e.Row, out iIndex ) )
			{
				// Rows whose type is one of the fixed kinds, or None, cannot be typed into. Such
				// rows are changed only through the sub-window or by clearing with Delete.
				if( IsFixedDataName( m_BootFileList[ iIndex ].dwDataType ) || (Byte)KindIndex.None == m_BootFileList[ iIndex ].dwDataType )
				{
					// 固定（DataNameがFAWファイルの情報/OSドライバ/ブータブルドライバ/Bootkey情報/COPする情報）は編集不可。
					e.Cancel = true;
					return;
				}
			}

		}

		private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			// Leaving the editor runs the same store-and-redraw as a finished edit.
			FlexGrid_AfterEdit( sender, e );
		}

		private void FlexGrid_ValidateEdit( object sender, ValidateEditEventArgs e )
		{
			// ダイアログ閉時のセルの編集によるup・downが行われたとき、バリデートしない。
			if( !this.Visible )
			{
				return;
			}

			string szNewValeu = FlexGrid.Editor.Text;

			int iIndex;
			// Rows that do not map to a list index skip the length check but still reach the error
			// clearing below.
			if( null != szNewValeu && m_bootFileItemInfo.ConvRowToIndex( e.Row, out iIndex ) )
			{
				// For example, if DataLengthMap gives this type a limit of 8, a 9-character entry
				// fails here, shows the LengthOver message and ends the edit.
				if( !CheckStringLength( m_BootFileList[ iIndex ].dwDataType, szNewValeu ) )
				{
					DispErrMsg( (uint)ErrorValue.LengthOver );
					e.Cancel = true;
					FlexGrid.FinishEditing( true );
					return;
				}

			}

			// それ以外はエラー削除　（※：２段階同様のため）
			m_bootFileItemInfo.ItemErrorInfoCellClear( e.Row, -1 );
		}

		private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Header-row and number-column cells never change the list.
			if( IsFixedCell( e.Row, e.Col ) )
			{
				return;
			}

			int iIndex;
			// Only column 2 is written back, into szFileName. Anything left in another column is
			// replaced by the UpdateForm redraw below.
			if( 2 == e.Col && m_bootFileItemInfo.ConvRowToIndex( e.Row, out iIndex ) )
			{
				//編集後、ファイル名が空、または数字であれば入力不可として戻す処理はgc側で行わない。

				m_BootFileList[ iIndex ].szFileName = FlexGrid[ e.Row, e.Col ].ToString();
			}

			UpdateForm();

		}

		private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
		{
			// Row 0 is the header; the check below only touches data rows.
			int iRow = 0;

			// 移動前の狭い範囲のフォントを戻す。（編集中なら、必ず下のセルに移動するため。）
			if( iRow < e.OldRange.TopRow)
			{
				// Resets the old row's number cell to the regular font, undoing the bold italic
				// set by AfterSelChange.
				FlexGrid.Rows[ e.OldRange.TopRow ].StyleFixedNew.Font = new Font( Control.DefaultFont, FontStyle.Regular );
			}

		}

		private void FlexGrid_AfterSelChange( object sender, RangeEventArgs e )
		{
			int iRow = 0;

			// 移動後の狭い範囲のフォントを太文字に設定する。
			if( iRow < e.OldRange.TopRow)
			{
				FlexGrid.Rows[ e.NewRange.TopRow ].StyleFixedNew.Font = new Font( Control.DefaultFont, FontStyle.Bold | FontStyle.Italic );
			}

			// Shows the item info's guidance text for the newly selected cell.
			GuidanceView.Text = m_bootFileItemInfo.GetDescription( e.NewRange.TopRow, e.NewRange.LeftCol );

			// Puts the caret at the start so the guidance text is shown from its first line and is
			// not highlighted.
			GuidanceView.Select( 0, 0 );
		}

		private void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
		{
			// Alt+Enter is swallowed while editing and does nothing.
			if( Keys.Return == e.KeyCode && true == e.Alt )
			{
				e.Handled = true;
				return;
			}
		}

		private void FlexGrid_KeyUp( object sender, KeyEventArgs e )
		{
			const int MIN_COL = 1;

			// Clearing happens on key-up, because FlexGrid_KeyDown has already marked Delete as
			// handled.
			if( Keys.Delete == e.KeyCode )
			{
				CellRange cell = FlexGrid.Selection;

				for( int row = cell.r1; row <= cell.r2; row++ )
				{
					// If the selection covers column 1, the data type is reset first and the file
					// name after it. For example, on a FAW row the type becomes None, so the
					// file-name reset that follows is no longer blocked by IsFixedDataName and
					// clears the name.
					if( cell.c1 <= MIN_COL && MIN_COL <= cell.c2 )
					{
						SetDefaultValue( row, (int)FlexGridColmunIndex.DataTypeName );
						SetDefaultValue( row, (int)FlexGridColmunIndex.FileNamePath );
					}

					// When only the file-name column is selected, fixed-type rows keep their
					// names, because SetDefaultValue checks IsFixedDataName.
					if( cell.c1 <= (int)FlexGridColmunIndex.FileNamePath && (int)FlexGridColmunIndex.FileNamePath <= cell.c2 )
					{
						SetDefaultValue( row, (int)FlexGridColmunIndex.FileNamePath );
					}
				}

				UpdateForm();
			}
		}

		private void FlexGrid_KeyDown( object sender, KeyEventArgs e )
		{
			if( Keys.Delete == e.KeyCode )
			{
				// Marks Delete as handled so the grid does not run its own delete handling on it.
				e.Handled = true;
			}
		}

		private void FlexGrid_CellButtonClick(object sender, RowColEventArgs e)
		{
			// Raised by the "..." button that the data type cells get from the ComboList set in
			// BuildFlexGridRow.
			ShowSubWindow(e.Row, e.Col);
		}

		private void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if( MouseButtons.Left == e.Button )
			{
				HitTestInfo checkCell = FlexGrid.HitTest( e.X, e.Y);
				// Only a left double-click in column 1 opens the sub-window; other columns ignore
				// double-clicks.
				if( 1 == checkCell.Column )
				{
					ShowSubWindow( checkCell.Row, checkCell.Column );
				}
			}
		}

		private void ShowSubWindow( int iRow, int iCol )
		{
			if( IsFixedCell( iRow, iCol ) )
			{
				return;
			}

			int iIndex;
			if( !m_bootFileItemInfo.ConvRowToIndex( iRow, out iIndex ) )
			{
				return;
			}

			DialogResult dialogRet = DialogResult.Cancel;

			// The sub-dialog receives the list by ref together with the entry's index and may
			// change that entry.
			using ( AddClassDialog dialog = new AddClassDialog( ref m_BootFileList, m_bootFileItemInfo, iIndex ) )
			{
				dialogRet = dialog.ShowDialog( this );

				if( DialogResult.OK == dialogRet )
				{
					// After an accepted change, all stored errors are dropped before the redraw,
					// so no cell keeps the Error colours.
					m_bootFileItemInfo.ItemErrorInfoClear();
					UpdateForm();
				}
			}
		}
		#endregion

		#region ProcessCmdKey
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			// Any key combination that includes Ctrl is reported as handled, so Ctrl shortcuts
			// reach neither the grid nor the form.
			if( (int)Keys.Control == ((int)keyData & (int)Keys.Control) )
			{
				return true;
			}

			return base.ProcessCmdKey( ref msg, keyData );
		}
		#endregion

		#region FlexGrid 設定

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// フォームの構築を行います。
		/// </summary>
		/// ----------------------------------------------------------------------------
		private void BuildForm()
		{
			// メニュー非表示
			this.ContextMenu = new ContextMenu();
			FlexGrid.ContextMenu = new ContextMenu();
			
			// 行の初期化
			FlexGrid.Rows.Count = 1;
			// Only the header row exists at this point; the loop below appends one data row per
			// setting slot.
			FlexGrid.Rows.Fixed = 1;
			// 列の初期化
			FlexGrid.Cols.Count = 3;
			FlexGrid.Cols.Fixed = 1;            // 固定列数

			FlexGrid.Rows[0].TextAlign = TextAlignEnum.CenterTop;
			FlexGrid.Rows[0].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;
			
			// 行データの生成
			for( int i = 1; i < m_bootFileItemInfo.BootFileSettingMaxNum + 1; ++i )
			{
				Row addRow = FlexGrid.AddItem( "" );		//列インデックス作成のため
				addRow[(int)FlexGridColmunIndex.Number] = i.ToString();											// インデックス（先頭列）
				addRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;	//色設定
				addRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;	// 下の線だけ引く
				addRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
			
				BuildFlexGridRow( i );
			}
			
			// 文字列設定
			InitialString();

			// 先頭列を編集不可
			FlexGrid.Cols[(int)FlexGridColmunIndex.Number].AllowEditing = false;

			// 列幅調整
			FlexGrid.AutoSizeCol( 0 );
			
			// データ設定
			InitialData();
			
			//フォーカス設定
			FlexGrid.Select( 1, 1 );

			//フォント設定
			FlexGrid.Rows[1].StyleFixedNew.Font = new Font( Control.DefaultFont, FontStyle.Bold | FontStyle.Italic );
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// 行の構築を行います。
		/// </summary>
		/// <param name="iRow">行番号</param>
		/// ----------------------------------------------------------------------------
		private void BuildFlexGridRow( int iRow )
		{
			// Each cell gets its own new unnamed style, so later per-cell recolouring through
			// SetCellStyle affects only that cell.
			CellStyle newCellStyle;
			
			// 列ごとの初期化スタイルを生成
			for( int i = 0; i < 3; ++i )
			{
				newCellStyle = FlexGrid.Styles.Add( "" );
				
				switch( i )
				{
					//先頭列
					case (int)FlexGridColmunIndex.Number:
						newCellStyle.DataType = typeof( string );
						newCellStyle.TextAlign = TextAlignEnum.CenterCenter;
						newCellStyle.BackColor = ColorDefine.BackColor_Control;
						newCellStyle.Border.Color = ColorDefine.BackColor_Control;
						break;
					case (int)FlexGridColmunIndex.DataTypeName:
						newCellStyle.DataType = typeof( string );
						newCellStyle.TextAlign = TextAlignEnum.LeftTop;
						// "..." gives data type cells an ellipsis button that raises
						// CellButtonClick.
						newCellStyle.ComboList = "...";				
						newCellStyle.BackColor = ColorDefine.BackColor_Default;
						newCellStyle.Border.Color = ColorDefine.BackColor_Control;
						break;
					case (int)FlexGridColmunIndex.FileNamePath:
						newCellStyle.DataType = typeof( string );
						newCellStyle.TextAlign = TextAlignEnum.LeftCenter;
						newCellStyle.BackColor = ColorDefine.BackColor_Default;
						newCellStyle.Border.Color = ColorDefine.BackColor_Control;
						break;
					default:
						newCellStyle.DataType = typeof( string );
						newCellStyle.TextAlign = TextAlignEnum.LeftCenter;
						newCellStyle.BackColor = ColorDefine.BackColor_Default;
						newCellStyle.Border.Color = ColorDefine.BackColor_Control;
						break;
				}

				FlexGrid.SetCellStyle( iRow, i, newCellStyle );
			}
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// セルスタイルを設定します。
		/// </summary>
		/// <param name="iRow">行番号</param>
		/// <param name="iCol">列番号</param>
		/// <param name="wCellType">セルタイプ</param>
		/// ----------------------------------------------------------------------------
		private void SetCellStyle( int iRow, int iCol, UInt16 wCellType)
		{
			// セルスタイルのクローンを取得
			CellStyle cellStyle = FlexGrid.GetCellStyle( iRow, iCol );
			
			// A cell without a style is left uncoloured.
			if( null == cellStyle )
			{
				return;
			}
			
			// 条件によって色を変える
			SetCellStyleObject( (CellType)wCellType, ref cellStyle );
			
			// スタイルを再設定
			FlexGrid.SetCellStyle( iRow, iCol, cellStyle );
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// セルスタイルへ色を設定します。
		/// </summary>
		/// <param name="cellType">セルタイプ</param>
		/// <param name="cellStyle">セルスタイル</param>
		/// ----------------------------------------------------------------------------
		private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
		{
			CellStyleDef cellStyleDef;
			// A type missing from m_CellStyleDef leaves the style as it is.
			if( m_CellStyleDef.TryGetValue( cellType, out cellStyleDef ) )
			{
				cellStyle.ForeColor = cellStyleDef.ForeColor;
				cellStyle.BackColor = cellStyleDef.BackColor;
			}
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// 行を更新します。
		/// </summary>
		/// ----------------------------------------------------------------------------
		private void UpdateForm()
		{
			// 描画を止める
			FlexGrid.Redraw = false;

			// Starts at 1 because row 0 is the header. Each list entry is drawn on the row that
			// follows the previous one, so the list must not have more entries than there are data
			// rows.
			int row = 1;
			foreach (var f in m_BootFileList)
			{
				// セルデータ描画
				UpdateFlexGridCellValue(row, f);
				
				// セルスタイル設定
				UpdateFlexGridCellStyle(row, f);

				++row;
			}
			
			// 描画を始める
			FlexGrid.Redraw = true;
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		/// セルデータ描画処理。
		/// </summary>
		/// <param name="iRow">行番号</param>
		/// <param name="bootFile">BOOTファイルの値</param>
		/// ------------------------------------------------------------------------
		private void UpdateFlexGridCellValue( int iRow, ST_PARAM_BOOTFILE_SETTING bootFile )
		{
			string szDisplayDataName = string.Empty;
			string szDispFileNamePath = string.Empty;
			// A negative result means the type has no entry in KindNameList; in that case both
			// cells stay empty, except for None entries.
			int iProtocolUnitKindIndex = m_bootFileItemInfo.ConvKindToTreeItem( bootFile.dwDataType );

			switch( bootFile.dwDataType )
			{
				case (Byte)KindIndex.ProtocolParameter:
				case (Byte)KindIndex.ExUnitParameter:
					// プロトコルユニット/システムオブジェクトファイル

					if( 0 > iProtocolUnitKindIndex )
					{
						break;
					}

					// DataTypeName
					szDisplayDataName = m_bootFileItemInfo.KindNameList[ iProtocolUnitKindIndex ];
					// The entry's name is split at ':' to find whether it carries a suffix. For
					// "ABC" the split gives ["ABC"], and the name is appended only if the item
					// info reports it as a PROTOCOL_UNIT.
					string[] stVal = bootFile.szFileName.Split( ':' );
					if( stVal[0] == bootFile.szFileName &&
						(UInt32)generalVisualizedParameter.PROTOCOL_UNIT == m_bootFileItemInfo.GetProtocolUnitType( bootFile.szFileName ) )
					{
						szDisplayDataName = szDisplayDataName + "(" +bootFile.szFileName + ")";
					}

					// For "ABC:1" the part after the colon is "1", so the kind name is shown with
					// "(ABC:1)" appended. For "ABC:" that part is empty, and only the kind name is
					// shown.
					if( stVal[0] != bootFile.szFileName && string.Empty != stVal[1] )
					{
						szDisplayDataName = szDisplayDataName + "(" +bootFile.szFileName + ")";
					}

					// FileNamePath
					szDispFileNamePath = m_bootFileItemInfo.ConvertUexDataName( bootFile.dwDataType, bootFile.szFileName );
					break;

				default:

					if( (byte)KindIndex.None == bootFile.dwDataType )
					{
						szDisplayDataName = string.Empty;

						szDispFileNamePath = bootFile.szFileName;
					}
					else if( 0 <= iProtocolUnitKindIndex )
					{
						// DataTypeName
						szDisplayDataName = m_bootFileItemInfo.KindNameList[ iProtocolUnitKindIndex ];

						// FileNamePath
						szDispFileNamePath = bootFile.szFileName;
					}
					break;
			}
			
			// DataTypeName
			FlexGrid[ iRow, (int)FlexGridColmunIndex.DataTypeName ] = szDisplayDataName;
			
			// FileNamePath
			FlexGrid[ iRow, (int)FlexGridColmunIndex.FileNamePath ] = szDispFileNamePath;
		}


		/// ------------------------------------------------------------------------
		/// <summary>
		/// セルスタイル描画処理。
		/// </summary>
		/// <param name="iRow">行番号</param>
		/// <param name="bootFile">BOOTファイルの値</param>
		/// ------------------------------------------------------------------------
		private void UpdateFlexGridCellStyle( int iRow, ST_PARAM_BOOTFILE_SETTING bootFile )
		{
			// Only the FileNamePath cell is recoloured. An error takes priority over the
			// fixed-type colour, and any other row uses cell type 0.
			UInt16 wCellType = 0;
			
			// エラーがあれば、スタイル変更
			if( m_bootFileItemInfo.IsError( iRow, (int)FlexGridColmunIndex.FileNamePath ) )
			{
				wCellType = (UInt16)CellType.Error;
			}
			else if( IsFixedDataName( bootFile.dwDataType ) )
			{
				wCellType = (UInt16)CellType.Total;
			}

			SetCellStyle( iRow, (int)FlexGridColmunIndex.FileNamePath, wCellType );

		}

		/// ------------------------------------------------------------------------
		/// <summary>
		/// 入力不可セルの判定。
		/// </summary>
		/// <param name="kindIndex">種別判定パラメータ</param>
		/// <return>入力不可:true 入力可:false</return>
		/// ------------------------------------------------------------------------
		private bool IsFixedDataName( UInt32 kindIndex )
		{
			// These eight types are treated as fixed: their rows cannot be edited in the grid,
			// their file name cells use the Total colours, and Delete does not clear their file
			// names.
			return ( kindIndex == (UInt32)enuBOOTFILE_DATA_TYPE.BOOTFILE_DATA_TYPE_FAW ||
				(UInt32)enuBOOTFILE_DATA_TYPE.BOOTFILE_DATA_TYPE_OS == kindIndex ||
				(UInt32)enuBOOTFILE_DATA_TYPE.BOOTFILE_DATA_TYPE_BOOTOS == kindIndex ||
				(UInt32)KindIndex.ProtocolParameter == kindIndex ||
				(UInt32)KindIndex.ExUnitParameter == kindIndex ||
				(UInt32)enuBOOTFILE_DATA_TYPE.BOOTFILE_DATA_TYPE_BOOTSTOPKEY == kindIndex ||
				(UInt32)enuBOOTFILE_DATA_TYPE.BOOTFILE_DATA_TYPE_BOOTSTARTKEY == kindIndex ||
				(UInt32)enuBOOTFILE_DATA_TYPE.BOOTFILE_DATA_TYPE_COPY == kindIndex );
		}

		/// ------------------------------------------------------------------------
		/// <summary>
		/// セルの固定判定。
		/// </summary>
		///  <param name="iRow">セルの行</param>
		///  <param name="iCol">セルの列</param>
		/// <return>true：固定 false:固定じゃない</return>
		/// ------------------------------------------------------------------------
		private bool IsFixedCell( int iRow, int iCol)
		{
			// Row 0 and column 0 are fixed after BuildForm sets Rows.Fixed and Cols.Fixed to 1.
			return ( iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed );
		}
		#endregion

		#region Functions

		/// -------------------------------------------------------------------------
		/// <summary>
		/// デフォルト値を設定します。
		/// </summary>
		/// <param name="iRow">行番号</param>
		/// <param name="iCol">列番号</param>
		/// -------------------------------------------------------------------------
		private void SetDefaultValue(int iRow, int iCol)
		{
			int iIndex;
			// Rows with no list index change nothing, and their error info is not cleared.
			if( !m_bootFileItemInfo.ConvRowToIndex( iRow, out iIndex) )
			{
				return;
			}

			switch( iCol )
			{
				// DataTypeNameに対するBlank
				case (int)FlexGridColmunIndex.DataTypeName:
					m_BootFileList[ iIndex ].dwDataType = (Byte)KindIndex.None;
					break;

				// FileName/Pathに対するBlank
				case (int)FlexGridColmunIndex.FileNamePath:
					// Both the file name and its extension are cleared, but only for types that
					// are not fixed.
					if( !IsFixedDataName( m_BootFileList[ iIndex ].dwDataType ) )
					{
						m_BootFileList[ iIndex ].szFileName = string.Empty;
						m_BootFileList[ iIndex ].szExtName = string.Empty;
					}
					break;
			}

			// Only the error recorded for the reset cell is cleared.
			m_bootFileItemInfo.ItemErrorInfoCellClear( iRow, iCol );
		}


		/// -------------------------------------------------------------------------
		/// <summary>
		/// エラーメッセージ表示。
		/// </summary>
		/// <param name="errCode">エラーコード</param>
		/// <param name="szArg1">置き換え文字列</param>
		/// -------------------------------------------------------------------------
		private void DispErrMsg(uint errCode, string szArg1 = "")
		{
			// The message is looked up by error code, so the code must be a valid slot of
			// m_szArrayMsg.
			string szMessage = m_szArrayMsg[(int)errCode];
			switch( (ErrorValue)errCode )
			{
				case ErrorValue.Empty:
				case ErrorValue.IllegalChar:
				case ErrorValue.LengthOver:
					break;

				case ErrorValue.Duplication:
					// Only Duplication has a placeholder; szArg1 is inserted into it.
					szMessage = string.Format( CultureInfo.CurrentCulture, szMessage, szArg1 );
					break;

				default:
					// Codes not listed above get an empty text, and no message box is shown for
					// them.
					szMessage = string.Empty;
					break;
			}

			if( false == string.IsNullOrEmpty( szMessage ) )
			{
				MessageBox.Show( szMessage, m_szArrayFormCap[ (int)FormCapType.AppTitle ], MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary>
		/// 入力文字数のチェック。
		/// </summary>
		/// <param name="kindIndex">種別判定パラメータ</param>
		/// <param name="szCheckString">入力文字列</param>
		/// <return>判定結果</return>
		/// -------------------------------------------------------------------------
		private bool CheckStringLength( uint kindIndex, string szCheckString )
		{
			bool bRet = false;

			// A data type with no entry in DataLengthMap always fails the check.
			if( m_bootFileItemInfo.DataLengthMap.ContainsKey( (int)kindIndex ) )
			{
				// A limit of 0 means any length passes; otherwise the text may be at most that
				// many characters long.
				if( m_bootFileItemInfo.DataLengthMap[ (int)kindIndex ] == 0 || szCheckString.Length <= m_bootFileItemInfo.DataLengthMap[ (int)kindIndex ] )
				{
					bRet = true;
				}
			}

			return bRet;
		}

		#endregion

		#region button
		private void OK_Click(object sender, EventArgs e)
		{
			// The controller checks the whole list and records errors in the same item info object
			// this dialog reads.
			if( m_bootFileController.CheckBootFileSetting( m_BootFileList ) )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				// On failure, the redraw shows the cells with recorded errors, and the selection
				// moves to the first error position that the item info reports.
				UpdateForm();
				int X, Y;
				if ( m_bootFileController.ItemInfo.GetFirstErrorPoint(out X, out Y ) )
				{
					FlexGrid.Select(X,Y);
				}
			}
		}

		/// <summary>
		/// Closing comes from the Cancel button's DialogResult.Cancel set in InitializeComponent,
		/// so this handler needs no code.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region Component

		/// <summary>
		/// Releases the designer container before the base form disposes its own controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls and wires the grid events. BuildForm later resets the grid's row and
		/// column counts and fixed counts to its own layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.OK = new Button();
			this.Cancel = new Button();
			this.InfoLbl = new Label();
			this.GuidanceView = new TextBox();
			this.FlexGrid = new C1FlexGridEx();
			this.splitContainer = new SplitContainer();
			((ISupportInitialize)this.splitContainer).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			this.ShowInTaskbar = false;
			// 
			// splitContainer
			// 
			this.splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.splitContainer.Dock = DockStyle.Fill;
			this.splitContainer.IsSplitterFixed = false;
			this.splitContainer.Location = new Point( 0, 0 );
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = Orientation.Horizontal;
			this.splitContainer.Size = new Size( 600, 540 );
			this.splitContainer.SplitterDistance = 380;
			this.splitContainer.SplitterWidth = 1;
			this.splitContainer.TabIndex = 0;
			this.splitContainer.TabStop = false;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add( this.FlexGrid );
			this.splitContainer.Panel1.TabIndex = 1;
			this.splitContainer.Panel1.TabStop = false;
			// 
			// FlexGrid
			// 
			this.FlexGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.FlexGrid.EditOptions = EditFlags.All;
			this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
			this.FlexGrid.AllowSorting = AllowSortingEnum.None;
			this.FlexGrid.AutoGenerateColumns = false;
			this.FlexGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
			this.FlexGrid.Dock = DockStyle.Fill;
			this.FlexGrid.Location = new Point( 0, 0 );
			this.FlexGrid.Margin = new Padding( 10 );
			this.FlexGrid.Name = "ParameterGrid";
			this.FlexGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseNumericEditor | EditFlags.ExitOnLeftRightKeys | EditFlags.EditOnRequest;
			this.FlexGrid.Cols.Fixed = 0;
			this.FlexGrid.Rows.Count = 1;
			this.FlexGrid.Cols.Count = 10;
			this.FlexGrid.Rows.DefaultSize = 18;
			this.FlexGrid.Size = new Size( 600, 380 );
			this.FlexGrid.Cols[1].Width = 300;
			this.FlexGrid.TabIndex = 2;
			this.FlexGrid.TabStop = true;
			this.FlexGrid.ExtendLastCol = true;
			this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
			this.FlexGrid.StartEdit += new RowColEventHandler( this.FlexGrid_StartEdit );
			this.FlexGrid.LeaveEdit += new RowColEventHandler( this.FlexGrid_LeaveEdit );
			this.FlexGrid.ValidateEdit += new ValidateEditEventHandler( this.FlexGrid_ValidateEdit );
			this.FlexGrid.AfterEdit += new RowColEventHandler( this.FlexGrid_AfterEdit );
			this.FlexGrid.CellButtonClick += new RowColEventHandler( this.FlexGrid_CellButtonClick );
			this.FlexGrid.BeforeSelChange += new RangeEventHandler( this.FlexGrid_BeforeSelChange );
			this.FlexGrid.AfterSelChange += new RangeEventHandler( this.FlexGrid_AfterSelChange );
			this.FlexGrid.KeyDownEdit += new KeyEditEventHandler( this.FlexGrid_KeyDownEdit );
			this.FlexGrid.KeyUp += new KeyEventHandler( this.FlexGrid_KeyUp );
			this.FlexGrid.KeyDown += new KeyEventHandler( this.FlexGrid_KeyDown );
			this.FlexGrid.MouseDoubleClick += new MouseEventHandler( this.FlexGrid_MouseDoubleClick );
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add( this.GuidanceView );
			this.splitContainer.Panel2.Controls.Add( this.InfoLbl );
			this.splitContainer.Panel2.Controls.Add( this.OK );
			this.splitContainer.Panel2.Controls.Add( this.Cancel );
			this.splitContainer.Panel2.TabIndex = 3;
			this.splitContainer.Panel2.TabStop = false;
			// 
			// InfoLbl
			// 
			this.InfoLbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.InfoLbl.Location = new Point( 0, 2 );
			this.InfoLbl.BackColor = SystemColors.MenuHighlight;
			this.InfoLbl.ForeColor = SystemColors.Window;
			this.InfoLbl.Name = "LabelText";
			this.InfoLbl.Size = new Size( 600, 20 );
			this.InfoLbl.TabIndex = 4;
			this.InfoLbl.TabStop = false;
			this.InfoLbl.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// GuidanceView
			// 
			this.GuidanceView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.GuidanceView.Cursor = Cursors.Default;
			this.GuidanceView.Location = new Point( 0, 20 );
			this.GuidanceView.Multiline = true;
			this.GuidanceView.Name = "GuidanceView";
			this.GuidanceView.ReadOnly = true;
			this.GuidanceView.ScrollBars = ScrollBars.Vertical;
			this.GuidanceView.Size = new Size( 600, 100 );
			this.GuidanceView.TabIndex = 5;
			this.GuidanceView.TabStop = true;
			// 
			// OK
			// 
			this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.OK.Location = new Point( 400, 130 );
			this.OK.Name = "button2";
			this.OK.Size = new Size( 85, 25 );
			this.OK.TabIndex = 6;
			this.OK.TabStop = true;
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new EventHandler( this.OK_Click );
			// 
			// Cancel
			// 
			this.Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.Cancel.Location = new Point( 505, 130 );
			this.Cancel.Name = "button3";
			this.Cancel.Size = new Size( 85, 25 );
			this.Cancel.DialogResult = DialogResult.Cancel;
			this.Cancel.TabIndex = 7;
			this.Cancel.TabStop = true;
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new EventHandler( this.Cancel_Click );
			// 
			// BootFileSettingDialog
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 620, 540 );
			this.Controls.Add( this.splitContainer );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BootFileSettingDialog";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Padding = new Padding( 10 );
			this.MinimumSize = this.Size;
			this.ShowIcon = false;
			this.CancelButton = this.Cancel;
			this.splitContainer.ResumeLayout( false );
			this.splitContainer.Panel1.ResumeLayout( false );
			this.splitContainer.Panel2.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		#region Define

		//UI文字列
		private static class FormCapType
		{
			/// <summary>
			/// Index constants for m_szArrayFormCap; Max is the array length, not a slot.
			/// </summary>
			public const int Title = 0;
			public const int Ok = 1;
			public const int Cancel = 2;
			public const int AppTitle = 3;
			public const int Description = 4;
			public const int Max = 5;
		}

		/// <summary>
		/// Error codes used as indexes into m_szArrayMsg; Succeed has no message text.
		/// </summary>
		public enum ErrorValue
		{
			Succeed,
			Empty,
			IllegalChar,
			LengthOver,
			Duplication,
			Max
		}
		#endregion

		private string [] m_szArrayFormCap;
		private string [] m_szArrayGridHeder;
		private string [] m_szArrayMsg;
		private Dictionary<CellType,CellStyleDef> m_CellStyleDef;

		/// <summary>
		/// Entries being edited, null until InitialData runs. The grid handlers and the sub-dialog
		/// all change this same list.
		/// </summary>
		private List<ST_PARAM_BOOTFILE_SETTING> m_BootFileList;
		/// <summary>
		/// The same object as the controller's ItemInfo. It supplies row-to-index mapping, kind
		/// names, length limits, descriptions and per-cell error state.
		/// </summary>
		private BootFileSettingItemInfo m_bootFileItemInfo;
		private BootFileSettingController m_bootFileController;

		private IContainer components;
		private Button OK;
		private Button Cancel;
		private Label InfoLbl;
		private TextBox GuidanceView;
		/// <summary>
		/// The editing grid; its layout is set in InitializeComponent and then rebuilt by
		/// BuildForm.
		/// </summary>
		protected C1FlexGridEx FlexGrid;
		private SplitContainer splitContainer;
    }
}
