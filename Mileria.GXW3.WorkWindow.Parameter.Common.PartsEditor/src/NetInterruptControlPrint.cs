/*
 * Prepares the inherited FlexGrid for printing and returns its print document.
 * GetLinkEditorPrintDocument records the item name in the caller's pattern info, applies page and
 * size settings through InitializeFlexGridState, and then hands back the grid's own PrintDocument.
 * ChangeComboBoxCellStyle is overridden to empty the combo list of any cell whose style defines
 * one.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// NetInterruptControlの印刷用イベント処理クラス
    /// </summary>
    public class NetInterruptControlPrint : NetInterruptControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送クラスのインスタンス</param>
        public NetInterruptControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        #region LinkEditorPage Method

        /// <summary>
        /// パーツエディタの印刷用ドキュメントを返します
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The pattern info is passed by reference, so both changes here reach the caller.
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            //印刷処理初期化
            InitializeFlexGridState(ref FlexGrid);
            // Returns the grid's own document, so the settings just applied are used when it
            // prints.
            return this.FlexGrid.PrintParameters.PrintDocument;
        }

        #endregion

        #region Privete Method

        /// <summary>
        /// FlexGridの印刷設定を行います。
        /// </summary>
        /// <param name="flexGrid">印刷を行うC1FlexGridExのオブジェクト</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // Scales the grid to fit the page width.
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // Rows start from a default height of 18, and AutoSizeRows then sizes them to their
            // content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();
            // Moves the selection to the first cell before printing.
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// FlexGridのコンボボックスセルの編集状態を解除します。
        /// </summary>
        /// <param name="flexGrid">編集状態を解除するC1FlexGridExのオブジェクト</param>
        /// <param name="iRow">編集状態を解除するセルの行位置</param>
        /// <param name="iCol">編集状態を解除するセルの列位置</param>
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            C1.Win.C1FlexGrid.CellStyle stCellStyle = flexGrid.GetCellStyle(iRow, iCol);
            // The flag test is true only when the cell's own style defines a combo list; other
            // cells are left as they are.
            if (C1.Win.C1FlexGrid.StyleElementFlags.ComboList
                == (stCellStyle.DefinedElements & C1.Win.C1FlexGrid.StyleElementFlags.ComboList))
            {
                stCellStyle.ComboList = string.Empty;
                // The emptied style is written back to the same cell.
                flexGrid.SetCellStyle(iRow, iCol, stCellStyle);
            }
        }

        #endregion
    }
}
