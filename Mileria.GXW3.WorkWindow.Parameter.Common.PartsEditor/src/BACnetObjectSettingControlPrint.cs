/*
 * Prepares the BACnet object setting grid inherited from BACnetObjectSettingControl for printing
 * and returns the grid's own PrintDocument. GetLinkEditorPrintDocument turns off sub print
 * documents, adds the item name to the sub-item list, then sizes and resets the shared FlexGrid
 * through InitializeFlexGridState. ChangeComboBoxCellStyle changes how cells with combo lists are
 * styled in this print variant.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// BACnetオブジェクト設定一覧印刷用コントロールクラス。
    /// </summary>
    public class BACnetObjectSettingControlPrint : BACnetObjectSettingControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント送信用インスタンス</param>
        public BACnetObjectSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// GetLinkEditorPrintDocumentのオーバーライド
        /// </summary>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            stDispPatternInfo.bGetSubPrintDocument = false;     // サブアイテムは設定しない。
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            // The grid layout is set on the shared FlexGrid field before that same grid's
            // PrintDocument is handed back.
            InitializeFlexGridState(ref FlexGrid);

            return FlexGrid.PrintParameters.PrintDocument;
        }

        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // Columns are auto-sized next, and printing scales that width to the page.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default row height is set before AutoSizeRows, so automatic sizing runs on rows
            // already at height 18.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = string.Empty;
        }

         /// <summary>
        /// 選択コンボボックスをフリーコンボボックスに置き換えます
        /// </summary>
        /// <param name="flexGrid">指定グリッド</param>
        /// <param name="iRow">指定行</param>
        /// <param name="iCol">指定列</param>
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            CellStyle csStyle = flexGrid.GetCellStyle(iRow, iCol);
            // Only cells whose own style defines a ComboList element are changed; the bit test
            // against DefinedElements skips every other cell.
            if ((int)StyleElementFlags.ComboList == ((int)csStyle.DefinedElements & (int)StyleElementFlags.ComboList))
            {
                const string FREE_COMBO = "";
                csStyle.ComboList = FREE_COMBO;
                flexGrid.SetCellStyle(iRow, iCol, csStyle);
            }
        }
    }
}
