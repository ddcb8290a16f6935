/*
 * Supplies a print document for the editor's grid by recording the item name and a bracketed
 * refresh label into the caller's pattern info, then preparing the grid's layout and returning the
 * grid's own print document. The helper that prepares the layout sets print flags, sizes and the
 * footer on the grid passed by reference. The combo-box override clears drop-down lists from
 * matching cells.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Print引き渡し用ClassクラスEditorControls
    /// </summary>
    public class AutoRefreshControlPrint : AutoRefreshControl
    {
        /// <summary>
        /// Print引き渡し用のコンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベントトランスファーインスタンス</param>
        public AutoRefreshControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 印刷ドキュメントを取得します。
        /// </summary>
        /// <param name="stDispPatternInfo">パターン情報</param>
        /// <param name="ParentControl">Print対象となる親コントロールを取得します</param>
        public override PrintDocument GetLinkEditorPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The caller's pattern info is told that no sub print document is produced for this
            // item.
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            string szComboString = string.Empty;
            // With a label text of "Refresh" and a mode of "Auto", this yields "[Refresh Auto]".
            szComboString = string.Concat("[",
                this.lab_Refresh.Text, " ", RefreshMode, "]");
            stDispPatternInfo.szOptionList.Add(szComboString);

            // The grid is laid out before its print document is returned, so printing uses this
            // sizing and footer.
            this.InitializeFlexGridState(ref this.FlexGrid);
            return this.FlexGrid.PrintParameters.PrintDocument;
        }
        /// <summary>
        /// FlexGridの初期化をします。
        /// </summary>
        /// <param name="flexGrid">FlexGrid</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // Columns are scaled so the whole grid fits the page width.
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default height is set first, then each row is auto-sized to its content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            // The footer is cleared so no footer text is printed.
            flexGrid.PrintParameters.Footer = string.Empty;
        }

        /// <summary>
        /// ComboBox表示セルのセルスタイルを変更する
        /// </summary>
        /// <param name="flexGrid">FlexGridEx</param>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            C1.Win.C1FlexGrid.CellStyle cellStyle = flexGrid.GetCellStyle(iRow, iCol);
            // Only a style whose DefinedElements has bit 0x04000 set is changed; any other cell is
            // left as it is.
            if (0x04000 == (((int)cellStyle.DefinedElements) & 0x04000))
            {
                cellStyle.ComboList = string.Empty;
                // The style is written back so the cleared list takes effect on the cell.
                flexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
        }
    }
}
