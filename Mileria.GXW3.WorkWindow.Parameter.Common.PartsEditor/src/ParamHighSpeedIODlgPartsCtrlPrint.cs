/*
 * Adds printing to the high-speed IO parameter page on top of the editing control. PrintDocument's
 * ref arguments carry the scan position and the pattern state from one call to the next. When
 * bGetBasePrintDocument is set, it prepares the grid and returns the grid's own document.
 * Otherwise it scans the items from the saved index within the requested group and returns the
 * first linked-editor document found. bRemainder tells the caller whether more remains, and the
 * index is rewound to 0 once every item has been passed.
 */
using System;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class ParamHighSpeedIODlgPartsCtrlPrint : ParamHighSpeedIODlgPartsCtrl
    {
        /// <summary>
        /// RetCode : The typical multiplexed table setting
        /// </summary>
        private const int RetCodePrintMultiCmpTbl = 1;
        /// <summary>
        /// RetCode : Position (device initial setting and preset data)
        /// </summary>
        private const int RetCodePrintPos = 2;
        /// <summary>
        /// Initial value of the detail view search
        /// </summary>
        private const int SearchDetailStartIndexDef = 0;
        /// <summary>
        /// Left upper part of FlexGrid – On Col
        /// </summary>
        private const int FlexGridLeftTopColNum = 0;
        /// <summary>
        /// Left upper part of FlexGrid – On Row
        /// </summary>
        private const int FlexGridLeftTopRowNum = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送インスタンス</param>
        public ParamHighSpeedIODlgPartsCtrlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// ItemController の生成を行う関数。
        /// </summary>
        protected override void CreateItemContoller()
        {
            this.id = new ParamHighSpeedIODialogPartsControllerPrint(m_EventTransferInstance);
        }

        #region Overriding Print Related Methods
        /// <summary>
        /// 印刷用のドキュメント情報を取得する
        /// </summary>
        /// <param name="bGetBasePrintDocument">基底PrintDocument情報の取得判定</param>
        /// <param name="iSearchDetailStartIndex">検索Index</param>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <returns>PrintDocument情報</returns>
        public override PrintDocument PrintDocument(bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Starts as "more remains"; a group change, the end of the items or an index past the
            // end clears it, while returning a document keeps it set.
            stDispPatternInfo.bRemainder = true;
            stDispPatternInfo.szItemName = "";

            // Result 1 adds four lines: table, channel, output and point. Result 2 adds the
            // device-initialize line, preceded by the table line only when m_bAddHighSpeedIO is
            // false. Any other result leaves the option list empty.
            int iPrtJudgeView = JudgeViewforOptionPrint();

            // Option情報文字列のリスト
            stDispPatternInfo.szOptionList.Clear();
            if (RetCodePrintMultiCmpTbl == iPrtJudgeView)
            {
                // Each entry has the form "[caption value]", with a single space between the
                // caption text and the combo box's current text.
                stDispPatternInfo.szOptionList.Add("[" + this.Title_TableData.Text + " " + this.CmbTableData.Text + "]");
                stDispPatternInfo.szOptionList.Add("[" + this.Title_CountCH.Text + " " + this.CmbCountCH.Text + "]");
                stDispPatternInfo.szOptionList.Add("[" + this.Title_OutputData.Text + " " + this.CmbOutputData.Text + "]");
                stDispPatternInfo.szOptionList.Add("[" + this.Title_PointNum.Text + " " + this.CmbPointNum.Text + "]");
            }
            else if (RetCodePrintPos == iPrtJudgeView)
            {
                if (!this.m_bAddHighSpeedIO)
                {
                    // The comment label text is appended directly after the combo text, with no
                    // space in between.
                    stDispPatternInfo.szOptionList.Add("[" + this.Title_TableData.Text + " " + this.CmbTableData.Text + this.Title_TableDataComment.Text + "]");
                }
                stDispPatternInfo.szOptionList.Add("[" + this.Title_DeviceInitialize.Text + " " + this.CmbDeviceInitialize.Text + this.Title_DeviceInitializeComment.Text + "]");
            }

            //基底PrintDocumentの取得
            if (bGetBasePrintDocument)
            {
                // The grid is autosized and its selection is moved to the top-left cell before its
                // document is handed back.
                this.InitializeFlexGridState(ref this.FlexGrid);
                return this.FlexGrid.PrintParameters.PrintDocument;
            }

            //印刷対象がすべてプリントプレビューに渡されていたら、終了判定をON
            if (iSearchDetailStartIndex >= this.id.Count)
            {
                // With the index at or past the item count, nothing is left to print. Rewinding to
                // 0 lets a later pass start from the first item.
                stDispPatternInfo.bRemainder = false;
                iSearchDetailStartIndex = SearchDetailStartIndexDef;
                return null;
            }

            // Starting at -1 makes iIndex equal the position of each visited item. Items before
            // the saved start index are counted but otherwise skipped.
            int iIndex = -1;
            foreach (ParameterChannelItemInfo PCII in this.id)
            {
                iIndex++;
                if (iSearchDetailStartIndex <= iIndex)
                {
                    // The scan stops at the first item whose group differs from the requested one,
                    // so a call never crosses into another group.
                    if (stDispPatternInfo.wGroupID != PCII.GroupID)
                    {
                        stDispPatternInfo.bRemainder = false;
                        break;
                    }

                    // Index set again.
                    iSearchDetailStartIndex = iIndex;

                    // 無効な項目は印刷出力しない。
                    if (!PCII.ItemValid)
                    {
                        continue;
                    }

                    stDispPatternInfo.szItemName = PCII.ItemName;
                    // The first valid item that yields a document ends the call.
                    // iSearchDetailStartIndex then holds that item's own position, not the next
                    // one.
                    PrintDocument PD = PCII.GetLinkEditorPrintDocument(ref stDispPatternInfo, this);
                    if (null != PD)
                    {
                        return PD;
                    }
                }
            }

            // Judge whether the current item was the last of direction.
            if (iIndex + 1 >= this.id.Count)
            {
                // Reached only when no document was returned. For example, with 5 items the loop
                // ends with iIndex 4, and 4 + 1 >= 5 clears the flag. After a group-change break
                // at index 2, 3 < 5, so the flag stays false from the break.
                stDispPatternInfo.bRemainder = false;
            }

            return null;
        }
        #endregion

        #region Methods for Initializing
        /// <summary>
        /// FlexGridのプロパティの初期化を行う
        /// </summary>
        /// <param name="flexGrid">初期するFlexGrid</param>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            // 印刷用PropertyInitialize
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.ExtendLastCol;
            // Columns and rows are sized to their content before printing. Selecting cell (0, 0)
            // and emptying the footer then reset the view for the printed page.
            flexGrid.AutoSizeCols();
            flexGrid.AutoSizeRows();
            flexGrid.Select(FlexGridLeftTopRowNum, FlexGridLeftTopColNum);
            flexGrid.PrintParameters.Footer = "";
        }
        #endregion
    }
}
