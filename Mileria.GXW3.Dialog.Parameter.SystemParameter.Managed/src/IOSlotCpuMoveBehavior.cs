/*
 * Moves a CPU unit row, single-slot or spanning several slots, one step up or down in the CPU area
 * of the I/O slot grid by swapping it with the neighbouring block. CheckCanMove must run first: it
 * rebuilds per-row profiles, records the source row, finds and checks the neighbour, and backs up
 * captions and XY-number texts. MoveMultiCpuRows then moves the grid rows, rebuilds profiles over
 * the changed range, rewrites XY numbers in the new CPU order, updates the CPU change list and
 * restyles the rows. The model object carries all state between the two calls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    internal class IOSlotCpuMoveBehavior
    {
        /// <summary>
        /// Shared move state, and the only holder of the per-row profiles that GetRowType,
        /// GetSlotCount and GetSlotPos read.
        /// </summary>
        private IOSlotCpuMoveModel m_store = new IOSlotCpuMoveModel();
        
        private IOAssignmentEditorControl m_slotor = null;
        private C1FlexGridEx m_grid = null;
        private IOSlotGridController m_gridCtrl = null;
        private IOSlotCpuChangeTracer m_cpuTracer = null;

        internal IOSlotCpuMoveBehavior(IOAssignmentEditorControl parent)
        {
            if (parent == null) { return; }
            
            m_slotor = parent;
            m_cpuTracer = new IOSlotCpuChangeTracer(parent.ItemController);
            m_grid = parent.Grid;
            m_gridCtrl = new IOSlotGridController(parent);
        }

        internal bool MoveMultiCpuRows(bool bUpDown, ref int iRow)
        {
            m_slotor.UpDownPushed = true;

            // Rows are moved and their XY texts rewritten before the change list is updated.
            // Styles are set last, over the changed range.
            if (!UpdateMovingDisplayData()) { return false; }
            if (!UpdateCpuRelationData()) { return false; }
            SetDisplayStyles();
            // The caller's row becomes the source unit's main row at its new position, and column
            // 1 of that row is selected.
            iRow = m_store.RowFromMainAfter;
            m_gridCtrl.SelectOneCell(iRow, 1);
            
            return true;
        }

        internal bool CheckCanMove(bool bUpDown, int iRow)
        {
            // Full rebuild (both bounds -1), so the profiles describe the current layout before
            // the source row is classified.
            if (!GetAllCpuProfile(-1, -1)) { return false; }

            m_store.UpDown = bUpDown;
            m_store.RowFrom = iRow;
            // TypeFrom and SlotPosFrom are set before RowFromMain is read, because RowFromMain is
            // derived from them. For a MultiCpuEmpty row it steps back to the main row.
            m_store.TypeFrom = GetRowType(iRow);
            m_store.SlotPosFrom = GetSlotPos(iRow);
            m_store.SlotCountFrom = GetSlotCount(m_store.RowFromMain);
            m_store.IsOwnCpuFrom = m_gridCtrl.GetOwnCpuFlag(m_store.RowFromMain);

            string msg = string.Empty;
            // When GetMoveRows fails without text, ShowErrorMessage falls back to the model's
            // ErrorMessage set by SetErrorMessage. If that is empty too, no box is shown.
            if (!GetMoveRows(out msg))
            {
                MessageBoxIcon eMessageBoxIcon = MessageBoxIcon.Asterisk;
                MessageBoxDefaultButton eMessageBoxDefaultButton = MessageBoxDefaultButton.Button1;
                ShowErrorMessage(msg, MessageBoxButtons.OK, eMessageBoxIcon, eMessageBoxDefaultButton);
                return false;
            }
            if (!PrepareExchangeRows()) { return false; }

            return true;
        }

        private bool UpdateCpuRelationData()
        {
            // Column 4 of the source main row, as backed up before the move, holds its XY number
            // in hex.
            uint dwXYNoFrom = uint.Parse(m_store.CellsCaptionListFrom[4], NumberStyles.HexNumber);
            int iCpuIndexFrom = m_cpuTracer.FindInCpuChangeList(dwXYNoFrom);

            RowType eSlotTypeNext = m_store.TypeNext;
            // Against an empty slot only the source entry changes: it keeps its XY number and gets
            // the base slot number of its new main row.
            if (RowType.Unknown == eSlotTypeNext || RowType.PureEmpty == eSlotTypeNext)
            {
                m_cpuTracer.UpdateCpuChangeList(iCpuIndexFrom, dwXYNoFrom, 
                    m_store.IsOwnCpuFrom, (uint)m_gridCtrl.GetBaseSlotNo(m_store.RowFromMainAfter));
            }
            else
            {
                UpdateMultiCpuRelationData(iCpuIndexFrom, dwXYNoFrom);
            }

            return true;
        }

        private bool UpdateMultiCpuRelationData(int iCpuIndexFrom, uint dwXYNoFrom)
        {
            uint dwXYNoNext = uint.Parse(m_store.CellsCaptionListNext[4], NumberStyles.HexNumber);
            // The two CPUs trade addresses: the source takes the neighbour's XY number and the
            // neighbour takes the source's.
            // Looked up before the source entry is rewritten, as the after-number match would
            // then hit the source entry.
            int iCpuIndexNext = m_cpuTracer.FindInCpuChangeList(dwXYNoNext);
            var cpuItemFrom = m_cpuTracer.UpdateCpuChangeList(iCpuIndexFrom, dwXYNoNext, 
                m_store.IsOwnCpuFrom, (uint)m_gridCtrl.GetBaseSlotNo(m_store.RowFromMainAfter));
            var cpuItemNext = m_cpuTracer.UpdateCpuChangeList(iCpuIndexNext, dwXYNoFrom, 
                m_store.IsOwnCpuNext, (uint)m_gridCtrl.GetBaseSlotNo(m_store.RowNextMainAfter));

            // CpuNoMin was set by UpdateMovingDisplayData and is the CPU number at the top of the
            // changed range.
            UpdateOwnCpuNumber(cpuItemFrom, cpuItemNext, m_store.CpuNoMin, m_store.UpDown);

            m_slotor.ReDisplayErrorModeCol();

            return true;
        }

        private bool UpdateOwnCpuNumber(ST_CPUUNIT_INFO cpuItemFrom, ST_CPUUNIT_INFO cpuItemNext, int iCpuNoMin, bool bUpDown)
        {
            // A missing entry or an unset CPU number leaves the multi-CPU number unchanged, and so
            // does a swap where neither unit is the own CPU.
            if (cpuItemFrom == null || cpuItemNext == null || 0 >= iCpuNoMin) { return false; }
            if (!cpuItemFrom.bOwnCpu && !cpuItemNext.bOwnCpu) { return true; }

            uint dwCpuNo = (uint)iCpuNoMin;
            // After the swap, the lower of the two units has number CpuNoMin + 1: the source when
            // moving down, the neighbour when moving up. Example: with CpuNoMin 2, an own source
            // moved down ends below the neighbour, so 3 is set.
            if ((cpuItemFrom.bOwnCpu && !m_store.UpDown) || (cpuItemNext.bOwnCpu && m_store.UpDown))
            {
                dwCpuNo++;
            }

            m_slotor.SlotData.SetMultiCpuNo(dwCpuNo);
            return true;
        }

        private bool GetPositionChangingStep(out int iOffset, out int iStepFrom, out int iStepTo, out int iWidth)
        {
            // Up walks the source block from its main row downward and sends each row iWidth rows
            // up. Down walks from the block's last row upward and sends each row iWidth rows down,
            // so the row nearest the neighbour moves first.
            if (m_store.UpDown)
            {
                iOffset = 0;
                iStepFrom = 1;
                iStepTo = -1;
            }
            else
            {
                iOffset = m_store.SlotCountFrom - 1;
                iStepFrom = -1;
                iStepTo = 1;
            }
            iWidth = m_store.SlotCountNext;
            // A zero or negative neighbour width means no valid neighbour was recorded.
            if (0 >= iWidth) { return false; }

            return true;
        }

        private bool GetPositionChangingRows()
        {
            int iOffset;
            int iStepFrom;
            int iStepTo;
            int iWidth;

            if (!GetPositionChangingStep(out iOffset, out iStepFrom, out iStepTo, out iWidth)) { return false; }

            SortedSet<int> positionChangedRows = m_store.PositionChangedRows;
            // Example: a 2-slot source at rows 4–5 moving down past a single-slot neighbour at 6.
            // Offset 1 gives pairs 5→6 and 4→5, so the set is {4, 5, 6}. Only its Min and Max are
            // used later.
            int iIndexFrom = m_store.RowFromMain + iOffset;
            int iMax = m_store.SlotCountFrom;
            for (int j = 0; j < iMax; j++)
            {
                int iIndexTo = iIndexFrom + (iStepTo * iWidth);
                positionChangedRows.Add(iIndexFrom);
                positionChangedRows.Add(iIndexTo);
                iIndexFrom += iStepFrom;
            }

            return true;
        }

        private bool ValidateCpuSlot(out string msg)
        {
            msg = string.Empty;
            // Only a change whose range reaches row 2, the top row of the CPU area, is checked.
            int iRowValidateStart = m_store.PositionChangedRows.Min;
            if (iRowValidateStart > 2)
            {
                return true;
            }

            int iOccupy = 0;
            // Uses the unit now at row 2, before any row has moved, to find how many slots it
            // occupies.
            string unitNameTop = m_gridCtrl.GetUnitName(2);
            ST_PARAM_PROFILE_UNIT_INFO profileTop = GetProfileUnitInfo(unitNameTop);
            if (profileTop != null)
            {
                iOccupy = profileTop.iOccupancySlotPoint;
            }
            if (0 >= iOccupy)
            {
                return false; // occupy slot must be natural number 
            }

            // The unit right after the top unit's occupied slots, counted from the first changed
            // row, must have a category id from 0x2000 to 0x2FFF; otherwise the message names that
            // unit. Example: start row 2 with occupancy 2 checks row 4.
            int iRowBelow = iRowValidateStart + iOccupy;
            string unitNameBelow = m_gridCtrl.GetUnitName(iRowBelow);
            ST_PARAM_PROFILE_UNIT_INFO profileBelow = GetProfileUnitInfo(unitNameBelow);
            // A missing profile, like a non-positive occupancy, fails with empty text, so the
            // caller shows the model's ErrorMessage, if any.
            if (profileBelow == null)
            {
                return false;
            }

            uint categoryId = uint.Parse(profileBelow.szDeviceCategoryId);
            if (!(0x2000u <= categoryId && categoryId <= 0x2FFFu))
            {
                GXW3StringID msgID = GXW3StringID.USERMSG_ERROR_UNIT_OCCUPIES_CPUSLOT;
                msg = string.Format(StringResource.Instance.GetString(msgID), unitNameBelow);
                return false;
            }

            return true;
        }

        private ST_PARAM_PROFILE_UNIT_INFO GetProfileUnitInfo(string unitName)
        {
            // Returns the first profile whose type name equals the unit name, or null when none
            // does.
            return m_slotor.ProfileList.Find(unitItem =>
            {
                return (unitItem.szTypeName == unitName);
            });
        }

        private bool GetAllCpuProfile(int iRowEditMin, int iRowEditMax)
        {
            // The default scan covers rows 2 to 10, cut to the last grid row. Positive bounds
            // replace the defaults and mark a partial rebuild.
            int iRowStart = 2;
            int iRowEnd = 10;
            iRowEnd = System.Math.Min(m_grid.Rows.Count - 1, iRowEnd);
            iRowStart = (0 < iRowEditMin) ? iRowEditMin : iRowStart;
            iRowEnd = (0 < iRowEditMax) ? iRowEditMax : iRowEnd;

            SortedDictionary<int, IOSlotRowItemProfile> cpuProfile = m_store.CPUProfile;
            // Entries in the range are removed, or the whole map is cleared, first, because
            // SortedDictionary.Add throws on a key already present.
            if (0 < iRowEditMax && 0 < iRowEditMin)
            {
                for (int i = iRowStart; i <= iRowEnd; i++)
                {
                    cpuProfile.Remove(i);
                }
            }
            else
            {
                cpuProfile.Clear();
            }

            // Carried across rows by ref so that rows after a multi-CPU main row are recognised as
            // its MultiCpuEmpty rows. A partial rebuild starts them at zero.
            int iMultiCpuSlotNum = -1;
            int iMultiCpuEmptySpace = 0;

            int iInitialRow = iRowStart;
            for (int i = iInitialRow; i <= iRowEnd; i++)
            {
                // The scan stops at the first tree node row, or at the first row that is neither
                // empty nor a CPU row, so the profiles cover one unbroken run.
                if (m_grid.Rows[i].IsNode)
                {
                    break;
                }
                IOSlotRowItemProfile profile = GetRowProfile(i, ref iMultiCpuSlotNum, ref iMultiCpuEmptySpace);
                if (profile == null)
                {
                    break;
                }
                cpuProfile.Add(i, profile);

                // In a full scan the end moves out to cover the last unit's remaining slots. For
                // example, a 3-slot unit at row 9 pushes the end to 12; once the end passes 10 it
                // no longer moves.
                if (0 >= iRowEditMax && 10 >= iRowEnd && iRowEnd < (i + (int)profile.SlotCount))
                {
                    iRowEnd = i + (int)profile.SlotCount;
                }
            }
            return true;
        }

        private IOSlotRowItemProfile GetRowProfile(int iRow, ref int iMultiCpuSlotNum, ref int iMultiCpuEmptySpace)
        {
            IOSlotRowItemProfile profile = new IOSlotRowItemProfile();
            profile.RowNumber = iRow;

            // Multi-CPU Slot has (slot count - 1) rows empty, it moves as a normal multi-CPU slot row
            if (0 < iMultiCpuEmptySpace)
            {
                profile.RowTypeSelf = RowType.MultiCpuEmpty;
                // SlotPos is the offset from the main row. After a 3-slot unit at row 4 (num 3,
                // space 2), row 5 gets 1 and row 6 gets 2.
                profile.SlotPos = iMultiCpuSlotNum - iMultiCpuEmptySpace;
                iMultiCpuEmptySpace--;
                return profile;
            }
            if (m_gridCtrl.IsPureEmptySlotRow(iRow))
            {
                profile.RowTypeSelf = RowType.PureEmpty;
                return profile;
            }

            uint slotCount = 0;
            string unitName = m_gridCtrl.GetUnitName(iRow);
            // A row that is not a CPU unit in a CPU slot gets no profile, which ends
            // GetAllCpuProfile's scan.
            if (!m_gridCtrl.IsCpuUnitCpuSlotRow(unitName, out slotCount))
            {
                return null;
            }

            profile.UnitNameSelf = unitName;
            profile.RowTypeSelf = (1 == slotCount) ? RowType.SingleCpu : RowType.MultiCpuMain;
            profile.SlotCount = slotCount;
            iMultiCpuSlotNum = (int)slotCount;
            iMultiCpuEmptySpace = (int)slotCount - 1;

            return profile;
        }

        private bool UpdateMovingDisplayData()
        {
            int iOffset;
            int iStepFrom;
            int iStepTo;
            int iWidth;

            // The return value is ignored here because CheckCanMove already required a positive
            // neighbour width.
            GetPositionChangingStep(out iOffset, out iStepFrom, out iStepTo, out iWidth);

            SortedSet<int> positionChangedRows = m_store.PositionChangedRows;
            int iIndexFrom = m_store.RowFromMain + iOffset;
            int iCount = m_store.SlotCountFrom;
            for (int j = 0; j < iCount; j++)
            {
                Row rowOfBefore = m_grid.Rows[iIndexFrom];
                int iIndexTo = iIndexFrom + (iStepTo * iWidth);
                // Column-0 user data from iIndexTo to iIndexFrom is shifted one place toward
                // iIndexTo, and the target's value is put at iIndexFrom. This is the reverse of
                // the shift Row.Move applies to the rows in between.
                object iSlotNumberItem = m_grid.GetUserData(iIndexTo, 0);
                if (iIndexFrom < iIndexTo)
                {
                    for (int k = iIndexTo; iIndexFrom < k; k--)
                    {
                        m_grid.SetUserData(k, 0, m_grid.GetUserData(k - 1, 0));
                    }
                }
                else
                {
                    for (int k = iIndexTo; k < iIndexFrom; k++)
                    {
                        m_grid.SetUserData(k, 0, m_grid.GetUserData(k + 1, 0));
                    }
                }
                m_grid.SetUserData(iIndexFrom, 0, iSlotNumberItem);
                rowOfBefore.Move(iIndexTo);
                iIndexFrom += iStepFrom;
            }

            int iPosMin = positionChangedRows.Min;
            int iPosMax = positionChangedRows.Max;
            // Profiles are rebuilt only over the changed range, since rows outside it kept their
            // places.
            if (!GetAllCpuProfile(iPosMin, iPosMax))
            {
                return false;
            }

            // CpuNoMin is 1-based, and minus 1 turns it into an index into the backed-up XY texts.
            // Example: a range starting at row 3 gives CPU 2, so the first CPU row in the range
            // takes the second saved text.
            int iCpuIndex = GetCpuNoByRowNo(iPosMin);
            m_store.CpuNoMin = iCpuIndex;
            int iCpuIndexMinus1 = iCpuIndex - 1;
            for (int i = iPosMin; i <= iPosMax; i++)
            {
                UpdateFixDisplayData(i, ref iCpuIndexMinus1);
            }

            RestoreReserveCols();

            return true;
        }

        private bool UpdateFixDisplayData(int idx, ref int iCpuIdx)
        {
            // Empty slots get their slot number text back from column-0 user data. CPU main rows
            // get the next saved XY text in row order. MultiCpuEmpty rows are left as they are.
            RowType typeRow = GetRowType(idx);
            if (RowType.PureEmpty == typeRow)
            {
                m_grid[idx, 0] = GetSlotNumberText(idx);
            }
            else if (RowType.SingleCpu ==typeRow || RowType.MultiCpuMain == typeRow)
            {
                string strXYNo = m_store.GetCpuXYNoText(iCpuIdx);
                // The index advances only when a text exists; an out-of-range index yields empty
                // text and leaves column 4 unchanged.
                if (0 < strXYNo.Length)
                {
                    m_grid[idx, 4] = strXYNo;
                    iCpuIdx++;
                }
            }

            return true;
        }

        private string GetSlotNumberText(int iRow)
		{
			return m_slotor.GetUserDataText(iRow, 0);
		}
		
        private bool RestoreReserveCols()
        {
            // Nothing to do unless the changed range reaches row 2.
            int iMoveFrom = m_store.PositionChangedRows.Min;
            int iCpuAreaTopRow = 2;
            if (iMoveFrom > iCpuAreaTopRow)
            {
                return true;
            }

            // Clears column 2 at row 2, then puts the reserve text on the row just after the top
            // unit's occupied slots. Occupancy defaults to 1; for example, occupancy 2 puts it on
            // row 4.
            m_grid.SetData(iCpuAreaTopRow, 2, "");

            string unitNameTop = m_gridCtrl.GetUnitName(iCpuAreaTopRow);
            ST_PARAM_PROFILE_UNIT_INFO profileTop = GetProfileUnitInfo(unitNameTop);
            int iOccupy = 1;
            if (profileTop != null && 0 < profileTop.iOccupancySlotPoint)
            {
                iOccupy = profileTop.iOccupancySlotPoint;
            }
            string strReservedCol = "";
            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_UnitResearve, 0, ref strReservedCol);
            m_grid.SetData(iCpuAreaTopRow + iOccupy, 2, strReservedCol);

            return true;
        }

        private int GetCpuNoByRowNo(int iRow)
        {
            // Row 2 is CPU 1 and row 3 is CPU 2 without looking at the rows. Further down, the
            // number is 2 plus the single or main CPU rows in rows 3 to iRow - 1. Example: row 5,
            // with a single CPU at 3 and an empty slot at 4, gives 3.
            int iCpuNo = 0;
            if (iRow <= 2)
            {
                iCpuNo = 1;
            }
            else if (3 == iRow)
            {
                iCpuNo = 2;
            }
            else
            {
                int iCount = 1;
                for (int i = iRow - 1; i > 2; i--)
                {
                    RowType slotType = GetRowType(i);
                    if (RowType.SingleCpu == slotType || RowType.MultiCpuMain == slotType)
                    {
                        iCount++;
                    }
                }
                iCpuNo = iCount + 1;
            }

            return iCpuNo;
        }

        private RowType GetRowType(int iRow)
        {
            // Rows outside the data rows give None, and so do rows without a profile, past the
            // scanned run.
            RowType typeResult = RowType.None;
            RowCollection rows = m_grid.Rows;
            if (iRow < rows.Fixed || iRow >= rows.Count)
            {
                return typeResult;
            }

            IOSlotRowItemProfile profile = null;
            if (m_store.CPUProfile.TryGetValue(iRow, out profile) && profile != null)
            {
                typeResult = profile.RowTypeSelf;
            }

            return typeResult;
        }

        private int GetSlotCount(int iRow)
        {
            // Out-of-range rows give 0 slots, but an in-range row with no profile counts as 1.
            uint slotCount = 1;
            RowCollection rows = m_grid.Rows;
            if (iRow < rows.Fixed || iRow >= rows.Count)
            {
                return 0;
            }

            IOSlotRowItemProfile profile = null;
            if (m_store.CPUProfile.TryGetValue(iRow, out profile) && profile != null)
            {
                slotCount = profile.SlotCount;
            }

            return (int)slotCount;
        }

        private int GetSlotPos(int iRow)
        {
            // Offset from the multi-CPU main row; it is 0 for main, single, empty, unprofiled or
            // out-of-range rows.
            int iSlotPos = 0;
            RowCollection rows = m_grid.Rows;
            if (iRow < rows.Fixed || iRow >= rows.Count)
            {
                return 0;
            }
            IOSlotRowItemProfile profile = null;
            if (m_store.CPUProfile.TryGetValue(iRow, out profile) && profile != null)
            {
                iSlotPos = profile.SlotPos;
            }

            return iSlotPos;
        }

        private bool PrepareExchangeRows()
        {
            // Runs before any row moves, so the XY texts are collected in the current CPU order
            // and the captions come from the current main rows.
            BackupCpuUnitList();

            var cellsCaptionListFrom = m_store.CellsCaptionListFrom;
            var cellsCaptionListNext = m_store.CellsCaptionListNext;

            m_gridCtrl.BackupCellsCaption(m_store.RowFromMain, cellsCaptionListFrom);
            // Index 4 of each caption list is later parsed as the unit's XY number in
            // UpdateCpuRelationData.
            m_gridCtrl.BackupCellsCaption(m_store.RowNextMain, cellsCaptionListNext);

            m_gridCtrl.BackupCpuSlotStyle();

            return true;
        }

        /// <summary>
        /// XY# の多段記述（短縮形）に対応するためにCPU情報の更新前に一時保存しておく
        /// </summary>
        private void BackupCpuUnitList()
        {
            // Covers rows 2 to 9, cut to the last grid row. List index i holds the column-4 text
            // of CPU number i + 1.
            int iCpuAreaTopRow = 2;
            int iCpuAreaBottomRow = 9;
            iCpuAreaBottomRow = System.Math.Min(m_grid.Rows.Count - 1, iCpuAreaBottomRow);

            for (int i = iCpuAreaTopRow; i <= iCpuAreaBottomRow; i++)
            {
                var slotType = GetRowType(i);
                if (slotType == RowType.SingleCpu || slotType == RowType.MultiCpuMain)
                {
                    m_store.CpuXYNoTextList.Add(m_grid.GetCellText(i, 4));
                }
            }
        }

        private bool GetMoveRows(out string msg)
        {
            msg = string.Empty;
            
            // Only a CPU row, whether main or MultiCpuEmpty, can be moved; empty slots cannot.
            if (!IsMovingRowType(m_store.TypeFrom))
            {
                GXW3StringID msgID = GXW3StringID.USERMSG_ERROR_SLOTTYPE_CANTMOVE;
                msg = StringResource.Instance.GetString(msgID);
                return false;
            }

            int iMoveTo = GetNeighborMovingRow();
            if (0 >= iMoveTo)
            {
                return false;
            }
            // A neighbour row inside a multi-CPU block is turned into that block's main row.
            int iMoveToMain = iMoveTo - GetSlotPos(iMoveTo); 
            RowType slotTypeNext = GetRowType(iMoveToMain);
            int iSlotCountNext = GetSlotCount(iMoveToMain);

            if (!IsMoveToCpuSlotRow(iMoveToMain, slotTypeNext, iSlotCountNext))
            {
                return false;
            }
            
            // RowNext, TypeNext and SlotPosNext are set before RowNextMain is read, because
            // RowNextMain is derived from them.
            m_store.RowNext = iMoveTo;
            m_store.TypeNext = GetRowType(iMoveTo);
            m_store.SlotPosNext = GetSlotPos(iMoveTo);
            m_store.SlotCountNext = iSlotCountNext;
            m_store.IsOwnCpuNext = m_gridCtrl.GetOwnCpuFlag(m_store.RowNextMain);

            if (!GetPositionChangingRows())
            {
                return false;
            }

            if (!ValidateCpuSlot(out msg))
            {
                return false;
            }

            return true;
        }

        private bool IsMovingRowType(RowType slotType)
        {
            return (RowType.SingleCpu == slotType || RowType.MultiCpuMain == slotType || RowType.MultiCpuEmpty == slotType);
        }

        private bool IsMoveToCpuSlotRow(int iRowNextMain, RowType eSlotTypeNext, int iSlotCountNext)
        {
            int iRowFromMain = m_store.RowFromMain;
            if (iRowFromMain == iRowNextMain ||
                RowType.Unknown == eSlotTypeNext) // current row is not target  to exchange
            {
                return false;
            }

            // Slots TO position range are moving down when it's getting down
            int iSlotMoveDirection = iRowFromMain > iRowNextMain ? -1 : 1;
            // Each end is where one block's far edge would land after the swap. Example: a single
            // source at 9 moving down onto a 2-slot unit at 10 gives endFrom 11 and endTo 9.
            int iSlotEndFrom = iRowFromMain + iSlotCountNext * iSlotMoveDirection;
            int iSlotEndTo = iRowNextMain - m_store.SlotCountFrom * iSlotMoveDirection;
            // Crossing above row 2 fails with no message.
            if (System.Math.Min(iSlotEndFrom, iSlotEndTo) < 2)
            {
                return false;
            }

            int iSlotEndTopMax = System.Math.Max(iSlotEndFrom, iSlotEndTo);
            // Past row 9, the row named in the message is the source when endTo is below endFrom,
            // and the neighbour otherwise; in the example above that is row 9.
            if (iSlotEndTopMax > 9)
            {
                int iSlotEndTopInfringement = (iSlotEndTo < iSlotEndFrom) ? iRowFromMain : iRowNextMain;

                if (IsMovingRowType(eSlotTypeNext))
                {
                    SetErrorMessage(iSlotEndTopInfringement, GXW3StringID.USERMSG_ERROR_SLOTPOOL_CANTMOVE_M2M);
                    return false;
                }
                else
                {
                    // Against a non-CPU neighbour, only an overflow blamed on the source fails;
                    // otherwise the move is allowed.
                    if (iSlotEndTopInfringement == iRowFromMain)
                    {
                        SetErrorMessage(iSlotEndTopInfringement, GXW3StringID.USERMSG_ERROR_SLOTPOOL_CANTMOVE_C2S);
                        return false;
                    }
                }
            }

            return true;
        }

        private void SetErrorMessage(int iRow, GXW3StringID id)
        {
            // The text is stored, not shown. ShowErrorMessage uses it when GetMoveRows returns no
            // text of its own.
            string unitName = m_gridCtrl.GetUnitName(iRow);
            string errMsg = StringResource.Instance.GetString(id);
            m_store.ErrorMessage = string.Format(errMsg, unitName);
        }
        
        private int GetNeighborMovingRow()
        {
            int iStepToDiff;
            int iLimit;

            int iNeighborRow = m_store.RowFromMain;
            if (m_store.SlotTypeFromMain == RowType.Unknown)
            {
                return -1;
            }

            // Up looks at the row above the main row, no higher than row 2. Down looks at the
            // first row below the whole source block, no lower than the last grid row. Example: a
            // 2-slot block at 4 moving down looks at row 6.
            if (m_store.UpDown)
            {
                iStepToDiff = -1;
                iLimit = 2;
            }
            else
            {
                iStepToDiff = m_store.SlotCountFrom;
                iLimit = m_grid.Rows.Count - 1;
            }

            return GetValidRow(iNeighborRow + iStepToDiff, m_store.UpDown, iLimit);
        }

        private int GetValidRow(int iRow, bool bUpDown, int iLimit)
        {
            int iResult = -1;
            // Returns -1 when iRow crosses the limit in the moving direction, e.g. row 1 against
            // limit 2 when moving up.
            if (bUpDown)
            {
                if (iRow >= iLimit)
                {
                    iResult = iRow;
                }
            }
            else
            {
                if (iRow <= iLimit)
                {
                    iResult = iRow;
                }
            }

            return iResult;
        }

        private void SetDisplayStyles()
        {
            SortedSet<int> positionChangedRows = m_store.PositionChangedRows;
            m_gridCtrl.SetCpuDisplayStyles(positionChangedRows.Min, positionChangedRows.Max);
            m_slotor.MaskCpuReserveCols();
        }

        private DialogResult ShowErrorMessage(string msg, MessageBoxButtons bt, MessageBoxIcon icon, MessageBoxDefaultButton md)
        {
            DialogResult resultDlg = DialogResult.None;
            // An empty message falls back to the stored ErrorMessage. With no text at all, nothing
            // is shown and None is returned.
            if (0 >= msg.Length)
            {
                msg = m_store.ErrorMessage;
            }
            if (0 < msg.Length)
            {
                string strTitle = SystemParameterStatic.GXW3_TITLE;
                resultDlg = MessageBox.Show(msg, strTitle, bt, icon, md);
            }

            return resultDlg;
        }
    }
}
