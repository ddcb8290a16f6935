/*
 * Manages how units are assigned to base slots in an I/O assignment editor that keeps a visible
 * grid (ParameterGrid), a parallel slot grid (SlotParameterGrid) and a slot data store
 * (m_SlotData) in step. Grid-side helpers widen selections to whole multi-slot units, blank the
 * rows of a unit with undo records, and read slot numbers back from row text. Profile lookups in
 * m_stProfileList answer capability questions and fill unit kinds, and GetFullUnitSlotInfo expands
 * one main slot into per-slot entries. Row user data is built in the slot grid by
 * CreateIoSlotUserData and is copied between the grids by RestoreUserData and SaveUserData, which
 * both pair rows by index. For diversion, CPU slots are swapped or renumbered and m_SlotData is
 * cleared and refilled before the slots are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Drawing;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;


namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// IOアサインメントの実装クラス
    /// </summary>
    public partial class IOAssignmentEditorControl : EditorControl
    {
        /// <summary>
        /// CPU拡張ユニットの空きスロット行判定
        /// </summary>
        /// <param name="iRow">指定行</param>
        public bool IsMultiSlotCpuUnitEmptySlotRow(int iRow)
        {
            // メインスロット行
            int iMainRow = 0;
            // When FindMainSlotOfMultiSlotUnit reports success, iMainRow holds the row read below
            // as the unit's main row; on failure the answer is false.
            if (FindMainSlotOfMultiSlotUnit(iRow, ref iMainRow))
            {

                // Column 1 of the main row holds the unit name that decides whether the unit is a
                // CPU.
                string szUnitName = ParameterGrid.GetData(iMainRow, 1).ToString();
                // The main row itself never counts, only the rows after it: for a CPU whose main
                // row is 2 and which spans rows 2–3, row 3 gives true and row 2 gives false.
                if (iRow != iMainRow && IsCPUUnit(szUnitName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択範囲を取得
        /// </summary>
        /// <param name="iTopRow">上端行</param>
        /// <param name="iBottomRow">下端行</param>
        /// <param name="iLeftCol">左端列</param>
        /// <param name="iRightCol">右端列</param>
        public void GetSelectRange(ref int iTopRow, ref int iBottomRow, ref int iLeftCol, ref int iRightCol)
        {
            // Starts from the raw grid selection; it is returned unchanged unless the widening
            // below applies.
            iTopRow = ParameterGrid.Selection.TopRow;
            iBottomRow = ParameterGrid.Selection.BottomRow;
            iLeftCol = ParameterGrid.Selection.LeftCol;
            iRightCol = ParameterGrid.Selection.RightCol;

            // Rows are widened to whole slot ranges only in display group 2 and only when the
            // selection covers column 1 (left column ≤ 1 ≤ right column), so a partly selected
            // multi-slot unit is taken as a whole.
            if (2 == m_wDispGroupID && 1 >= iLeftCol && 1 <= iRightCol)
            {
                if (iTopRow == iBottomRow)
                {
                    // A single selected row supplies both ends from its own slot range, written
                    // into the two ref arguments as start and end.
                    GetSlotRange(iTopRow, ref iTopRow, ref iBottomRow);
                }
                else
                {
                    // 複数行選択の場合、選択先頭行の上端と、選択終端行の下端を範囲取得
                    int iDmyRow = 0;

                    // Only the start of the top row's range and the end of the bottom row's range
                    // are kept; iDmyRow receives the unused ends of each range.
                    GetSlotRange(iTopRow, ref iTopRow, ref iDmyRow);
                    GetSlotRange(iBottomRow, ref iDmyRow, ref iBottomRow);
                }
            }
            return;
        }

        /// <summary>
        /// マルチスロットユニットの片面クリア処理（挿入用行追加に伴うクリア）
        /// </summary>
        /// <param name="iRow">クリア行</param>
        /// <param name="stSlotInfo">マルチスロットユニットスロット情報</param>
        /// <param name="operationData">Undo/Redo操作情報</param>
        private void ClearMultiUnitOneSideRowByAdd(int iRow, ref ST_PARAM_SLOTINFO stSlotInfo, ref OperationData operationData)
        {
            // Collects the rows of the unit that actually hold data; only these are blanked below.
            List<int> Lst = new List<int>();

            // スロット番号
            int iStartRow = iRow;
            // The last row follows from the occupied slot count: a unit at row 10 that occupies 3
            // slots gives 12.
            int iEndRow = iStartRow + (int)stSlotInfo.dwOccupationSlotNum - 1;
            if (iStartRow == iEndRow)
            {
                // For a single-slot unit, both ends come from the slot range of that one row.
                GetSlotRange(iStartRow, ref iStartRow, ref iEndRow);
            }
            else
            {
                int iDmyRow = 0;
                // For a multi-slot unit, the start is taken from the first row's range and the end
                // from the last row's range, as in GetSelectRange.
                GetSlotRange(iStartRow, ref iStartRow, ref iDmyRow);
                GetSlotRange(iEndRow, ref iDmyRow, ref iEndRow);
            }

            // 行格納
            for (int iLoop = iStartRow; iLoop <= iEndRow; iLoop++)
            {
                // Rows whose column 1 cell is null are skipped, so already empty rows get no undo
                // entries.
                if (ParameterGrid[iLoop, 1] != null)
                {
                    Lst.Add(iLoop);
                }
            }

            // 行クリア
            for (int jLoop = 0; jLoop < Lst.Count; jLoop++)
            {
                // スロット番号以外
                for (int iLoop = 1; iLoop < ParameterGrid.Cols.Count; iLoop++)
                {
                    // Each column from 1 onward is blanked through SetDataParameterGrid so that
                    // every change is recorded in operationData for undo/redo; column 0 is then
                    // restored to the plain slot number text.
                    SetDataParameterGrid(Lst[jLoop], iLoop,
                        "", ref operationData);
                }

                // スロット番号
                SetDataParameterGrid(Lst[jLoop], 0, GetSlotNoText(Lst[jLoop]), ref operationData);

                // In the detailed view, the cell colours of the I/O number column are reset too.
                // The column is index 6, or 5 when the master CPU column is not shown, because
                // every later column moves left by one.
                if (m_ViewSettingDlg.isDetailSetting())
                {
                    int dwIONo = 6;
                    if (!m_ViewSettingDlg.isMasterCpuSetting())
                    {
                        dwIONo--;
                    }

                    // Skips the colour reset when the grid has fewer columns than the computed
                    // index.
                    if (dwIONo < ParameterGrid.Cols.Count)
                    {
                        C1.Win.C1FlexGrid.CellRange crRange = ParameterGrid.GetCellRange(Lst[jLoop], dwIONo);
                        // The colour change is made directly on the cell style and is not recorded
                        // in operationData.
                        crRange.Style.BackColor = ColorDefine.BackColor_Default;
                        crRange.Style.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// ユニット名からI/O点数割付ユニット判定
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <returns>true:I/O点数割付可能　false:I/O点数割付不可能</returns>
        public bool IsIOPointAvailableUnit(string szUnitName)
        {
            // Linear search by exact type name; the first matching profile wins.
            ST_PARAM_PROFILE_UNIT_INFO stProfileInfo = null;
            foreach (ST_PARAM_PROFILE_UNIT_INFO stInfo in m_stProfileList)
            {
                if (szUnitName == stInfo.szTypeName)
                {
                    stProfileInfo = stInfo;
                    break;
                }
            }

            // A name missing from the profile list is reported as not able to take I/O points.
            if (stProfileInfo == null)
            {
                return false;
            }

            // A positive I/O type in the profile, or a name recognised as a general I/O or general
            // intelligent unit, is enough.
            if (0 < stProfileInfo.iIOType ||
                SystemParameterStatic.IsGeneralIOUnitByName(stProfileInfo.szTypeName) ||
                SystemParameterStatic.IsGeneralIntelliUnitByName(stProfileInfo.szTypeName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// リモートヘッド対応マスタCPU番号連結の際に番号をカット
        /// </summary>
        /// <param name="stSlotInfo">スロット情報</param>
        /// <param name="szSelfString">連結対象文字列</param>
        /// <returns>連結後文字列</returns>
        private string JoinMasterCpuNo(ST_PARAM_SLOTINFO stSlotInfo, string szSelfString)
        {
            // Uses the first and last characters of szSelfString as markers for a suffix already
            // on the name; szSelfString needs at least one character or Substring throws.
            int iLength = szSelfString.Length;
            string szHeadSelfString = szSelfString.Substring(0, 1);
            string szLastSelfString = szSelfString.Substring(iLength - 1, 1);
            string szUnitName = stSlotInfo.szUnitName;

            // The last places of these marker characters in the unit name show where an earlier
            // suffix would begin, so it can be cut before the new one is added.
            int iHeadPos = szUnitName.LastIndexOf(szHeadSelfString);
            int iLastPos = szUnitName.LastIndexOf(szLastSelfString);

            // Names containing RemoteHeadSR or RemoteHeadLR are handled by looking only at the
            // head marker.
            int iFindRemoteSRPos = szUnitName.IndexOf(RemoteHeadSR);
            int iFindRemoteLRPos = szUnitName.IndexOf(RemoteHeadLR);
            if (0 <= iFindRemoteSRPos || 0 <= iFindRemoteLRPos)
            {
                int iFindHeadSelfStringPos = szUnitName.IndexOf(szHeadSelfString);
                // If the head marker occurs only once, it is treated as part of the name itself
                // and the suffix is appended; otherwise everything from its last occurrence is
                // replaced.
                if (iHeadPos == iFindHeadSelfStringPos)
                {
                    return (szUnitName + szSelfString);
                }
                return (szUnitName.Substring(0, iHeadPos) + szSelfString);
            }

            // Without a head marker, or with the last marker missing or only at index 0, the
            // suffix is appended. For example, "CPU" with "(2)" gives "CPU(2)", and "CPU(1)" with
            // "(2)" cuts at index 3 and also gives "CPU(2)".
            if (0 > iHeadPos || 0 >= iLastPos)
            {
                return (szUnitName + szSelfString);
            }

            return (szUnitName.Substring(0, iHeadPos) + szSelfString);
        }

        /// <summary>
        /// 標準I/Oユニットの場合のユニット種別情報取得
        /// </summary>
        /// <param name="slotAllInfo">全スロット情報</param>
        /// <param name="stSlotInfo">スロット情報</param>
        /// <param name="stUnitName">ユニット名構造体</param>
        private void GetParameterDataForGeneralIoUnit(List<ST_PARAM_SLOTINFO> slotAllInfo, ref ST_PARAM_SLOTINFO stSlotInfo, 
            ref ST_UNIT_NAME stUnitName)
        {
            // Only general I/O units are handled; any other unit leaves both structures unchanged.
            if (!SystemParameterStatic.IsGeneralIOUnitByName(stSlotInfo.szUnitName))
            {
                return;
            }

            ST_UNIT_NAME stBufUnitName = new ST_UNIT_NAME();
            // The m_UnitAllInfo key is the slot before the unit's first slot: slot 5 for a unit
            // occupying 2 slots gives key 5 − 1 − 1 = 3. The entry is used only if its base number
            // and unit code match.
            if ((m_UnitAllInfo.TryGetValue(
                stSlotInfo.dwSlotNo - (stUnitName.uiOccupationSlotNum - 1) - 1, out stBufUnitName)) &&
                (stBufUnitName.uiBaseNo == stUnitName.uiBaseNo) && (stBufUnitName.uiCode == stUnitName.uiCode))
            {
                // A matching entry supplies the station kind and PC series to the slot, and the
                // unit kind and detail kind to the name structure.
                stSlotInfo.dwStationKind = stBufUnitName.uiStationKind;
                stSlotInfo.dwUnitPCSeries = stBufUnitName.uiPCSeries;
                stUnitName.uiUnitKind = stBufUnitName.uiUnitKind;
                stUnitName.uiDetailKind = stBufUnitName.uiDetailKind;
            }
            else
            {
                // As a fallback, the first slot entry with a nonzero unit code at the same base
                // and slot supplies only the unit kind and detail kind; the station kind and
                // series stay unchanged.
                foreach (ST_PARAM_SLOTINFO stInfo in slotAllInfo)
                {
                    if(0 != stInfo.dwUnitCode && 
                        stSlotInfo.dwBaseNo == stInfo.dwBaseNo &&
                        stSlotInfo.dwSlotNo == stInfo.dwSlotNo)
                    { 
                        stUnitName.uiUnitKind = stInfo.dwUnitKind;
                        stUnitName.uiDetailKind = stInfo.dwUnitKindDetail;
                        break; 
                    }
                }
            }

            return;
        }

        /// <summary>
        /// 標準I/Oユニットの場合のユニット種別情報取得
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="stUnitName">ユニット名構造体</param>
        private void GetUnitKindForGeneralIoUnit(int iRow, string szUnitName, ref ST_UNIT_NAME stUnitName)
        {
            if (!SystemParameterStatic.IsGeneralIOUnitByName(szUnitName))
            {
                return;
            }

            uint dwBaseNo = 0, dwSlotNo = 0;
            // The base and slot numbers are parsed from the row's slot number text; an empty cell
            // gives 0 and 0.
            GetSlotNo(iRow, ref dwBaseNo, ref dwSlotNo);

            ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
            // The parsed slot number is passed plus one. If the store has no entry there,
            // stUnitName keeps the values it came in with.
            if (m_SlotData.GetParameterData((int)dwBaseNo, (int)dwSlotNo + 1, ref stSlotInfo))
            {
                stUnitName.uiUnitKind = stSlotInfo.dwUnitKind;
                stUnitName.uiDetailKind = stSlotInfo.dwUnitKindDetail;
            }
        }

        /// <summary>
        /// スロット位置の抽出
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="baseNo">ベース番号</param>
        /// <param name="slotNo">スロット番号</param>
        private void GetSlotNo(int iRow, ref uint baseNo, ref uint slotNo)
        {
            // The outputs are cleared first, so a row with no slot number text yields base 0, slot
            // 0.
            baseNo = 0;
            slotNo = 0;
            if (ParameterGrid[iRow, 0] == null)
            {
                return;
            }

            // Both numbers are taken from the same slot number text and converted to uint.
            string szBufSlotNo = GetSlotNoValue(iRow);
            baseNo = (uint)SystemParameterStatic.GetBaseNoFromStringData(szBufSlotNo);
            slotNo = (uint)SystemParameterStatic.GetSlotNoFromStringData(szBufSlotNo);
        }

        /// <summary>
        /// CPU情報取得
        /// </summary>
        /// <param name="stSlotInfo">スロット情報</param>
        private void GetCPUSlotInfo(ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            // Builds the CPU slot entry at base 0, slot 0 from the profile of the unit name found
            // by GetCpuSlotUnitName.
            ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

            stSlotInfo.dwSlotNo = 0;
            stSlotInfo.dwBaseNo = 0;
            stSlotInfo.dwBaseSlotNo = 0;
            stSlotInfo.dwOccupationSlotNo = 0;

            stSlotInfo.szUnitName = GetCpuSlotUnitName();
            GetUnitInfoFromProfile(stSlotInfo.szUnitName, ref stUnitName);

            stSlotInfo.dwUnitCode = stUnitName.uiCode;
            stSlotInfo.dwUnitKind = stUnitName.uiUnitKind;
            stSlotInfo.dwUnitPCSeries = stUnitName.uiPCSeries;
            stSlotInfo.dwIONum = 1;
            stSlotInfo.dwXYNo = 0x3E00;
            stSlotInfo.dwOccupationSlotNum = stUnitName.uiOccupationSlotNum;
            stSlotInfo.dwOccupationUnitNum = stUnitName.uiOccupationUnitNum;
            // bOwnCpu is set only when the stored multi-CPU number is 1 or less; otherwise it
            // keeps the incoming value, which is the default for the new instance made in
            // GetCpuSlotInfo. dwCpuNo is 1 in every case.
            if (1 >= m_SlotData.GetMultiCpuNo())
            {
                stSlotInfo.bOwnCpu = true;
            }
            stSlotInfo.dwCpuNo = 1;
        }

        /// <summary>
        /// ユニットの占有スロット数の判定
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <returns>占有スロット数</returns>
        public uint GetOccupationSlotNum(string szUnitName)
        {
            ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

            // The profile supplies the slot count first; for general units, the generic
            // information read by name then overwrites it.
            GetUnitInfoFromProfile(szUnitName, ref stUnitName);

            if (SystemParameterStatic.IsGeneralUnitByName(szUnitName))
            {
                SystemParameterStatic.GetGenericUnitInfoByName(szUnitName, ref stUnitName);
            }

            return stUnitName.uiOccupationSlotNum;
        }

        /// <summary>
        /// I/O割付変更による対称スロット情報交換
        /// </summary>
        /// <param name="stSlot1">スロット情報</param>
        /// <param name="stSlot2">スロット情報</param>
        private void ExchangeSlotInfo(ST_PARAM_SLOTINFO stSlot1, ST_PARAM_SLOTINFO stSlot2)
        {
            // Neither call modifies the objects passed in, because WriteToOtherSlot works on a
            // clone, so the second write still uses slot 2's original content.
            WriteToOtherSlot(stSlot1, stSlot2);
            WriteToOtherSlot(stSlot2, stSlot1);
        }

        /// <summary>
        /// I/O割付変更による対称スロット上書き
        /// </summary>
        /// <param name="stSrc">スロット情報（上書き用）</param>
        /// <param name="stDst">スロット情報（上書き先）</param>
        private void WriteToOtherSlot(ST_PARAM_SLOTINFO stSrc, ST_PARAM_SLOTINFO stDst)
        {
            // Only the slot numbers are compared; a slot written onto its own number is left
            // alone.
            if (stSrc.dwSlotNo == stDst.dwSlotNo)
            {
                return;
            }

            // A clone is used so the caller's source object is not modified.
            ST_PARAM_SLOTINFO stBufParamSlotInfo = stSrc.Clone();

            //VI, VIJ case: stDst.X is a real unit only when it's first slot. When its second or later slot,
            // stDst.X is FFFF. If we set FFFF to stSlotInfo.dwXYNo, X of SLOT[stDst.dwBaseNo, stDst.dwSlotNo] is FFFF.
            // And in Intelligent all units occupying two or more slots, we don't touch.
            stBufParamSlotInfo.dwSlotNo = stDst.dwSlotNo;
            stBufParamSlotInfo.dwBaseSlotNo = stDst.dwBaseSlotNo;
            stBufParamSlotInfo.dwCpuNo = stDst.dwCpuNo;
            stBufParamSlotInfo.dwXYNo = stDst.dwXYNo;
            // The entry is stored under the source's base number, which is not replaced, and the
            // destination's slot number.
            m_SlotData.SetParameterData((int)stBufParamSlotInfo.dwBaseNo, (int)stBufParamSlotInfo.dwSlotNo, stBufParamSlotInfo);
            // When the moved unit is the own CPU, the stored multi-CPU number follows its new CPU
            // number.
            if (stBufParamSlotInfo.bOwnCpu)
            {
                m_SlotData.SetMultiCpuNo(stBufParamSlotInfo.dwCpuNo);
            }
        }

        /// <summary>
        /// IOスロット行構造体ユーザデータ生成
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool CreateIoSlotUserData()
        {
            C1.Win.C1FlexGrid.Row dataRow;
            List<ST_PARAM_SLOTINFO> lstStSlotInfo = new List<ST_PARAM_SLOTINFO>();
            // Every stored slot entry is visited; entries with no unit name are skipped below.
            m_SlotData.GetParameterAllData(ref lstStSlotInfo);

            C1FlexGridEx fleGrid = (C1FlexGridEx)this.SlotParameterGrid;
            // The controller maps total slot numbers to rows of the slot grid.
            IOSlotGridController iosgc = new IOSlotGridController(fleGrid);

            int iLoopCount = lstStSlotInfo.Count;
            for (int i = 0; i < iLoopCount; i++)
            {
                ST_PARAM_SLOTINFO stSlotInfo = lstStSlotInfo[i];
                // NullCheck & ユニットがいない場合は無視
                if (stSlotInfo == null ||
                    0 >= stSlotInfo.szUnitName.Length)
                    continue;

                // 全体スロット番号
                uint totalSlotNo = stSlotInfo.dwSlotNo;

                // 行取得
                int iRow = iosgc.GetRowIndexFromTotalSlotNo((int)totalSlotNo);

                // Slots with no matching grid row are skipped.
                if (0 > iRow)
                    continue;

                // 行のヌルチェック
                dataRow = this.SlotParameterGrid.Rows[iRow];
                if (null == dataRow)
                    continue;

                // DatarowにCpuユニットが作成した要素IDがある場合、ユーザデータ生成
                ulong ulElementId = NativeMethods.GetRelationElementId((int)totalSlotNo);
                // A zero element ID means there is no element to link, so that row gets no user
                // data.
                if (0 == ulElementId)
                    continue;

                // ユーザデータ生成
                IOSlotRowStructUserData iosrsUserData = new IOSlotRowStructUserData();
                iosrsUserData.CreatedElementId = ulElementId;
                // A clone is stored so the row's data does not share an object with the slot
                // store.
                iosrsUserData.StSlotInfo = stSlotInfo.Clone();
                dataRow.UserData = iosrsUserData;
            }

            // With group 2 active, the new user data is copied into ParameterGrid at once;
            // otherwise the copy is left to a later RestoreUserData call.
            if (2 == m_stActiveGroup.wGroupID)
            {
                RestoreUserData();
            }
            return true;
        }

        /// <summary>
        /// IOスロット/スロットグリッドに設定されたユーザデータをI/Oアサインメントのグリッドに反映
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool RestoreUserData()
        {
            C1.Win.C1FlexGrid.RowCollection rowsSlot = this.SlotParameterGrid.Rows;
            C1.Win.C1FlexGrid.RowCollection rowsIo = this.ParameterGrid.Rows;

            // Rows are paired by index, and rows beyond the shorter grid are left untouched.
            int iLoopCount = Math.Min(rowsSlot.Count, rowsIo.Count);
            for (int i = 0; i < iLoopCount; i++)
            {
                C1.Win.C1FlexGrid.Row rowSlot = rowsSlot[i];
                C1.Win.C1FlexGrid.Row rowIo = rowsIo[i];
                // The "as" cast gives null for a row without IOSlotRowStructUserData, so the I/O
                // row's user data is cleared in that case.
                IOSlotRowStructUserData slotUserData = rowSlot.UserData as IOSlotRowStructUserData;

                rowIo.UserData = slotUserData;
            }
            return true;
        }

        /// <summary>
        /// IOスロット/スロットグリッドにI/Oアサインメントのグリッドのユーザデータを保存
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public bool SaveUserData()
        {
            C1.Win.C1FlexGrid.RowCollection rowsIo = this.ParameterGrid.Rows;
            C1.Win.C1FlexGrid.RowCollection rowsSlot = this.SlotParameterGrid.Rows;

            int iLoopCount = Math.Min(rowsIo.Count, rowsSlot.Count);
            for (int i = 0; i < iLoopCount; i++)
            {
                C1.Win.C1FlexGrid.Row rowIo = rowsIo[i];
                C1.Win.C1FlexGrid.Row rowSlot = rowsSlot[i];
                // Same pairing as RestoreUserData in the other direction; an I/O row without this
                // kind of data clears the slot row.
                IOSlotRowStructUserData slotUserData = rowIo.UserData as IOSlotRowStructUserData;

                rowSlot.UserData = slotUserData;
            }
            return true;
        }

        /// <summary>
        /// 空行に対して残留したUserDataの削除を実施
        /// </summary>
        public bool CleanupEmptyUserData(int iRowStart, int iRowEnd)
        {
            C1.Win.C1FlexGrid.RowCollection rowsIo = this.ParameterGrid.Rows;
            C1.Win.C1FlexGrid.RowCollection rowsSlot = this.SlotParameterGrid.Rows;

            int iRowCount = Math.Min(rowsIo.Count, rowsSlot.Count);
            // Emptiness is judged on ParameterGrid rows, while the data is cleared in both grids.
            IOSlotGridController iosController = new IOSlotGridController(this.ParameterGrid);
            // 範囲の正規化
            int iStartLoop = Math.Min(iRowStart, iRowEnd);
            // The bounds may come in either order: start 8 and end 3 become 3..8.
            int iEndLoop = Math.Max(iRowStart, iRowEnd);
            // 値の正規化
            iStartLoop = Math.Max(iStartLoop, 0);
            // The range is then clamped to the rows both grids have: with 6 rows, 3..8 becomes
            // 3..5; a range entirely outside the grids runs no iterations.
            iEndLoop = Math.Min(iEndLoop, iRowCount - 1);
            for (int i = iStartLoop; i <= iEndLoop; i++)
            {
                C1.Win.C1FlexGrid.Row rowIo = rowsIo[i];
                C1.Win.C1FlexGrid.Row rowSlot = rowsSlot[i];
                // User data is removed only from rows that are empty slots, and from both grids
                // together so the paired rows stay in step.
                if (null != rowIo.UserData && iosController.IsPureEmptySlotRow(i))
                {
                    rowIo.UserData = null;
                    rowSlot.UserData = null;
                }
            }

            return true;
        }

        /// <summary>
        /// ダイバージョン用にCPUリスト情報を交換
        /// </summary>
        /// <param name="stSlot1">交換対象スロット情報</param>
        /// <param name="stSlot2">交換対象スロット情報</param>
        public void ExchangeCpuListInfo(ST_PARAM_SLOTINFO stSlot1, ST_PARAM_SLOTINFO stSlot2)
        {
            uint dwXYNoSlot1 = 0;
            uint dwXYNoSlot2 = 0;
            // −1 marks a CPU entry that has not been found.
            int iIndex1 = -1;
            int iIndex2 = -1;
            List<ST_CPUUNIT_INFO> stCpuInfoList = new List<ST_CPUUNIT_INFO>();

            dwXYNoSlot1 = stSlot1.dwXYNo;
            dwXYNoSlot2 = stSlot2.dwXYNo;

            m_ItemController.GetCpuInfoList(ref stCpuInfoList);
            for (int iLoop = 0; iLoop < stCpuInfoList.Count; iLoop++)
            {
                // Entries are matched on their XY number from before the change. Because of the
                // else-if, an entry matching slot 1 is never taken for slot 2; if both XY numbers
                // are equal, iIndex2 stays −1 and nothing is swapped. A later match overwrites an
                // earlier one.
                if (dwXYNoSlot1 == stCpuInfoList[iLoop].dwBeforeXYNo)
                {
                    iIndex1 = iLoop;
                }
                else if (dwXYNoSlot2 == stCpuInfoList[iLoop].dwBeforeXYNo)
                {
                    iIndex2 = iLoop;
                }
            }

            // Both CPUs must be found; otherwise nothing changes.
            if(0 > iIndex1 || 0 > iIndex2)
            {
                return;
            }

            // Each entry receives the other slot's slot number, CPU number, XY number (stored as
            // the new XY) and own-CPU flag; the old XY number is kept.
            stCpuInfoList[iIndex1].dwSlotNo = stSlot2.dwSlotNo;
            stCpuInfoList[iIndex2].dwSlotNo = stSlot1.dwSlotNo;
            stCpuInfoList[iIndex1].dwCpuNo = stSlot2.dwCpuNo;
            stCpuInfoList[iIndex2].dwCpuNo = stSlot1.dwCpuNo;
            stCpuInfoList[iIndex1].dwAfterXYNo = stSlot2.dwXYNo;
            stCpuInfoList[iIndex2].dwAfterXYNo = stSlot1.dwXYNo;
            stCpuInfoList[iIndex1].bOwnCpu = stSlot2.bOwnCpu;
            stCpuInfoList[iIndex2].bOwnCpu = stSlot1.bOwnCpu;
        }

        /// <summary>
        /// FXVコンボボックスデータ作成
        /// </summary>
        List<ST_COMBOBOX> CreateComboData_MasterCpu_Fxv()
        {
            List<ST_COMBOBOX> lstDataSystemPara = new List<ST_COMBOBOX>();
            ST_COMBOBOX stDataSystemPara = new ST_COMBOBOX();

            foreach (ST_PARAM_PROFILE_UNIT_INFO stInData in m_stProfileList)
            {
                // モジュールタイプがCPUか
                if( (FXV_MODULETYPE_CPU == stInData.iModuleType) &&
                    (m_szOpenPCTypeName == stInData.szSubSeriesName) )
                {
                    stDataSystemPara.Set(stInData.szTypeName, "iCobNum", "");
                    lstDataSystemPara.Add(stDataSystemPara);
                }
            }

            return lstDataSystemPara;
        }

        /// <summary>
        /// FXVデフォルトCPU名取得
        /// </summary>
        string GetDefaultCpuUnitName_Fxv()
        {
            ParameterDataAccessor accessor = new ParameterDataAccessor();

            // Returns null when the parameter data cannot be connected or has no default CPU name.
            if (!accessor.ConnectParameterData(m_llDataElementID))
            {
                return null;
            }

            string szDefCPUName;
            if (!accessor.GetWndInfo_DefaultCPUUnitName(out szDefCPUName))
            {
                return null;
            }

            string szFHeadCPUName = "";
            bool bFindCPU = false;

            // Stops at an exact match for the default name. Until then, it remembers the first
            // CPU-type profile seen; if nothing matches, that is the first CPU profile in the
            // whole list.
            foreach (ST_PARAM_PROFILE_UNIT_INFO info in m_stProfileList)
            {
                if (szDefCPUName == info.szTypeName)
                {
                    bFindCPU = true;
                    break;
                }
                else if (string.IsNullOrEmpty(szFHeadCPUName) && (FXV_MODULETYPE_CPU == info.iModuleType))
                {
                    szFHeadCPUName = info.szTypeName;
                }
            }

            if(!bFindCPU)
            {
                // With no match and no CPU profile at all, the result is the empty string.
                szDefCPUName = szFHeadCPUName;
            }

            return szDefCPUName;
        }
        
        /// <summary>
        /// CPUスロットのユニット名 取得
        /// </summary>
        /// <returns>ユニット名</returns>
        private string GetCpuSlotUnitName()
        {
            string szUnitName = "";

            // Row 2, column 1 of the grid is read as the CPU slot's unit name.
            if (ParameterGrid[2, 1] != null)
            {
                szUnitName = ParameterGrid.GetData(2, 1).ToString();
            }

            // If the grid gives no name, the stored entry at base 0, slot 0 is used, then
            // m_szOpenCpuName if that entry has no name either.
            if ("" == szUnitName)
            {
                // ユニットが指定されていないのでライブラリから取得する
                ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
                m_SlotData.GetParameterData(0, 0, ref stSlotInfo);

                if ("" == stSlotInfo.szUnitName)
                {
                    szUnitName = m_szOpenCpuName;
                }
                else
                {
                    szUnitName = stSlotInfo.szUnitName;
                }
            }

            return szUnitName;
        }

        /// <summary>
        /// CPUスロット情報の取得
        /// </summary>
        /// <param name="stCpuSlotInfoList">CPUスロット情報</param>
        private void GetCpuSlotInfo(ref List<ST_PARAM_SLOTINFO> stCpuSlotInfoList)
        {
            // The list is cleared and then refilled with the CPU entry followed by the entries for
            // its extra slots.
            stCpuSlotInfoList.Clear();

            ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
            GetCPUSlotInfo(ref stSlotInfo);
            GetFullUnitSlotInfo(stSlotInfo, ref stCpuSlotInfoList);
        }


        /// <summary>
        /// 全体スロット情報の取得
        /// </summary>
        /// <param name="stMainSlotInfo">スロット情報</param>
        /// <param name="stSlotInfoList">全体スロット情報</param>
        public void GetFullUnitSlotInfo(
            ST_PARAM_SLOTINFO stMainSlotInfo, ref List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            // マルチスロット対応要不要確認（CPUユニット）
            if( 9u == stMainSlotInfo.dwUnitKind)
            {
                // Unit kind 9 is the kind SetUnitInfoForDiversion counts as a CPU. The main entry
                // goes first and the slots after it follow, all on base 0.
                stSlotInfoList.Add(stMainSlotInfo);

                // For a main slot 0 that occupies 3 slots, entries for slots 1 and 2 are made,
                // with base-slot numbers 0 and 1.
                for (uint ptr = 1; ptr < stMainSlotInfo.dwOccupationSlotNum; ptr++)
                {
                    ST_PARAM_SLOTINFO stBaseSlotInfo = new ST_PARAM_SLOTINFO();
                    stBaseSlotInfo.dwOccupationSlotNo = stMainSlotInfo.dwOccupationSlotNo + ptr;
                    stBaseSlotInfo.dwSlotNo = stMainSlotInfo.dwSlotNo + ptr;
                    stBaseSlotInfo.dwBaseSlotNo = stMainSlotInfo.dwSlotNo + ptr - 1;
                    stBaseSlotInfo.dwBaseNo = 0;

                    // The built-in function value is computed on every pass but used only for the
                    // first extra slot.
                    uint dwBuiltInFunction = SystemParameterStatic.GetIOPointBuiltInFunction(stMainSlotInfo.szUnitName, this);

                    // Only the first extra slot carries built-in function data, and only when that
                    // value is positive; the others become blank slots with SETTING_NONE as their
                    // XY number.
                    if (0 < dwBuiltInFunction && ptr == 1)
                    {
                        GetBuiltInFunctionSlotData(dwBuiltInFunction, ref stBaseSlotInfo);
                    }
                    else
                    {
                        GetNoneUnitSlotData(stMainSlotInfo.dwOccupationSlotNum, SETTING_NONE, ref stBaseSlotInfo);
                    }
                    stSlotInfoList.Add(stBaseSlotInfo);
                }
            }
            else
            {
                //マルチスロット対応ではないユニットにも以下の処理を行っているが、
                //算出不可能なため、この処理を抜けた場合、
                //利用しない情報が格納されているだけで影響はないと判断した。
                for (uint ptr = stMainSlotInfo.dwOccupationSlotNum - 1;
                    ptr > 0; ptr--)
                {
                    ST_PARAM_SLOTINFO stBaseSlotInfo = new ST_PARAM_SLOTINFO();
                    stBaseSlotInfo.dwOccupationSlotNo = stMainSlotInfo.dwOccupationSlotNo - ptr;
                    // Non-CPU units get entries for the slots before the main slot, in ascending
                    // order.
                    stBaseSlotInfo.dwSlotNo = stMainSlotInfo.dwSlotNo - ptr;
                    stBaseSlotInfo.dwBaseSlotNo = stMainSlotInfo.dwBaseSlotNo - ptr;
                    stBaseSlotInfo.dwBaseNo = stMainSlotInfo.dwBaseNo;

                    // The XY number steps back 0x10 per slot: a main slot 7 with XY 0x40 occupying
                    // 3 slots gives slot 5 with 0x20 and slot 6 with 0x30.
                    uint dwXYNo = stMainSlotInfo.dwXYNo - (ptr * 0x10);

                    GetNoneUnitSlotData(stMainSlotInfo.dwOccupationSlotNum, dwXYNo, ref stBaseSlotInfo);
                    stSlotInfoList.Add(stBaseSlotInfo);
                }
                // The main entry is added last, so the list stays in slot order.
                stSlotInfoList.Add(stMainSlotInfo);
            }
        }

        /// <summary>
        /// ユニット無し相当のスロット情報取得
        /// </summary>
        /// <param name="dwOccupationSlotNum">占有スロット数</param>
        /// <param name="dwXYNo">X/Y番号</param>
        /// <param name="stSlotInfo">スロット情報</param>
        private void GetNoneUnitSlotData(uint dwOccupationSlotNum, uint dwXYNo, ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            // コード区分
            stSlotInfo.dwCodeKind = 2u;
            // Fills the fields of a slot that holds no unit of its own, whatever the structure
            // held before.
            stSlotInfo.dwUnitKind = 15u;
            stSlotInfo.dwUnitKindDetail = 15u;
            stSlotInfo.dwUnitReserve = 0;
            stSlotInfo.dwXYNo = dwXYNo;
            stSlotInfo.dwOccupationSlotNum = 1;
            stSlotInfo.dwUnitCode = 0;

            // A placeholder slot that belongs to a unit spanning several slots gets a name
            // formatted with the slot count. Its I/O count is 0 when the XY number is SETTING_NONE
            // and 1 otherwise.
            if (1 < dwOccupationSlotNum)
            {
                // ユニット名
                stSlotInfo.szUnitName = string.Format(
                    StringResource.Instance.GetString(GXW3StringID.GXWR3D_RCDG_SYS_12), dwOccupationSlotNum);

                if (SETTING_NONE == dwXYNo)
                {
                    // I/O点数
                    stSlotInfo.dwIONum = 0;
                }
                else
                {
                    // I/O点数
                    stSlotInfo.dwIONum = 1;
                }
            }
            else
            {
                // ユニット名
                stSlotInfo.szUnitName = "";

                // I/O点数
                stSlotInfo.dwIONum = SETTING_NONE;
            }
        }

        /// <summary>
        /// 組込ユニットの場合のスロット情報取得
        /// </summary>
        /// <param name="dwIOPointBuiltInFunction">I/O点数割付組込ユニット</param>
        /// <param name="stBuiltInFunctionSlotInfo">I/O点数割付組込ユニットのスロット情報</param>
        private void GetBuiltInFunctionSlotData(
            uint dwIOPointBuiltInFunction,
            ref ST_PARAM_SLOTINFO stBuiltInFunctionSlotInfo)
        {
            // コード区分
            stBuiltInFunctionSlotInfo.dwCodeKind = 2u;
            stBuiltInFunctionSlotInfo.dwUnitKind = 15u;
            stBuiltInFunctionSlotInfo.dwUnitKindDetail = 15u;
            stBuiltInFunctionSlotInfo.dwUnitReserve = 0;
            stBuiltInFunctionSlotInfo.dwXYNo = 0;
            stBuiltInFunctionSlotInfo.dwOccupationSlotNum = 1;
            stBuiltInFunctionSlotInfo.dwUnitCode = 0;
            // The name comes from a resource string formatted with no arguments.
            stBuiltInFunctionSlotInfo.szUnitName = string.Format(
                StringResource.Instance.GetString(
                GXW3StringID.SYSTEM_PARAM_CMN_STR01), new object[] { });
            // The I/O count is the built-in function value converted to a parameter point count.
            stBuiltInFunctionSlotInfo.dwIONum =
                SystemParameterStatic.ConvertSystemMonPointToParamPoint(dwIOPointBuiltInFunction);
        }

        /// <summary>
        /// ダイバージョン用にマスタCPUを割り当て可能か確認
        /// </summary>
        /// <param name="cpuNo">対象CPUのCPU番号</param>
        /// <returns>true:割当可能 false:割当不可</returns>
        public bool CheckCpuNoForDiversion(uint cpuNo)
        {
            List<ST_PARAM_SLOTINFO> lstStSlotInfo = new List<ST_PARAM_SLOTINFO>();
            m_SlotData.GetParameterAllData(ref lstStSlotInfo);

            // The slot count of the opened CPU is compared against the slot count of the slot that
            // would receive it.
            uint ucOccupationSlotNum = GetOccupationSlotNum(m_szOpenCpuName);

            //指定したCPU番号に一致するスロットを探す
            foreach (ST_PARAM_SLOTINFO stSlotInfo in lstStSlotInfo)
            {
                // Only the first slot with the requested CPU number decides; if no slot matches,
                // the answer is true.
                if (cpuNo == stSlotInfo.dwCpuNo)
                {
                    // 当該スロットの占有スロット数がCPUの占有スロット数以上であれば割当可能
                    if (ucOccupationSlotNum <= stSlotInfo.dwOccupationSlotNum)
                    {
                        break;
                    }

                    // CPU設定後の終端スロットがベースのスロット数に収まれば割当可能
                    uint dwEndSlotNo = stSlotInfo.dwSlotNo + ucOccupationSlotNum - 1;
                    // For example, a CPU occupying 2 slots placed at slot 3 ends at slot 4: a base
                    // of 4 or more slots allows it, and a base of 3 slots gives false.
                    ST_PARAM_BASEINFO stBaseInfo = new ST_PARAM_BASEINFO();
                    // m_ItemController.MaxSlotNum is the slot count when base 0 has no stored
                    // entry.
                    uint dwBaseSlotNum = (uint)m_ItemController.MaxSlotNum;
                    if (m_BaseData.GetParameterData(0, ref stBaseInfo))
                    {
                        dwBaseSlotNum = stBaseInfo.dwSlotNum;
                    }

                    if (dwEndSlotNo <= dwBaseSlotNum)
                    {
                        break;
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ダイバージョン用にマルチCPUに設定を行う
        /// </summary>
        /// <param name="cpuNo">対象CPUのCPU番号</param>
        /// <param name="multiCpu">マルチCPU画面</param>
        /// <param name="sync">シンクロ設定画面</param>
        public void MultiCpuNoSelectedForDiversion(uint cpuNo, ref MultiCpuEditor multiCpu, ref SynchroEditor sync)
        {
            // Nothing is done without a slot store.
            if(null == m_SlotData)
            {
                return;
            }

            ST_PARAM_SLOTINFO stSlotInfo = new ST_PARAM_SLOTINFO();
            // Base 0, slot 0 is read as the master CPU's slot; if it cannot be read, only the CPU
            // number is stored and no rebuild happens.
            if (!m_SlotData.GetParameterData(0, 0, ref stSlotInfo))
            {
                //マスタCPUのスロット情報が取得できなくなっているのでCPU番号だけセットしておく
                m_SlotData.SetMultiCpuNo(cpuNo);
                return;
            }

            List<ST_PARAM_SLOTINFO> lstStSlotInfo = new List<ST_PARAM_SLOTINFO>();
            // A nonzero message ID is shown as information, and processing then continues with
            // whatever list was returned.
            GXW3StringID nMsg = GetUnitListForDiversion(cpuNo, ref lstStSlotInfo);
            if (nMsg != 0)
            {
                MessageBox.Show(
                    StringResource.Instance.GetString(nMsg),
                    SystemParameterStatic.GXW3_TITLE,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }

            // マルチ対象のリストを作成に失敗しているため、MULTICPU画面や、A8APT005をマスタCPU数:1の状態に戻す
            if ((int)GXW3StringID.SYSTEM_PARAM_INVALID_CPU_SETTING == (int)nMsg)
            {
                // The multi-CPU and synchronisation screens are reset before the synchronisation
                // setting is reapplied; the rebuild below still runs.
                multiCpu.RestoreDefaultValue();
                sync.RestoreDefaultValue();
                // シンクロ設定の戻し処理後A8APT005(IOアサインメント)を再度初期化する
                SetSynchroSetting(false);
            }

            // The slot store must be refilled before CreateUnitForDiversion rebuilds the slots
            // from it.
            SetUnitInfoForDiversion(cpuNo, lstStSlotInfo);

            // スロットの再構築を行う
            CreateUnitForDiversion(cpuNo);
        }

        /// <summary>
        /// ダイバージョン用にユニット情報の設定
        /// </summary>
        /// <param name="dwMasterCpuNo">マスタCPU番号</param>
        /// <param name="stUnitList">再構築を行うユニット情報</param>
        private void SetUnitInfoForDiversion(uint dwMasterCpuNo, List<ST_PARAM_SLOTINFO> stUnitList)
        {
            //現在の割付クラス内のスロット情報を破棄
            m_SlotData.Clear();

            uint dwEmptySlot = 0;
            // The empty-slot count is read into dwEmptySlot.
            m_EmptySlotNum.GetParameterData(ref dwEmptySlot);

            uint dwCpuNo = 0;
            // CPU slots are numbered 1, 2, … in list order: a list of CPU, I/O, CPU gives CPU
            // numbers 1 and 2 and a count of 2.
            for (int iLoop = 0; iLoop < stUnitList.Count; iLoop++)
            {
                ST_PARAM_SLOTINFO stInfo = stUnitList[iLoop];

                //CPUスロットであるか確認し、各種情報を再設定
                if (9u == stInfo.dwUnitKind)
                {
                    dwCpuNo++;
                    ChangeCpuInfoForDiversion(dwMasterCpuNo, dwCpuNo, ref stInfo);
                }
                // I/Oアサインのスロットマネージャへ本格的に格納する作業
                m_SlotData.SetParameterData((int)stInfo.dwBaseNo, (int)stInfo.dwSlotNo, stInfo);
            }

            // The stored multi-CPU count is updated only when it differs from the number of CPUs
            // counted.
            if (dwCpuNo != m_SlotData.GetMultiCpuCount())
            {
                m_SlotData.SetMultiCpuCount(dwCpuNo);
            }

            // The master CPU number is set last, after all entries are back in the store.
            m_SlotData.SetMultiCpuNo(dwMasterCpuNo);
        }
    }
}
