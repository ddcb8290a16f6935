/*
 * Prepares a communication controller's flex grid and option lines for printing.
 * GetLinkEditorPrintDocument adds the item name and a bracketed start-wait-time line to the print
 * info. It adds a first-communication line only when one of three checks holds, then formats the
 * grid and returns the grid's PrintDocument. The ChangeComboBoxCellStyle override clears a cell's
 * combo list so no drop-down button appears in the printout.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SimpleCPUCommunicationControllerPrint : SimpleCPUCommunicationController
    {
        #region インスタンス生成
        /// <summary>
        /// 通信設定パーツエディタ
        /// </summary>
        /// <remarks>
        /// イベントトランスファクラスのインスタンスを保持します。
        /// </remarks>
        /// <param name="EventTransferInstance">イベントトランスファクラスのインスタンス</param>
        public SimpleCPUCommunicationControllerPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
        #endregion
        #region パブリック関数
        /// <summary>
        /// パーツエディタの印刷物を取得します。
        /// </summary>
        /// <param name="stDispPatternInfo">印刷情報</param>
        /// <param name="ParentControl">ポップアップ表示用親コントロール</param>
        /// <returns>印刷情報 または エラー</returns>
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The grid alone is the print output; no sub print document is requested.
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            string szPatternName = string.Empty;
            // 起動開始待ち時間
            szPatternName = "[" + CommStartWaitTime.Text + " " + CommStartWaitTimeText + " " + CommStartWaitTimeRange.Text + "]";
                        // Example shape: "[label value range]", joined from the control texts and
                        // the caption string.
                        stDispPatternInfo.szOptionList.Add(szPatternName);

                        // The first-communication status line is appended only when at least one
                        // of these three checks returns true.
                        if (IsFirstCommSetting() || IsRnPCPUAndEthernet() || IsRnSFCPUAndEthernet())
                        {
                szPatternName = string.Empty;
                szPatternName = "[" + FirstCommSetting + " " + FirstCommSettingCommunicate + " : " + GetFirstCommSettingCheckStatus() + "]";
                                stDispPatternInfo.szOptionList.Add(szPatternName);
            }

            // Layout and selection are reset before the PrintDocument is handed back, so the
            // printout uses them.
            InitializeFlexGridState(ref FlexGrid);

            return FlexGrid.PrintParameters.PrintDocument;
        }
        #endregion

        #region プロテクト関数
        /// <summary>
        /// FlexGrid表示状態初期化
        /// </summary>
        /// <param name="flexGrid">FlexGridコントロール</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // Columns are fitted to the page width and auto-sized first. Rows then auto-size
            // starting from a default height of 18.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();

            //すべてのセルの選択状態を解除
            flexGrid.Select(0, 0);

            //PrintDocumentのBeginPrint・PrintPageで表示する日付をクリアして日付の印刷を消す
            flexGrid.PrintParameters.Footer = string.Empty;
        }

        /// <summary>
        /// ComboBoxのCellStyleを変更する.
        /// 印刷物においては、DropDownButtonが不要なので消す
        /// </summary>
        /// <param name="flexGrid">FlexGrid本体</param>
        /// <param name="iRow">列番号</param>
        /// <param name="iCol">行番号</param>
        protected override void ChangeComboBoxCellStyle(ref C1FlexGridEx flexGrid, int iRow, int iCol)
        {
            CellStyle cellStyle = flexGrid.GetCellStyle(iRow, iCol);
            // Tests the single bit 16384 (0x4000) of DefinedElements; cells without that bit keep
            // their style unchanged.
            if (16384 == (((int)cellStyle.DefinedElements) & 16384))
            {
                // An empty ComboList removes the drop-down from the cell before its style is
                // written back.
                cellStyle.ComboList = string.Empty;
                flexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
        }
        #endregion
    }
}
