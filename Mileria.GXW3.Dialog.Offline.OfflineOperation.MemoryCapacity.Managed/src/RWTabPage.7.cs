/*
 * Builds the tree-grid rows from which items are picked for writing, reading and deleting. Most
 * methods keep only the FileTreeItemData entries of the wanted kinds and add one shaded, bold
 * group node under the given base node, with one child node per kept item beneath it;
 * CreateReadParameterTree instead adds its rows directly under the node it is given. Check-box
 * cells come from CreateItemCheckBox, button cells in column 5 from CreateItemButton, and
 * read-side rows also get sizes through SetCellValue. Where an int DetailButton is read, 1 puts
 * the button text on the group node, 2 puts it on each child, and any other value puts it on
 * neither. A few methods end by handing the finished group node to a detail-setting object that is
 * initialized and disposed at once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Entity.Managed.Base;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using System.Drawing;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class RWTabPage : UserControl
    {
        #region CreateWriteTree
        /// <summary>
        /// Adds one group node named szFileKind under TreeBaseitem, then one child for each list
        /// entry whose Kind equals Kind. The group marker starts at MaxSize, and only entries of
        /// Kind reach the test, so the group is created once, at the first match. If nothing
        /// matches, nothing is added. If Kind is itself MaxSize, the test never passes, no group is
        /// made and every entry is skipped.
        /// </summary>
        public void CreateWriteChildFileRegstorTree(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind,
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            AdvancedDataGridView.TreeGridNode itemFileRegstors = null;
            // Kind of the group node created so far; MaxSize stands for none yet.
            TreeItemKind FileRegstorsGroup = TreeItemKind.MaxSize;
            String button1 = "";
            String button2 = "";

            // Create button
            if (1 == DetailButton)
            {
                // With DetailButton 1 only the group row gets the button text; with 2 (next
                // branch) only the child rows do. Any other value leaves both strings empty, so no
                // CreateItemButton call is made below.
                button1 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }
            else if (2 == DetailButton)
            {
                button2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }

            foreach (FileTreeItemData pitem in list)
            {
                if (Kind == pitem.Kind)
                {
                    if (pitem.Kind != FileRegstorsGroup)
                    {
                        FileRegstorsGroup = pitem.Kind;
                        // The group row carries the file-kind title and button1 text, with the
                        // remaining columns left null.
                        itemFileRegstors = TreeBaseitem.Nodes.Add(null, szFileKind,false ,null, null, button1, null, null, null);
                        itemFileRegstors.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
                        itemFileRegstors.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
                        itemFileRegstors.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        itemFileRegstors.ImageIndex = (int)GroupKind;
                        // Every group row gets an unchecked box in cell 2, replacing the plain
                        // cell created by Add.
                        itemFileRegstors.Cells[2] = CreateItemCheckBox(false);

                        // Create button
                        if (!string.IsNullOrEmpty(button1))
                        {
                            // The button cell is created only when button1 holds text, which
                            // happens only for DetailButton 1.
                            itemFileRegstors.Cells[5] = CreateItemButton();
                        }
                    }

                    // Guards against adding children before any group exists; with the marker
                    // logic above it is set by the first matching entry.
                    if (itemFileRegstors != null)
                    {
                        ulong tmpDetailSize = 0;
                        FileRegDetailSetting frd = new FileRegDetailSetting();
                        frd.Initialize(m_pcReadWriteCtrl, 0, pitem.FileName, tmpDetailSize);
                        frd.Dispose();

                        // The child shows the file name, button2 text, the entry's Sentence, its
                        // time, the localized in-use text in the size column, the ElementID as a
                        // decimal string and LocalDeviceMemory.
                        AdvancedDataGridView.TreeGridNode itemFileRegstorsItem = itemFileRegstors.Nodes.Add(null, pitem.FileName,
                            false, null, null, button2, pitem.Sentence,
                            pitem.time.ToString(), m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleDevMemory_Use), (pitem.ElementID).ToString(), pitem.LocalDeviceMemory);
                        itemFileRegstorsItem.Cells[2] = CreateItemCheckBox(false);
                        itemFileRegstorsItem.ImageIndex = (int)Kind;

                        // Create button
                        if (!string.IsNullOrEmpty(button2))
                        {
                            itemFileRegstorsItem.Cells[5] = CreateItemButton();
                        }

                        // set gray if no compile
                        if (!pitem.CompiledFlag)
                        {
                            // Entries not compiled keep their row but have the name drawn in dark
                            // gray.
                            itemFileRegstorsItem.Cells[1].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
            }  // end of for
        }

        /// <summary>
        /// Same grouping as the file-register tree: one group for Kind at the first matching entry,
        /// then one child per match. Here an SD-card check box can also go in cell 3, and the size
        /// column shows a number. For the program folder, the finished group is finally passed to
        /// ProgramDetailSetting.
        /// </summary>
        public void CreateWriteChildTree(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind,
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk)
        {

            IHWInfoProvider m_pHardwareInfo = null;
            ServiceProvider pcServices = new ServiceProvider();

            pcServices.ProvideService<IHWInfoProvider>(out m_pHardwareInfo);
            m_pHardwareInfo.GetSupportInfo(1ul, 0x7A44);
            AdvancedDataGridView.TreeGridNode itemProjects = null;
            TreeItemKind ProjectGroup = TreeItemKind.MaxSize;
            string szSize = "";
            String button1 = "";
            String button2 = "";

            // Create button
            if (1 == DetailButton)
            {
                button1 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }
            else if (2 == DetailButton)
            {
                button2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }

            foreach (FileTreeItemData pitem in list)
            {
                if (Kind == pitem.Kind)
                {
                    if (pitem.Kind != ProjectGroup)
                    {
                        ProjectGroup = pitem.Kind;
                        itemProjects = TreeBaseitem.Nodes.Add(null, szFileKind,false , null, null, button1, null, null, null);
                        itemProjects.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
                        itemProjects.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
                        itemProjects.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        itemProjects.ImageIndex = (int)GroupKind;
                        itemProjects.Cells[2] = CreateItemCheckBox(false);

                        // The SD-card box in cell 3 needs m_bArea, m_bReady and bSDCardChk to all
                        // be true; the same three-way test is repeated for each child.
                        if (true == m_bArea && true == m_bReady)
                        {
                            if (true == bSDCardChk)
                            {
                                itemProjects.Cells[3] = CreateItemCheckBox(false);
                            }
                        }

                        // Create button
                        if (!string.IsNullOrEmpty(button1))
                        {
                            itemProjects.Cells[5] = CreateItemButton();
                        }
                    }

                    if (itemProjects != null)
                    {
                        // A positive size is shown as its decimal value, e.g. 4096 gives "4096". A
                        // size of 0 shows the localized in-use text instead.
                        if (0 < pitem.size)
                        {
                            ulong ulSize = pitem.size;
                            szSize = ulSize.ToString();
                        }
                        else
                        {
                            szSize = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleDevMemory_Use);
                        }
                       
                        AdvancedDataGridView.TreeGridNode itemProjectsItem = null;
                        // ElementID is shown in decimal in the column after the size.
                        ulong ulTmpVal = pitem.ElementID;                        

                        // Both branches add the same row values; they differ only in whether cell
                        // 3 then receives an SD-card box.
                        if (m_bArea && m_bReady)
                        {
                            itemProjectsItem = itemProjects.Nodes.Add(null, pitem.FileName, false, null, null, button2,
                                pitem.Sentence, pitem.time.ToString(), szSize, (ulTmpVal).ToString());
                            if (true == bSDCardChk)
                            {
                                itemProjectsItem.Cells[3] = CreateItemCheckBox(false);
                            }
                        }
                        else
                        {
                            itemProjectsItem = itemProjects.Nodes.Add(null, pitem.FileName, false, null, null, button2,
                                pitem.Sentence, pitem.time.ToString(), szSize, (ulTmpVal).ToString());
                        }

                        // Cell 2 always gets an unchecked box, whatever the area and ready state.
                        itemProjectsItem.Cells[2] = CreateItemCheckBox(false);

                        itemProjectsItem.ImageIndex = (int)Kind;
                       
                        // Create button
                        if (!string.IsNullOrEmpty(button2))
                        {
                            itemProjectsItem.Cells[5] = CreateItemButton();
                        }

                        // set gray if no compile
                        if (!pitem.CompiledFlag)
                        {
                            // Uncompiled entries are grayed but still listed and selectable.
                            itemProjectsItem.Cells[1].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
            }  // end of for

            // Alignmentset button
            if ((null != itemProjects) && (TreeItemKind.ProgramFolder == GroupKind))
            {
                // Reached only when a group node exists and the group kind is ProgramFolder. The
                // group is handed over with operation mode 9 for a memory-card write tab and 0 for
                // any other tab, plus Kind as an int.
                ProgramDetailSetting pd = new ProgramDetailSetting();
                int operationmode = 0;
                if (tabMode.MemCardWrite == TabMode)
                {
                    operationmode = 9;
                }

                pd.Initialize(itemProjects, m_pcReadWriteCtrl, operationmode, (int)Kind);
                // The detail-setting object works only inside Initialize and is released right
                // after, so nothing keeps a reference to it.
                pd.Dispose();
            }
        }

        /// <summary>
        /// Unlike the other write trees, the global-label folder is created before the list is
        /// scanned, with no button text. It takes entries of four label kinds, so all of them share
        /// one folder. The folder is removed again at the end if none of the four kinds was found.
        /// </summary>
        public void CreateWriteGlobalLabelTree(string szFileKind, 
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk)
        {
            AdvancedDataGridView.TreeGridNode itemFileRegstors = null;

            bool bExistChildren = false;
            // Empty button text, so neither this folder nor its children ever get a button cell.
            itemFileRegstors = TreeBaseitem.Nodes.Add(null, szFileKind,false , null, null, "", null, null, null);
            itemFileRegstors.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            itemFileRegstors.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            itemFileRegstors.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
            itemFileRegstors.ImageIndex = (int)TreeItemKind.GlobalLabelFolder;
            itemFileRegstors.Cells[2] = CreateItemCheckBox(false);
            // The folder's SD-card box in cell 3 follows the same m_bArea, m_bReady and bSDCardChk
            // test used for each child below.
            if (m_bArea && m_bReady)
            {
                if (true == bSDCardChk)
                {
                    itemFileRegstors.Cells[3] = CreateItemCheckBox(false);
                }
            }

            foreach (FileTreeItemData pitem in list)
            {
                if (TreeItemKind.GlobalLabelAllocation == pitem.Kind || TreeItemKind.GlobalLabel == pitem.Kind ||
                    TreeItemKind.SafetyGlobalLabel == pitem.Kind || TreeItemKind.SafetyCommonGlobalLabel == pitem.Kind)
                {
                    AdvancedDataGridView.TreeGridNode itemFileRegstorsItem = null;
                    // The size column of a global-label row always shows the localized in-use
                    // text, never a byte count.
                    string szUseMemorySize = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleDevMemory_Use);

                    itemFileRegstorsItem = itemFileRegstors.Nodes.Add(null, pitem.FileName, false, null, null, "",
                        pitem.Sentence, pitem.time.ToString(), szUseMemorySize, (pitem.ElementID).ToString());
                    itemFileRegstorsItem.Cells[2] = CreateItemCheckBox(false);
                    if (m_bArea && m_bReady)
                    {
                        if (true == bSDCardChk)
                        {
                            itemFileRegstorsItem.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    // Each child uses the image of its own kind, so normal and safety labels look
                    // different inside the shared folder.
                    itemFileRegstorsItem.ImageIndex = (int)pitem.Kind;
                    // set gray if no compile
                    if (!pitem.CompiledFlag)
                    {
                        itemFileRegstorsItem.Cells[1].Style.ForeColor = System.Drawing.Color.DarkGray;
                    }
                    // Records that at least one label row was added, which decides whether the
                    // folder survives.
                    bExistChildren = true;
                }
            }  // end of for

            if (!bExistChildren)
            {
                // Removing the empty folder lets callers invoke this method unconditionally
                // without leaving a childless header in the grid.
                TreeBaseitem.Nodes.Remove(itemFileRegstors);
            }
        }

        /// <summary>
        /// Puts entries of both slave-unit-parameter kinds under one folder, which is created at
        /// the first match through the bExists flag. Cell 3 boxes depend only on m_bArea, m_bReady
        /// and the entry kind; bSDCardChk is not consulted.
        /// </summary>
        public void CreateWriteChildSlaveUnitTree(string szFileKind, 
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk, Boolean bForVerify = false)
        {
            AdvancedDataGridView.TreeGridNode itemSlaveUnitParameters = null;

            String signstation = "";
            String signstation2 = "";
            // False until the folder node is created; it then stays true for the rest of the scan.
            bool bExists = false;

            // Create button
            if (1 == DetailButton)
            {
                signstation = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }
            else if (2 == DetailButton)
            {
                signstation2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }

            foreach (FileTreeItemData pitem in list)
            {
                if ((TreeItemKind.SlaveUnitParameter == pitem.Kind) || (TreeItemKind.SafetySlaveUnitParameter == pitem.Kind))
                {
                    if (false == bExists)
                    {
                        // The folder row gets the signstation text when DetailButton is 1, but no
                        // button cell is created for it here.
                        itemSlaveUnitParameters = TreeBaseitem.Nodes.Add(null, szFileKind, false , null, null, signstation, null, null, null);
                        itemSlaveUnitParameters.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
                        itemSlaveUnitParameters.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
                        itemSlaveUnitParameters.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        itemSlaveUnitParameters.ImageIndex = (int)TreeItemKind.SlaveUnitParameterFolder;
                        itemSlaveUnitParameters.Cells[2] = CreateItemCheckBox(false);
                        bExists = true;
                    }
                    // A slave-unit row has an empty Sentence, "-" as its time, the in-use text as
                    // its size and the ElementID in decimal.
                    AdvancedDataGridView.TreeGridNode itemSlaveUnitParametersItem = itemSlaveUnitParameters.Nodes.Add(null, pitem.FileName, 
                        false, null, null, signstation2, "", "-", m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleDevMemory_Use), (pitem.ElementID).ToString(), null);
                    itemSlaveUnitParametersItem.Cells[2] = CreateItemCheckBox(false);
                    // Only non-safety slave units get cell 3 boxes. The folder's cell 3 is
                    // replaced with a fresh box for each such entry, and a folder holding only
                    // safety entries never gets one.
                    if (TreeItemKind.SlaveUnitParameter == pitem.Kind)
                    {
                        if (true == m_bArea && true == m_bReady)
                        {
                            itemSlaveUnitParameters.Cells[3] = CreateItemCheckBox(false);
                            itemSlaveUnitParametersItem.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    // Create button
                    if (!string.IsNullOrEmpty(signstation2))
                    {
                        itemSlaveUnitParametersItem.Cells[5] = CreateItemButton();
                    }
                    // The image comes from the entry's own kind, so safety and normal slave units
                    // are told apart inside the folder.
                    itemSlaveUnitParametersItem.ImageIndex = (int)pitem.Kind;

                }
            }  // end of for
        }
        #endregion CreateTree

        #region CreateReadTree
        /// <summary>
        /// Adds one row directly under itemGroup for each entry of Kind, without making a group
        /// node. The type label and size text are built from Kind, and some kinds add the size of a
        /// related entry found elsewhere in the list. DetailButton is a bool here: true places the
        /// button on itemGroup, except for SimpleMotion rows, which carry their own button.
        /// </summary>
        public void CreateReadParameterTree(TreeItemKind Kind, AdvancedDataGridView.TreeGridNode itemGroup, List<FileTreeItemData> list,bool DetailButton)
        {
            // Declaration
            ulong ProjectMemorySize = 0;
            // Both size accumulators live outside the loop, so a value found for one entry is
            // still there for later entries of the same call.
            ulong SafetyProjectMemorySize = 0;
            bool bSafetyCPUParameter = false;


            // Create Tree View
            foreach (FileTreeItemData pitem in list)
            {
                if (Kind == pitem.Kind)
                {
                    String stype = "";
                    String spath = "";
                    String stime = pitem.time.ToString();
                    String ssize = "";

                    // Setting Screen Text
                    if (TreeItemKind.SystemParameter == Kind)
                    {
                        // Tracks whether any CPU parameter entry exists in the whole list, not
                        // just among entries of Kind.
                        bool bExistCPUParameter = false;
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_CPUType_Parameter);

                        // If the list holds several CPU parameter entries, the size of the last
                        // one wins.
                        foreach (FileTreeItemData prjitem in list)
                        {
                            if (TreeItemKind.CPUParameter == prjitem.Kind)
                            {
                                ProjectMemorySize = prjitem.size;
                                bExistCPUParameter = true;
                            }
                        }
                        // Without a CPU parameter entry the whole method returns, so neither this
                        // entry nor any later one gets a row.
                        if (!bExistCPUParameter)
                        {
                            // There is no Project File.
                            return;
                        }
                        // The shown size is the CPU parameter size plus this entry's size. For
                        // example, 2000 and 500 give "2500".
                        ssize = (ProjectMemorySize + pitem.size).ToString();

                    }
                    else if (TreeItemKind.UnitParameter == Kind)
                    {
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleReadDevice2);
                        // ProjectMemorySize is set only in the SystemParameter branch, and Kind is
                        // fixed for the call, so here it is still 0 and the row shows the entry's
                        // own size. The same holds for the memory-card and remote-password
                        // branches.
                        ssize = (ProjectMemorySize + pitem.size).ToString();
                    }
                    else if (TreeItemKind.UnitData == Kind)
                    {
                        // When Unit Data is device memory.
                        if (1 == pitem.DriveNo)
                        {
                            // DriveNo 1 marks unit data held in device memory. Its row shows the
                            // drive title and file name, and "-" for both time and size.
                            stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleDrive3) + ":" + pitem.FileName;
                            stime = "-";
                            ssize = "-";
                        }
                        else
                        {
                            // When Unit Data is SDMemory card.
                            String strTmp = pitem.FileName;
                            // Every "UEX" is removed, then the two characters at index 3, then a
                            // "0" is appended. For example, "UEX12345" becomes "12345", then
                            // "123", then "1230". The name must still have at least five
                            // characters after the first step, or Remove throws.
                            strTmp = strTmp.Replace("UEX", "");
                            strTmp = strTmp.Remove(3, 2);
                            strTmp = strTmp + "0";

                            stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleDrive3) + ":" + strTmp;
                            ssize = (ProjectMemorySize + pitem.size).ToString();
                        }
                    }
                    else if (TreeItemKind.MemoryCardParameter == Kind)
                    {
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TitleReadDevice5);
                        ssize = (ProjectMemorySize + pitem.size).ToString();
                    }else if (TreeItemKind.RemotePassword == Kind)
                    {
                        // RemotePassword
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_RemotePassword);
                        ssize = (ProjectMemorySize + pitem.size).ToString();
                    }
                    else if (TreeItemKind.SimpleMotion == Kind)
                    {
                        // SimpleMotion rows show the localized title and the file name, with "-"
                        // for time and size.
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_SimpleMotion) + 
                            ":" + pitem.FileName;
                        spath = "";
                        stime = "-";
                        ssize = "-";
                    }
                    else if (TreeItemKind.SafetySystemParameter == Kind)
                    {
                        // Setting this flag affects only later entries of the same call; since
                        // Kind is fixed, it is never read as true in a SafetyCpuParameter call.
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRUC_ProjectProperty_SaftyParameterProject);
                        bSafetyCPUParameter = true;
                        // The last safety CPU parameter entry in the list supplies the size that
                        // is added to this entry's size.
                        foreach (FileTreeItemData prjitem in list)
                        {
                            if (TreeItemKind.SafetyCpuParameter == prjitem.Kind)
                            {
                                SafetyProjectMemorySize = prjitem.size;
                            }
                        }
                        // For example, a safety CPU parameter of 800 and a safety system parameter
                        // of 200 show "1000".
                        ssize = (SafetyProjectMemorySize + pitem.size).ToString();

                    }
                    else if (TreeItemKind.SafetyCpuParameter == Kind)
                    {
                        // Safety System Parameter Exist
                        if (bSafetyCPUParameter)
                        {
                            // No Display
                            continue;
                        }
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRUC_ProjectProperty_SaftyParameterProject);
                        // Mirrors the system-parameter case: the size is this entry's size plus
                        // that of the last safety system parameter entry, or just its own size if
                        // there is none.
                        SafetyProjectMemorySize = pitem.size;
                        ulong CPUMemSize = 0;
                        foreach (FileTreeItemData cpuitem in list)
                        {
                            if (TreeItemKind.SafetySystemParameter == cpuitem.Kind)
                            {
                                CPUMemSize = cpuitem.size;
                            }
                        }
                        ssize = (CPUMemSize + pitem.size).ToString();

                    }
                    else if (TreeItemKind.SafetyUnitParameter == Kind)
                    {
                        stype = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_SafetyUnit_Parameter);
                        // SafetyProjectMemorySize is set only by the two safety parameter branches
                        // above, so in a SafetyUnitParameter call it is 0 and the entry's own size
                        // is shown.
                        ssize = (SafetyProjectMemorySize + pitem.size).ToString();
                    }
                    

                    // The spath chosen here becomes the row's button-text column. A non-empty
                    // value also makes itemGroup get a button below.
                    if (true == DetailButton)
                    {
                        // Set the character string which display a detailed button.
                        spath = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
                    }
                    else
                    {
                        // Set the character string which does not display a detailed button.
                        if (TreeItemKind.SimpleMotion != Kind)
                        {
                            // SimpleMotion keeps the spath it set earlier, which is empty as well,
                            // so both paths end with no button text unless DetailButton is true.
                            spath = "";
                        }
                    }


                    // Read rows pass null for the check column, where the write trees pass false;
                    // the real check box is placed afterwards.
                    AdvancedDataGridView.TreeGridNode item = itemGroup.Nodes.Add(null, stype, null, null, null, spath, pitem.Sentence, stime, ssize);
                    // Fills the size-related cells from the entry's size and program memory size,
                    // with every other figure passed as zero or false.
                    SetCellValue(item, pitem.size, (ulong)pitem.programMemorySize, 0, false, 0, 0, 0);
                    // DriveNo picks the column of the one check box: 4 uses cell 2, 2 uses cell 3,
                    // and any other value uses cell 4.
                    if (4 == pitem.DriveNo)
                        item.Cells[2] = CreateItemCheckBox(false);
                    else if (2 == pitem.DriveNo)
                        item.Cells[3] = CreateItemCheckBox(false);
                    else
                        item.Cells[4] = CreateItemCheckBox(false);

                    // set buttonstring
                    if (TreeItemKind.SimpleMotion == Kind)
                    {
                        // SimpleMotion rows always get their own button cell. Clearing spath keeps
                        // them from also putting a button on itemGroup.
                        spath = "";
                        item.Cells[5] = CreateItemButton();
                    }

                    // Button is the item of the highest rank when the character string does not exist.
                    if (!string.IsNullOrEmpty(spath))
                    {
                        // The button sits on the parent row, and each further entry with text
                        // replaces it with a new button cell.
                        itemGroup.Cells[5] = CreateItemButton();
                    }

                    item.ImageIndex = (int)Kind;
                }
                
            }  // end of for

        }

        /// <summary>
        /// Builds the function-block and function folder for reading from four kinds of entries,
        /// skipping the Fb entry named "SlibFbFile". The folder is created at the first kept entry.
        /// Afterwards a ProgramDetailSetting pass is run on the folder, as for the program folder
        /// on the write side.
        /// </summary>
        public void CreateReadChildTreeFbFun(TreeItemKind GroupKind, string szFileKind, 
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            // Declaration
            bool bExists = true;
            AdvancedDataGridView.TreeGridNode item = null;
            String ssign = "";
            String ssign2 = "";

            // Create button
            if (1 == DetailButton)
            {
                ssign = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }
            else if (2 == DetailButton)
            {
                ssign2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }

            foreach (FileTreeItemData pitem in list)
            {
                if ((TreeItemKind.Fb == pitem.Kind) || (TreeItemKind.Fun == pitem.Kind) ||
                    (TreeItemKind.SafetyFbFile == pitem.Kind) || (TreeItemKind.SafetyFunFile == pitem.Kind))
                {
                    // This entry is skipped before the folder test, so a list holding only it
                    // yields no folder and no detail-setting pass.
                    if ((TreeItemKind.Fb == pitem.Kind) && ("SlibFbFile" == pitem.FileName))
                    {
                        // No Display
                        continue;
                    }

                    // bExists is true until the folder has been made. The first kept entry creates
                    // it and clears the flag, so later entries are only added as children.
                    if (bExists)
                    {
                        item = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, ssign, null, null, null);
                        item.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
                        item.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
                        item.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        item.ImageIndex = (int)GroupKind;
                        item.Cells[2] = CreateItemCheckBox(false);
                        if (m_bArea && m_bReady)
                        {
                            // On the read side the folder's cell 3 box depends only on m_bArea and
                            // m_bReady, with no SD-card flag.
                            item.Cells[3] = CreateItemCheckBox(false);
                        }

                        // Create button
                        if (!string.IsNullOrEmpty(ssign))
                        {
                            item.Cells[5] = CreateItemButton();
                        }

                        bExists = false;
                    }

                    if (item != null)
                    {
                        // Children show the file name, the button2 text, Sentence, time and size
                        // as a decimal string; SetCellValue then fills the remaining size cells.
                        AdvancedDataGridView.TreeGridNode projectitem = item.Nodes.Add(null, pitem.FileName, null, null, null, ssign2,
                            pitem.Sentence, pitem.time.ToString(), pitem.size.ToString());
                        SetCellValue(projectitem, pitem.size, (ulong)pitem.programMemorySize, 0, false, 0, 0, 0);
                        projectitem.ImageIndex = (int)pitem.Kind;
                        // Same DriveNo rule as the parameter rows: 4 uses cell 2, 2 uses cell 3,
                        // and anything else uses cell 4.
                        if (4 == pitem.DriveNo)
                            projectitem.Cells[2] = CreateItemCheckBox(false);
                        else if (2 == pitem.DriveNo)
                            projectitem.Cells[3] = CreateItemCheckBox(false);
                        else
                            projectitem.Cells[4] = CreateItemCheckBox(false);

                        // Create button
                        if (!string.IsNullOrEmpty(ssign2))
                        {
                            projectitem.Cells[5] = CreateItemButton();
                        }

                        // set gray if no compile
                        if (!pitem.CompiledFlag)
                        {
                            projectitem.Cells[1].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
            }  // end of for

            // Alignment set button
            if (null != item)
            {
                // The folder is handed over with operation mode 10 for a memory-card read tab and
                // 1 otherwise, tagged as the FB/FUN folder kind.
                ProgramDetailSetting pd = new ProgramDetailSetting();
                int operationmode = 1;
                if (tabMode.MemCardRead == TabMode)
                {
                    operationmode = 10;
                }

                pd.Initialize(item, m_pcReadWriteCtrl, operationmode, (int)TreeItemKind.FBFUNFolder);
                pd.Dispose();
            }
        }

        /// <summary>
        /// Builds the same four-kind FB/FUN folder as the read version, but for deletion. The
        /// "SlibFbFile" entry is kept, and no detail-setting pass is run afterwards.
        /// </summary>
        public void CreateDeleteChildTreeFbFun(TreeItemKind GroupKind, string szFileKind, 
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            // Declaration
            bool bExists = true;
            AdvancedDataGridView.TreeGridNode item = null;
            String ssign = "";
            String ssign2 = "";

            // Create button
            if (1 == DetailButton)
            {
                ssign = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }
            else if (2 == DetailButton)
            {
                ssign2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }

            foreach (FileTreeItemData pitem in list)
            {
                if ((TreeItemKind.Fb == pitem.Kind) || (TreeItemKind.Fun == pitem.Kind) ||
                    (TreeItemKind.SafetyFbFile == pitem.Kind) || (TreeItemKind.SafetyFunFile == pitem.Kind))
                {
                    // The folder is created only at the first matching entry, so an input without
                    // FB or FUN entries adds nothing to TreeBaseitem.
                    if (bExists)
                    {
                        item = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, ssign, null, null, null);
                        item.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
                        item.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
                        item.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        item.ImageIndex = (int)GroupKind;
                        item.Cells[2] = CreateItemCheckBox(false);
                        if (m_bArea && m_bReady)
                        {
                            item.Cells[3] = CreateItemCheckBox(false);
                        }

                        // Create button
                        if (!string.IsNullOrEmpty(ssign))
                        {
                            item.Cells[5] = CreateItemButton();
                        }

                        bExists = false;
                    }

                    if (item != null)
                    {
                        // The row layout and the DriveNo rule for the check-box column match the
                        // read version, so both grids show the same columns.
                        AdvancedDataGridView.TreeGridNode projectitem = item.Nodes.Add(null, pitem.FileName, null, null, null, ssign2,
                            pitem.Sentence, pitem.time.ToString(), pitem.size.ToString());
                        SetCellValue(projectitem, pitem.size, (ulong)pitem.programMemorySize, 0, false, 0, 0, 0);
                        projectitem.ImageIndex = (int)pitem.Kind;
                        if (4 == pitem.DriveNo)
                            projectitem.Cells[2] = CreateItemCheckBox(false);
                        else if (2 == pitem.DriveNo)
                            projectitem.Cells[3] = CreateItemCheckBox(false);
                        else
                            projectitem.Cells[4] = CreateItemCheckBox(false);

                        // Create button
                        if (!string.IsNullOrEmpty(ssign2))
                        {
                            projectitem.Cells[5] = CreateItemButton();
                        }

                        // set gray if no compile
                        if (!pitem.CompiledFlag)
                        {
                            projectitem.Cells[1].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
            }  // end of for
        }

        /// <summary>
        /// Groups entries of one device-memory kind under a folder created at the first match,
        /// using the same MaxSize marker as the write trees. Before each child row is added, the
        /// entry is passed through a DevMemDetailSetting pass.
        /// </summary>
        public void CreateReadChildTreeDeviceMemory(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind,
            AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            // Declaration
            AdvancedDataGridView.TreeGridNode itemDeviceMemory = null;
            // MaxSize means no folder has been created yet. After the first match it holds Kind,
            // which stops further folders from being made.
            TreeItemKind DeviceMemoryGroup = TreeItemKind.MaxSize;
            String ssign = "";
            String ssign2 = "";

            // Create button
            if (1 == DetailButton)
            {
                ssign = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }
            else if (2 == DetailButton)
            {
                ssign2 = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_OtherPCMarco_MacroList);
            }

            foreach (FileTreeItemData pitem in list)
            {
                if (Kind == pitem.Kind)
                {
                    if (pitem.Kind != DeviceMemoryGroup)
                    {
                        DeviceMemoryGroup = pitem.Kind;
                        itemDeviceMemory = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, ssign, null, null, null);
                        itemDeviceMemory.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
                        itemDeviceMemory.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
                        itemDeviceMemory.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        itemDeviceMemory.ImageIndex = (int)GroupKind;
                        itemDeviceMemory.Cells[2] = CreateItemCheckBox(false);

                        // Create button
                        if (!string.IsNullOrEmpty(ssign))
                        {
                            itemDeviceMemory.Cells[5] = CreateItemButton();
                        }
                    }

                    if (itemDeviceMemory != null)
                    {
                        String sval = pitem.FileName;
                        // An entry whose file name equals the localized select-device title is
                        // sent to the detail pass under the name from GetReadDevMenName. The row
                        // itself still shows the original file name.
                        if (m_pcReadWriteCtrl.GetString(GXW3StringID.STR_Title_SelectDevice) == sval)
                        {
                            sval = m_pcReadWriteCtrl.GetReadDevMenName();
                        }

                        // The detail object gets mode 1, the name chosen above and the entry's
                        // LocalDeviceMemory, and is disposed right after Initialize returns.
                        DevMemDetailSetting dd = new DevMemDetailSetting();
                        dd.Initialize(m_pcReadWriteCtrl, 1, sval, pitem.LocalDeviceMemory);
                        dd.Dispose();

                        // Device-memory rows show "-" as the size and carry LocalDeviceMemory as
                        // the last value.
                        AdvancedDataGridView.TreeGridNode deviceitem = itemDeviceMemory.Nodes.Add(null, pitem.FileName, null, null, null, ssign2,
                            pitem.Sentence, pitem.time.ToString(), "-", pitem.LocalDeviceMemory);
                        deviceitem.ImageIndex = (int)Kind;
                        // The check-box column follows the same DriveNo rule as the other read
                        // rows.
                        if (4 == pitem.DriveNo)
                            deviceitem.Cells[2] = CreateItemCheckBox(false);
                        else if (2 == pitem.DriveNo)
                            deviceitem.Cells[3] = CreateItemCheckBox(false);
                        else
                            deviceitem.Cells[4] = CreateItemCheckBox(false);

                        // Create button
                        if (!string.IsNullOrEmpty(ssign2))
                        {
                            deviceitem.Cells[5] = CreateItemButton();
                        }

                        // set gray if no compile
                        if (!pitem.CompiledFlag)
                        {
                            deviceitem.Cells[1].Style.ForeColor = System.Drawing.Color.DarkGray;
                        }
                    }
                }
            }  // end of for
        }
        #endregion CreateReadTree
    }
}
