/*
 * Replaces the channel control's item controller with a print variant and hands out print
 * documents one per call. A call with bGetBasePrintDocument true prepares the grid and returns the
 * grid's own document. Other calls resume the item walk at iSearchDetailStartIndex and stay within
 * stDispPatternInfo.wGroupID. They return the first valid item's linked editor document, and
 * bRemainder tells the caller whether to call again.
 */
using System;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ChannelParameterControlPrint : ChannelParameterControl
    {

        public ChannelParameterControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// Overridden so that this.id holds the print-capable controller, whose items the walk in
        /// PrintDocument reads.
        /// </summary>
        protected override void CreateItemContoller()
        {
            this.id = new ParameterChannelItemControllerPrint(this.m_EventTransferInstance);
        }

        /// <summary>
        /// 印刷データ生成
        /// </summary>
        public override PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex,
            ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            PrintDocument printDocumentForReturn;

            // Assumed true until the list runs out or the group changes; either case clears it.
            stDispPatternInfo.bRemainder = true;

            // Cleared up front so a call that returns null leaves no item name from an earlier
            // call.
            stDispPatternInfo.szItemName = "";

            if (true == bGetBasePrintDocument)
            {
                //印刷パラメータの初期化
                InitializeFlexGridState(ref this.FlexGrid);

                //ベースドキュメントの先頭グループで呼ばれたら、とりあえずドキュメントを返す。
                return this.FlexGrid.PrintParameters.PrintDocument;
            }
            //詳細データの取得のため、リストを走査する

            // 取得済み行数調査
            if (iSearchDetailStartIndex >= (this.id.Count))
            {
                // The start index is past the end, so nothing remains; resetting it to 0 lets the
                // next pass start from the first item.
                stDispPatternInfo.bRemainder = false;
                // 以下はかならず必要
                iSearchDetailStartIndex = 0; // リストインデックス初期化

            }
            else
            {
                int index = -1;
                foreach (ParameterChannelItemInfo dicti in this.id)
                {
                    // Items before the start index are skipped; with a start of 3, items 0 to 2
                    // are passed over.
                    index++;

                    //開始データで止める。
                    if (iSearchDetailStartIndex <= index)
                    {
                        // The first item of another group ends the walk, and the start index is
                        // not moved onto that item.
                        if (stDispPatternInfo.wGroupID != dicti.GroupID)
                        {
                            // 次グループのため終了
                            stDispPatternInfo.bRemainder = false;
                            break;
                        }
                        //検索済み現在データ取得
                        iSearchDetailStartIndex = index;

                        if (dicti.ItemValid)
                        {
                            stDispPatternInfo.szItemName = dicti.ItemName;

                            // On return, the start index holds this item's position.
                            printDocumentForReturn = dicti.GetLinkEditorPrintDocument(ref stDispPatternInfo, this);

                            // A valid item with no linked document is passed over, and the walk
                            // continues.
                            if (printDocumentForReturn != null)
                            {
                                return printDocumentForReturn;
                            }
                        }
                    }
                }

                // 見つからなかった場合はループ終了後returnに流す。
                if ((index + 1) >= this.id.Count)
                {
                    stDispPatternInfo.bRemainder = false;
                }

            }

            return null;
        }


        /// <summary>
        /// FlexGridの印刷要素を初期化する。
        /// </summary>
        /// <param name="flexGrid">FlexGrid</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            //印刷要素を初期化
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            // Columns and rows are sized to their content before printing, and the selection moves
            // to cell (0,0).
            flexGrid.AutoSizeCols();
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

    }
}
