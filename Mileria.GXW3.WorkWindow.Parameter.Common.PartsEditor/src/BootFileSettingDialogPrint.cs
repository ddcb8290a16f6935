/*
 * Prepares the grid for printing: trailing rows with a blank column 1 are removed, columns and
 * rows are auto-sized for a page-wide printout, and the grid's print document is returned after
 * the item name is recorded in the pattern info.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class BootFileSettingDialogPrint : BootFileSettingDialog
	{
		public  BootFileSettingDialogPrint( BootFileSettingController bootFileController ) : base( bootFileController )
		{
		}


		public PrintDocument GetPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo )
		{

			stDispPatternInfo.bGetSubPrintDocument = false;
			stDispPatternInfo.szSubItemNameList.Add( stDispPatternInfo.szItemName );

			//行削除
			DeleteEmptyGridRow( ref this.FlexGrid );
			//印刷対象のグリッドの状態の初期化
			InitializeFlexGridState( ref this.FlexGrid );

			return this.FlexGrid.PrintParameters.PrintDocument;
		}

		/// <summary>
		///印刷対象のグリット状態の初期化
		/// </summary>
		/// <param name="flexGrid">初期化対象のグリット</param>
		protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
		{
			//印刷のパラメータを設定
			flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;

			flexGrid.AutoSizeCols();
			flexGrid.Rows.DefaultSize = 18;
			flexGrid.AutoSizeRows();
			flexGrid.Select( 0, 0 );

			flexGrid.Rows[flexGrid.Selection.TopRow].StyleFixed.Font = new Font( Control.DefaultFont, System.Drawing.FontStyle.Regular );


			flexGrid.PrintParameters.Footer = "";
		}

		/// <summary>
		/// 空の行を削除する
		/// </summary>
		protected void DeleteEmptyGridRow( ref C1FlexGridEx flexGrid )
		{
			int sum = flexGrid.Rows.Count - 1;
			int i = flexGrid.Rows.Count - 1;

			flexGrid.Select( 0, 0 );

			// Scans upward from the last row and stops at the first row whose column 1 holds
			// non-whitespace text; row 0 is never checked.
			for (; 1 <= i;i-- ) {
				if(!string.IsNullOrWhiteSpace( Convert.ToString( flexGrid.GetData( i, 1 ) ) ))
				{
					break;
				}
			}

			if (i == sum) {
				return;
			}

			// With 10 rows and rows 7 to 9 blank, i stops at 6, so 3 rows from row 7 are removed;
			// if rows 1 up are all blank, only row 0 remains.
			int nFirst = i + 1;
			int nCount = sum - i;

			flexGrid.Rows.RemoveRange( nFirst, nCount );
		}

	}
}
