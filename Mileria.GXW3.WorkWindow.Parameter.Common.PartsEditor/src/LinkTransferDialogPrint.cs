/*
 * Builds a sequence of printable grid pages for a link transfer dialog, one page for each
 * source/destination unit pair that involves the unit whose IONo was given to SetIONo.
 * MakePrintUnitList fills m_PrintUnitInfoList from the base dialog's drop-down list. It adds pairs
 * where that unit is the source first, then pairs where it is the destination. GetPrintDocument is
 * called repeatedly with the same ST_DISP_PATTERNINFO, which carries the current index, the pair
 * count and the bGetSubPrintDocument flag from one call to the next. For each index,
 * RestComboBoxState loads the pair into the combo boxes; pairs without a setting are skipped, and
 * the grid is filled, trimmed and laid out before its PrintDocument is returned.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using System.Collections.Generic;
    using System.Drawing.Printing;

    public class LinkTransferDialogPrint : LinkTransferDialog
    {
        /// <summary>
        /// IONo compared against drop-down entries when the print list is built; it keeps the
        /// constructor's initial value until SetIONo is called.
        /// </summary>
        protected uint m_dwIONo;
        /// <summary>
        /// Pairs to print, in order; the index in ST_DISP_PATTERNINFO points into this list and is
        /// only valid after MakePrintUnitList has run.
        /// </summary>
        protected List<PrintUnitInfo> m_PrintUnitInfoList;

        public LinkTransferDialogPrint() : base()
        {
            this.m_dwIONo = 0xfffffffe;
            this.m_PrintUnitInfoList = new List<PrintUnitInfo>();
        }

        protected override void AdJustRestoreString()
        {
            StringTableAccessor instance = StringResource.Instance;
            base.SrcLabel.Text = instance.GetString(GXW3StringID.ID_00009d98);
            base.DstLabel.Text = instance.GetString(GXW3StringID.ID_00009d99);
        }

        protected override bool CheckUnitCount(int iUnitCount)
        {
            return base._CheckUnitCount(iUnitCount, false);
        }

        /// <summary>
        /// Removes trailing rows whose columns 2 and 8 are both null or whitespace, scanning up
        /// from the last row and stopping at the first row with text in either column. Rows 0 to 2
        /// are never examined or removed. Example: with 10 rows and the last text in row 6, the
        /// start is 7 and 3 rows are removed; if the last row has text, or there are 3 rows or
        /// fewer, nothing is removed.
        /// </summary>
        protected void DeleteEmptyGridRow(ref C1FlexGridEx flexGrid)
        {
            int rowNum = flexGrid.Rows.Count - 1;
            // Moves the selection to row 0, which this method never removes.
            flexGrid.Select(0, 0);
            int beforeDataRowIndex = flexGrid.Rows.Count - 1;
            while (beforeDataRowIndex >= 3)
            {
                var cellValue = flexGrid.GetData(beforeDataRowIndex, 2);
                if ((cellValue != null) && (!string.IsNullOrWhiteSpace(cellValue.ToString())))
                {
                    break;
                }
                cellValue = flexGrid.GetData(beforeDataRowIndex, 8);
                if ((cellValue != null) && (!string.IsNullOrWhiteSpace(cellValue.ToString())))
                {
                    break;
                }
                beforeDataRowIndex--;
            }
            if (beforeDataRowIndex == rowNum)
            {
                return;
            }
            int deleteStartRowIndex = beforeDataRowIndex + 1;
            int deleteRowAmount = rowNum - beforeDataRowIndex;
            flexGrid.Rows.RemoveRange(deleteStartRowIndex, deleteRowAmount);
        }

        /// <summary>
        /// Replaces the list with two entries, source then destination, each built as "[" + label
        /// text + space + combo text + "]".
        /// </summary>
        protected void GetOptionStringList(ref List<string> szOptionList)
        {
            szOptionList.Clear();
            string szWk = "";
            szWk = "[" + base.SrcLabel.Text + " " + base.SrcComboBox.Text + "]";
            szOptionList.Add(szWk);
            szWk = "[" + base.DstLabel.Text + " " + base.DstComboBox.Text + "]";
            szOptionList.Add(szWk);
        }

        /// <summary>
        /// Returns the next page's document, or null when no further page exists. A call with
        /// bGetSubPrintDocument false restarts: it zeroes the index, rebuilds the pair list and
        /// sets the count, while a call with the flag true moves on to the next index. On return
        /// the flag is true only when entries remain after the current index. Example with 3 pairs
        /// that all have settings: indexes 0, 1 and 2 are printed, and the flag comes back true,
        /// true, then false.
        /// </summary>
        public PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // This check runs before anything is reset, so even a first call needs a count above
            // the index, for example count 1 and index 0; a count of 0 with index 0 returns null
            // at once.
            if (stDispPatternInfo.iDispPatternCount <= stDispPatternInfo.iCurrentDispIndex)
            {
                return null;
            }
            if (!stDispPatternInfo.bGetSubPrintDocument)
            {
                stDispPatternInfo.iCurrentDispIndex = 0;
                stDispPatternInfo.iDispPatternCount = 0;
                if (!this.MakePrintUnitList())
                {
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    return null;
                }
                stDispPatternInfo.iDispPatternCount = this.m_PrintUnitInfoList.Count;
                if (stDispPatternInfo.iDispPatternCount <= stDispPatternInfo.iCurrentDispIndex)
                {
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    return null;
                }
            }
            else if (stDispPatternInfo.iDispPatternCount > (stDispPatternInfo.iCurrentDispIndex + 1))
            {
                stDispPatternInfo.iCurrentDispIndex++;
            }
            this.RestComboBoxState(stDispPatternInfo.iCurrentDispIndex);
            // Skips pairs that have no link transfer setting; if the last pair is reached without
            // finding one, the flag is cleared and null is returned.
            while (true)
            {
                base.SrcUnitCur = base.SrcComboBox.SelectedItem as NetworkUnitInfo;
                base.DstUnitCur = base.DstComboBox.SelectedItem as NetworkUnitInfo;
                if (this.IsExistLinkTransferSetting(base.SrcUnitCur, base.DstUnitCur))
                {
                    break;
                }
                if (stDispPatternInfo.iDispPatternCount > (stDispPatternInfo.iCurrentDispIndex + 1))
                {
                    stDispPatternInfo.iCurrentDispIndex++;
                }
                else
                {
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    return null;
                }
                this.RestComboBoxState(stDispPatternInfo.iCurrentDispIndex);
            }
            base.ShowFlexGridData(base.SrcUnitCur, base.DstUnitCur);
            if (stDispPatternInfo.iDispPatternCount > (stDispPatternInfo.iCurrentDispIndex + 1))
            {
                stDispPatternInfo.bGetSubPrintDocument = true;
            }
            else
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
            }
            // The item name is appended once for each page returned, so the sub-item list grows
            // with each successful call.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            this.GetOptionStringList(ref stDispPatternInfo.szOptionList);
            // Trimming runs before the grid is sized, so AutoSizeCols and AutoSizeRows only see
            // the rows that are kept.
            this.DeleteEmptyGridRow(ref base.FlexGrid);
            this.InitializeFlexGridState(ref base.FlexGrid);
            return base.FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// Prepares the grid for printing: fits it to the page width, sizes columns to their
        /// content, sets a default row height of 18 before auto-sizing the rows, moves the
        /// selection to the top-left cell and clears the footer.
        /// </summary>
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            flexGrid.Rows.DefaultSize = 0x12;
            flexGrid.AutoSizeRows();
            flexGrid.Select(0, 0);
            flexGrid.PrintParameters.Footer = "";
        }

        /// <summary>
        /// True when the data accessor's QueryData reports a setting for the pair; the send and
        /// receive lists it fills are discarded.
        /// </summary>
        protected bool IsExistLinkTransferSetting(NetworkUnitInfo uiSrcUnit, NetworkUnitInfo uiDstUnit)
        {
            List<LinkTransferData> lstSendData = new List<LinkTransferData>();
            List<LinkTransferData> lstRecvData = new List<LinkTransferData>();
            return this.m_dataAccessor.QueryData(uiSrcUnit, uiDstUnit, ref lstSendData, ref lstRecvData);
        }

        /// <summary>
        /// Rebuilds m_PrintUnitInfoList from the base dialog's drop-down list and returns false
        /// when no pair involves m_dwIONo. Example: with entries A:[B,C] and B:[A], and m_dwIONo
        /// equal to A's IONo, the source pass adds (A,B) and (A,C) and the destination pass adds
        /// (B,A), giving three pairs.
        /// </summary>
        protected bool MakePrintUnitList()
        {
            bool m_bIsPrintSrcUnitSetting = true;
            bool m_bIsPrintDstUnitSetting = true;
            if ((!m_bIsPrintSrcUnitSetting) && (!m_bIsPrintDstUnitSetting))
            {
                return false;
            }
            Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>> dropDownList = new Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>>();
            dropDownList = base.GetDropDownList();
            this.m_PrintUnitInfoList.Clear();
            this._MakePrintUnitListSubPrintSource(m_bIsPrintSrcUnitSetting, dropDownList);
            // m_PrintUnitInfoList is cleared before the passes, so each call starts from an
            // empty list. A pair where both the source and the
            // destination match is added twice, once by each pass.
            this._MakePrintUnitListSubPrintDist(m_bIsPrintDstUnitSetting, dropDownList);
            if (this.m_PrintUnitInfoList.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds every (key, entry) pair whose entry has m_dwIONo, in dictionary order and then list
        /// order.
        /// </summary>
        protected void _MakePrintUnitListSubPrintDist(bool bIsPrintDstUnitSetting, Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>> dropDownList)
        {
            if (bIsPrintDstUnitSetting)
            {
                foreach (KeyValuePair<NetworkUnitInfo, List<NetworkUnitInfo>> pair in dropDownList)
                {
                    foreach (NetworkUnitInfo info in pair.Value)
                    {
                        if (info.IONo == this.m_dwIONo)
                        {
                            PrintUnitInfo unitInfo = new PrintUnitInfo {
                                SrcUnitInfo = pair.Key,
                                DstUnitInfo = info
                            };
                            this.m_PrintUnitInfoList.Add(unitInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each key that has m_dwIONo, adds every one of its entries as a destination; because
        /// this pass runs first, its pairs come before those of the destination pass.
        /// </summary>
        protected void _MakePrintUnitListSubPrintSource(bool bIsPrintSrcUnitSetting, Dictionary<NetworkUnitInfo, List<NetworkUnitInfo>> dropDownList)
        {
            if (bIsPrintSrcUnitSetting)
            {
                foreach (KeyValuePair<NetworkUnitInfo, List<NetworkUnitInfo>> pair in dropDownList)
                {
                    if (pair.Key.IONo == this.m_dwIONo)
                    {
                        foreach (NetworkUnitInfo info in pair.Value)
                        {
                            PrintUnitInfo unitInfo = new PrintUnitInfo {
                                SrcUnitInfo = pair.Key,
                                DstUnitInfo = info
                            };
                            this.m_PrintUnitInfoList.Add(unitInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaves each combo box holding only the given pair's source or destination unit and
        /// selects it, so SelectedItem returns that unit; an index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected void RestComboBoxState(int PrintUnitInfoIndex)
        {
            base.SrcComboBox.Items.Clear();
            base.SrcComboBox.Items.Add(this.m_PrintUnitInfoList[PrintUnitInfoIndex].SrcUnitInfo);
            base.DstComboBox.Items.Clear();
            base.DstComboBox.Items.Add(this.m_PrintUnitInfoList[PrintUnitInfoIndex].DstUnitInfo);
            base.SrcComboBox.SelectedIndex = 0;
            base.DstComboBox.SelectedIndex = 0;
        }

        public void SetIONo(uint dwIONo)
        {
            this.m_dwIONo = dwIONo;
        }

        /// <summary>
        /// Value type for one pair to print: the source is a drop-down key and the destination is
        /// one of that key's entries.
        /// </summary>
        protected struct PrintUnitInfo
        {
            public LinkTransferDialog.NetworkUnitInfo SrcUnitInfo;
            public LinkTransferDialog.NetworkUnitInfo DstUnitInfo;
        }
    }
}
