/*
 * Builds and checks the tree grid of a read/write tab and turns its checked rows into
 * PcReadWriteItemData entries. Each group row and file row can carry a check cell in column 2
 * (marked CPU) and column 3 (marked SD card). When the display-unit or card-kind combo box
 * changes, the size texts in column 8 and the capacity strings in
 * ParentDialog.selectMemoryCapacityArray are rewritten. The methods share m_DispType, the m_bArea
 * and m_bReady flags, m_SDCardType with m_CurrentSDCardType, m_bNotCompiled and
 * m_System_CPUParameterSize. m_bArea and m_bReady must be set before UpdateSDCardCheckBox or
 * CreateWriteChildRecordingSettingTree run, because both read them to decide whether a column 3
 * check box is created. Validation helpers report a conflicting or uncompiled selection through
 * m_pcReadWriteCtrl.ShowMessage and return a flag to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using AdvancedDataGridView;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using MemoryOperation.Impl;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// RWƎqページクラス
    /// </summary>
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// フォォルダツリー創成
        /// </summary>
        private void CreateFileTreeInfoSafetyUnitParameter(List<FileTreeItemData> FileTreeList, TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // Scans the direct children of Items and handles only rows whose ImageIndex is 41.
            // Each such row is paired with every SafetyUnitParameter entry in FileTreeList, so two
            // such entries under one checked row add two items.
            for (int i = 0; i < Items.Nodes.Count; i++)
            {
                if (41 == Items.Nodes[i].ImageIndex)
                {  //安全パラメータユニット
                    for (int j = 0; j < FileTreeList.Count(); j++)
                    {
                        //チェックＯＮ時、ファイルの詳細を設定
                        if (TreeItemKind.SafetyUnitParameter == FileTreeList[j].Kind)
                        {
                            // The file name passed to CreateFileData is a fixed string-table text
                            // rather than a name taken from FileTreeList, and the size comes from
                            // GetFileSize of the tree row.
                            string sStr = m_pcReadWriteCtrl.GetString((GXW3StringID)2000114);
                            bool bChkFlag = false; ;
                            bool bCheckCPU = false;
                            bool bCheckSD = false;

                            // A null cell value counts as unchecked; a non-null value is cast to
                            // Boolean.
                            if (null != Items.Nodes[i].Cells[2].Value) //CPU
                            {
                                bCheckCPU = (Boolean)Items.Nodes[i].Cells[2].Value;
                            }

                            if (null != Items.Nodes[i].Cells[3].Value) //SDカード
                            {
                                bCheckSD = (Boolean)Items.Nodes[i].Cells[3].Value;
                            }

                            // Rows with neither column checked add nothing.
                            if ((bCheckCPU == true) || (bCheckSD == true))
                            {
                                // Because && binds tighter than ||, any mode other than Read,
                                // Delete and UserRead adds the item outright. In those three
                                // modes, a checked CPU column needs both the row's drive and the
                                // entry's DriveNo to be 4, and a checked SD column needs both to
                                // be 2. Example: in Read mode with CPU checked, row drive 4 and
                                // entry drive 2, the test is false and the entry is skipped. With
                                // both columns checked in those modes, the drive would have to be
                                // 4 and 2 at once, so nothing is added.
                                if ((tabMode.Read != TabMode) && (tabMode.Delete != TabMode) && (tabMode.UserRead != TabMode)
                                        || ((bCheckCPU == false) || ((4 == GetDriveNo(Items.Nodes[i])) && (4 == FileTreeList[j].DriveNo)))
                                            && ((bCheckSD == false) || ((2 == GetDriveNo(Items.Nodes[i])) && (2 == FileTreeList[j].DriveNo))))
                                {

                                    // The item is created with its check flag set to true and
                                    // appended to the caller's list, which this method never
                                    // clears.
                                    bChkFlag = true;
                                    //ファイルパスの作成
                                    PcReadWriteItemData FileData = CreateFileData(true, sStr, GetDriveNo(Items.Nodes[i]), FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, GetFileSize(Items.Nodes[i]), 0);

                                    //追加
                                    stPcWriteItemDataList.Add(FileData);
                                }
                            }

                        }
                    }
                }

            }
        }

        /// <summary>
        /// 安全グローバルラベル、安全共通グローバルラベルツリー創成
        /// </summary>
        public void CreateWriteSafetyGlobalLabelTree(string szFileKind, TreeItemKind treeItem, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            // These defaults select the safety global label kinds; any treeItem other than
            // SafetyCommonGlobalLabel keeps them.
            TreeItemKind DataKind = TreeItemKind.SafetyGlobalLabel;
            TreeItemKind AllocKind = TreeItemKind.SafetyGlobalLabelAllocation;

            if (treeItem == TreeItemKind.SafetyCommonGlobalLabel)
            {
                DataKind = TreeItemKind.SafetyCommonGlobalLabel;
                AllocKind = TreeItemKind.SafetyCommonGlobalLabelAllocation;
            }

            // 安全グローバルラベル
            TreeGridNode No31 = null;
            bool bFunction = false;

            // The group row is created before the list is scanned, so child rows can be added
            // under it directly.
            No31 = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, "", null, null, null);
            No31.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            No31.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
            No31.Cells[1].Style.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
            // Image index 45 marks the common group and 42 the other one.
            No31.ImageIndex = (treeItem == TreeItemKind.SafetyCommonGlobalLabel) ? 45 : 42;

            No31.Cells[2] = CreateItemCheckBox(false);

            foreach (FileTreeItemData BufItem in list)
            {
                // Both the data entry and its allocation entry of the chosen kind become child
                // rows, in list order.
                if (BufItem.Kind == AllocKind || BufItem.Kind == DataKind)
                {
                    // Column 8 of a data row gets a string-table text, while an allocation row
                    // shows "-" there instead.
                    string addnoconpile = m_pcReadWriteCtrl.GetString((GXW3StringID)2000501);

                    if (BufItem.Kind == AllocKind)
                    {
                        addnoconpile = "-";
                    }

                    TreeGridNode no32 = No31.Nodes.Add(null, BufItem.FileName, false, null, null, "", BufItem.Sentence, BufItem.time.ToString(), addnoconpile, BufItem.ElementID.ToString());
                    SetCellValue(no32, BufItem.size, (ulong)BufItem.programMemorySize, 0, false, 0, 0, 0);
                    no32.Cells[2] = CreateItemCheckBox(false);
                    no32.ImageIndex = (int)BufItem.Kind;

                    // Uncompiled entries get gray text in column 6, which holds the entry's
                    // Sentence.
                    if (BufItem.CompiledFlag == false)                     // 未コンパイルの場合は文字色をグレーにする
                        no32.Cells[6].Style.ForeColor = Color.DarkGray;

                    bFunction = true;
                }
            }

            // bFunction stays false only when no entry matched, and then the group row added above
            // is taken out again, so an empty group never stays in the tree.
            if (bFunction == false)
                TreeBaseitem.Nodes.Remove(No31);

        }

	    /// <summary>
        /// 安全グローバルラベルのリンク可否チェック
        /// </summary>
        private bool GlobalLabelLinkCheck(int iKind, TreeItemKind eFileKind)
        {
            // Returns false only when a safety global label or safety common global label is
            // paired with kind 13, 35, 25 or 26; every other combination returns true. Example:
            // iKind 35 with SafetyGlobalLabel gives false, while iKind 12 with it gives true.
            bool bRet = true;

            //SafetyGlobalLabel, SafetyCommonGlobalLabelの場合は相互には連携しない
            if (13 == iKind) // PLC用パラメータ
            {
                if (eFileKind == TreeItemKind.SafetyGlobalLabel || eFileKind == TreeItemKind.SafetyCommonGlobalLabel)
                {
                    bRet = false;
                }
            }
            else if (35 == iKind) // デバイスﾒﾓﾘ
            {
                if (eFileKind == TreeItemKind.SafetyGlobalLabel || eFileKind == TreeItemKind.SafetyCommonGlobalLabel)
                {
                    bRet = false;
                }
            }
            else if (25 == iKind || 26 == iKind) // PCﾊﾟﾗﾒｰﾀ or SLIMﾊﾟﾗﾒｰﾀ
            {
                if (eFileKind == TreeItemKind.SafetyGlobalLabel || eFileKind == TreeItemKind.SafetyCommonGlobalLabel)
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Sets the ref flags when any child row of Items has column 2 or column 3 checked. The
        /// flags are only ever set to true here, never cleared, so results from earlier calls carry
        /// over. The inner loop repeats the same test once per FileTreeList entry, so with an empty
        /// FileTreeList no flag is set. Returns true once both flags are true.
        /// </summary>
        private bool CheckCPUAndSDMemoryBothChecked(List<FileTreeItemData> FileTreeList, TreeGridNode Items, ref bool bCheckCPU, ref bool bCheckSD)
        {
            for (int i = 0; i < Items.Nodes.Count; i++)
            {
                for (int j = 0; j < FileTreeList.Count(); j++)
                {
                    if ((null != Items.Nodes[i].Cells[2].Value) && (true == (Boolean)Items.Nodes[i].Cells[2].Value)) //CPU
                    {
                        bCheckCPU = true;
                    }
                    if ((null != Items.Nodes[i].Cells[3].Value) && (true == (Boolean)Items.Nodes[i].Cells[3].Value)) //SDカード
                    {
                        bCheckSD = true;
                    }
                }
            }
            if (bCheckCPU)
            {
                if (bCheckSD)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CPUとSDカードの両方がチェックされているか
        /// </summary>
        protected bool CheckCPUAndSDMemoryBothChecked(List<FileTreeItemData> FileTreeList, TreeGridView treeGridView)
        {
            // These flags persist across the whole loop below, so CPU checked under one group and
            // SD checked under another still count as both checked. Example: group A has a
            // CPU-checked file and group B an SD-checked file; the call for A returns false, the
            // call for B returns true, and the message is shown.
            bool bCheckCPU = false;
            bool bCheckSD = false;

            // Only groups under the first root row are visited, so treeGridView must have at least
            // one root row.
            for (int k = 0; k < treeGridView.Nodes[0].Nodes.Count; k++)
            {
                TreeGridNode treeGridNodeTemp = treeGridView.Nodes[0].Nodes[k];
                bool bCheckCPUAndSDMemoryBoth = CheckCPUAndSDMemoryBothChecked(FileTreeList, treeGridNodeTemp, ref bCheckCPU, ref bCheckSD);
                if (bCheckCPUAndSDMemoryBoth)
                {
                    // Stops at the first group where both columns have been seen, showing the
                    // message once and returning true; false means no conflict was found.
                    m_pcReadWriteCtrl.ShowMessage((GXW3StringID)3000097); // CPUファイルとSDカードファイルの同時格納はできません。
                    return bCheckCPUAndSDMemoryBoth; 
                }
            }
            return false;
        }

        /// <summary>
        /// CPUのシステムパラメータ統合、CPUパラメータユニットCPU共通パラメータファイルのチェック
        /// </summary>
        protected void CheckCpuSystemParameterExist(ref ReadPLCFileTreeViewData FileTreeData)
        {
            // Type 8 and type 7 entries are located first; if a type occurs more than once, the
            // index of the last one is kept.
            bool bcpuSystemParamFlg = false; // CPUのシステムパラメータ統合フラグ
            bool bcpuCommonParamFlg = false; // CPUパラメータユニットCPU共通パラメータフラグ
            int iCpuSystemParamIndex = 0; // CPUのシステムパラメータ統合ファイルのインデックス
            int iCpuCommonParamIndex = 0; // CPUパラメータユニットCPU共通パラメータファイルのインデックス
            // The stored size is reset on every call, so it stays 0 when neither type is present.
            m_System_CPUParameterSize = 0; // CPUのシステムパラメータ統合フラグファイルのサイズをクリアー

            for (int i = 0; i < FileTreeData.FileList.Count; i++)
            {
                if (8 == FileTreeData.FileList[i].usFileType)
                {
                    bcpuSystemParamFlg = true;
                    iCpuSystemParamIndex = i;
                }

                if (7 == FileTreeData.FileList[i].usFileType)
                {
                    bcpuCommonParamFlg = true;
                    iCpuCommonParamIndex = i;
                }
            }

            // When only type 7 is present, its size is kept in m_System_CPUParameterSize and the
            // entry is removed from the list. Example: a type 7 entry of 40 leaves
            // m_System_CPUParameterSize at 40 and the list one entry shorter.
            if (!bcpuSystemParamFlg)
            {
                if (bcpuCommonParamFlg)
                {
                    for (int i = 0; i < FileTreeData.FileList.Count; i++)
                    {
                        if ( 7 == FileTreeData.FileList[i].usFileType)
                        {
                            m_System_CPUParameterSize = FileTreeData.FileList[iCpuCommonParamIndex].lFileSize;
                            FileTreeData.FileList.RemoveAt(i);
                        }
                    }
                }
            }

            // When only type 8 is present, it is handled the same way: its size is kept and the
            // entry is removed.
            if (bcpuSystemParamFlg && !bcpuCommonParamFlg)
            {
                for (int i = 0; i < FileTreeData.FileList.Count; i++)
                {
                    if (8 == FileTreeData.FileList[i].usFileType)
                    {
                        m_System_CPUParameterSize = FileTreeData.FileList[iCpuSystemParamIndex].lFileSize;
                        FileTreeData.FileList.RemoveAt(i);
                    }
                }
            }

            // When both are present, no entry is removed; instead each entry's lFileSize becomes
            // the sum of the two, and m_System_CPUParameterSize gets the same sum. Example: type 8
            // of 100 and type 7 of 30 both end up as 130, and m_System_CPUParameterSize is 130.
            if (bcpuSystemParamFlg )
            {
                if (bcpuCommonParamFlg )
                {
                    // Both original sizes are copied before either entry is changed, so the second
                    // addition still uses the unmodified value of the first entry.
                    long iSysT = FileTreeData.FileList[iCpuSystemParamIndex].lFileSize;
                    long iCom = FileTreeData.FileList[iCpuCommonParamIndex].lFileSize;
                    m_System_CPUParameterSize = FileTreeData.FileList[iCpuSystemParamIndex].lFileSize;
                    m_System_CPUParameterSize += FileTreeData.FileList[iCpuCommonParamIndex].lFileSize;
                    FileTreeData.FileList[iCpuSystemParamIndex].lFileSize += iCom;
                    FileTreeData.FileList[iCpuCommonParamIndex].lFileSize += iSysT;
                }
            }
        }



        /// <summary>
        /// 日時型変換
        /// </summary>
        protected DateTime CreateDateTime(int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            // Components that do not form a valid date, such as month 13 or February 30, make the
            // DateTime constructor throw. The exception is swallowed and DateTime.MinValue is
            // returned, so callers get a value instead of an error.
            try
            {
                return new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
            }
            catch (System.Exception)
            {
                return DateTime.MinValue;//エラー時処理
            }
        }

        /// <summary>
        /// KB 、ｯK　．表示データタイプ取得
        /// </summary>
        public int GetDispType()
        {
            // The value is the display combo box's selected index as last applied by
            // comboBox_Disp_SelectedIndexChanged.
            return m_DispType;
        }

        protected virtual void comboBox_Disp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the current type does nothing, which also keeps ChangeDispUnit from
            // scaling the sizes a second time.
            if (m_DispType == this.comboBox_Disp.SelectedIndex)
            {
                return;
            }

            // m_DispType is updated before the header and tree texts are rewritten, so GetDispType
            // already reports the new type while they run.
            m_DispType = this.comboBox_Disp.SelectedIndex;
            string szSizeText = m_pcReadWriteCtrl.GetString((GXW3StringID)2000006);

            if (m_DispType == 0)
            {
                // Index 0 and index 1 each append their own unit text on a second header line; any
                // other index leaves the base text alone.
                szSizeText = szSizeText + "\n(" + m_pcReadWriteCtrl.GetString((GXW3StringID)2000631) + ")";
            }
            else if (1 == m_DispType)
            {
                szSizeText = szSizeText + "\n(" + m_pcReadWriteCtrl.GetString((GXW3StringID)2000632) + ")";
            }
            // The order is: header first, then every column 8 text in the tree, then the total
            // capacity string on the parent dialog.
            SetcolumnSizeHeaderText(szSizeText);
            // ツリー内のテキストデータも表示タイプにあわせて書き換え
            ChangeDispUnit(m_DispType);

            // 合計サイズ表示の書き換え
            UpdateDispUnit(m_DispType);
        }

        /// <summary>
        /// Empty in this class; derived classes that own the size column header override it to
        /// apply the text.
        /// </summary>
        protected virtual void SetcolumnSizeHeaderText(string szSizeText)
        {
            // 本体のコントロールに依存するので、継承クラス側で実装
            return;
        }



        /// <summary>
        /// 合計ファイルサイズ表示更新
        /// </summary>
        public void UpdateDispUnit(int iDispType)
        {
            // Any display type other than 0 and 1 leaves the capacity string empty.
            string tmpUseOpenCapacity = "";
            if (1 == iDispType)
            {
                // Type 1 converts capacity by multiplying by 1024 and dividing by 4. Example:
                // MaxCapacity 2048 and UsedCapacity 512 give iMax 524288 and free space of 524288
                // - 131072 = 393216, shown as "393216/524288" followed by the unit text.
                long iMax = (ParentDialog.selectMemoryCapacityArray[0].MaxCapacity * 1024 / 4);
                long iEmpty = (iMax - (ParentDialog.selectMemoryCapacityArray[0].UsedCapacity * 1024 / 4));
                tmpUseOpenCapacity = iEmpty.ToString() + "/" + iMax.ToString() + m_pcReadWriteCtrl.GetString((GXW3StringID)2000505);
            }
            else if (iDispType == 0)
            {
                // Type 0 shows the stored values unchanged; with the same numbers, the text is
                // "1536/2048" followed by a different unit text.
                long iMax = ParentDialog.selectMemoryCapacityArray[0].MaxCapacity;
                long iEmpty = (iMax - ParentDialog.selectMemoryCapacityArray[0].UsedCapacity);
                tmpUseOpenCapacity = iEmpty.ToString() + "/" + iMax.ToString() + m_pcReadWriteCtrl.GetString((GXW3StringID)2000108);
            }
            // Only the first entry of selectMemoryCapacityArray is updated.
            ParentDialog.selectMemoryCapacityArray[0].UseOpenCapacity = tmpUseOpenCapacity;

        }

        /// <summary>
        /// ツリー内のテキストデータを表示タイプにあわせて書き換え
        /// </summary>
        public void ChangeDispUnit(int iDispType)
        {
            // Walks every file row two levels below the first root row and rescales the number in
            // column 8 in place. The new value is relative to the current one, so this must run
            // exactly once per display-type change.
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                for (int count = 0; count < GridData.Nodes[0].Nodes[i].Nodes.Count; count++)
                {
                    if (GridData.Nodes[0].Nodes[i].Nodes[count] is TreeGridNode)
                    {
                        TreeGridNode GridNode = (TreeGridNode)GridData.Nodes[0].Nodes[i].Nodes[count];
                        // Rows whose column 8 holds this string-table text are skipped, so that
                        // text is never parsed.
                        if (m_pcReadWriteCtrl.GetString((GXW3StringID)2000501) != (string)GridNode.Cells[8].Value)
                        {
                            string szStr = (string)GridNode.Cells[8].Value;
                            long iSizeNo = 0;
                            // A plain number is divided by 4 for type 1 and multiplied by 4 for
                            // any type other than 1 and 2; type 2 leaves it unchanged. Integer
                            // division drops the remainder: 103 becomes 25 for type 1 and 100 when
                            // switched back.
                            if (long.TryParse(szStr, out iSizeNo))
                            {
                                if (1 == iDispType)
                                {
                                    iSizeNo = iSizeNo / 4;
                                    GridNode.Cells[8].Value = (object)iSizeNo.ToString();
                                }
                                else if (2 != iDispType)
                                {
                                    iSizeNo = iSizeNo * 4;
                                    GridNode.Cells[8].Value = (object)iSizeNo.ToString();
                                }
                            }
                            else if (-1 != szStr.IndexOf("/"))
                            {
                                // Text of the form "used/max(...)" is split at the first "/" and
                                // at the first "(", which must follow the slash, and both numbers
                                // are rescaled in the same direction. Example: "800/1000(x)"
                                // becomes "200/250" followed by the unit text for type 1.
                                long iSizeNo1 = 0;
                                long iSizeNo2 = 0;
                                string szSizeText1 = "";
                                string szSizeText2 = "";
                                szSizeText1 = szStr.Substring(0, szStr.IndexOf("/"));
                                szSizeText2 = szStr.Substring(szStr.IndexOf("/") + 1, szStr.IndexOf("(") - (szStr.IndexOf("/") + 1));
                                if (1 == iDispType)
                                {
                                    if (long.TryParse(szSizeText1, out iSizeNo1) && long.TryParse(szSizeText2, out iSizeNo2))
                                    {
                                        iSizeNo1 = iSizeNo1 / 4;
                                        iSizeNo2 = iSizeNo2 / 4;
                                        // Both directions rebuild the text with the same
                                        // string-table suffix; if either part fails to parse, the
                                        // cell is left as it was.
                                        GridNode.Cells[8].Value = string.Format("{0}/{1}{2}", iSizeNo1, iSizeNo2, MemoryCapacityMessage.Instance.GetString((GXW3StringID)2000511));
                                    }
                                }
                                else if (2 != iDispType)
                                {
                                    if (long.TryParse(szSizeText1, out iSizeNo1) && long.TryParse(szSizeText2, out iSizeNo2))
                                    {
                                        iSizeNo1 = iSizeNo1 * 4;
                                        iSizeNo2 = iSizeNo2 * 4;
                                        GridNode.Cells[8].Value = string.Format("{0}/{1}{2}", iSizeNo1, iSizeNo2, MemoryCapacityMessage.Instance.GetString((GXW3StringID)2000511));
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 静Jードの種類を切り替えたとき
        /// </summary>
        protected virtual void comboBox_MemoryCardKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            IHWInfoProvider pc_CPUProvider = null;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out pc_CPUProvider);
            // When this hardware query returns 1, the second capacity row and detail rows 4 to 7
            // are shown or hidden along with the card area; otherwise they are left as they are.
            int is_Support_FlashROM = pc_CPUProvider.GetSupportInfo(1, 0x7A44);


            // The new index is stored before the comparison, so m_SDCardType reflects the
            // selection even when nothing else changes.
            m_SDCardType = this.comboBox_MemoryCardKind.SelectedIndex;

            if (m_SDCardType == this.m_CurrentSDCardType)
            {
                return;
            }
            // Index 0 clears m_bArea and m_bReady, which makes UpdateSDCardCheckBox remove the
            // column 3 check boxes; any other index sets both flags and lets the boxes be created.
            if (m_SDCardType == 0)
            {
                m_bReady = false;
                m_bArea = false;
                if (1 == is_Support_FlashROM)
                {
                    ParentDialog.selectMemoryCapacityArray[1].Visible = false;
                    ParentDialog.selectMemoryCapacityArrayDtl[4].Visible = false;
                    ParentDialog.selectMemoryCapacityArrayDtl[5].Visible = false;
                    ParentDialog.selectMemoryCapacityArrayDtl[6].Visible = false;
                    ParentDialog.selectMemoryCapacityArrayDtl[7].Visible = false;
                }
            }
            else
            {
                m_bReady = true;
                m_bArea = true;
                if (1 == is_Support_FlashROM)
                {
                    ParentDialog.selectMemoryCapacityArray[1].Visible = (true);
                    ParentDialog.selectMemoryCapacityArrayDtl[4].Visible = (true);
                    ParentDialog.selectMemoryCapacityArrayDtl[5].Visible = (true);
                    ParentDialog.selectMemoryCapacityArrayDtl[6].Visible = (true);
                    ParentDialog.selectMemoryCapacityArrayDtl[7].Visible = (true);
                }
            }

            // SDカードのチェックボックスの状態を更新
            int pattern = 0;
            // Safety projects use pattern 1, which limits column 3 check boxes to a fixed set of
            // row image indices.
            if (m_pcReadWriteCtrl.IsSafetyProject())
            {
                pattern = 1;
            }
            UpdateSDCardCheckBox(pattern);
            ulong[] iLimitSize = new ulong[6];
            // GetMaxSize fills the six-element array, and only element 1 is read here, divided by
            // 1024 to give the maximum shown. Example: 2097152 gives a maximum of 2048.
            GetMaxSize(iLimitSize);
            // The used amount on the second capacity row is reset to 0 on each card kind change,
            // so its text reads "0/" followed by the maximum and the unit text.
            int SDCapacityUsed = 0; //SDの容量計算の元
            string szSDCapacityUsed = SDCapacityUsed.ToString();
            string szSDMaxSize = (iLimitSize[1] / 1024).ToString() + m_pcReadWriteCtrl.GetString((GXW3StringID)2000108);
            ParentDialog.selectMemoryCapacityArray[1].UsedCapacity = SDCapacityUsed;
            ParentDialog.selectMemoryCapacityArray[1].MaxCapacity = (long)(iLimitSize[1]/1024);
            this.CallMethodInvoke(new Func<string, bool>(this.ParentDialog.selectMemoryCapacityArray[1].SetUseOpenCapacity),
                                        szSDCapacityUsed + "/" + szSDMaxSize);

            // Recorded last, so the early return above fires only for a selection equal to the one
            // already fully applied.
            this.m_CurrentSDCardType = m_SDCardType;
        }

        /// <summary>
        /// コンボボックスにフォーカスを当てる。
        /// </summary>
        public void SetDefaultFocus()
        {
            // Focus is requested only when the combo box can take it, for example when it is
            // visible and enabled.
            if (comboBox_MemoryCardKind.CanFocus)
            {
                comboBox_MemoryCardKind.Focus();
            }
        }

        /// <summary>
        /// SDカードのチェックボックスの状態を更新
        /// </summary>
        public void UpdateSDCardCheckBox(int iPattern)
        {
            // When both flags are set, the root row gets a fresh unchecked column 3 box. Otherwise
            // any existing cell is disposed and replaced by an empty text cell, so any previous
            // check state is dropped.
            if (this.m_bArea && this.m_bReady)
            {
                GridData.Nodes[0].Cells[3] = CreateItemCheckBox(false);
            }
            else if (GridData.Nodes[0].Cells[3] != null)
            {
                GridData.Nodes[0].Cells[3].Dispose();
                GridData.Nodes[0].Cells[3] = new DataGridViewTextBoxCell();
            }
            for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)
            {
                bool bFlg_Item = false;
                TreeGridNode item = GridData.Nodes[0].Nodes[i];
                // Pattern 0 enables every group except image indices 17 and 33, and pattern 1
                // enables only the listed indices. Any other pattern enables none, so all column 3
                // boxes are removed.
                switch (iPattern)
                {
                    case 0:
                        if (17 != item.ImageIndex && 33 != item.ImageIndex)
                        {
                            // フォルダアイテムに対する処理
                            if (m_bArea && this.m_bReady)
                            {
                                bFlg_Item = true;
                            }
                        }
                        break;
                    // プロジェクト種別によってイメージインデックスを取得
                    // 更新する対象は、SystemParameter,DeviceParameter,ProgramParameter
                    case 1:
                        if (6 == item.ImageIndex || 11 == item.ImageIndex
                            || 24 == item.ImageIndex || 21 == item.ImageIndex
                            || 22 == item.ImageIndex || 23 == item.ImageIndex
                            || 66 == item.ImageIndex)
                        {
                            if (m_bArea && this.m_bReady)
                            {
                                bFlg_Item = true;
                            }
                        }
                        break;

                }
                // フォルダアイテムに対する処理
                if (bFlg_Item)
                {
                    // Recreating the box resets it to unchecked, even if the group was checked
                    // before.
                    item.Cells[3] = CreateItemCheckBox(false);
                }
                else if (item.Cells[3] != null)
                {
                    item.Cells[3].Dispose();
                    item.Cells[3] = new DataGridViewTextBoxCell();
                }
                // A child gets a column 3 box only when its group is enabled and the child itself
                // qualifies.
                for (int j = 0; j < GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    bool bFlg_TimeStamp = false;
                    TreeGridNode itemChild = GridData.Nodes[0].Nodes[i].Nodes[j];
                    switch (iPattern)
                    {
                        case 0:
                            // In pattern 0, every child except image indices 37 and 38 qualifies
                            // without re-testing the flags, since bFlg_Item already required them.
                            if (37 != itemChild.ImageIndex && 38 != itemChild.ImageIndex)
                            {
                                // ツリーアイテムに対する処理
                                bFlg_TimeStamp = true;
                            }
                            break;
                        // プロジェクト種別によってイメージインデックスを取得
                        // 更新する対象は、ProgramFile,GlobalDevice/Label,FileRegister
                        case 1:
                            // The break below leaves the switch, skipping the image index 61 test.
                            if (11 == itemChild.ImageIndex || 24 == itemChild.ImageIndex
                                || 21 == itemChild.ImageIndex || 23 == itemChild.ImageIndex
                                || 67 == itemChild.ImageIndex)
                            {
                                if (m_bArea && this.m_bReady)
                                {
                                    bFlg_TimeStamp = true;
                                    break;
                                }
                            }
                            // A child with image index 61 also turns on its group: the group gets
                            // a column 3 box, and bFlg_Item stays true for the remaining children.
                            // Later qualifying children of that group then get boxes even when the
                            // group's own index was not in the list.
                            if (61 == itemChild.ImageIndex) // ラダーコンフィグ
                            {
                                if (m_bArea && this.m_bReady)
                                {
                                    bFlg_TimeStamp = true;
                                    bFlg_Item = true;
                                    // フォルダアイテムに対する処理
                                    item.Cells[3] = CreateItemCheckBox(false);
                                }
                            }
                            break;

                    }
                    if (bFlg_Item && bFlg_TimeStamp != false)
                    {
                        itemChild.Cells[3] = CreateItemCheckBox(false);
                    }
                    else if (itemChild.Cells[3] != null)
                    {
                        itemChild.Cells[3].Dispose();
                        itemChild.Cells[3] = new DataGridViewTextBoxCell();
                    }
                }
            }
        }

        /// <summary>
        /// CPUボタンの文字列更新
        /// </summary>
        public void UpdateFavoriteBtnName(string FavofiteBtnName)
        {
            m_btn_Favorite.Text = FavofiteBtnName;
        }

        /// <summary>
        /// CPUボタンの文字列更新,SEQモードver.
        /// big RW only
        /// </summary>
        internal virtual void UpdateFavoriteBtnNameSeq(string FavofiteBtnName)
        {
            //DO NOTHING
        }

        /// <summary>
        /// チェックボックスにクリアを行うかどうか、Safetyの場合は処理を行わない
        /// </summary>
        protected bool JudgeCheckBoxClear(TreeGridNode TargetNode, int nIndex)
        {
            // Returns false, meaning the check box should not be cleared, only when all of these
            // hold: TabMode is 0 or MemCardWrite, the cell at nIndex has no value, the project is
            // a safety project, and the row's image index is 39, 41 or 9. Every other case returns
            // true.
            bool bRet = true;

            if ((int)TabMode == 0
                || (tabMode.MemCardWrite == TabMode))
            {
                if ((null == TargetNode.Cells[nIndex].Value) && this.m_pcReadWriteCtrl.IsSafetyProject())
                {
                    if (39 == TargetNode.ImageIndex || 41 == TargetNode.ImageIndex || 9 == TargetNode.ImageIndex)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 未コンパイルファイルがチェックされていないか
        /// </summary>
        private bool CheckNotCompiled()
        {
            IHWInfoProvider pc_CPUProvider = null;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out pc_CPUProvider);
            int is_Support_FlashROM = pc_CPUProvider.GetSupportInfo(1, 0x7A44);
            // Once m_bNotCompiled is true, the scan is skipped and true is returned, so the
            // uncompiled-file message appears only once while the flag stays set.
            if (!m_bNotCompiled)
            {
                for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)//全項目ループ
                {
                    // When the hardware query returns 1, every group is checked; otherwise groups
                    // with image indices 4 and 15 are left out.
                    if (1 == is_Support_FlashROM)
                    {
                        if (!CheckNotCompiled_Sub(i))
                        {
                            return false;
                        }
                    }
                    else if ((4 != GridData.Nodes[0].Nodes[i].ImageIndex)//ネットワークユニットRAS設定
                        && (15 != GridData.Nodes[0].Nodes[i].ImageIndex)//GOT関連データ
                        )
                    {
                        if (!CheckNotCompiled_Sub(i))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        private bool CheckNotCompiled_Sub(int nItemCount)
        {
            // A tree row is matched to a FileTreeList entry when its column 1 name equals the
            // entry's FileName and the entry's Kind equals the row's ImageIndex; rows named
            // "SlibFbFile" are never matched.
            for (int j = 0; j < GridData.Nodes[0].Nodes[nItemCount].Nodes.Count; j++)//各アイテムのファイルループ
            {
                //ファイルリスト全数ループ
                List<FileTreeItemData> filelist = FileTreeList;
                TreeGridNode itemNodes = GridData.Nodes[0].Nodes[nItemCount];
                for (int k = 0; k < filelist.Count(); k++)
                {
                    //同一ファイル名かつ同一種別
                    //スマートCOMファイルは除外
                    if ((filelist[k].FileName == (string)itemNodes.Nodes[j].Cells[1].Value)
                        && ((int)filelist[k].Kind == itemNodes.Nodes[j].ImageIndex)
                        && ("SlibFbFile" != (string)itemNodes.Nodes[j].Cells[1].Value))
                    {



                        // The scan stops only at an uncompiled entry that is checked in column 2
                        // or column 3: the message is shown, m_bNotCompiled is set, and false is
                        // returned. An unchecked uncompiled file is allowed.
                        if (filelist[k].CompiledFlag == false)//未コンパイルファイルか？
                        {
                            //選択済みか？
                            if ((null != itemNodes.Nodes[j].Cells[2].Value) && ((Boolean)itemNodes.Nodes[j].Cells[2].Value == true) && (!m_bNotCompiled))
                            {
                                m_pcReadWriteCtrl.ShowMessage((GXW3StringID)3000014);
                                m_bNotCompiled = true;
                                return false;
                            }
                            if ((null != itemNodes.Nodes[j].Cells[3].Value) && ((Boolean)itemNodes.Nodes[j].Cells[3].Value == true) && (!m_bNotCompiled))
                            {
                                m_pcReadWriteCtrl.ShowMessage((GXW3StringID)3000014);
                                m_bNotCompiled = true;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }


        private void comboBox_CpuRomVer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sums the space needed for the slave unit setting files in the list fetched with the
        /// arguments 4 and bSafety.
        /// </summary>
        private long GetMemoryUsedAmountOfSlaveUnitParameter(int iDriveNo, bool bSafety)
        {
            long sumsize = 0;
            uint ret = 0;

            // ネットワークユニットRAS設定情報取得
            SlaveUnitSettingInfoList stNWU = new SlaveUnitSettingInfoList();
            // A non-zero return counts as failure, and the method then returns 0.
            ret = this.m_pcReadWriteCtrl.GetSlaveUnitItemDataList(ref stNWU,
                4, bSafety);

            // 取得できた場合
            if (ret == 0)
            {
                // ネットワークユニットRAS設定読み出しリストのアイテム数分ループ
                foreach (SlaveUnitSettingInfo staItem in stNWU.DataList)
                {
                    // Each checked item adds the size returned by RequestCapacityClasterSize for
                    // iDriveNo rather than its raw ulFileSize; unchecked items add nothing.
                    long cap = 0;
                    // 取得できた、かつチェックされている場合
                    if (staItem.bCheck)
                    {
                        cap = RequestCapacityClasterSize(iDriveNo, staItem.ulFileSize);
                        sumsize += cap;
                    }
                }
            }

            return sumsize;
        }

        /// <summary>
        /// フォォルダツリー創成
        /// </summary>
        private void CreateFileTreeInfoMotionUnit(List<FileTreeItemData> FileTreeList, TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // Handles only rows with image index 62, pairing each with every MotionUnit entry
            // whose FileName occurs anywhere in the row's column 1 text.
            for (int i = 0; i < Items.Nodes.Count; i++)
            {
                if (62 == Items.Nodes[i].ImageIndex)
                {  //モーションユニット
                    for (int j = 0; j < FileTreeList.Count(); j++)
                    {
                        //チェックＯＮ時、ファイルの詳細を設定
                        if ((TreeItemKind.MotionUnit == FileTreeList[j].Kind)
                            && (-1 != ((string)Items.Nodes[i].Cells[1].Value).IndexOf(FileTreeList[j].FileName)))
                        {

                            string sStr = FileTreeList[j].FileName;
                            bool bChkFlag = false; ;
                            bool bCheckCPU = false;
                            bool bCheckSD = false;

                            if (null != Items.Nodes[i].Cells[2].Value) //CPU
                            {
                                bCheckCPU = (Boolean)Items.Nodes[i].Cells[2].Value;
                            }

                            if (null != Items.Nodes[i].Cells[3].Value) //SDカード
                            {
                                bCheckSD = (Boolean)Items.Nodes[i].Cells[3].Value;
                            }

                            if ((bCheckCPU == true) || (bCheckSD == true))
                            {
                                bChkFlag = true;
                                // Unlike the safety unit version, MemCardRead is also one of the
                                // modes in which the drive numbers must match.
                                if ((tabMode.Read != TabMode) && (tabMode.MemCardRead != TabMode) && (tabMode.Delete != TabMode) && (tabMode.UserRead != TabMode)
                                        || ((bCheckCPU == false) || ((4 == GetDriveNo(Items.Nodes[i])) && (4 == FileTreeList[j].DriveNo)))
                                            && ((bCheckSD == false) || ((2 == GetDriveNo(Items.Nodes[i])) && (2 == FileTreeList[j].DriveNo))))
                                {

                                    //ファイルパスの作成
                                    sStr = "UEX" + FileTreeList[j].FileName.Substring(0, 3) + "01";
                                    // The file name passed on is "UEX", then the first three
                                    // characters of FileName, then "01"; for example, FileName
                                    // "ABC123" gives "UEXABC01". FileName must be at least three
                                    // characters long, and the size argument is fixed at 1.
                                    PcReadWriteItemData FileData = CreateFileData(bChkFlag, sStr, GetDriveNo(Items.Nodes[i]), FileTreeList[j].ElementID, FileTreeList[j].DetailDataID, (int)FileTreeList[j].Kind, FileTreeList[j].time, 0, 1, 0);

                                    //追加
                                    stPcWriteItemDataList.Add(FileData);
                                }
                            }

                        }
                    }
                }

            }
        }


        /// <summary>
        /// START/STOP/RESET記録ファイル子ツリーを創成する。
        /// </summary>
        public void CreateWriteChildRecordingSettingTree(string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk, bool bForVerify = false)
        {
            TreeGridNode no31 = null;
            string AllSelButton = "";
            string AllNoButton = "";
            bool bFunction = false;


            // DetailButton 1 puts the string-table button text on the group row. DetailButton 2
            // puts it on each child row, together with a button in column 5. Any other value shows
            // no button text.
            if (1 == DetailButton)
            {
                AllSelButton = m_pcReadWriteCtrl.GetString((GXW3StringID)2000005);
            }
            else if (2 == DetailButton)
            {
                AllNoButton = m_pcReadWriteCtrl.GetString((GXW3StringID)2000005);
            }


            // The group row is created on the first RecordingSetting entry, so no group appears
            // when the list has none.
            foreach (FileTreeItemData BufItem in list)
            {
                if (TreeItemKind.RecordingSetting == BufItem.Kind)
                {
                    // アイテムを生成する
                    if (!bFunction)
                    {
                        no31 = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, AllSelButton, null, null, null);
                        no31.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        no31.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        no31.Cells[1].Style.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
                        no31.ImageIndex = 66;

                        no31.Cells[2] = CreateItemCheckBox(false);
                        // Column 3 check boxes are created only when m_bArea, m_bReady and
                        // bSDCardChk are all true, while column 2 always gets one.
                        if (m_bArea && this.m_bReady)
                        {
                            if (bSDCardChk)
                            {
                                no31.Cells[3] = CreateItemCheckBox(false);
                            }
                        }
                        bFunction = true;
                    }


                    // Child rows show "-" in column 7 and the string-table text in column 8, which
                    // ChangeDispUnit skips when rescaling sizes.
                    TreeGridNode no32 = no31.Nodes.Add(null, BufItem.FileName, false, null, null, AllNoButton, "", "-", m_pcReadWriteCtrl.GetString((GXW3StringID)2000501), BufItem.ElementID.ToString(), null);
                    no32.Cells[2] = CreateItemCheckBox(false);
                    if (m_bArea && this.m_bReady && (TreeItemKind.RecordingSetting == BufItem.Kind))//安全対象ファイルの場合
                    {
                        if (bSDCardChk)
                        {
                            no32.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    if (!string.IsNullOrEmpty(AllNoButton))
                    {
                        no32.Cells[5] = CreateItemButton();
                    }
                    no32.ImageIndex = (int)BufItem.Kind;
                }
            }
        }
        /// <summary>
        /// Cip安全ﾕﾆｯﾄ(CPUｼﾘｰｽﾞの安全CPU)が登録されているか?
        /// </summary>
        private bool IsCipSafetyUnitInProject()
        {
            // Returns false when no ICipSafetyUnitController service is provided; otherwise the
            // controller's answer is passed on.
            bool bIsCipSafety = false;
            ICipSafetyUnitController pcCipSafety = null;
            ServiceProvider pcSrvProvider = new ServiceProvider();
            pcSrvProvider.ProvideService(out pcCipSafety);
            if (null != pcCipSafety)
            {
                bIsCipSafety = pcCipSafety.IsCipSafetyUnitInProject();
            }
            return bIsCipSafety;
        }


        /// <summary>
        /// MELSEC iQ-Rの場合、ファイルの種類により、格納先を調整する
        /// </summary>
        /// <param name="iFileType">ファイルの種類</param>
        /// <returns></returns>
        private int GetCorrectDriveStoredDmemForM2g(int iFileType)
        {
            int nRet = 0;

            // The parameter-type files listed here map to 0, and every other type maps to 4.
            // Example: 5 returns 0, while 12, which is not listed, returns 4.
            switch (iFileType)
            {
                // パラメータファイル
                case 5:     // システムパラメータ
                case 7:     // CPUパラメータユニットCPU共通パラメータ
                case 8:     // CPUパラメータユニットCPU個別パラメータ
                case 9:     // 割り当て設定情報格納パラメータ
                case 13:    // PLC用パラメータ
                case 16:    // Ethernet割り当て設定ファイル
                case 20:    // MQTT
                case 26:    // SLIMパラメータ
                case 28:    // ﾍﾞｰｽﾓｼﾞｭｰﾙﾊﾟﾗﾒｰﾀ(ｴﾝｼﾞﾆｱﾘﾝｸﾞ設定)
                case 29:    // ﾍﾞｰｽﾓｼﾞｭｰﾙﾊﾟﾗﾒｰﾀ(Ethernet基本設定)
                case 30:    // ﾍﾞｰｽﾓｼﾞｭｰﾙﾊﾟﾗﾒｰﾀ(二重化設定)
                case 35:    // デバイスメモリ
                case 36:    // IOパラメータ
                    nRet = 0;
                    break;
                default:
                    nRet = 4;
                    break;
            }
            return nRet;
        }

        /// <summary>
        /// M2gの場合、ファイルシステム／パラメータの偶数領域格納の要不要をチェックする。
        /// </summary>
        /// <param name="iDriveNo">格納先のドライブ番号</param>
        /// <returns></returns>
        private bool CheckCalcEvenWriteSizeForM2g(int iDriveNo)
        {
            bool bRet = false;

            // 書込先がドライブ4(フラッシュメモリ)場合のみ
            if (iDriveNo == 4)
            {
                // Any drive other than 4 returns false at once. For drive 4, the column comes from
                // GetTagetCell with 3, and the file scan runs only if bGetTargetCell is still true
                // afterward.
                bool bGetTargetCell = true;
                int iTargetCell = this.GetTagetCell(3, ref bGetTargetCell);
                if (bGetTargetCell)
                {
                    bRet = IsTargetFileSystemParam(iTargetCell);
                }
            }
            return bRet;
        }

        /// <summary>
        /// 格納先のドライブ4に偶数領域に割り当てるターゲットのファイルがあるか
        /// </summary>
        /// <param name="iTargetCell">対象セル番号</param>
        /// <returns></returns>
        private bool IsTargetFileSystemParam(int iTargetCell)
        {
            bool bRet = false;

            // Returns true at the first checked child row with image index 7 or 39 under any
            // group, leaving both loops; a null cell or value counts as unchecked.
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                for (int count = 0; count < this.GridData.Nodes[0].Nodes[i].Nodes.Count; count++)
                {
                    TreeGridNode targetNode = this.GridData.Nodes[0].Nodes[i].Nodes[count];
                    DataGridViewCell targetCell = targetNode.Cells[iTargetCell];
                    if (targetCell != null && targetCell.Value != null && (Boolean)targetCell.Value == true)
                    {
                        if ((targetNode.ImageIndex == 7) //CPUパラメータユニットCPU共通パラメータファイル
                            || (targetNode.ImageIndex == 39)) //Ethernet割り当て設定ファイル
                        {
                            bRet = true;
                            break;
                        }
                    }
                }
                if (bRet)
                {
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 制御元、制御先情報が含まれるかどうか
        /// true:含む: false:含まない
        /// </summary>
        private bool GetContainSourceInfo(TreeGridNode targetNode)
        {
            bool bRet = false;
            // Image indices 5, 13, 36, 43, 46, 48, 49 and 50 count only when the column 1 text is
            // not DarkGray. Index 16 also excludes the "SlibFbFile" row. Indices 21 and 23 always
            // count, and 9 and 41 count only in a safety project with a Cip safety unit. Any other
            // index returns false.
            switch (targetNode.ImageIndex)
            {
                case 5: //システムパラメータ
                case 13://PLC用パラメータ
                case 36://ラダーコンフィグ
                case 43://共通リンクデバイス
                case 46: //ファイルレジスタ
                case 48://ユーザーラベル
                case 49://SLIMデバイス値
                case 50://SHメモリ値

                    if (!(targetNode.Cells[1].Style.ForeColor == Color.DarkGray))// 未登録ファイルかどうか
                    {
                        //選択済み
                        bRet = true;
                    }
                    break;
                case 16://スマートCOM設定(デバイス割当)
                    if ("SlibFbFile" != (string)targetNode.Cells[1].Value && !(targetNode.Cells[1].Style.ForeColor == Color.DarkGray))
                    {
                        bRet = true;
                    }
                    break;
                case 21://グローバルデバイス、ラベル
                case 23://オリジナル通信
                    bRet = true;
                    break;
                case 9://CPUパラメータユニットCPU共通パラメータ
                case 41://安全パラメータユニット
                    if (m_pcReadWriteCtrl.IsSafetyProject() && IsCipSafetyUnitInProject())
                    {
                        bRet = true;
                    }
                    break;
            }
            return bRet;
        }
    }
}
