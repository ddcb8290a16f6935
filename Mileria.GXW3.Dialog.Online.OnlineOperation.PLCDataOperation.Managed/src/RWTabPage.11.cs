/*
 * Fills a tree grid with rows for the PLC file read, write and verify tabs. Each method takes a
 * parent node and a list of FileTreeItemData, keeps the entries of one kind or of a set of kinds,
 * and adds a styled group row with child rows under it. Checkbox and button cells go into columns
 * 2 to 5, chosen by TabMode, the m_bArea and m_bReady flags, a memory card flag, the entry's
 * DriveNo, m_iRWPattern and, in two methods, the result of GetSupportInfo(1, 26300).
 * m_pcReadWriteCtrl supplies display strings, the PLC file list and the file register flag. Two
 * detail setting dialogs are initialized against the built rows and disposed at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage : System.Windows.Forms.UserControl
    {
        //ファイルレジスタ子ツリー作成関数
        public void CreateWriteChildFileRegstorTree(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, Int32 DetailButton, Dictionary<Int32, ReadPLCFileTreeViewData> plcFileList)
        {
            // The trace scope wraps the whole method body, so it also closes on the early return
            // for an empty list.
            using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("TabPageOnline.CreateWriteChildFileRegstorTree(...)"); }))
            {
                IHWInfoProvider pHWInfoProvider;
                // A new ServiceProvider is made on every call only to resolve the hardware info
                // provider; nothing from it is kept in fields.
                ServiceProvider pSvP = new ServiceProvider();
                pSvP.ProvideService<IHWInfoProvider>(out pHWInfoProvider);

                // iRetSupport equal to 1 selects one checkbox and child row layout, with no size
                // lookup or detail dialog. Any other value selects the layout that reads file
                // sizes from the PLC file list.
                int iRetSupport = pHWInfoProvider.GetSupportInfo(1, 26300);

                AdvancedDataGridView.TreeGridNode itemGroup = null;
                TreeItemKind Kindbuf = TreeItemKind.MaxSize;
                // Both strings stay empty unless chosen below, and an empty string means that
                // level gets no detail button.
                String szDetailButon1 = "";
                String szDetailButon2 = "";
                // DetailButton 1 gives the detail text to the group row and 2 gives it to each
                // child row. Any other value leaves both rows without a button.
                if (1 == DetailButton)
                {
                    szDetailButon1 = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_OK_BUTTON);
                }
                else if (2 == DetailButton)
                {
                    szDetailButon2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_OK_BUTTON);
                }

                // An empty list can still produce a bare group row, but only when the controller
                // reports that a file register is specified. Otherwise nothing is added.
                if (0 == list.Count)
                {
                    if (m_pcReadWriteCtrl.IsSpecifyFileRegister())
                    {
                        //ファイル名の子ツリーなしでファイル名グループ作成する 
                        itemGroup = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, szDetailButon1, null, null, null);
                        // Group rows share the same light blue background and bold dark blue
                        // caption used by the other methods here.
                        itemGroup.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        itemGroup.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);;
                        itemGroup.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

                        // 共通(1)
                        itemGroup.ImageIndex = (Int32)GroupKind;
                        // Only the AllRead and Verify tab modes get a tooltip; other modes leave
                        // the caption without one.
                        if (tabMode.AllRead == TabMode)
                        {
                            itemGroup.Cells[1].ToolTipText = m_pcReadWriteCtrl.GetString(GXW3StringID.TREEVIEW_TOOLTIP_TEXT_00);
                        }
                        else if (tabMode.Verify == TabMode)
                        {
                            itemGroup.Cells[1].ToolTipText = m_pcReadWriteCtrl.GetString(GXW3StringID.TREEVIEW_TOOLTIP_TEXT_02);
                        }
                    }
                    // Returning here skips the loop, which would not run for an empty list anyway.
                    return;
                }

                // Entries of other kinds are ignored, so one call builds at most one group for the
                // requested Kind.
                foreach (FileTreeItemData info in list)
                {
                    //引数で指定されたツリー種別だけ処理を行う
                    if (Kind == info.Kind)
                    {
                        //ファイル名グループの登録
                        if (info.Kind != Kindbuf)
                        {
                            //処理中の種別を保存する
                            Kindbuf = info.Kind;

                            // Kindbuf starts at MaxSize and only entries equal to Kind reach this
                            // point. So the group row is created on the first matching entry, and
                            // every later match is added under that same group.
                            itemGroup = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, szDetailButon1, null, null, null);
                            itemGroup.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                            itemGroup.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                            itemGroup.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

                            // 共通(1)
                            itemGroup.ImageIndex = (Int32)GroupKind;

                            // In the supported layout, Verify mode puts the group checkbox in
                            // column 2. Other modes put it in column 3, and only when m_bArea and
                            // m_bReady are both set. Any other support value always uses column 2.
                            if (1 == iRetSupport)
                            {
                                if (tabMode.Verify == TabMode)
                                {
                                    itemGroup.Cells[2] = CreateItemCheckBox(false);
                                }
                                else
                                {
                                    if (m_bArea && m_bReady)
                                    {
                                        itemGroup.Cells[3] = CreateItemCheckBox(false);
                                    }
                                    // Column 2 is blanked in this branch because the checkbox, if
                                    // any, lives in column 3.
                                    itemGroup.Cells[2].Value = null;
                                }
                            }
                            else
                            {
                                itemGroup.Cells[2] = CreateItemCheckBox(false);
                            }

                            // The group's column 5 button exists only when DetailButton was 1.
                            if (!String.IsNullOrEmpty(szDetailButon1))
                            {
                                // 共通(4) (ソース実行の場合は編集ボタン)
                                itemGroup.Cells[5] = CreateItemButton();
                            }

                            // The tooltip rule matches the empty list branch above, so a group row
                            // gets the same tooltip whether or not it has children.
                            if (m_pcReadWriteCtrl.IsSpecifyFileRegister())
                            {
                                if (tabMode.AllRead == TabMode)
                                {
                                    itemGroup.Cells[1].ToolTipText = m_pcReadWriteCtrl.GetString(GXW3StringID.TREEVIEW_TOOLTIP_TEXT_00);
                                }
                                else if (tabMode.Verify == TabMode)
                                {
                                    itemGroup.Cells[1].ToolTipText = m_pcReadWriteCtrl.GetString(GXW3StringID.TREEVIEW_TOOLTIP_TEXT_02);
                                }
                            }
                        }

                        //ここでグループがnull出会った場合、Kind の設定が間違っている
                        if (null != itemGroup)
                        {
                            if (1 == iRetSupport)
                            {
                                // The supported layout passes info.LocalDeviceMemory as an extra
                                // value and shows the "null type" string in the size position, not
                                // a real size.
                                AdvancedDataGridView.TreeGridNode item1 = itemGroup.Nodes.Add(null, info.FileName, null, null, null, szDetailButon2, info.Sentence, info.time.ToString(), m_pcReadWriteCtrl.GetString(GXW3StringID.STR_TREEVIEW_TYPE_NULL), info.ElementID.ToString(), info.LocalDeviceMemory);
                                // The child checkbox follows the same column rule as the group
                                // row, so group and children line up in one column.
                                if (tabMode.Verify == TabMode)
                                {
                                    item1.Cells[2] = CreateItemCheckBox(false);
                                }
                                else
                                {
                                    if (m_bArea && m_bReady)
                                    {
                                        item1.Cells[3] = CreateItemCheckBox(false);
                                    }
                                }

                                item1.ImageIndex = (Int32)Kind;
                                // Entries whose CompiledFlag is false get gray text; they are
                                // still added and still get a checkbox.
                                if (!info.CompiledFlag)
                                {
                                    item1.Cells[1].Style.ForeColor = Color.DarkGray;
                                }
                            }
                            else
                            {
                                UInt64 szFullSize = 0; //文字列格納用変数
                                // TargetPLCDeviceKind is filled by GetPLCFileList with selector 3
                                // from plcFileList. A nonzero error code means no matching data
                                // was found.
                                ReadPLCFileTreeViewData TargetPLCDeviceKind = new ReadPLCFileTreeViewData();

                                uint errorCode = m_pcReadWriteCtrl.GetPLCFileList(3, ref TargetPLCDeviceKind, plcFileList);

                                //型格より見つけられなかった場合は処理を無視する。
                                if (errorCode == 0)
                                {
                                    {
                                        // The list is scanned in full and not stopped at the first
                                        // hit. If several entries have file type 34 and the same
                                        // name, the last one's size wins.
                                        for (int i = 0; i < TargetPLCDeviceKind.FileList.Count; i++)
                                        {
                                            if (34 == TargetPLCDeviceKind.FileList[i].usFileType && info.FileName == TargetPLCDeviceKind.FileList[i].szFileName)
                                            {
                                                // lFileSize is cast to UInt64, so a negative value
                                                // would wrap to a very large number.
                                                szFullSize = (UInt64)TargetPLCDeviceKind.FileList[i].lFileSize;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A failed lookup leaves the size at 0, and 0 is what the
                                    // detail dialog receives.
                                    szFullSize = 0;
                                }
                                // The dialog is created only so Initialize can run with the file
                                // name and size found above. It is disposed right after, inside
                                // this loop, once per child entry.
                                FileRegDetailSetting dialog = new FileRegDetailSetting();
                                dialog.Initialize(m_pcReadWriteCtrl, 0, info.FileName, szFullSize);
                                dialog.Dispose();



                                // This branch also shows the "null type" string as the size; the
                                // size found above goes only to the dialog.
                                AdvancedDataGridView.TreeGridNode item1 = itemGroup.Nodes.Add(null, info.FileName, false, null, null, szDetailButon2, info.Sentence, info.time.ToString(), m_pcReadWriteCtrl.GetString(GXW3StringID.STR_TREEVIEW_TYPE_NULL), info.ElementID.ToString(), info.LocalDeviceMemory);
                                // Children in this layout always use column 2 for their checkbox,
                                // whatever the tab mode.
                                item1.Cells[2] = CreateItemCheckBox(false);
                                item1.ImageIndex = (Int32)Kind;

                                // A child detail button is added only when DetailButton was 2.
                                if (!String.IsNullOrEmpty(szDetailButon2))
                                {
                                    // 子ツリー共通(2) 詳細設定ボタン
                                    item1.Cells[5] = CreateItemButton();
                                }
                                if (!info.CompiledFlag)
                                {
                                    item1.Cells[1].Style.ForeColor = Color.DarkGray;
                                }
                            }
                        }
                    }
                }
            }
        }

        //子ツリー作成関数
        public void CreateWriteChildTree(TreeItemKind GroupKind, TreeItemKind Kind, String szFileKind, AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton , bool bSDCardChk)
        {
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider pSvP = new ServiceProvider();
            // The hardware provider is resolved as in the file register method.
            pSvP.ProvideService<IHWInfoProvider>(out pHWInfoProvider);

            pHWInfoProvider.GetSupportInfo(1, 26300);

            AdvancedDataGridView.TreeGridNode itemGroup = null;
            // kindbuf works as in the file register method: the group row is made once, on the
            // first entry of the requested Kind.
            TreeItemKind kindbuf = TreeItemKind.MaxSize;
            string szSizeString = "";
            string szDetailButon1 = "";
            string szDetailButon2 = "";

            // DetailButton uses the same 1 and 2 meaning as in the file register method.
            if (1 == DetailButton)
            {
                szDetailButon1 = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_OK_BUTTON);
            }
            else if (2 == DetailButton)
            {
                szDetailButon2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_OK_BUTTON);
            }

            foreach (FileTreeItemData info in list)
            {
                // If no entry matches Kind, no group row is added and itemGroup stays null. That
                // null also skips the program detail step after the loop.
                if (Kind == info.Kind)
                {
                    //ツリー種別による子ツリーグループ作成
                    if (info.Kind != kindbuf)
                    {
                        kindbuf = info.Kind;

                        itemGroup = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, szDetailButon1, null, null, null);
                        itemGroup.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        itemGroup.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        itemGroup.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

                        // 共通(1)
                        itemGroup.ImageIndex = (Int32)GroupKind;

                        // The group always gets a column 2 checkbox. Column 3 is added only when
                        // m_bArea, m_bReady and bSDCardChk are all true.
                        itemGroup.Cells[2] = CreateItemCheckBox(false);

                        if (m_bArea && m_bReady)
                        {
                            if (bSDCardChk)
                            {
                                itemGroup.Cells[3] = CreateItemCheckBox(false);
                            }
                        }
                        if (!String.IsNullOrEmpty(szDetailButon1))
                        {
                            // 共通(4)
                            itemGroup.Cells[5] = CreateItemButton();
                        }
                    }
                    if (null != itemGroup)
                    {
                        // A size of 0 is shown as the "null type" string instead of "0". For
                        // example, size 512 shows "512" and size 0 shows the placeholder text.
                        if (0 < info.size)
                        {
                            szSizeString = info.size.ToString();
                        }
                        else
                        {
                            szSizeString = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_TREEVIEW_TYPE_NULL);
                        }

                        // The child row gets the same checkbox columns as its group, so checking
                        // by column stays aligned between group and children.
                        AdvancedDataGridView.TreeGridNode item1 = itemGroup.Nodes.Add(null, info.FileName, false, null, null, szDetailButon2, info.Sentence, info.time.ToString(), szSizeString, info.ElementID.ToString());

                        // 共通(2)
                        item1.Cells[2] = CreateItemCheckBox(false);
                        if (m_bArea && m_bReady)
                        {
                            if (bSDCardChk)
                            {
                                item1.Cells[3] = CreateItemCheckBox(false);
                            }
                        }
                        item1.ImageIndex = (Int32)Kind;

                        // The child detail button is added only for DetailButton 2; the group
                        // button above is added only for 1.
                        if (!String.IsNullOrEmpty(szDetailButon2))
                        {
                            // 共通(5) (ソース実行の場合は編集ボタン)
                            item1.Cells[5] = CreateItemButton();
                        }
                        // Entries that are not compiled are grayed but still selectable.
                        if (!info.CompiledFlag)
                        {
                            item1.Cells[1].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }

            //メモリカードならプログラムの詳細設定有無とグループ単位のチェックチェンジ追加
            if (null != itemGroup && TreeItemKind.ProgramFolder == GroupKind)
            {
                // Only program folder groups that got at least one child reach this step. The
                // dialog is initialized with the finished group node and then disposed
                // immediately.
                ProgramDetailSetting dialog = new ProgramDetailSetting();
                int iWriteFalg = 0;
                // The flag passed to Initialize is 9 on the memory card write tab and 0 on every
                // other tab.
                if (tabMode.MemCardWrite == TabMode)
                {
                    iWriteFalg = 9;
                }
                dialog.Initialize(itemGroup, m_pcReadWriteCtrl, iWriteFalg, (int)Kind);
                dialog.Dispose();
            }
        }

        //グローバルラベル(割付)子ツリー作成関数
        public void CreateWriteGlobalLabelTree(String szFileKind, AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk, Boolean bForVerify = false)
        {
            // The group row is added before any children exist, so it must be removed again if no
            // global label entry matches.
            AdvancedDataGridView.TreeGridNode itemGroup;
            bool bExistGL = false;

            // Global label groups get an empty detail text and no button cell, whatever the
            // DetailButton argument.
            itemGroup = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, "", null, null, null);
            itemGroup.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            itemGroup.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
            itemGroup.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            // 共通(1)
            itemGroup.ImageIndex = (Int32)TreeItemKind.GlobalLabelTreeItem;

            // 共通(2)
            itemGroup.Cells[2] = CreateItemCheckBox(false);
            // The column 3 checkbox needs m_bArea, m_bReady and bSDCardChk all true, the same rule
            // as in CreateWriteChildTree.
            if (m_bArea && m_bReady)
            {
                if (bSDCardChk)
                {
                    itemGroup.Cells[3] = CreateItemCheckBox(false);
                }
            }
            AdvancedDataGridView.TreeGridNode item1;
            foreach (FileTreeItemData info in list)
            {
                // Three label kinds are always accepted. Allocation entries are accepted only when
                // bForVerify is false, so a verify tree leaves them out.
                if ((!bForVerify && TreeItemKind.GlobalLabelAllocation == info.Kind) ||
                    TreeItemKind.GlobalLabel == info.Kind ||
                    TreeItemKind.SafetyGlobalLabel == info.Kind ||
                    TreeItemKind.SafetyCommonGlobalLabel == info.Kind)
                {
                    string szSizeString = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_TREEVIEW_TYPE_NULL);

                    // Allocation rows show "-" as their size. The other label kinds show the "null
                    // type" string.
                    if (TreeItemKind.GlobalLabelAllocation == info.Kind)
                    {
                        szSizeString = "-";
                    }

                    item1 = itemGroup.Nodes.Add(null, info.FileName, false, null, null, "", info.Sentence, info.time.ToString(), szSizeString, info.ElementID.ToString());

                    item1.Cells[2] = CreateItemCheckBox(false);
                    if (m_bArea && m_bReady)
                    {
                        if (bSDCardChk)
                        {
                            item1.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    // Children here use their own entry kind as the image, not one shared Kind,
                    // because several kinds share this group.
                    item1.ImageIndex = (Int32)info.Kind;
                    if (!info.CompiledFlag)
                    {
                        item1.Cells[1].Style.ForeColor = Color.DarkGray;
                    }
                    bExistGL = true;
                }
            }

            // bExistGL is set only when a child is added, so a group with no matching entries is
            // taken out of the tree.
            if (false == bExistGL)
            {
                TreeBaseitem.Nodes.Remove(itemGroup);
            }
        }

        //パラメータ子ツリー作成関数
        public void CreateReadParameterTree(TreeItemKind Kind, AdvancedDataGridView.TreeGridNode itemGroup, List<FileTreeItemData> list, bool DetailButton)
        {
            // These values carry over between loop passes. bExec and iProgBreak are set in the
            // safety parameter branches below.
            UInt64 iProgMem = 0;
            UInt64 iProgBreak = 0;
            bool bExec = false;
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider pSvP = new ServiceProvider();
            pSvP.ProvideService<IHWInfoProvider>(out pHWInfoProvider);

            // The support result decides how unit data and ProfiBus file names are cut down to the
            // displayed number.
            int iRetSupport = pHWInfoProvider.GetSupportInfo(1, 26300);

            // Each entry of the requested Kind becomes at most one row under the itemGroup passed
            // in. This method does not create a group row.
            foreach (FileTreeItemData info in list)
            {
                if (Kind == info.Kind)
                {
                    string szItemName = "";
                    string szDetailButon1 = "";
                    string szSize = "";
                    bool bExecSame = true;
                    // The date column defaults to the entry's time; several kinds below replace
                    // it, and the size, with "-".
                    string strDate = info.time.ToString();
                    // A system parameter entry is shown only when the list also has a CPUParameter
                    // entry. Otherwise the method returns at once, which ends the whole loop and
                    // not just this entry.
                    if (TreeItemKind.SystemParameter == Kind)
                    {
                        //ファイルがなければスキップ
                        bool bExistbuf = false;
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_00);

                        foreach (FileTreeItemData info1 in list)
                        {
                            if (TreeItemKind.CPUParameter == info1.Kind)
                            {
                                bExistbuf = true;
                            }
                        }
                        if (false == bExistbuf)
                        {
                            return;
                        }
                        // For a system parameter, the displayed size is the entry's own size.
                        szSize = info.size.ToString();
                    }
                    else if (TreeItemKind.UnitParameter == Kind)
                    {
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_01);
                        // iProgMem starts at 0, so the value shown here is info.size unless
                        // iProgMem has been set.
                        szSize = (iProgMem + info.size).ToString();
                    }
                    else if (TreeItemKind.UnitData == Kind || TreeItemKind.LPositioningUnitData == Kind || TreeItemKind.LSrialCommuUnitData == Kind)
                    {
                        //内蔵可変
                        if (1 == info.DriveNo)
                        {
                            // Entries on drive 1 show the raw file name, and both date and size
                            // become "-".
                            szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_04) + ":" + info.FileName;
                            strDate = "-";
                            szSize = "-";
                        }
                        else
                        {
                            string szBuf = info.FileName;   //バッファ
                            // Every "UEX" is removed from the name before it is trimmed.
                            szBuf = szBuf.Replace("UEX", "");
                            if (1 == iRetSupport)
                            {
                                // In the supported layout, two characters starting at index 1 are
                                // kept: "X12345" becomes "12". The string must have at least 3
                                // characters, or Substring throws ArgumentOutOfRangeException.
                                szBuf = szBuf.Substring(1, 2);
                            }
                            else
                            {
                                // Otherwise characters 3 and 4 are dropped and "0" is appended:
                                // "X12345" becomes "X125" and then "X1250". At least 5 characters
                                // are needed, or Remove throws.
                                szBuf = szBuf.Remove(3, 2) + "0";   //5.0は下二桁をカット
                            }

                            szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_04) + ":" + szBuf;
                            // The trimmed name, not the raw file name, goes after the unit data
                            // caption.
                            szSize = (iProgMem + info.size).ToString();
                        }
                    }
                    else if (TreeItemKind.MemoryCardParameter == Kind)
                    {
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_06);
                        szSize = info.size.ToString();
                    }
                    else if (TreeItemKind.RemotePassword == Kind)
                    {
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_18);
                        szSize = info.size.ToString();
                    }
                    else if (TreeItemKind.SimpleMotion == Kind)
                    {
                        GXW3StringID stringtype = GXW3StringID.STR_STRING_38;
                        // IndexOf returning anything but -1 means the file name contains the
                        // tested substring, and then the unit data caption is used instead of the
                        // default one.
                        if (-1 != info.FileName.IndexOf("RD77GF"))
                        {
                            stringtype = GXW3StringID.STR_COMBOBOX_ITEM_04;
                        }
                        szItemName = m_pcReadWriteCtrl.GetString(stringtype) + ":" + info.FileName;
                        strDate = "-";
                        szSize = "-";
                    }
                    else if (TreeItemKind.ProfiNet == Kind)
                    {
                        // ProfiNet rows, like the simple motion and OPC UA rows, show only a
                        // caption with the file name; date and size are "-".
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_23) + ":" + info.FileName;
                        strDate = "-";
                        szSize = "-";
                    }
                    else if (TreeItemKind.ProfiBus == Kind)
                    {
                        // The ProfiBus name is trimmed with the same support dependent rule used
                        // for unit data, and the unit name literal is chosen by the same test.
                        String buf = info.FileName;
                        buf = buf.Replace("UEX", "");
                        String strUnitName;

                        if (iRetSupport == 1)
                        {
                            buf = buf.Substring(1, 2);
                            strUnitName = "FX5-DP-M";
                        }
                        else
                        {
                            strUnitName = "RJ71PB91V";
                            buf = buf.Remove(3, 2) + "0";
                        }

                        // The helper returns every ProfiBus entry on the same DriveNo as aData
                        // whose trimmed name equals aString. Each candidate is trimmed with the
                        // same rule as buf, so the names are compared in one form.
                        Func<List<FileTreeItemData>, FileTreeItemData, String, List<FileTreeItemData>> func =
                          (aList, aData, aString) =>
                          {
                              // The query also finds the current entry itself, so a group is
                              // always at least 1 long for an entry of this kind.
                              var queryu = aList.Where(s => s.Kind == TreeItemKind.ProfiBus && s.DriveNo == aData.DriveNo);
                              var wkList = new List<FileTreeItemData>();
                              foreach (FileTreeItemData s in queryu)
                              {
                                  String buff = s.FileName;
                                  buff = buff.Replace("UEX", "");
                                  if (iRetSupport == 1)
                                  {
                                      buff = buff.Substring(1, 2);
                                  }
                                  else
                                  {
                                      buff = buff.Remove(3, 2) + "0";
                                  }

                                  if (buff == aString)
                                  {
                                      wkList.Add(s);
                                  }
                              }
                              return wkList;
                          };

                        //バッファの調整 内部でデータとして保存している値はFileNameに出力値はbufに
                        String bufs = info.FileName.Substring(6, 2);

                        // bufs holds characters 6 and 7 of the raw file name, so the name needs at
                        // least 8 characters. tmp's starting value of 1 is overwritten by
                        // TryParse, which sets 0 when parsing fails.
                        UInt16 tmp = 1;
                        UInt64 cpuNoUnitSize = 0;
                        // When those two characters parse to 2, the row's size is the sum of all
                        // entries in its group. For example, group members of size 100 and 40 give
                        // 140.
                        if (UInt16.TryParse(bufs, out tmp) && tmp == 2)
                        {
                            var setFileNameItems = func(list, info, buf);

                            foreach (var file in setFileNameItems)
                            {
                                cpuNoUnitSize += file.size;
                            }
                            szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_24);
                        }
                        else
                        {
                            // For any other value, the row is dropped when its group has more than
                            // one member. The size is then shown only on the row whose characters
                            // are 2.
                            var setCpuNoItems = func(list, info, buf);
                            if (setCpuNoItems.Count() > 1)
                            {
                                bExecSame = false;
                            }

                            // A lone entry keeps only its own size.
                            cpuNoUnitSize += info.size;
                            szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_24);
                        }

                        // The caption has three parts joined by colons: the ProfiBus caption, the
                        // trimmed number and the unit name.
                        szItemName = szItemName + ":" + buf + ":" + strUnitName;
                        szSize = (iProgMem + cpuNoUnitSize).ToString();
                    }
                    else if (TreeItemKind.FXOPCUA == Kind)
                    {
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_COMBOBOX_ITEM_25) + ":" + info.FileName;
                        strDate = "-";
                        szSize = "-";
                    }
                    else if (TreeItemKind.SafetySystemParameter == Kind)
                    {
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_STRING_140);
                        // bExec is set whenever a safety system parameter row is built.
                        bExec = true;
                        // If several SafetyCpuParameter entries exist, the last one's size is
                        // added. Sizes 300 and 50 would show 350.
                        foreach (FileTreeItemData info1 in list)
                        {
                            if (TreeItemKind.SafetyCpuParameter == info1.Kind)
                            {
                                iProgBreak = info1.size;
                            }
                        }
                        szSize = (iProgBreak + info.size).ToString();
                    }
                    else if (TreeItemKind.SafetyCpuParameter == Kind)
                    {
                        //安全システムパラメータが存在する場合はスキップ
                        if (bExec)
                        {
                            // This skip depends on bExec, which only the safety system parameter
                            // branch sets.
                            continue;
                        }
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_STRING_140);
                        // The displayed size adds the last CPUParameter entry's size to this
                        // entry's size, or 0 if there is none.
                        iProgBreak = info.size;

                        UInt64 iUnitParameter = 0;
                        foreach (FileTreeItemData info1 in list)
                        {
                            if (TreeItemKind.CPUParameter == info1.Kind)
                            {
                                iUnitParameter = info1.size;
                            }
                        }
                        szSize = (iProgBreak + iUnitParameter).ToString();
                    }
                    else if (TreeItemKind.SafetyUnitParameter == Kind)
                    {
                        szItemName = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_STRING_138);
                        // Safety unit parameters show their own size plus the last UnitParameter
                        // entry's size.
                        iProgBreak = info.size;

                        UInt64 iUnitParameter = 0;
                        foreach (FileTreeItemData info1 in list)
                        {
                            if (TreeItemKind.UnitParameter == info1.Kind)
                            {
                                iUnitParameter = info1.size;
                            }
                        }
                        szSize = (iProgBreak + iUnitParameter).ToString();
                    }
                    else if (TreeItemKind.MotionUnit == Kind)
                    {
                        // Motion unit rows use the unit data caption followed by the raw file
                        // name.
                        GXW3StringID stringtype = GXW3StringID.STR_COMBOBOX_ITEM_04;
                        szItemName = m_pcReadWriteCtrl.GetString(stringtype) + ":" + info.FileName;
                        strDate = "-";
                        szSize = "-";
                    }

                    //詳細設定有無
                    if (DetailButton)
                    {
                        // The bool DetailButton here decides the detail text for each row. The
                        // text is cleared again below for kinds that get their own row button.
                        szDetailButon1 = m_pcReadWriteCtrl.GetString(GXW3StringID.STR_OK_BUTTON);
                    }
                    else
                    {
                        szDetailButon1 = "";
                    }
                    // bExecSame is false only for a ProfiBus entry that is part of a group. No row
                    // is added for such an entry.
                    if (true == bExecSame)
                    {
                        // The row gets a null in the value position that the write trees fill with
                        // false.
                        AdvancedDataGridView.TreeGridNode node = itemGroup.Nodes.Add(null, szItemName, null, null, null, szDetailButon1, info.Sentence, strDate, szSize);
                        //特定項目のみプログラムメモリー容量を取得し、プログラムDMを計算
                        if (TreeItemKind.LPositioningUnitData != Kind && TreeItemKind.LSrialCommuUnitData != Kind)
                        {
                            // Rows whose size is "-" fail the parse and fall back to info.size.
                            // The two L unit kinds skip SetCellValue altogether.
                            UInt64 tmpsize;
                            if (UInt64.TryParse(szSize, out tmpsize))
                            {
                                SetCellValue(node, UInt64.Parse(szSize), (ulong)info.programMemorySize, 0, false);
                            }
                            else
                            {
                                SetCellValue(node, info.size, (ulong)info.programMemorySize, 0, false);
                            }
                        }
                        // The checkbox column comes from DriveNo. Drive 4 uses column 2, and drive
                        // 0 also uses it when m_iRWPattern is 4 or 5. Drive 2 uses column 3, and
                        // every other case uses column 4.
                        if (4 == info.DriveNo)
                        {
                            node.Cells[2] = CreateItemCheckBox(false);// 共通(2)
                        }
                        else if ((4 == m_iRWPattern || 5 == m_iRWPattern) && 0 == info.DriveNo)
                        {
                            node.Cells[2] = CreateItemCheckBox(false);// 共通(2)
                        }
                        else if (2 == info.DriveNo)
                        {
                            node.Cells[3] = CreateItemCheckBox(false);// 共通(2b)
                        }
                        else
                        {
                            node.Cells[4] = CreateItemCheckBox(false);// 共通(2)
                        }
                        // Simple motion rows always get a column 5 button. Clearing the text stops
                        // the step below from also adding a group button.
                        if (TreeItemKind.SimpleMotion == Kind)
                        {
                            szDetailButon1 = "";
                            node.Cells[5] = CreateItemButton();// 共通(4) (ソース実行の場合は編集ボタン)
                        }
                        // The two L unit kinds also get their own row button.
                        // CreateLEXUnitDetailDialongData is then called with the entry's file name
                        // and element ID.
                        if (TreeItemKind.LPositioningUnitData == Kind || TreeItemKind.LSrialCommuUnitData == Kind)
                        {
                            szDetailButon1 = "";
                            node.Cells[5] = CreateItemButton();// 共通(4) (ソース実行の場合は編集ボタン)

                            //LユニットRead可否確認
                            CreateLEXUnitDetailDialongData(Kind, info.FileName, info.ElementID);
                        }
                        // When detail text remains, the button goes on the group row's column 5,
                        // not on the child. A new button replaces it for each such entry.
                        if (!String.IsNullOrEmpty(szDetailButon1))
                        {
                            // 共通(4) (ソース実行の場合は編集ボタン)
                            itemGroup.Cells[5] = CreateItemButton();
                        }
                        // The row image is the requested Kind; every row added by this call has
                        // the same kind.
                        node.ImageIndex = (Int32)Kind;
                    }
                }
            }
        }

    }
}
