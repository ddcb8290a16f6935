/*
 * Backs the intelli parameter grid editor. It validates the whole table and jumps to the first
 * error, filters keys typed into grid cells, and builds the grid for a group: a numbered row per
 * channel, optional comment rows under each, and one column per shown parameter. It also
 * re-applies cell styles from the stored values. The field m_iAddRange is the shared state:
 * GetColumnNoRange grows it, and every row/channel conversion here divides or multiplies by
 * m_iAddRange + 1. DisplayParameterSettingRow fills columns in the same item order that
 * DisplayHorizontalForParameterName used to add them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// intelli parameter Control
    /// </summary>
    public partial class IntelliParameterControl : EditorControl
    {
        /// <summary>
        /// All Check Command. Execute Check.
        /// </summary>
        public void CheckAll()
        {
            try
            {
                // Item data for the active cell; its part label picks the table that gets
                // validated.
                IntelliParameterItemData IntelliItemData = new IntelliParameterItemData();
                // Filled later with the item that owns the selected error, so its label name can
                // be used for the jump.
                IntelliParameterItemData IntelliErorrUnitItemData = new IntelliParameterItemData();
                List<ST_INTELLIPARAM_CHECK> StCheckParam = new List<ST_INTELLIPARAM_CHECK>();
                
                // Looks up the item at grid position column 1, row 1, so the check targets the
                // part the open grid belongs to, not the cell under the cursor.
                uint dwID = CreateItemIDForActiveCell(1, 1);
                m_ParameterData.GetIntelliParameterItemSelectItemID(ref IntelliItemData, dwID);
                
                // With the auto-refresh UI open in unit label mode, only the GXW3CMN_50026 message
                // is shown and no check runs. The same message is shown at the end when both
                // checks find nothing.
                if (this.IsOpenedAutoRefreshUI() && this.IsUsingUnitLabelMode())
                {
                    MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50026), m_ResourceManager.GetString(GXW3StringID.GXW3GENERAL_10000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Records whether the errors came from the second check, which decides whose part
                // label is used for the jump.
                bool bMulti = false;
                try
                {
                    // Any exception from either checker is swallowed, so a failing check is
                    // treated as if it found no errors and the later checks still run.
                    m_ParameterChecker.CheckIntelliParam(IntelliItemData.GetPartLabel(), ref StCheckParam);
                    // The link transfer point check runs only in pattern 1, and only when the
                    // first check found nothing.
                    if (1 == m_iPattern && 0 == StCheckParam.Count)
                    {
                        m_ParameterChecker.CheckASLinkTransPointsFXV(ref StCheckParam);
                        bMulti = true;
                    }
                }
                catch (System.Exception)
                {
                }
                // Picks one error to report: the smallest dwItemID, with ties broken by the
                // smallest iDataIndexX; on a full tie the earliest entry wins. Example: (ID 5, X
                // 2), (ID 3, X 4), (ID 3, X 1) moves iError from 0 to 1 (3 < 5), then to 2 (same
                // ID, 1 < 4).
                if (0 != StCheckParam.Count)
                {
                    int iError = 0;
                    for (int i = 0; i < StCheckParam.Count; i++)
                    {
                        if (StCheckParam[iError].dwItemID > StCheckParam[i].dwItemID)
                        {
                            iError = i;
                        }
                        else if ((StCheckParam[iError].dwItemID == StCheckParam[i].dwItemID) &&
                         StCheckParam[iError].iDataIndexX > StCheckParam[i].iDataIndexX)
                        {
                            iError = i;
                        }
                    }
                    // Loads the erroring item by its ID so its label name, and in pattern 1 its
                    // part label, can be used for the jump.
                    m_ParameterData.GetIntelliParameterItemSelectItemID(ref IntelliErorrUnitItemData, StCheckParam[iError].dwItemID);
                    MessageBox.Show(StCheckParam[iError].szErrorMes, m_ResourceManager.GetString(GXW3StringID.GXW3GENERAL_10000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Errors from the link transfer check may belong to another part, so the error
                    // item's own part label is used. Otherwise the error lies in the active part,
                    // and that part's label is used.
                    if ((1 == m_iPattern) && (bMulti != false))
                    {
                        this.JumpToErrorItem(IntelliErorrUnitItemData.GetPartLabel(), IntelliErorrUnitItemData.GetLabelName(), StCheckParam[iError].iDataIndexX);
                    }
                    else
                    {
                        string PartLabel;
                        PartLabel = IntelliItemData.GetPartLabel();
                        JumpToErrorItem(PartLabel, IntelliErorrUnitItemData.GetLabelName(), StCheckParam[iError].iDataIndexX);
                    }
                    // Only the first batch of errors is reported; the multiple-parameter check is
                    // skipped until these are gone.
                    return;
                }

                // The last check runs only when the earlier ones found nothing, and reports just
                // its first entry, which already carries its own part and label names.
                try
                {
                    List<ST_INTELLIPARAM_CHECK> stMultipleCheckParam = new List<ST_INTELLIPARAM_CHECK>();
                    m_ParameterChecker.CheckMultipleIntelliParameter(IntelliItemData.GetPartLabel(), ref stMultipleCheckParam);
                    if (0 < stMultipleCheckParam.Count)
                    {
                        ST_INTELLIPARAM_CHECK check = stMultipleCheckParam[0];
                        MessageBox.Show(check.szErrorMes, m_ResourceManager.GetString(GXW3StringID.GXW3GENERAL_10000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.JumpToErrorItem(check.szPartLabel, check.szLabelName, check.iDataIndexX);
                        return;
                    }
                }
                catch(System.Exception)
                {
                }

                // Reached only when no check reported an error.
                MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50026), m_ResourceManager.GetString(GXW3StringID.GXW3GENERAL_10000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception)
            {
                // Any failure in item lookup, message display or jumping ends the command
                // silently.
                return;
            }
        }
        /// <summary>
        /// Enter押下時のイベントを停止する
        /// 空セルでの動作、選択時のキャッチ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterGrid_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            // Only Alt+Enter is swallowed; a plain Enter still reaches the grid.
            if (Keys.Return == e.KeyCode && e.Alt)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// キータイプ時のバリデートチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParameterGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {
            // No key filtering happens while the auto-refresh UI is open.
            if (IsOpenedAutoRefreshUI())
            {
                return;
            }
            int iTargetRow = 0;
            int iTargetCol = 0;
            IntelliParameterItemData itemData = new IntelliParameterItemData();
            // Turns the selected cell into an item ID; if no item is registered there, typing is
            // left unfiltered.
            this.GetSelectPosition(ref iTargetRow, ref iTargetCol);
            uint dwID = this.CreateItemIDForActiveCell(iTargetCol, iTargetRow);
            if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, dwID))
            {
                return;
            }
            string dataType = itemData.GetDataType();
            // Comment-label items (label starting with szDefine_Profile_PComment), interrupt
            // device check items and STRING data types take free text, so they are not filtered.
            if (itemData.GetLabelName().IndexOf(IntelliParameterControl.szDefine_Profile_PComment) == 0)
            {
                return;
            }
            if (SpecialCheckPatternKind.InterruptDeviceCheck == itemData.GetSpecialCheckPattern() || dataType.StartsWith("STRING"))
            {
                return;
            }
            // Digits always pass this stage. Of the other characters, '-', '.', '\a', Backspace
            // and Enter pass. Anything else is rejected unless the item is hex for this channel,
            // where A-F, a-f and H/h are also allowed.
            if ('0' > e.KeyChar || '9' < e.KeyChar)
            {
                if (('-' != e.KeyChar && '.' != e.KeyChar)
                 && ('\a' != e.KeyChar && (char)System.Windows.Forms.Keys.Back != e.KeyChar)
                 && (char)System.Windows.Forms.Keys.Enter != e.KeyChar)
                {
                    // Hex-ness is checked per channel, so the same item can accept letters in one
                    // row and reject them in another.
                    int iCh = CreateChannelNoForActiveCell(iTargetCol, iTargetRow);
                    if (IsItemDataHex(itemData, iCh))
                    {
                        if (('A' > e.KeyChar || 'F' < e.KeyChar)
                         && ('a' > e.KeyChar || 'f' < e.KeyChar)
                         && ('H' != e.KeyChar && 'h' != e.KeyChar))
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            // The minimum increment is read for the active channel. A decimal point is refused
            // whenever it is zero or positive, so '.' passes only for a negative minimum
            // increment, even though the check above let it through.
            int iInc = 0;
            itemData.GetMinInc(CreateChannelNoForActiveCell(iTargetCol, iTargetRow), ref iInc);
            // .が入力され、最小加算値が0以上の場合
            if ('.' == e.KeyChar && 0 <= iInc)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// ウインドウタイトル取得
        /// </summary>
        public string GetWindowTitle(ulong llDataElementID)
        {
            // Initialize receives m_ParameterData by reference before the title is read; on
            // failure the title is an empty string.
            if (!m_ProjectDataAccessIF.Initialize(ref m_ParameterData, llDataElementID))
            {
                return "";
            }
            return m_ProjectDataAccessIF.GetWindowTitle(true);
        }
        /// <summary>
        /// バンク毎、回路番号毎グループ情報取得
        /// </summary>
        protected override bool DisplayParameterData(ushort wGroupID)
        {
            // m_IsInitalize stays true while the group is drawn and is cleared after.
            m_IsInitalize = true;
            List<ST_PARAMETER_GROUP> listParamgroup = new List<ST_PARAMETER_GROUP>();
            base.GetGroupInfo(ref listParamgroup);

            // Only the first group whose ID matches is drawn. With no match nothing is drawn, and
            // true is still returned.
            foreach (ST_PARAMETER_GROUP stGroup in listParamgroup)
            {
                if (wGroupID == stGroup.wGroupID)
                {
                    DisplayParameterData(stGroup);
                    break;
                }
            }
            m_IsInitalize = false;
            return true;
        }
        /// <summary>
        /// 表示する列番号を取得 +P_CommentAllの個数を取得
        /// </summary>
        /// <returns></returns>
        private int GetColumnNoRange(ushort wGroupID, ref List<string> szParamName)
        {
            // Returns the number of data rows the grid needs, which is the largest per-item row
            // count in the group. As a side effect it collects the names of comment items and
            // raises m_iAddRange.
            int iColumnNoRange = 0;
            List<ST_PARAMETER_GROUP> ClsParam = new List<ST_PARAMETER_GROUP>();
            base.GetGroupInfo(ref ClsParam);
                // 目標のWindowGroup情報かパラメータチェック
            foreach (ST_PARAMETER_GROUP st in ClsParam)
            {
                // ウィドウ情報の取得
                if (wGroupID == st.wGroupID)
                {
                    // 領域情報の取得
                    List<IntelliParameterItemData> itemArray = new List<IntelliParameterItemData>();
                    m_ParameterData.GetCategoryArray(st.wCategoryID, ref itemArray);
                    // 目標のグループを探す
                    foreach (IntelliParameterItemData item in itemArray)
                    {
                        // A plain item needs one row per channel.
                        int iCount = item.GetChannelDataCount();
                        string szPattern = item.GetLabelName();
                        // P_CommentAll処理
                        if (-1 != szPattern.IndexOf(szDefine_Profile_PComment))
                        {
                            // m_iAddRange is only ever incremented here, so the result depends on
                            // the value it held before the call. Each comment item adds one
                            // comment row per channel. Example: starting from 0, a comment item
                            // with 4 channels sets m_iAddRange to 1 and needs 4 × 2 = 8 rows.
                            m_iAddRange++;
                            szParamName.Add(item.GetParameterName());
                            iCount *= m_iAddRange + 1;
                        }
                        if (iCount > iColumnNoRange)
                        {
                            iColumnNoRange = iCount;
                        }
                    }
                }
            }
            return iColumnNoRange;
        }
        /// <summary>
        /// ●列にNo.を表示する
        /// </summary>
        /// <param name="wGroupID"></param>
        private void DisplayColumnForNo(ushort wGroupID)
        {
            List<ST_PARAMETER_GROUP> ClsParam = new List<ST_PARAMETER_GROUP>();
            List<string> szParamName = new List<string>();
            // Called before the number loop so that m_iAddRange and szParamName already reflect
            // the comment items.
            int iColumnNoRange = GetColumnNoRange(wGroupID, ref szParamName);
            base.GetGroupInfo(ref ClsParam);
            // One extra row for the fixed header row 0.
            ParameterGrid.Rows.Count = iColumnNoRange + 1;

            // Runs once per channel: total rows divided by rows per channel. Example: 8 rows with
            // m_iAddRange 1 gives channels 1 to 4.
            for (int iColumnNo = 1; iColumnNo < iColumnNoRange/(m_iAddRange + 1) + 1; iColumnNo++ )
            {
                string szColumnNo ="";
                szColumnNo = iColumnNo.ToString();
                int iRowCount = 0;
                // With comment rows, channel n has its number row at n × (m_iAddRange + 1) − 1.
                // Example: m_iAddRange 1 puts channel 1 on row 1 and channel 2 on row 3; with no
                // comment rows, channel n is on row n.
                if (0 == m_iAddRange)
                {
                    iRowCount = iColumnNo;
                }
                else
                {
                    iRowCount = iColumnNo + (m_iAddRange * iColumnNo) -1;
                }

                ParameterGrid[iRowCount,0] = szColumnNo;
                // Number rows are made tree nodes, so the comment rows below them show under the
                // tree lines.
                ParameterGrid.Rows[iRowCount].IsNode = true;
                ParameterGrid.Rows[iRowCount].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Vertical;
                ParameterGrid.Rows[iRowCount].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
                ParameterGrid.Rows[iRowCount].StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                ParameterGrid.Rows[iRowCount].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                ParameterGrid.Rows[iRowCount].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;

                // P_CommentAllは下に設定する
                int iCnt = 0;
                // Fills the m_iAddRange rows right after the number row with the comment item
                // names, taken in the order GetColumnNoRange collected them. Example: m_iAddRange
                // 1, channel 2 gives the single row 4. With m_iAddRange 0 the range is empty.
                for (int iComCount = iColumnNo * (m_iAddRange + 1); iComCount < (iColumnNo + 1) * (m_iAddRange + 1) - 1; iComCount++)
                {
                    ParameterGrid[iComCount, 0] = szParamName[iCnt];
                    ParameterGrid.Rows[iComCount].IsNode = true;
                    ParameterGrid.Rows[iComCount].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Vertical;
                    ParameterGrid.Rows[iComCount].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
                    ParameterGrid.Rows[iComCount].StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                    ParameterGrid.Rows[iComCount].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                    iCnt++;
                }
                // Widens the header column enough for the channel number text at node level 0.
                ResizeFixedSizeForNo(szColumnNo,0);
            }
            ResizeParameterGridSize();
            // Only in mixed normal and extended layouts is the tree reset, so its row count
            // follows the new group.
            if (m_bIsNormalAndExtMixed)
            {
                this.ResetTreeView();
            }
        }

        /// <summary>
        /// TreeViewの再設定
        /// 1度リセットしないと、回路番号毎のグループから回路番号種別なしのグループに移動すると、
        /// TreeViewが対応する行数でとどまってしまう。
        /// </summary>
        private void ResetTreeView()
        {
            // 一度リセットしないとリロードされないで、回路番号種別なしに移動してもTreeViewの
            // 行数が変わらない現象の対処
            this.ParameterGrid.Tree.Column = -1;
            this.ParameterGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines;
        }

        /// <summary>
        /// ●列にNo.を表示する際のサイズを調整
        /// </summary>
        private void ResizeFixedSizeForNo(string szFixedString,int iNodeLevel)
        {
            // 文字数に応じて　tree_nodeの長さ分幅調整
            // 表示する回路番号の領域補正
            int iColWidth = m_bIsCommonParamLastDisplayed ? -1 : (ParameterGrid.Cols[0].Width);
            // Estimates text width at 11 pixels per character. Example: "12" gives 22 pixels.
            int iNumorMojiPixel = 11 * szFixedString.Length;
            // When the change-list separator is present, the width is taken from the longest
            // stretch before a separator. The search moves two characters past each match. Text
            // after the last separator is not measured.
            int iLFSow = szFixedString.IndexOf(IntelliParameterControl.szDefine_String_Profile_ChangeList, StringComparison.Ordinal);
            if (-1 != iLFSow)
            {
                // 検索した文字列以降を保持しておく
                string tmpstr = szFixedString;
                while (-1 != tmpstr.IndexOf(IntelliParameterControl.szDefine_String_Profile_ChangeList))
                {
                    int iTmp = tmpstr.IndexOf(IntelliParameterControl.szDefine_String_Profile_ChangeList);
                    if (iTmp > iLFSow)
                    {
                        iLFSow = iTmp;
                    }
                    // 次の行の文字列抽出
                    tmpstr = tmpstr.Substring(iTmp + 2);
                }
                iNumorMojiPixel = 11 * iLFSow;
            }
            // A newline overrides the separator result in the same way. Example: "ab\ncdef\ng"
            // finds 2, then 4 in "cdef\ng", so the width is 44; the trailing "g" is not counted.
            iLFSow = szFixedString.IndexOf('\n');
            if (-1 != iLFSow)
            {
                // 検索した文字列以降を保持しておく
                string tmpstr = szFixedString;
                while (-1 != tmpstr.IndexOf('\n'))
                {
                    int iTmp = tmpstr.IndexOf('\n');
                    if (iTmp > iLFSow)
                    {
                        iLFSow = iTmp;
                    }
                    // 次の行の文字列抽出
                    tmpstr = tmpstr.Substring(iTmp + 1);
                }
                iNumorMojiPixel = 11 * iLFSow;
            }
            // Each tree level adds iDefine_Nodesize_TreeNode pixels of indent.
            iNumorMojiPixel += iDefine_Nodesize_TreeNode * iNodeLevel;
            // Normally column 0 only grows: a smaller estimate leaves the width as it is. If
            // m_bIsCommonParamLastDisplayed is set, the start width is -1, so the estimate is
            // applied even when it is narrower, and the flag is then cleared.
            if (iColWidth < iNumorMojiPixel)
            {
                iColWidth = iNumorMojiPixel;
            }
            if (iColWidth > ParameterGrid.Cols[0].Width || m_bIsCommonParamLastDisplayed)
            {
                ParameterGrid.Cols[0].Width = iColWidth;
                m_bIsCommonParamLastDisplayed = false;
            }
        }

        /// <summary>
        /// 行見出しにパラメータ名を表示する
        /// </summary>
        /// <param name="dwHorizontalKind"></param>
        /// <param name="wGroupID"></param>
        private void DisplayHorizontalForParameterName(uint dwHorizontalKind, ushort wGroupID)
        {
            // 回路番号毎、バンク毎判定
            List<ST_PARAMETER_GROUP> ClsParam = new List<ST_PARAMETER_GROUP>();
            // Header text depends on the horizontal kind: kinds 1 and 4 share GXW3CMN_50028 and
            // kind 2 uses GXW3CMN_50029. Any other kind leaves cell (0, 0) as it is.
            if (1u == dwHorizontalKind
             || 4u == dwHorizontalKind)
            {
                this.ParameterGrid[0, 0] = this.m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50028);
                ResizeFixedSizeForNo(m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50028), 0);
            }
            else if (2u == dwHorizontalKind)
            {
                this.ParameterGrid[0, 0] = this.m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50029);
                ResizeFixedSizeForNo(m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50029), 0);
            }
            ParameterGrid.Cols[0].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
            // Adds one column per item in the matching group, in item order.
            // DisplayParameterSettingRow later walks the same list with matching column offsets.
            base.GetGroupInfo(ref ClsParam);
            // 目標のWindowGroup情報かパラメータチェック
            foreach (ST_PARAMETER_GROUP st in ClsParam)
            {
                // Param_groupの取得
                if (st.wGroupID == wGroupID)
                {
                    // 領域情報の取得
                    List<IntelliParameterItemData> ItemArray = new List<IntelliParameterItemData>();
                    m_ParameterData.GetCategoryArray(st.wCategoryID, ref ItemArray);
                    // 目標のグループを探す
                    foreach (IntelliParameterItemData Item in ItemArray)
                    {
                        InputFormat inputFormat = InputFormat.Format_NA;
                        // The channel-0 input format decides whether an item gets a column at all;
                        // NA items get none.
                        Item.GetInputFormat(0, ref inputFormat);
                        // Format_NA以外は処理を行う
                        if (InputFormat.Format_NA != inputFormat)
                        {
                            // データの取得
                            string szParamName = "";
                            szParamName = Item.GetParameterName();
                            C1.Win.C1FlexGrid.Column col = ParameterGrid.Cols.Add();
                            col.Caption = szParamName;
                            col.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
                            col.TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
                            // Widens the new column to fit its caption.
                            this._templateUpdateWidth(szParamName, 0);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// "fromto"モードで横列を足す。
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="szParameterName"></param>
        private void AddColumnInfo(int iRow, string szParameterName)
        {
            // Rows inside the fixed header area are never relabelled.
            if (ParameterGrid.Rows.Fixed > iRow)
            {
                return;
            }
            ParameterGrid[iRow, 0] = szParameterName;
            // Level 1 puts the comment row under the channel number node, and the header width is
            // sized with one indent step.
            ParameterGrid.Rows[iRow].Node.Level = 1;
            ResizeFixedSizeForNo(szParameterName,1);
            ParameterGrid.Rows[iRow].StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Vertical;
            ParameterGrid.Rows[iRow].StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
            ParameterGrid.Rows[iRow].StyleFixedNew.BackColor = ColorDefine.BackColor_Control;

            // Custom merging is switched on at every call so the range added below takes effect.
            // The row's data cells, from column 1 to the last column, become one merged cell
            // holding the comment value.
            ParameterGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            C1.Win.C1FlexGrid.CellRange cells = ParameterGrid.GetCellRange(iRow, 1, iRow, ParameterGrid.Cols.Count - 1);
            ParameterGrid.MergedRanges.Add(cells);
        }
        /// <summary>
        /// "fromto"モードで余分に足された列を削除する。
        /// </summary>
        /// <param name="iCol"></param>
        private void DeleteHorizontalInfo(int iCol)
        {
            // An index past the last column is ignored, so a repeated delete cannot throw here.
            if (ParameterGrid.Cols.Count > iCol)
            {
                ParameterGrid.Cols.RemoveRange(iCol, 1);
            }
        }
        public int CreateChannelNoForActiveCell(int iCol, int iRow)
        {
            int iCh = 0;
            // Negative coordinates, such as no selection, give -1.
            if (0 > iRow || 0 > iCol)
            {
                return -1;
            }
            // Editor types 1, 2 and 4 lay channels out down the rows, so the channel comes from
            // the row divided by rows per channel. Example: one fixed row, m_iAddRange 1, row 4
            // gives (4 − 1) / 2 = 1, and the comment row 5 under it also gives 2 / 2 = 1... rather
            // (5 − 1) / 2 = 2, so rows 3 and 4 map to channel 1. Other editor types put one
            // channel per column after the fixed columns.
            if (1u == m_stActiveGroup.dwEditorType
              || 2u == m_stActiveGroup.dwEditorType
              || 4u == m_stActiveGroup.dwEditorType)
            {
                iCh = (iRow - ParameterGrid.Rows.Fixed) / (this.m_iAddRange + 1);
            }
            else
            {
                iCh = iCol - ParameterGrid.Cols.Fixed;
            }
            return iCh;
        }
        /// <summary>
        /// パラメータ設定画面自動生成（行方向）
        /// </summary>
        private void DisplayParameterSettingRow(ushort wGroupID)
        {
            // iCurCol is an offset that keeps iCurCol + i on the next unfilled grid column. It
            // drops by one for each item that got no column, and by each column deleted for an
            // invisible item.
            int iCurCol = 1;
            List<ST_PARAMETER_GROUP> ListParjgroup = new List<ST_PARAMETER_GROUP>();
            // Old merges are cleared first, because AddColumnInfo adds new ones on every redraw.
            this.ParameterGrid.MergedRanges.Clear();
            base.GetGroupInfo(ref ListParjgroup);
            // Counts rows per channel across the items, starting at 1. It rises by one at each
            // comment item and gives AddColumnInfo its row stride.
            int iAddRange = 1;
            // 目標のWindowGroup情報かパラメータチェック
            foreach (ST_PARAMETER_GROUP st in ListParjgroup)
            {
                // Param_groupの取得
                List < IntelliParameterItemData > ItemArray = new List<IntelliParameterItemData>();
                if (st.wGroupID == wGroupID)
                {
                    // 領域情報の取得
                    m_ParameterData.GetCategoryArray(st.wCategoryID, ref ItemArray);

                    for (int i = 0; i < ItemArray.Count; i++)
                    {
                        int iLoopCount = 0;
                        int iDeleteRange = 0;
                        int iChannelCount = 0;

                        InputFormat inputFormat = InputFormat.Format_NA;

                        // NOのみだと chColから削除処理が入るので対処
                        if (ParameterGrid.Cols.Count < iCurCol + i)
                        {
                            break;
                        }

                        iChannelCount = ItemArray[i].GetChannelDataCount();
                        ItemArray[i].GetInputFormat(0, ref inputFormat);
                        // チャンネル数が0か、Format_NAの場合は処理を行わない
                        if (0 == iChannelCount || InputFormat.Format_NA == inputFormat)
                        {
                            iCurCol--;
                        }
                        else
                        {
                            iLoopCount = iChannelCount;
                            // iDeleteRange comes back as 1 when the item's column was removed as
                            // invisible.
                            DisplayChannelSettingData2(iLoopCount, iCurCol + i, ItemArray[i], ref iAddRange, ref iDeleteRange);
                            // 消された回数だけiCurColで制御する。
                            iCurCol -= iDeleteRange;
                        }
                    }
                    // ツール制御、バンク間設定、回路番号設定はデータのみ追加し、
                    // 制御項目、採用点数と同じ処理を行わないようにしているため、
                    // 静的に目標列の数に変更
                    iCurCol += ItemArray.Count;
                }
            }
        }
        /// <summary>
        /// 設定データを表示
        /// </summary>
        /// <param name="iLoopCount"></param>
        /// <param name="iCol"></param>
        /// <param name="ItemData"></param>
        /// <param name="iAddRange"></param>
        /// <param name="iDeleteRange"></param>
        /// <returns></returns>
        private bool DisplayChannelSettingData2(int iLoopCount, int iCol, IntelliParameterItemData ItemData, ref int iAddRange, ref int iDeleteRange)
        {
            bool bRet = false;
            int iTmp = 0;
            InputFormat inputFormat = InputFormat.Format_NA;
            // Fills one item's cells, one channel per loop. Comment items go to the comment row
            // under each channel, and other items to the channel's number row.
            string szLabel = ItemData.GetLabelName();
            // A comment item's column was already added by the header routine, so it is deleted
            // here. Its values are then written into column 1 of the offset comment row, and
            // AddColumnInfo merges that row across.
            if (szLabel.IndexOf(IntelliParameterControl.szDefine_Profile_PComment) == 0)
            {
                iTmp++;
                iAddRange = iAddRange + 1;
                // 行の再登録で余分にcolが登録されたので削除
                this.DeleteHorizontalInfo(iCol);
                iCol = 1;
            }
            else if (m_ParameterData.CheckUnVisibleParameter(ItemData))
            {
                this.DeleteHorizontalInfo(iCol);
                iDeleteRange++;
                return true;
            }
            // 回路番号毎,バンク毎,port1~port4毎なら{回路数}分ループ
            for (int iLoop = 0; iLoop < iLoopCount; iLoop++)
            {
                // iRow holds iCol − 1, so every cell written below is at column iRow + 1, which is
                // iCol itself.
                int iRow = iCol - 1;
                // Example: m_iAddRange 1, channel 2 gives row 2 × 2 + 1 = 5 for a plain item, the
                // row DisplayColumnForNo numbered. A comment item adds iTmp = 1 and gives row 6.
                int iCurRow = iLoop * (this.m_iAddRange + 1) + 1 + iTmp;
                if (szLabel.IndexOf(IntelliParameterControl.szDefine_Profile_PComment) == 0)
                {
                    // The local iAddRange, which equals m_iAddRange + 1 once every comment item is
                    // counted, gives the same row as iCurRow. Example: iAddRange 2, channel 2
                    // gives 2 × 2 + 1 + 1 = 6.
                    this.AddColumnInfo((iLoop * iAddRange) + 1 + iTmp, ItemData.GetParameterName());
                }
                bRet = ItemData.GetInputFormat(iLoop, ref inputFormat);
                // If a channel's format cannot be read, the grid is removed and the rest of the
                // channels are skipped.
                if (false == bRet)
                {
                    this.RemoveParameterGrid();
                    return bRet;
                }
                switch (inputFormat)
                {
                    case InputFormat.Format_Edit:
                        this.CreateEditFormat(ItemData, iLoop, iRow, iCurRow);
                        break;
                    case InputFormat.Format_ComboBox:
                        string szCurText = (string)this.ParameterGrid[iCurRow, iRow + 1];
                        string szAfterText = CreateComboBox(ItemData, iLoop);
                        // When the combo text is empty, the text already in the cell is kept.
                        // Failing that, the raw stored value is shown.
                        if (string.IsNullOrEmpty(szAfterText))
                        {
                            if (!string.IsNullOrEmpty(szCurText))
                            {
                                szAfterText = szCurText;
                            }
                            else
                            {
                                ItemData.GetParameterData(iLoop, ref szAfterText);
                                if (IntelliCommonDefine.CheckHexParam(ItemData.GetDataType()) && !string.IsNullOrEmpty(szAfterText))
                                {
                                    try
                                    {
                                        // For hex data types, the stored decimal text is shown as
                                        // uppercase hex. Example: "255" becomes "FF". Text that
                                        // does not parse is left as it is.
                                        szAfterText = Convert.ToUInt64(szAfterText).ToString("X");
                                    }
                                    catch(System.Exception)
                                    {
                                    }
                                }
                            }
                        }
                        this.ParameterGrid[iCurRow, iRow + 1] = szAfterText;
                        // The cell keeps its item as user data; ResetGridStateRow and the editing
                        // code find the item that way. RowIndex records the row the item was last
                        // written to.
                        this.ParameterGrid.SetUserData(iCurRow, iRow + 1, ItemData);
                        ItemData.RowIndex = iCurRow;
                        break;
                    case InputFormat.Format_Tool:
                        string szText = "";
                        List<ST_COMBOBOX> CombList = new List<ST_COMBOBOX>();
                        ItemData.GetComboBox(iLoop, ref CombList);
                        // Tool items with no combo entries show their raw value, converted to hex
                        // like combo items; otherwise they show the combo text.
                        if (CombList.Count == 0)
                        {
                            ItemData.GetParameterData(iLoop, ref szText);
                            if (IntelliCommonDefine.CheckHexParam(ItemData.GetDataType()) && !string.IsNullOrEmpty(szText))
                            {
                                try
                                {
                                    szText = Convert.ToUInt64(szText).ToString("X");
                                }
                                catch(System.Exception)
                                {
                                }
                            }
                        }
                        else
                        {
                            szText = CreateComboBox(ItemData, iLoop);
                        }
                        this.ParameterGrid[iCurRow, iRow + 1] = szText;
                        this.ParameterGrid.SetUserData(iCurRow, iRow + 1, ItemData);
                        ItemData.RowIndex = iCurRow;
                        break;
                    default:
                        // An unknown format removes the grid, but the loop continues with the next
                        // channel.
                        this.RemoveParameterGrid();
                        bRet = false;
                        break;
                }
                // Labelの文字数計算
                if (0 != iRow)
                {
                    this._templateUpdateWidth(this.ParameterGrid.GetDataDisplay(iCurRow, iRow), this.ParameterGrid.Cols.Count - 1);
                }
            }

            // Gives the result of the last channel only; with zero channels it is false.
            return bRet;
        }
        private void DisplayToolListView(ushort wGroupID)
        {
            bool bShow = false;
            // The tool list is shown only when the group has tool info and the tool control
            // reports that it displayed something. The panel is then split 50/50, with the tool
            // control in the lower row.
            if (m_ParameterData.m_stToolInfoDic.ContainsKey(wGroupID))
            {
                bShow = m_ToolControl.DisplayToolListView(wGroupID);
                if (bShow)
                {
                    this.tableLayoutPanel2.RowStyles[0] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F);
                    this.tableLayoutPanel2.RowStyles[1] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F);
                    this.tableLayoutPanel2.Controls.Add(m_ToolControl, 0, 1);
                    m_ToolControl.Dock = DockStyle.Fill;
                    m_ToolControl.TabStop = true;
                }
            }
            // Otherwise the grid takes the whole panel and the tool control is hidden from tab
            // order.
            if (!bShow)
            {
                this.tableLayoutPanel2.RowStyles[0] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);
                this.tableLayoutPanel2.RowStyles[1] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F);
                m_ToolControl.TabStop = false;
            }
        }
        private void ShowUnInputErrorMessage(uint dwEditorType)
        {
            List<string> ErrList = new List<string>();
            // Callers must pass editor type 1 or 2, since only those put the text into ErrList
            // that ErrList[0] reads. The message uses that text twice, joined by GXW3CMN_50032 and
            // GXW3CMN_50033.
            if (1u == dwEditorType)
            {
                ErrList.Add(this.m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50030));
            }
            else if (2u == dwEditorType)
            {
                ErrList.Add(this.m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50031));
            }
            MessageBox.Show(ErrList[0] + this.m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50032) +
                            ErrList[0] + this.m_ResourceManager.GetString(GXW3StringID.GXW3CMN_50033),
                             m_ResourceManager.GetString(GXW3StringID.GXW3GENERAL_10000), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        ///  パラメータ設定状況をリセットします。（行方向にコンボボックスが入っている場合）
        /// </summary>
        public void ResetGridStateRow()
        {
            int iRow = ParameterGrid.Rows.Count;
            int iCol = ParameterGrid.Cols.Count;
            // For editor types 1 and 2, the style refresh runs inside the checker's
            // SetTableStatus/ResetTableStatus pair.
            if (m_stActiveGroup.dwEditorType == 1u
                || m_stActiveGroup.dwEditorType == 2u)
            {
                m_ParameterChecker.SetTableStatus();
            }

            // Goes over every data column and every row from 1 down. Cells without an item as user
            // data, such as number headers, are skipped.
            for (int c = ParameterGrid.Cols.Fixed; c < iCol; c++)
            {
                for (int r = 1; r < iRow; r++)
                {
                    // The channel comes from the row with the same rows-per-channel division as
                    // CreateChannelNoForActiveCell, so comment rows map to the channel above them.
                    int iChannel = (r - ParameterGrid.Rows.Fixed) / (this.m_iAddRange + 1);
                    object obj = ParameterGrid.GetUserData(r, c);

                    if (obj is IntelliParameterItemData)
                    {
                        IntelliParameterItemData item = (IntelliParameterItemData)obj;
                        string szParam = "";
                        item.GetParameterData((ushort)iChannel, ref szParam);
                        // Each cell is re-styled from the value now stored for its channel, not
                        // from the text shown in the grid.
                        this.UpdateCellStyle(item,r,c, iChannel, szParam);
                    }
                }
            }
            if (m_stActiveGroup.dwEditorType == 1u
                || m_stActiveGroup.dwEditorType == 2u)
            {
                m_ParameterChecker.ResetTableStatus();
            }
        }

        public void ResetGridStateRow(int row)
        {
            string szParam = "";
            object obj;
            IntelliParameterItemData item;
            int iCol = ParameterGrid.Cols.Count;

            if (m_stActiveGroup.dwEditorType == 1u
                || m_stActiveGroup.dwEditorType == 2u)
            {
                m_ParameterChecker.SetTableStatus();
            }

            // One channel index serves the whole row, computed as in the full refresh.
            int iChannel = (row - ParameterGrid.Rows.Fixed) / (this.m_iAddRange + 1);
            for (int c = ParameterGrid.Cols.Fixed; c < iCol; c++)
            {
                obj = ParameterGrid.GetUserData(row, c);
                // Unlike the full refresh, this stops at the first column with no item data, so
                // columns after a gap in the row are not re-styled.
                if (!(obj is IntelliParameterItemData))
                {
                    break;
                }
                item = (IntelliParameterItemData)obj;
                szParam = "";
                item.GetParameterData((ushort)iChannel, ref szParam);
                this.UpdateCellStyle(item, row, c, iChannel, szParam);
            }
            if (m_stActiveGroup.dwEditorType == 1u
                || m_stActiveGroup.dwEditorType == 2u)
            {
                m_ParameterChecker.ResetTableStatus();
            }
        }
    }
}
