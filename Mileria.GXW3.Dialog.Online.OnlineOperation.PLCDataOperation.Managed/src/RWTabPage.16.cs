using OnlineOperationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Microsoft.Win32;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    ///  Tab control common RW operation
    ///  <Item>Tab control common RW operation functions are defined</Item>
    /// </summary>
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// Collect and set the compile flag for the used FB/FUN POUs, labels, and program files. 
        /// Local function of ExecutePcRead
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">Read project item list</param>
        /// <param name="bRootCompiledFlag">Compile flag of the root element is required</param>
        protected void LocalSetCompiledFlagForUsedFbFun(PcReadWriteItemDataList stPcReadWriteItemDataList,
            bool bRootCompiledFlag)
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot rootPrj = entityProvider.FindRoot("Project");

                List<ulong> labelList = new List<ulong>();
                List<ulong> fbfunList = new List<ulong>();

                for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; ++i)
                {
                    if (!stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                    {
                        continue;
                    }

                    // Only the item kinds listed below are mapped to an element type; any other
                    // kind is skipped, so adding a new kind needs a branch here and, for FB/FUN
                    // kinds, in the check further down.
                    uint type = 0;
                    if (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.FbFile;
                    }
                    else if (36 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.FunFile;
                    }
                    else if (49 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.SafetyFbFile;
                    }
                    else if (50 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.SafetyFunFile;
                    }
                    else if (13 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.GlobalLabel;
                    }
                    else if (46 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.SafetyCommonGlobalLabel;
                    }
                    else if (43 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.SafetyGlobalLabel;
                    }
                    else if (5 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.ProgramFile;
                    }
                    else if (48 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        type = Project.Types.SafetyProgramFile;
                    }
                    else
                    {
                        continue;
                    }

                    IElement[] elements = rootPrj.FindDescendants(type);
                    if (null != elements)
                    {
                        string fileName = stPcReadWriteItemDataList.ItemDataList[i].FileName;
                        // A file matches when its name equals the item's file name, or when it is
                        // any global label; the three library file names are always excluded, so
                        // library FB/FUN files are never queued here.
                        IEnumerable<ICompilableData> compilables =
                            elements.Select(element => new { element, File = element as ICompilableData })
                                .Where(e => null != e.File &&
                                            (fileName == e.File.Name || e.File is IGlobalLabel || e.File is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISafetyGlobalLabel || e.File is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISafetyCommonGlobalLabel) &&
                                            "SlibFunFile" != e.File.Name &&
                                            "MlibFbFile" != e.File.Name &&
                                            "MlibFunFile" != e.File.Name)
                                .Select(e => e.File);
                        // For FB/FUN kinds only the first matching file is examined, and the loop
                        // always ends after it; if that file is already compiled or is flagged as
                        // unused by others, nothing is queued for this item.
                        if (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                            36 == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                            49 == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                            50 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                        {
                            foreach (ICompilableData compileData in compilables)
                            {
                                ICompilableData file = compileData;
                                if (null == file || file.CompiledFlag)
                                {
                                    break;
                                }

                                if (file.UnusedByOtherFlag)
                                {
                                    break;
                                }

                                fbfunList.Add(compileData.ElemId);
                                break;
                            }
                        }
                        else
                        {
                            // For label and program kinds every match is collected, and global
                            // labels of all three kinds match regardless of the item's file name,
                            // so one checked global label item adds every global label element in
                            // the project.
                            foreach (ICompilableData compileData in compilables)
                            {
                                labelList.Add(compileData.ElemId);
                            }
                        }
                    }
                }

                bool labelCompiled = false;
                bool flagOn = false;
                // The root flag is raised only when it was off and this is a new read or the
                // caller asks for it; flagOn records that this call raised it, so it can be
                // reconciled at the end.
                if (false == rootPrj.RootCompiledFlag)
                {
                    if (ParentDialog.NewReadFlag || bRootCompiledFlag)
                    {
                        rootPrj.RootCompiledFlag = true;
                        flagOn = true;
                    }
                }

                bool waitCompileCompleted = false;
                // convertData may be null; the binary check below is then skipped, so POUs are not
                // rejected for a missing code binary.
                IConvertData convertData = rootPrj.FindFirstDescendant(Project.Types.ConvertData) as IConvertData;
                for (int i = 0; i < fbfunList.Count; ++i)
                {
                    ICompilableData pouCompile = entityProvider.FindElement(fbfunList[i], "Project") as ICompilableData;
                    if (null != pouCompile)
                    {
                        bool checkWriteToMelpes2DataFolderMacroPou = false;
                        IFbFile fbFile = pouCompile as IFbFile;
                        if (null != fbFile)
                        {
                            checkWriteToMelpes2DataFolderMacroPou = fbFile.Macro;
                        }

                        IElement[] pous = pouCompile.FindDescendants(Project.Types.Pou);
                        bool compilableAll = true;
                        foreach (IElement pouElement in pous)
                        {
                            ICompilableData pouCompiled = pouElement as ICompilableData;
                            if (null == pouCompiled || pouCompiled.CompiledFlag)
                            {
                                continue;
                            }
                            // A non-macro POU with no stored binary under its traceability id
                            // cannot be marked compiled, so the whole file stays uncompiled even
                            // if its other POUs pass.
                            if (false == checkWriteToMelpes2DataFolderMacroPou &&
                                null != convertData &&
                                false == convertData.FindBinary(pouCompiled.TraceabilityId, "PouPCode.pcode"))
                            {
                                compilableAll = false;
                                continue;
                            }

                            // Waiting for compilation results/completion of conversion process
                            if (!waitCompileCompleted && 0 < labelList.Count)
                            {
                                IPLCDataOperationWriteController czController;
                                ServiceProvider czProvider = new ServiceProvider();
                                czProvider.ProvideService(out czController);
                                czController.CompleteAllRequests();
                                waitCompileCompleted = true;
                            }
                            // If POU compilation evidence exists, the label referenced by the POU will also be checked
                            if (pouCompiled.IsUsedFbFunPouByTarget(labelList) || "SlibFbFile" == pouCompile.Name)
                            {
                                IElement[] labelArr = pouCompiled.FindDescendants(Project.Types.CompilableData);
                                foreach (IElement compiledElem in labelArr)
                                {
                                    ICompilableData compiled = compiledElem as ICompilableData;
                                    if (null != compiled)
                                    {
                                        compiled.CompiledFlag = true;
                                    }
                                }

                                // SlibFbFile label is not checked
                                pouCompiled.CompiledFlag = true;
                                // Compiled library POUs do not count toward labelCompiled, so a
                                // run that only marks SlibFbFile leaves the root flag to be
                                // recalculated below.
                                if ("SlibFbFile" != pouCompile.Name)
                                {
                                    labelCompiled = true;
                                }
                            }
                            else
                            {
                                compilableAll = false;
                            }
                        }

                        if (compilableAll)
                        {
                            pouCompile.CompiledFlag = true;
                            if ("SlibFbFile" != pouCompile.Name)
                            {
                                labelCompiled = true;
                            }
                        }
                    }
                }

                // When this call raised the root flag but no user label was marked compiled, the
                // flag is recalculated from the conversion data rather than left forced on.
                if (flagOn && false == labelCompiled && null != convertData)
                {
                    convertData.UpdateRootCompiledFlag();
                }
            }
        }

        /// <summary>
        /// Processing that has the same effect as when the Favorite button is clicked
        /// </summary>
        public void AutoWrite_Favorite()
        {
            btn_Favorite_Click_Sub(null, new EventArgs());
        }

        /// <summary>Safety Warning Check</summary>
        /// <param name="ColumnIndex">-1: All Items, other: File item only</param>
        /// <param name="CurrentNode">-1: All Items, other: File file only</param>
        protected void CheckSlaveUnitWarning_FXV(int ColumnIndex = -1, TreeGridNode CurrentNode = null)
        {
            // The warning applies only to read/write pattern 1 on the Write All tab; every other
            // pattern or tab returns without a check.
            if (1 != m_iRWPattern)
            {
                return;
            }

            if (0 != (int)TabMode)
            {
                // Other than Write All tab
                return;
            }

            TreeGridNode compareNode = CurrentNode;
            int[] columnIndexes = new int[] { 2, 3 };

            // With no node given, only the first application node (image 60) is examined, and only
            // its first PROGRAM node (image 61); the outer break ends the loop after that
            // application either way.
            if (null == CurrentNode)
            {
                // During all processing
                foreach (TreeGridNode applicationNode in GridData.Nodes[0].Nodes)
                {
                    if (60 != applicationNode.ImageIndex)
                    {
                        // Not an application file
                        continue;
                    }

                    // Compare only the parent file (ProgramFile)
                    foreach (TreeGridNode fileNode in applicationNode.Nodes)
                    {
                        if (61 != fileNode.ImageIndex)
                        {
                            // Not PROGRAM file
                            continue;
                        }

                        // A column index other than 2 or 3 means every call checks both R/W
                        // columns and takes the node when either holds a value.
                        if (!columnIndexes.Contains(ColumnIndex))
                        {
                            // R/W pattern is not reflected by column index comparison
                            foreach (int index in columnIndexes)
                            {
                                if (null != fileNode.Cells[index].Value)
                                {
                                    // Undecided but no problem
                                    compareNode = fileNode;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // With a valid column that is still empty the node is left unset, so
                            // the method returns below without warning.
                            if (null == fileNode.Cells[ColumnIndex].Value)
                            {
                                // Undecided but no problem
                                break;
                            }
                            compareNode = fileNode;
                        }
                        break;
                    }
                    break;
                }
            }
            if (null == compareNode)
            {
                // Check applicable file does not exist
                return;
            }

            int fileWriteKind = compareNode.ImageIndex;
            if (0 != fileWriteKind && 60 != fileWriteKind && 61 != fileWriteKind)
            {
                // READ/WRITE/VERIFY only
                return;
            }

            bool isAsk = false;
            // Both columns are ORed together, so the warning is shown if either read or write is
            // requested; a null cell counts as not requested.
            if (!columnIndexes.Contains(ColumnIndex))
            {
                // R/W pattern is not reflected by column index comparison
                foreach (int index in columnIndexes)
                {
                    if (null != compareNode.Cells[index].Value)
                    {
                        isAsk |= (bool)compareNode.Cells[index].Value;
                    }
                }
            }
            else
            {
                // This cast assumes the given column already holds a bool; a null value there
                // would throw.
                isAsk = (bool)compareNode.Cells[ColumnIndex].Value;
            }

            if (!isAsk)
            {
                // Not trying to READ/WRITE/VERIFY
                return;
            }

            m_pcReadWriteCtrl.ShowSlaveUnitWarning_FXV();
        }

        /// <summary>
        /// Sends a close request to the CIP safety device tool and checks and confirms the response.
        /// </summary>
        /// <returns>Success: true, Failure: false</returns>
        protected bool CloseCipSafetyTool()
        {
            bool bResult = true;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot rootProject = entityProvider.FindRoot("Project");
                IElement[] isipSafetyUnitElementArray = rootProject.FindDescendants(Project.Types.CipSafetyUnitModule);
                // Tools are closed in project order and the loop stops at the first failure, so
                // later units are not asked to close; an element that is not a safety unit module
                // also counts as failure.
                foreach (IElement element in isipSafetyUnitElementArray)
                {
                    ICipSafetyUnitModule cipSafetyUnitModule = element as ICipSafetyUnitModule;
                    if (null != cipSafetyUnitModule)
                    {
                        if (false == cipSafetyUnitModule.CloseTool())
                        {
                            bResult = false;
                            break;
                        }
                    }
                    else
                    {
                        bResult = false;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Determine whether CIP safety unit is registered in the project
        /// </summary>
        /// <returns>Unit registered:true, others:false</returns>
        private bool IsCipSafetyUnitInProject()
        {
            bool bIsCipSafetyUnitInProject = false;

            ICipSafetyUnitController cipSafetyUnitController = null;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<ICipSafetyUnitController>(out cipSafetyUnitController);
            if (cipSafetyUnitController != null)
            {
                // FSETUP/FSETUP2 Check if unit is registered
                bIsCipSafetyUnitInProject = cipSafetyUnitController.IsCipSafetyUnitInProject();
            }

            return bIsCipSafetyUnitInProject;
        }

        /// <summary>
        /// Check System configuration to determine whether a CIP safety unit is in use
        /// 1. Check if the CIP safety unit is being used on the System Configuration screen (Gets and stores results during the first check). 
        /// 2. Determine whether the CIP safety unit is registered in the project.
        /// </summary>
        /// <returns>Unit registered:true, others:false</returns>
        private bool IsUsingCipSafetyUnitOnConnectedSystem()
        {
            bool bIsUsingCipSafetyUnitOnConnectedSystem = false;
            // The scan of the connected system runs only while the state is Unknown; after a
            // successful query the result is cached as Used or Unused, but a failed query leaves
            // it Unknown so the next call tries again.
            if (UnitUsedInSystem.Unacquired == m_CipSafetyUsedSystem)
            {
                // Confirm a CIP safety unit between stations of the connected system
                List<string> unitNameList;
                uint uiResult = m_pcReadWriteCtrl.GetSystemMonitorUnitNameForR(out unitNameList);

                if (0 == uiResult)
                {
                    for (int index = 0; index < unitNameList.Count; index++)
                    {
                        if (m_pcReadWriteCtrl.IsCIPSafetyUnit(unitNameList[index]))
                        {
                            // The CIP safety unit is in use by Project File - Read/Write Check
                            // Exit loop immediately when confirmed
                            bIsUsingCipSafetyUnitOnConnectedSystem = true;
                            m_CipSafetyUsedSystem = UnitUsedInSystem.Used;
                            break;
                        }
                    }

                    if (false == bIsUsingCipSafetyUnitOnConnectedSystem)
                    {
                        // The CIP safety unit is not in use by Project File - Read/Write Check
                        m_CipSafetyUsedSystem = UnitUsedInSystem.Unused;
                    }
                }
            }
            else if (UnitUsedInSystem.Used == m_CipSafetyUsedSystem)
            {
                // Use already confirmed
                bIsUsingCipSafetyUnitOnConnectedSystem = true;
            }

            return bIsUsingCipSafetyUnitOnConnectedSystem;
        }

        /// <summary>Profibus Unit Configuration Tool Version Check</summary>
        /// <returns>Profibus Unit Configuration Tool Version Check Result</returns>
        protected bool PBCTVersionCheck()
        {
            bool bResult = false;
            IRoot root = (IRoot)new EntityProvider().FindRoot("Project");
            IElement profiBusUmElem = root.FindFirstDescendant(Project.Types.ProfibusUnitModule);

            // A profibus unit module in the project decides the result itself; the registry is
            // consulted only when the project has none.
            if (null != profiBusUmElem)
            {
                IProfibusUnitModule profiBusUm = profiBusUmElem as IProfibusUnitModule;
                if (null != profiBusUm)
                {
                    bResult = profiBusUm.VersionCheck();
                }
            }
            else
            {
                using (RegistryKey cRegSubKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MELVIRIX\\PBConfigurator\\CurrentVersion"))
                {
                    if (null != cRegSubKey)
                    {
                        // The major version is read, but only the leading digits of the minor
                        // version decide the result; for example a minor of "7a" parses to 7 and
                        // passes, while "5" fails.
                        int iRegValueMajor = (int)cRegSubKey.GetValue("MajorVersion");
                        string sRegValueMinor = (string)cRegSubKey.GetValue("MinorVersion");

                        if (null != sRegValueMinor)
                        {
                            Regex oRegex = new Regex(@"^(\d*)(.*)$", RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Singleline);
                            Match oMatch = oRegex.Match(sRegValueMinor);

                            if (null != oMatch)
                            {
                                try
                                {
                                    // An empty leading digit group, as for a minor of "x1", makes
                                    // Parse throw, and the empty catch leaves the result false.
                                    int iMinorVersion = Int32.Parse(oMatch.Groups[1].Value);
                                    bResult = 6 <= iMinorVersion;
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>Determine whether to add the M2G file capacity is reserved</summary>
        /// <param name="iDriveNo">
        /// drive number
        /// 4:smart memory(stored in memory)
        /// </param>
        /// <returns>
        /// true : M2G file capacity is reserved
        /// false : M2G file capacity is not reserved
        /// </returns>
        private bool CheckCalcEvenWriteSizeForM2g(int iDriveNo)
        {
            bool bResult = false;
            // The M2G reservation applies only to smart memory (drive 4) on the Write All tab.
            if (4 == iDriveNo && 0 == (int)this.TabMode)
            {
                bool bGetTagetCell = true;
                int iTargetCell = GetTagetCell(3, ref bGetTagetCell);

                if (true == bGetTagetCell)
                {
                    bResult = IsTargetFileSystemParam(iTargetCell);
                }
            }
            return bResult;
        }
        private bool IsTargetFileSystemParam(int iTargetCell)
        {
            bool bResult = false;

            for (int parentidx = 0; parentidx < this.GridData.Nodes[0].Nodes.Count; parentidx++)
            {
                for (int idx = 0; idx < this.GridData.Nodes[0].Nodes[parentidx].Nodes.Count; idx++)
                {
                    TreeGridNode Parentnode = this.GridData.Nodes[0].Nodes[parentidx];
                    TreeGridNode Node = Parentnode.Nodes[idx];

                    DataGridViewCell oEvenHistoryCell = Node.Cells[iTargetCell];

                    if (null != oEvenHistoryCell && null != oEvenHistoryCell.Value && (bool)oEvenHistoryCell.Value)
                    {
                        // A checked node with image 7 or 39 in the target column is enough; the
                        // search stops at the first one.
                        if (7 == Node.ImageIndex || 39 == Node.ImageIndex)
                        {
                            bResult = true;
                            break;
                        }
                    }
                }

                if (bResult)
                {
                    break;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Calculate the amount of files remaining as event history
        /// </summary>
        /// <param name="iDriveNo">
        /// Drive number
        /// 4:Consider only the files remaining in the smart memory (add the amount of files remaining in the data memory)
        /// </param>
        /// <param name="lClusterSize">Cluster size of the specified drive</param>
        /// <param name="fileListOnDataMemory">
        /// File information remaining in data memory
        /// Specified when the specified drive is in smart memory
        /// Null: not specified
        /// Not null : specified
        /// </param>
        /// <returns>File sum within event history</returns>
        private long GetEventHistoryWriteSize(int iDriveNo, long lClusterSize, ReadPLCFileTreeViewData fileListOnDataMemory)
        {
            long lRequestCapacity = 0;

            // The size the write needs starts from the full event history size, and the space of
            // each existing event file on the same drive is subtracted, since it will be reused.
            lRequestCapacity = CalcEventHistorySize(iDriveNo);

            // With no file list, the full event history size is returned unchanged.
            if (null != fileListOnDataMemory && null != fileListOnDataMemory.FileList)
            {
                ReadPLCFileData fileData = fileListOnDataMemory.FileList.Find(
                    delegate (ReadPLCFileData fileData1)
                    {
                        // Each of the four event file names is matched without regard to case and
                        // must also be on the requested drive; a file missing from the list
                        // subtracts nothing.
                        return 0 == string.Compare(fileData1.szFileName, "EVENT", true, GXW3CultureInfo.CurrentCulture) &&
                            fileData1.lDriveType == iDriveNo;
                    }
                );
                if (null != fileData)
                {
                    lRequestCapacity -= RequestCapacityClasterSize(iDriveNo, fileData.lFileSize, lClusterSize);
                }

                fileData = fileListOnDataMemory.FileList.Find(
                    delegate (ReadPLCFileData fileData1)
                    {
                        return 0 == string.Compare(fileData1.szFileName, "EVEN2", true, GXW3CultureInfo.CurrentCulture) &&
                            fileData1.lDriveType == iDriveNo;
                    }
                );
                if (null != fileData)
                {
                    lRequestCapacity -= RequestCapacityClasterSize(iDriveNo, fileData.lFileSize, lClusterSize);
                }

                fileData = fileListOnDataMemory.FileList.Find(
                   delegate (ReadPLCFileData fileData1)
                   {
                       return 0 == string.Compare(fileData1.szFileName, "EVENC", true, GXW3CultureInfo.CurrentCulture) &&
                            fileData1.lDriveType == iDriveNo;
                   }
                );
                if (null != fileData)
                {
                    lRequestCapacity -= RequestCapacityClasterSize(iDriveNo, fileData.lFileSize, lClusterSize);
                }

                fileData = fileListOnDataMemory.FileList.Find(
                   delegate (ReadPLCFileData fileData1)
                   {
                       return 0 == string.Compare(fileData1.szFileName, "EVENM", true, GXW3CultureInfo.CurrentCulture) &&
                           fileData1.lDriveType == iDriveNo;
                   }
                );
                if (null != fileData)
                {
                    lRequestCapacity -= RequestCapacityClasterSize(iDriveNo, fileData.lFileSize, lClusterSize);
                }
            }

            return lRequestCapacity;
        }

        /// <summary>
        /// Get correct drive number
        /// </summary>
        /// <param name="iFileType">file type</param>
        /// <returns>
        /// 0 : Data Memory
        /// 4 : Smart Memory
        /// </returns>
        private int GetCorrectDriveStoredDmemForM2g(int iFileType)
        {
            int iDataNumber;
            // Only the listed file types are stored in data memory (drive 0); every other type,
            // including any new one, falls to smart memory (drive 4).
            switch (iFileType)
            {
                // DataMemory File only:Master Label,Guard Label,PLC Parameter
                // DataMemory File or SmartMemory File:
                //    Program（LADDER Program,SFC Program),FB/FUN POU,System Label,PLC Device Comment,Keyword,Safety Label, Safety Comment,Error Data,OPLC
                case 5: //ProgramFile
                case 16: //FBFile
                case 36: //FUNFile
                case 8: //SystemLabel
                case 7: // MasterLabel
                case 9: //GuardLabel
                case 20: //PLCParam
                case 13: //GlobalLabel
                case 26: //PLCDevComment
                case 28: //Localcoment
                case 35: // Keyword
                case 29: //safetyLabel
                case 30: //safetyComment
                    iDataNumber = 0;
                    break;
                default:
                    iDataNumber = 4;
                    break;
            }

            return iDataNumber;
        }

        /// <summary>
        /// Get the total necessary capacity of all calculation profiles written to plc
        /// </summary>
        /// <param name="iDriveNo">
        /// drive number
        /// 0:datamemory
        /// 4:smartmemory memory
        /// </param>
        /// <param name="lClusterSize">
        /// 指定ドライブのクラスターサイズ
        /// </param>
        /// <returns>total file size</returns>
        protected long GetMemoryUsedAmountOfCalculationProfile(int iDriveNo, long lClusterSize)
        {
            // The trace label joins both arguments with no separator, so drive 4 and cluster 512
            // show as "4512".
            using (GXTraceIO traceIO = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetMemoryUsedAmountOfCalculationProfile({0}{1})", iDriveNo, lClusterSize), null))
            {
                long lRequestCapacity = 0; // total file size (byte)
                traceIO.SetResult(() => lRequestCapacity);

                ServiceProvider spFileSizeInMemory = new ServiceProvider();
                IPLCDataOperationWriteController rco = null;
                spFileSizeInMemory.ProvideService(out rco);
                if (null != rco)
                {
                    EntityProvider ep = new EntityProvider();
                    IOnlineOperationPLCDataOperation onlineOperationPLCDataOperation = null;

                    // CalcProfileMgmtData expresses the names and IDs of all calculation formulas in the project. the file name is not the physical file name and does not include＂.prf＂.
                    CalcProfileMgmtData cpmd = new CalcProfileMgmtData();
                    IElement[] onlineOperationPLCDataOperationObjectList = ep.FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                    if (null != onlineOperationPLCDataOperationObjectList)
                    {
                        // Only the first operation object is used; an empty array here would
                        // throw.
                        onlineOperationPLCDataOperation = onlineOperationPLCDataOperationObjectList[0] as IOnlineOperationPLCDataOperation;
                    }

                    // Nothing is counted unless the calculation profile data can be read, and the
                    // total then stays 0.
                    if (null != onlineOperationPLCDataOperation && true == onlineOperationPLCDataOperation.GetCalcProfileData(-1, false, out cpmd))
                    {
                        using (CPLCDataList cplcData = CPLCDataList.CreateCPLCDataList())
                        {
                            List<ReadPLCFileData> pcFileListCP = new List<ReadPLCFileData>();
                            List<ReadPLCFileData> pcFileListCP2 = new List<ReadPLCFileData>();

                            //PCに存在している演算プロファイルの一覧を取得する
                            const string cstrCalcProfileDir = "$MELPRJ$\\calc_profile_";
                            PLCOpeResult plcOperationResult = cplcData.GetPcFileListCalcProfile(iDriveNo, ref pcFileListCP2, cstrCalcProfileDir);
                            // PC profile files are used only when the listing succeeds; otherwise
                            // every profile is counted at its full size.
                            if (0 == (int)plcOperationResult)
                            {
                                for (int i = 0; i < pcFileListCP2.Count; i++)
                                {
                                    pcFileListCP.Add(pcFileListCP2[i]);
                                }
                            }

                            // Total the storage capacity of all computational profiles being written
                            foreach (CalcProfileData cpd in cpmd.fileDataList)
                            {
                                long lCalcProfileSize = 0; // file size (byte)
                                long lRequestCapacityCP = 0; // request file size (byte)
                                long lPcCalcProfileSize = 0; // request file size (byte)

                                // Gets file size (byte) of argument XXXX.PRF (in calcprofile_calc2 file on external destination)
                                lCalcProfileSize = rco.GetCalculationProfileSize(cpd.elementID, cpd.fileName);
                                // Calculate request file size (byte) of argument XXXX.PRF (in calcprofile_calc2 file on external destination)
                                lRequestCapacityCP = RequestCapacityClasterSize(iDriveNo, lCalcProfileSize, lClusterSize);
                                bool flag = false;
                                foreach (ReadPLCFileData pcFileData in pcFileListCP)
                                {
                                    // The match is a case-insensitive substring test, so a short
                                    // profile name can match a longer PC file name and the first
                                    // match wins.
                                    string fileNameOnly = Path.ChangeExtension(cpd.fileName, null).ToUpper(GXW3CultureInfo.CurrentCulture);  // File name without extension of XXXX.PRF

                                    // If the absolute path of the file name (excluding extension) uppercase letter in argument XXXX.PRF (in the file of calcprofile_calc2 of external destination) still partially matched the file name of PC extension prf
                                    if (-1 != pcFileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf(fileNameOnly))
                                    {
                                        // File size (byte) of existing .PRF file
                                        lPcCalcProfileSize = RequestCapacityClasterSize(iDriveNo, pcFileData.lFileSize, lClusterSize);
                                        // lRequestCapacity =  lRequestCapacityCP (required file size of argument XXXX.PRF) – lPcCalculationProfileSize (existing .prf file size）
                                        lRequestCapacity += lRequestCapacityCP - lPcCalcProfileSize;
                                        flag = true;
                                        break;
                                    }
                                }

                                // If the file does not exist on the PC
                                if (!flag)
                                {
                                    // A profile with no matching PC file adds its whole
                                    // cluster-rounded size.
                                    lRequestCapacity += lRequestCapacityCP;
                                }
                            }
                        }
                    }
                }

                return lRequestCapacity;
            }
        }
    }
}
