/*
 * Reads and updates an I/O slot layout held in a C1FlexGrid. Rows below the fixed header rows are
 * either node rows (IsNode) or slot rows; row 2 is the CPU header row and column 1 holds the unit
 * name. Slot numbers come from counting rows: GetTotalSlotNo skips node rows across the whole
 * grid, GetBaseSlotNo restarts its count at each node row, and GetRowIndexFromTotalSlotNo inverts
 * the total count. BackupCpuSlotStyle copies the CPU row colors into named styles, which
 * SetCpuDisplayStyles later reapplies. ResetMultiCpuXYNo renumbers the hex XY numbers of CPU rows
 * and reports each change to an IOSlotCpuChangeTracer, and IOSlotRowStructUserData is the per-row
 * payload read back from Row.UserData.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using C1.Win.C1FlexGrid;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    class IOSlotGridController
    {
        /// <summary>
        /// Set only by the first constructor; IsCpuUnitCpuSlotRow and ResetMultiCpuXYNo dereference
        /// it, so they need an instance built from an IOAssignmentEditorControl.
        /// </summary>
        private IOAssignmentEditorControl m_slotor;
        private C1FlexGridEx m_grid;

        /* IOAssignmentEditorControlパラメータ用 */
        internal IOSlotGridController( IOAssignmentEditorControl parent )
        {
            m_slotor = parent;
            // With a null parent, m_grid stays null as well.
            if (null != parent)
            {
                m_grid = parent.Grid;
            }
        }
        /* IOAssignmentSimpleEditorパラメータ用 */
        internal IOSlotGridController( C1FlexGridEx grid )
        {
            m_grid = grid;
        }

        /// <summary>
        /// 指定されたセルを選択する。
        /// </summary>
        /// <param name="iRow">選択セルの行インデックス</param>
        /// <param name="iCol">選択セルの列インデックス</param>
        /// <returns>処理の成否</returns>
        internal bool SelectOneCell(int iRow, int iCol)
        {
            // The range spans a single row and column, so only that cell ends up selected; the
            // result is always true.
            CellRange cellRange = new CellRange();
            cellRange.r1 = iRow;
            cellRange.r2 = iRow;
            cellRange.c1 = iCol;
            cellRange.c2 = iCol;
            m_grid.Select(cellRange);
            return true;
        }

        internal int GetBaseSlotNo(int iRowIndex)
        {
            RowCollection rowCol = m_grid.Rows;
            int iFixedRow = rowCol.Fixed;
            int iRow = rowCol.Count - 1;
            // Fixed header rows and indexes past the last row have no base slot number.
            if (iRowIndex < iFixedRow || iRowIndex > iRow)
            {
                return -1;
            }

            // Finds the first non-node row at or below the fixed rows; if every row is a node,
            // iFixedRow stays at Rows.Fixed before the increment below.
            for (int i = iFixedRow; i <= iRow; i++)
            {
                if (false == rowCol[i].IsNode)
                {
                    iFixedRow = i;
                    break;
                }
            }
            iFixedRow += 1;//CPU固有の開始ベーススロットNo

            // The row just after that first slot row, and every row above it, reports base slot 0.
            if (iRowIndex <= iFixedRow)
            {
                return 0;
            }

            int iBaseSlotNo = 0;
            // Counts slot rows and resets at each node row. Example: with iFixedRow 3 and rows 4
            // and 5 as slot rows, row 5 gives 2; if row 4 were a node row, row 5 would give 1.
            for (int i = iFixedRow + 1; i <= iRowIndex; i++)
            {
                if (rowCol[i].IsNode)
                {
                    iBaseSlotNo = 0;
                }
                else
                {
                    iBaseSlotNo += 1;
                }
            }

            return iBaseSlotNo;
        }

        internal string GetUnitName(int iRow)
        {
            // Rows 0 and 1 are treated as header rows here and never carry a unit name.
            if (iRow < 2 || m_grid.Rows.Count <= iRow)
            {
                return string.Empty;
            }

            string szCol1 = m_grid.GetCellText(iRow, 1);
            szCol1 = szCol1.Trim();
            int iLength = szCol1.Length;
            if (0 >= iLength)
            {
                return string.Empty;
            }

            /*
             * ユニット名欄に"空きスロット"ならば空文字"string.Empty"を返す。
             */
            GXW3StringID eStrEmptyUnitId = GXW3StringID.STRD_BLANK;
            string szStrEmptyUnitValue = StringResource.Instance.GetString( eStrEmptyUnitId );
            // Any occurrence of the empty-slot text, not only an exact match, makes the row count
            // as unnamed.
            int index = szCol1.IndexOf( szStrEmptyUnitValue );
            if (0 <= index)
            {
                return string.Empty;
            }

            /*
             * スロット数を取得する。
             */
            GXW3StringID eSlotId = GXW3StringID.STRS_SLOT;
            string szSlot = StringResource.Instance.GetString( eSlotId );
            index = szCol1.IndexOf( szSlot );
            // Text from the slot word onward is cut off, so a name followed by its slot-count
            // suffix returns just the name. A match at position 0 is left alone so the result is
            // never cut to nothing.
            if (0 < index)
            {
                szCol1 = szCol1.Substring( 0, index );
            } 
            return szCol1;
        }

        /// <summary>
        /// 指定行が純粋な空きスロットか否か
        /// 　空きスロット…スロットNo.およびユニット名欄以外のセルの内容も空文字もしくは空白
        /// </summary>
        /// <param name="iRow">指定行</param>
        /// <returns>判定結果</returns>
        internal bool IsPureEmptySlotRow(int iRow)
        {
            string szCol0 = m_grid.GetCellText(iRow, 0);
            string szCol1 = m_grid.GetCellText(iRow, 1);
            string szCol3 = m_grid.GetCellText(iRow, 3);

            // Only columns 0, 1 and 3 are tested, and their text is not trimmed, so a cell holding
            // spaces does not count as empty here.
            return 0 < szCol0.Length && 0 >= szCol1.Length && 0 >= szCol3.Length;
        }

        internal bool GetOwnCpuFlag( int iRow )
        {
            if (iRow < 2 || m_grid.Rows.Count <= iRow)
            {
                return false;
            }

            string szCol1 = m_grid.GetCellText( iRow, 1 );
            // The untrimmed column-1 text is passed on as it is.
            return SystemParameterStatic.IsOwnCpuName( szCol1 );
        }

        internal bool BackupCpuSlotStyle()
        {
            // Copies only the column-1 colors of row 2 (CPU header) and row 3 (first CPU row) into
            // named styles. SetCpuDisplayStyles looks these styles up by name, so this must run
            // first.
            int iRowIndex = 2;
            CellRange cr = m_grid.GetCellRange(iRowIndex, 1);
            CellStyle oldStyle = cr.Style;
            CellStyle newStyle = m_grid.Styles.Add( IOSlotStyles.CpuHeaderRow );
            newStyle.BackColor = oldStyle.BackColor;
            newStyle.ForeColor = oldStyle.ForeColor;

            ++iRowIndex;
            cr = m_grid.GetCellRange(iRowIndex, 1);
            oldStyle = cr.Style;
            newStyle = m_grid.Styles.Add( IOSlotStyles.CpuNormalRow );
            newStyle.BackColor = oldStyle.BackColor;
            newStyle.ForeColor = oldStyle.ForeColor;

            return true;
        }

        internal bool BackupCellsCaption( int iRow, List<string> cellsCaptionList )
        {
            // Appends one trimmed entry per column without clearing the list, so repeated calls
            // accumulate.
            int iColCount = m_grid.Cols.Count;
            for (int iCol = 0; iCol < iColCount; ++iCol)
            {
                cellsCaptionList.Add( m_grid.GetCellText( iRow, iCol ).Trim() );
            }

            return true;
        }

        internal void SetCpuDisplayStyles( int iRowEditMin, int iRowEditMax )
        {
            // The CPU rows are restyled only when the edited range starts at or above the CPU
            // header row.
            if (iRowEditMin > 2)
            {
                return;
            }
            int iStartRow = 2;
            int iEndRow = iStartRow;
            CellRange cr = m_grid.GetCellRange(iStartRow, (int)ColumnIndex.UNIT_NAME, iEndRow, (int)ColumnIndex.INSTALL_POSITION);
            cr.Style = m_grid.Styles[ IOSlotStyles.CpuHeaderRow ];

            ++iStartRow;
            iEndRow = iRowEditMax;
            // Rows 3 through iRowEditMax receive the normal CPU style over the same UNIT_NAME to
            // INSTALL_POSITION span.
            cr = m_grid.GetCellRange(iStartRow, (int)ColumnIndex.UNIT_NAME, iEndRow, (int)ColumnIndex.INSTALL_POSITION);
            cr.Style = m_grid.Styles[ IOSlotStyles.CpuNormalRow ];
        }

        internal bool IsCpuUnitCpuSlotRow( string szUnitName, out uint uiOccupationSlotNum )
        {
            uiOccupationSlotNum = 0;
            // An empty name returns false with an occupation count of 0.
            if( 0 >= szUnitName.Length )  return false;

            ST_UNIT_NAME stUnitNameInfo = new ST_UNIT_NAME();
            m_slotor.GetUnitInfoFromProfile( szUnitName, ref stUnitNameInfo );

            // A unit whose profile reports no occupied slots is never treated as a CPU, whatever
            // its kind.
            if (0 >= stUnitNameInfo.uiOccupationSlotNum)
            {
                return false;
            }
            uiOccupationSlotNum = stUnitNameInfo.uiOccupationSlotNum;

            //CPUユニットの場合はtrue
            if (9u == stUnitNameInfo.uiUnitKind)
            {
                return true;
            }

            //サブCPUの場合はtrue
            return SystemParameterStatic.IsGeneralCPUByName( szUnitName );
        }

        internal void  ResetMultiCpuXYNo()
        {
            int iCpuIndex = 0;
            IOSlotCpuChangeTracer cpuTracer = new IOSlotCpuChangeTracer(m_slotor.ItemController);
            // Starts at row 3, just below the CPU header row.
            for (int iRow = 3; iRow < m_grid.Rows.Count; ++iRow)
            {
                string szXYNo = m_grid.GetCellText(iRow, (int)ColumnIndex.XY_NO);
                if (0 < szXYNo.Length)
                {
                    // uint.Parse throws FormatException if the cell holds text that is not
                    // hexadecimal.
                    uint wPrevXyNo = uint.Parse(szXYNo, NumberStyles.HexNumber);/* XYNoは16進数表現で、例"15FF"・・・*/
                    // The scan ends at the first non-empty XY number below 0x3E00; empty cells are
                    // skipped.
                    if (0x3E00u > wPrevXyNo)
                    {
                        break;
                    }

                    string szUnitName = m_grid.GetCellText(iRow, (int)ColumnIndex.UNIT_NAME);
                    uint uiOccupationSlotNum = 0;
                    bool bIsCpu = IsCpuUnitCpuSlotRow(szUnitName, out uiOccupationSlotNum);

                    if (bIsCpu)
                    {
                        ++iCpuIndex;
                        // The n-th CPU row found gets 0x3E00 + 16·n, so the second CPU gets
                        // 0x3E20. Non-CPU rows in this range keep their numbers and do not advance
                        // the index.
                        int wNewXyNo = 0x3E00 + 16 * iCpuIndex;
                        string szNewXyNo = Convert.ToString(wNewXyNo, 16);
                        uint length = 4u;
                        szNewXyNo = SystemParameterStatic.GetHexStringData(szNewXyNo, length); // 16進数で4桁を保つ
                        // Only changed numbers are traced and written. The tracer entry is found
                        // by the old value, so this lookup must happen before the cell is
                        // overwritten.
                        if (szNewXyNo != szXYNo)
                        {
                            bool bIsOwnCpu = SystemParameterStatic.IsOwnCpuName(szUnitName);
                            uint baseSlotNo = (uint)GetBaseSlotNo(iRow);

                            int index = cpuTracer.FindInCpuChangeList(wPrevXyNo);
                            cpuTracer.UpdateCpuChangeList(index, (uint)wNewXyNo, bIsOwnCpu, baseSlotNo);

                            m_grid[ iRow, (int)ColumnIndex.XY_NO ] = szNewXyNo;
                        }
                    }
                }
            }
        }

        internal int GetUserDataRowIndex( int iRow, bool bCpuSlot )
        {
            if (bCpuSlot)
            {
                // For a CPU slot, the row data is kept on the CPU header row 2.
                return 2;
            }
            return iRow;
        }

        internal bool GetSlotNoElementIdMap( SortedDictionary<int, ulong> slotNoElementIdMap )
        {
            if (null == slotNoElementIdMap)
            {
                return false;
            }

            RowCollection rowCol = m_grid.Rows;
            int iFixedRow = rowCol.Fixed;
            int iBottomRow = rowCol.Count - 1;
            for (int i = iFixedRow; i <= iBottomRow; i++)
            {
                IOSlotRowStructUserData structDataUserData = rowCol[i].UserData as IOSlotRowStructUserData;

                if (null != structDataUserData)
                {
                    ulong createdElementId = structDataUserData.CreatedElementId;
                    // A zero id marks a row with no created element, and such rows are left out of
                    // the map.
                    if (0 != createdElementId)
                    {
                        // Node rows yield -1 and are skipped. Each slot row gets a strictly larger
                        // number, so keys are distinct within one scan, but Add throws if the
                        // caller's map already holds one of them.
                        int iSlotNo = GetTotalSlotNo(i);
                        if (0 <= iSlotNo)
                        {
                            slotNoElementIdMap.Add( iSlotNo, createdElementId );
                        }
                    }
                }
            }

            return true;
        }

        internal int GetTotalSlotNo(int iRowIndex)
        {
            RowCollection rowCol = m_grid.Rows;
            int iFixedRow = rowCol.Fixed;
            int iBottomRow = rowCol.Count - 1;
            if (iRowIndex < iFixedRow || iRowIndex > iBottomRow)
            {
                return -1;
            }

            // Node rows have no total slot number.
            if (rowCol[iRowIndex].IsNode)
            {
                return -1;
            }

            int iTotalSlotNo = 0;
            // Counts node rows from the first non-fixed row up to and including this row.
            for (int i = iFixedRow; i <= iRowIndex; i++)
            {
                if (rowCol[i].IsNode)
                {
                    ++iTotalSlotNo;
                }
            }

            // Example: with Fixed 2, node rows 2 and 5, and slot rows 3, 4 and 6, row 6 gives 6 −
            // 2 − 2 = 2 and row 3 gives 0.
            int iRet = iRowIndex - iTotalSlotNo - m_grid.Rows.Fixed;
            return iRet;
        }

        internal int GetRowIndexFromTotalSlotNo(int iTotalSlotNo)
        {
            int iRowIndex = -1;

            RowCollection rowCol = m_grid.Rows;
            int iFixedRow = rowCol.Fixed;
            int iBottomRow = rowCol.Count - 1;
            // A total slot number n lies at row n + nodes + Fixed, never above row n, so the scan
            // can start there.
            iFixedRow = Math.Max(iFixedRow, iTotalSlotNo);//ベーススロットでは無いトータルスロット番号は無いはず？
            if (iTotalSlotNo > iBottomRow)
            {
                return -1;//最下段以下はトータルスロット番号は無いはず？
            }

            for (int i = iFixedRow; i <= iBottomRow; ++i)
            {
                // Each GetTotalSlotNo call rescans the grid from the top rows down to row i.
                if (GetTotalSlotNo(i) == iTotalSlotNo)
                {
                    iRowIndex = i;
                    break;
                }
            }

            return iRowIndex;
        }

        /// <summary>
        /// ユニット名欄と装着位置欄と通信・スイッチ設定欄とXYNo欄の中身が空文字
        /// もしくはユニット名欄の中身が"オクパイ"
        ///   であれば、初期データであるとみなす。
        /// </summary>
        /// <param name="iRow"></param>
        /// <returns></returns>
        internal bool IsDefaultData(int iRow)
        {
            string szUnitCol = m_grid.GetCellText(iRow, 1);

            // A built-in occupation unit counts as default only when its XY number equals zero
            // formatted by GetHexStringData to four digits.
            bool bOccupiedSlot = SystemParameterStatic.IsBuiltInOccupationSlotUnit(szUnitCol);
            if (bOccupiedSlot)
            {
                string szDataZero = Convert.ToString(0, 16);
                string szDataDefaultOccupied = SystemParameterStatic.GetHexStringData(szDataZero, 4);
                string szXyNoText = m_grid.GetCellText(iRow, (int)ColumnIndex.XY_NO);
                return szDataDefaultOccupied == szXyNoText;
            }
            bool bSystemOccupiedSlot = SystemParameterStatic.IsOccupationSlotUnit(szUnitCol);
            // Any other occupation unit counts as default regardless of its other cells.
            if (bSystemOccupiedSlot)
            {
                return true;
            }

            // Otherwise, columns UNIT_NAME through 6 must all be empty strings; a cell holding
            // only spaces makes the row non-default.
            for (int iCol = (int)ColumnIndex.UNIT_NAME; iCol <= 6; ++iCol)
            {
                string szCell = m_grid.GetCellText(iRow, iCol);

                if (string.Empty != szCell)
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// ユニットレイアウト各スロット行ユーザーデータクラス
    /// </summary>
    class IOSlotRowStructUserData
    {
        private ST_PARAM_SLOTINFO m_stSlotInfo;

        /// <summary>
        /// Zero means no element has been created for this row; GetSlotNoElementIdMap skips such
        /// rows.
        /// </summary>
        private UInt64 m_createdElementId;

        internal ST_PARAM_SLOTINFO StSlotInfo
        {
            get { return m_stSlotInfo; }
            set { m_stSlotInfo = value; }
        }

        internal UInt64 CreatedElementId
        {
            get { return m_createdElementId; }
            set { m_createdElementId = value; }
        }
    }
}
