/*
 * Prepares the MQTT connection settings grid for printing. The print override lists the item under
 * its own name, requests no separate sub print document, lays out the grid and hands back the
 * grid's own PrintDocument. A second override removes the drop-down list from combo cells that
 * define one.
 */
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class MQTTConnectionSettingControlPrint : MQTTConnectionSettingControl
    {
        public MQTTConnectionSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// リンクグリッドを含むパーツエディタの印刷情報を取得します。
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール情報</param>
        /// <returns>印刷情報</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Clearing bGetSubPrintDocument and adding this item's own name to the sub-item list
            // means the grid's own document is used instead of a separate sub document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // The grid is sized and its footer cleared before its PrintDocument is returned, so
            // the document reflects this layout.
            InitializeFlexGridState(ref FlexGrid);
            return FlexGrid.PrintParameters.PrintDocument;
        }

        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // The default height of 18 is applied first, and AutoSizeRows then adjusts each row to
            // its content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = string.Empty;
        }

        /// <summary>
        /// コンボボックスの GridStyle を更新します。
        /// </summary>
        /// <param name="flexGrid">グリッド</param>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            C1.Win.C1FlexGrid.CellStyle Style = flexGrid.GetCellStyle(iRow, iCol);
            // The flag test clears a ComboList only when this cell's style defines one itself;
            // other cells keep their style untouched.
            if (C1.Win.C1FlexGrid.StyleElementFlags.ComboList == (Style.DefinedElements & C1.Win.C1FlexGrid.StyleElementFlags.ComboList))
            {
                Style.ComboList = string.Empty;
                flexGrid.SetCellStyle(iRow, iCol, Style);
            }
        }
    }
}
