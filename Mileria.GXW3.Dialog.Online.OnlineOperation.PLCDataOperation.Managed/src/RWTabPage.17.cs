/*
 * Builds the calculation-profile entry of the read/write file tree from calculation-profile files
 * found on a PC drive, and works out how much of a requested capacity those files already take.
 * Before a write or read, it finds uncompiled global labels in reference mode and waits once for
 * the symbol database build. It then spreads the uncompiled state through the call graph or, if
 * that wait fails, clears the compiled flags on program and FB bodies and local labels.
 * GetContainSourceInfo maps a file type code to whether source information must be read, and two
 * of those codes depend on the project's safety settings. The class also lays out five buttons and
 * disposes its component container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Online;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// Three states for whether a unit is used in the system; Unacquired is 0, so a field of
        /// this type holds it until something sets it.
        /// </summary>
        private enum UnitUsedInSystem
        {
            Unacquired = 0,
            Used       = 1,
            Unused     = 2,
        }

        /// <summary>
        /// calclate profile file information add
        /// </summary>
        /// <param name="uiDriveNo"></param>
        /// <param name="FileData"></param>
        /// <returns></returns>
        public bool CreateTreeCalcProfileItem(uint uiDriveNo, out List<FileTreeItemData> FileData)
        {
            // FileData new alloc
            FileData = new List<FileTreeItemData>();
            // Get PC drive calc profile file list
            ReadPLCFileTreeViewData stPcFileList = new ReadPLCFileTreeViewData();
            PLCOpeResult eOpeResult              = PLCOpeResult.PcOpe_Fail;
            // Stays false on every early return, and FileData is then left as the empty list made
            // above; it turns true only after the tree node is added and the management data is
            // handed on.
            bool bRtn                            = false;
            IElement[] calcProfileDataElements   = null;
            ulong ulElementID                    = 0;

            EntityProvider entityProvider = new EntityProvider();
            // Project root of the entity tree; the profile data elements are searched for below
            // it.
            IRoot root = entityProvider.FindRoot("Project");

            // The using block disposes the list object on every path, including the early returns
            // inside it.
            using (CPLCDataList pcPLCDataList = CPLCDataList.CreateCPLCDataList())
            {
                // Lists PC files on the given drive whose path starts with the calculation profile
                // prefix under the project folder token; any result other than success ends with
                // false.
                eOpeResult = pcPLCDataList.GetPcFileListCalcProfile((int)uiDriveNo, ref stPcFileList.FileList, @"$MELPRJ$\calc_profile_");

                if (PLCOpeResult.PcOpe_Success != eOpeResult)
                {
                    return bRtn;
                }

                // Get ElementID ( "ProfileDataList" ) from project information. 
                calcProfileDataElements = ((IElement)root).FindDescendants(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.OperateProfileData);

                // Without profile data elements there is no element ID to attach the files to.
                if (null == calcProfileDataElements)
                {
                    return bRtn;
                }

                IOnlineOperationPLCDataOperation onlineOperationPlcDataOperation = null;

                // The operation-dialog element under the User root is where the finished
                // management data is stored at the end.
                IElement[] onlineOperationPLCDataOperations =
                    ((IElement)entityProvider.FindRoot("User")).FindDescendants(global::Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (onlineOperationPLCDataOperations != null)
                {
                    // Only the first element found is used.
                    onlineOperationPlcDataOperation = onlineOperationPLCDataOperations[0] as IOnlineOperationPLCDataOperation;
                }
                else if (null == onlineOperationPlcDataOperation)
                {
                    // Reached when the search under the User root returns null.
                    return bRtn;
                }

                // Takes the ID of the first profile data element whose name is exactly
                // "ProfileDataList"; the string comparison is ordinal and case-sensitive.
                foreach (IElement _eachOperationProfileData in calcProfileDataElements)
                {
                    if ("ProfileDataList" == _eachOperationProfileData.Name)
                    {
                        ulElementID = _eachOperationProfileData.ElemId;
                        break;
                    }
                }

                // ulElementID starts at 0, so 0 here means no element with that name was found.
                if (0 == ulElementID)
                {
                    return bRtn;
                }

                // Running total of lFileSize over the accepted files, which becomes the size shown
                // on the tree node.
                ulong ulSize                             = 0;
                List<CalcProfileData> calcProfileDataList = new List<CalcProfileData>();
                CalcProfileMgmtData calcProfileMgmtData   = new CalcProfileMgmtData();
                calcProfileMgmtData.fileDataList          = new List<CalcProfileData>();

                if (null != stPcFileList.FileList)
                {
                    foreach (ReadPLCFileData file in stPcFileList.FileList)
                    {
                        // Only files with type code 32 or 72 are taken.
                        if ((32 == file.usFileType) || (72 == file.usFileType))
                        {
                            // Files of size zero or less are skipped, so they neither appear nor
                            // add to the total. Example: type-32 files of 100 and 200 plus a
                            // type-72 file of 0 give two entries and ulSize 300.
                            if (0 < file.lFileSize)
                            {
                                CalcProfileData calcProfileData = new CalcProfileData();
                                calcProfileData.fileName        = file.szFileName;
                                calcProfileData.elementID       = ulElementID;
                                // Every entry points to the same ProfileDataList element and
                                // starts with iAutoExpansion 0.
                                calcProfileData.iAutoExpansion  = 0;
                                calcProfileDataList.Add(calcProfileData);
                                ulSize += (ulong)file.lFileSize;
                            }
                        }
                    }
                }

                // A zero total means no file was accepted, so no tree node is made.
                if (0 == ulSize)
                {
                    return bRtn;
                }

                // A single tree node stands for all accepted profile files, carrying their summed
                // size and the current time; the files themselves are not added to FileData one by
                // one.
                FileTreeItemData calcProfileFileData = new FileTreeItemData(
                    false,
                    TreeItemKind.CalculationProfile,
                    m_pcReadWriteCtrl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_RW_007_026),
                    0,
                    0,
                    uiDriveNo,
                    "Data",
                    ulSize,
                    DateTime.Now,
                    true,
                    false);
                FileData.Add(calcProfileFileData);
                // The drive number, forCpuFlag true and the accepted file list are stored on the
                // operation element through SetCalcProfileData.
                calcProfileMgmtData.driveNo      = (int)uiDriveNo;
                calcProfileMgmtData.forCpuFlag   = true;
                calcProfileMgmtData.fileDataList = calcProfileDataList;
                onlineOperationPlcDataOperation.SetCalcProfileData(calcProfileMgmtData);

                bRtn = true;
            }

            return bRtn;
        }

        /// <summary>
        /// Necessity of of file information acquisition method
        /// </summary>
        /// <param name="iFileType"></param>
        /// <returns></returns>
        private bool GetContainSourceInfo( int iFileType )
        {
            // Returns true only for the codes listed below; every other code falls to default and
            // returns false.
            bool bRet = false;

            switch (iFileType)
            {
                case 5:
                case 13:
                case 16:
                case 21:
                case 23:
                case 36:
                case 43:
                case 46:
                case 48:
                case 49:
                case 50:
                    bRet = true;
                    break;

                // Codes 9 and 41 need source information only when the project is a safety project
                // and IsCipSafetyUnitInProject reports true.
                case 9:
                case 41:
                    if (false != m_pcReadWriteCtrl.IsSafetyProject() && true == IsCipSafetyUnitInProject())
                    {
                        bRet = true;
                    }
                    break;

                default:
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Returns the actual adjustment memory capacity of computing profile file
        /// </summary>
        /// <param name="iDriveNo"></param>
        /// <param name="lRequestCapacityTotal"></param>
        /// <param name="lClusterSize"></param>
        /// <returns></returns>
        protected long CalcDeleteCapacityOfCalculationProfile(int iDriveNo, long lRequestCapacityTotal, long lClusterSize)
        {
            // The trace scope records the method name and its three arguments; the format string
            // joins the arguments with no separators.
            using (GXTraceIO io = GXTrace<TracePLCDialong>.TraceIO(
                () => { return String.Format( "{0}({1}{2}{3})", "CalcDeleteCapacityOfCalculationProfile", iDriveNo, lRequestCapacityTotal, lClusterSize ); },
                null))
            {
                long lCalcProfileCapacity                                    = 0;
                // The lambda captures lRequestCapacityTotal, so whenever the trace calls it, it
                // reads the variable's value at that moment, not its value at this line.
                GXTraceIO.SetResult(io, () => { return lRequestCapacityTotal; });
                using (CPLCDataList pcPLCDataList = CPLCDataList.CreateCPLCDataList())
                {
                    List<ReadPLCFileData> stTempFileDatas                        = new List<ReadPLCFileData>();
                    List<ReadPLCFileData> stFileDatas                            = new List<ReadPLCFileData>();
                    // Uses the same file prefix as CreateTreeCalcProfileItem; if listing fails,
                    // stTempFileDatas stays empty and the total comes back unchanged.
                    PLCOpeResult eOpeResult                                      = pcPLCDataList.GetPcFileListCalcProfile(iDriveNo, ref stFileDatas, @"$MELPRJ$\calc_profile_");
                    if (PLCOpeResult.PcOpe_Success == eOpeResult)
                    {
                        for (int i = 0; i < stFileDatas.Count; i++)
                        {
                            stTempFileDatas.Add(stFileDatas[i]);
                        }
                    }

                    foreach (ReadPLCFileData eachProfileFile in stTempFileDatas)
                    {
                        long lRequestCapacity                                    = 0;

                        // Calculation of necessary capacity of each files
                        lRequestCapacity                                         = RequestCapacityClasterSize(iDriveNo, eachProfileFile.lFileSize, lClusterSize);

                        lCalcProfileCapacity                                     += lRequestCapacity;
                    }

                    // Only for using and overwriting files to be used, subtract capacity
                    lRequestCapacityTotal += 0 - lCalcProfileCapacity;
                }
                return lRequestCapacityTotal;
            }
        }

        /// <summary>
        /// Create symbol DB
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"></param>
        protected void LocalCheckSymbolDbBuild(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // Build-only mode: the caller needs only the wait for the symbol DB build, and the
            // completion flag is thrown away.
            bool bSymbolDbBuildComplete = false;
            LocalSetCompiledFlagForUsedLabelReferencedParameter(stPcReadWriteItemDataList, true, ref bSymbolDbBuildComplete);
        }

        /// <summary>
        /// Can I treat label reference variables?
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"></param>
        protected void LocalSetCompiledFlagForUsedLabelReferencedParameter(PcReadWriteItemDataList stPcReadWriteItemDataList, bool bSymbolDbBuildOnly, ref bool bSymbolDbBuildComplete)
        {
            // Reset first, so the caller sees true only if the wait below finished during this
            // call.
            bSymbolDbBuildComplete = false;

            // If it is not write readout, it will be returned
            if ((int)ShowRWDlgEx.PatternFlag.P6_WRITE != m_iRWPattern &&
                (int)ShowRWDlgEx.PatternFlag.P7_READ  != m_iRWPattern)
            {
                // Only the write (P6) and read (P7) patterns go on.
                return;
            }

            // If you do not specify a global program / FB / constant / label file target, return
            bool bRW_File  = false;
            // Goes on only if at least one checked item has Kind 13 or 72.
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    if (13 == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                        72 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        bRW_File = true;
                        break;
                    }
                }
            }
            if (!bRW_File)
            {
                return;
            }

            // Acquire all program files and subfiles in the project and set uncompiled status
            ServiceProvider pServiceProvider = new ServiceProvider();
            IWaitForSymbolDbBuildAction waitForSymbolDbBuildAction = null;
            // The wait service is fetched here but used only once an uncompiled reference label is
            // found.
            pServiceProvider.ProvideService<IWaitForSymbolDbBuildAction>(out waitForSymbolDbBuildAction);

            List<ulong> idList               = new List<ulong>();
            // The entity provider is disposed when the block ends, including on the early returns.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot project = entityProvider.FindRoot("Project");
                if (null == project)
                {
                    return;
                }

                IElement globalLabelFolder = ((IElement)project).FindFirstDescendant(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
                if (null == globalLabelFolder)
                {
                    return;
                }

                IElement[] globalLabels = globalLabelFolder.FindChildren(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
                // With no global labels there is nothing to propagate.
                if (globalLabels.Length <= 0)
                {
                    return;
                }

                // Starts true and is ANDed once per collected item, so it stays true only if every
                // collected item is compilable data with CompiledFlag false. An item that is not
                // ICompilableData makes it false, and with no items collected it stays true.
                bool bUncompile = true;

                IElement fbFunFolder = ((IElement)project).FindFirstDescendant(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder);
                if (null != fbFunFolder)
                {
                    foreach (IElement compilableData in fbFunFolder.FindDescendants(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CompilableData))
                    {
                        // Under the FB/function folder, only items whose parent derives from FbPou
                        // are collected; under the program folder, no parent check is made.
                        if (entityProvider.IsDerived(compilableData.Parent.Type, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou))
                        {
                            if (entityProvider.IsDerived(compilableData.Type, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body) ||
                                entityProvider.IsDerived(compilableData.Type, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel))
                            {
                                // The ID is kept for the fallback at the end, which clears
                                // compiled flags.
                                idList.Add(compilableData.ElemId);
                                ICompilableData projData = compilableData as ICompilableData;
                                bUncompile &= projData != null &&
                                              projData.CompiledFlag == false;
                            }
                        }
                    }
                }

                IElement programFolder = ((IElement)project).FindFirstDescendant(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFolder);
                if (null != programFolder)
                {
                    foreach (IElement compilableData in programFolder.FindDescendants(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CompilableData))
                    {
                        if (entityProvider.IsDerived(compilableData.Type, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body) ||
                            entityProvider.IsDerived(compilableData.Type, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel))
                        {
                            idList.Add(compilableData.ElemId);
                            ICompilableData projData = compilableData as ICompilableData;
                            bUncompile &= projData != null &&
                                          projData.CompiledFlag == false;
                        }
                    }
                }

                // If all are uncompiled, return
                if (bUncompile)
                {
                    // Nothing to do when every collected item is already uncompiled, or when no
                    // item was collected.
                    return;
                }

                // Taking into consideration the case that the sub file in the project was not compiled
                if (0 == idList.Count)
                {
                    return;
                }

                // bUncompileGlobalLabel becomes true once any uncompiled reference label is seen;
                // bUncompileProgram becomes true once propagation has been requested for at least
                // one label.
                bool bUncompileProgram         = false;
                bool bUncompileGlobalLabel     = false;
                ICallGraphOperator pCallGraphOperator = null;
                pServiceProvider.ProvideService<ICallGraphOperator>(out pCallGraphOperator);
                // Without the call graph operator, no label is examined, both flags stay false and
                // nothing is changed.
                if (null != pCallGraphOperator)
                {
                    // These two strings are passed to the wait for the symbol DB build.
                    string strUnit   = m_pcReadWriteCtrl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                    string strString = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_RW_003_004);
                    List<IRowData> uncompiledRowList = new List<IRowData>();
                    foreach (IElement element in globalLabels)
                    {
                        IGlobalLabel label = element as IGlobalLabel;
                        if (null != label)
                        {
                            // Only labels that have the ReferenceLabel bit of FunctionMode set and
                            // CompiledFlag false are handled.
                            if ((label.FunctionMode & FunctionMode.ReferenceLabel) != 0 &&
                                false == label.CompiledFlag)
                            {
                                // Wake up that you have at least one uncompiled global label
                                bUncompileGlobalLabel = true;

                                // Wait once for the symbol DB build to finish
                                if (!bSymbolDbBuildComplete)
                                {
                                    // The wait happens only for the first matching label. If it
                                    // fails, the loop stops with bUncompileProgram still false, so
                                    // outside build-only mode the fallback below clears compiled
                                    // flags instead.
                                    if (!waitForSymbolDbBuildAction.WaitForSymbolDbBuildEx(strUnit, strString, false))
                                    {
                                        break;
                                    }
                                    bSymbolDbBuildComplete = true;

                                    // In build-only mode the loop ends right after the first
                                    // successful wait, and nothing is propagated.
                                    if (true == bSymbolDbBuildOnly)
                                    {
                                        break;
                                    }
                                }

                                // Global label Uncompiled row ( IRowData )
                                uncompiledRowList.Clear();
                                // The row list is reused across labels, which is why it is cleared
                                // just before this call.
                                label.GetUncompiledRows( uncompiledRowList );
                                if ( 0 == uncompiledRowList.Count )
                                {
                                    // All rows are uncompiled, so handover the request interface of entire table  uncompiled
                                    pCallGraphOperator.PropagateUnCompile(label.ElemId, 0);
                                }
                                else
                                {
                                    // Request label element uncompiled to call graph operator for each row
                                    foreach (IRowData row in uncompiledRowList )
                                    {
                                        // One propagation request per uncompiled row, keyed by the
                                        // label's element ID and the row ID.
                                        pCallGraphOperator.PropagateUnCompile( label.ElemId, row.RowID );
                                    }
                                }

                                // Remember that the uncompiled state has been propagated
                                bUncompileProgram = true;
                            }
                        }
                    }
                }

                // Return program file to uncompiled status ( Atom is also included if it is sub file )
                if (bUncompileGlobalLabel)
                {
                    // Fallback used only when no propagation happened and the call is not
                    // build-only: each collected body or local label whose CompiledFlag is still
                    // true is set to false. Example: the wait fails with three IDs collected, two
                    // of them compiled, and those two are cleared.
                    if (!bUncompileProgram &&
                        !bSymbolDbBuildOnly)
                    {
                        foreach (ulong id in idList)
                        {
                            ICompilableData Data = entityProvider.FindElement(id) as ICompilableData;
                            if (Data != null &&
                                true == Data.CompiledFlag)
                            {
                                Data.CompiledFlag = false;
                            }
                        }
                    }
                    return;
                }
            }
        }

        /// <summary> 
        /// Required designer variable. 
        /// </summary>

        #region Component Designer generated code
        /// <summary> 
        /// Clean up the resources you're using. 
        /// </summary>
        /// <param name="disposing">Yes: true if you want to discard the managed resource; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is disposed only on explicit disposal; the base
            // Dispose runs in both cases.
            if (disposing && componentsRWTabPage != null)
            {
                componentsRWTabPage.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for designer support. 
        /// Do not change the contents of this method using a code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.componentsRWTabPage = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.m_btn_Favorite = new System.Windows.Forms.Button();
            this.m_btn_AllChoice = new System.Windows.Forms.Button();
            this.m_btn_TreeOpen = new System.Windows.Forms.Button();
            this.m_btn_AllDelete = new System.Windows.Forms.Button();
            this.m_Update_Button = new System.Windows.Forms.Button();
            // 
            // m_btn_Favorite
            // 
            this.m_btn_Favorite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_Favorite.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_Favorite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_Favorite.Font = new System.Drawing.Font("MS Shell Dlg 2", 8F);
            this.m_btn_Favorite.Location = new System.Drawing.Point(10, 6);
            this.m_btn_Favorite.Name = "m_btn_Favorite";
            this.m_btn_Favorite.Size = new System.Drawing.Size(150, 25);
            this.m_btn_Favorite.TabIndex = 3;
            this.m_btn_Favorite.Text = "m_btn_Favorite";
            this.m_btn_Favorite.UseVisualStyleBackColor = true;
            this.m_btn_Favorite.Click += new System.EventHandler(this.btn_Favorite_Click);
            // 
            // m_btn_AllChoice
            // 
            this.m_btn_AllChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_AllChoice.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_AllChoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_AllChoice.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.m_btn_AllChoice.Location = new System.Drawing.Point(166, 6);
            this.m_btn_AllChoice.Name = "m_btn_AllChoice";
            this.m_btn_AllChoice.Size = new System.Drawing.Size(109, 25);
            this.m_btn_AllChoice.TabIndex = 4;
            this.m_btn_AllChoice.Text = "m_btn_AllChoice";
            this.m_btn_AllChoice.UseVisualStyleBackColor = true;
            this.m_btn_AllChoice.Click += new System.EventHandler(this.btn_AllChoice_Click);
            // 
            // m_Update_Button
            // 
            this.m_Update_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Update_Button.BackColor = System.Drawing.SystemColors.Control;
            this.m_Update_Button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_Update_Button.Font = new System.Drawing.Font("MS Shell Dlg 2", 8F);
            this.m_Update_Button.Location = new System.Drawing.Point(809, 35);
            this.m_Update_Button.Name = "m_Update_Button";
            this.m_Update_Button.Size = new System.Drawing.Size(148, 25);
            this.m_Update_Button.TabIndex = 8;
            this.m_Update_Button.Text = "m_Update_Button";
            this.m_Update_Button.UseVisualStyleBackColor = true;
            this.m_Update_Button.Click += new System.EventHandler(this.Update_Button_Click);
            // 
            // m_btn_TreeOpen
            // 
            this.m_btn_TreeOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_TreeOpen.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_TreeOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_TreeOpen.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.m_btn_TreeOpen.Location = new System.Drawing.Point(10, 35);
            this.m_btn_TreeOpen.Name = "m_btn_TreeOpen";
            this.m_btn_TreeOpen.Size = new System.Drawing.Size(150, 25);
            this.m_btn_TreeOpen.TabIndex = 5;
            this.m_btn_TreeOpen.Text = "m_btn_TreeOpen";
            this.m_btn_TreeOpen.UseVisualStyleBackColor = true;
            this.m_btn_TreeOpen.Click += new System.EventHandler(this.btn_TreeOpen_Click);
            // 
            // m_btn_AllDelete
            // 
            this.m_btn_AllDelete.BackColor = System.Drawing.SystemColors.Control;
            this.m_btn_AllDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btn_AllDelete.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.m_btn_AllDelete.Location = new System.Drawing.Point(166, 35);
            this.m_btn_AllDelete.Name = "m_btn_AllDelete";
            this.m_btn_AllDelete.Size = new System.Drawing.Size(109, 25);
            this.m_btn_AllDelete.TabIndex = 6;
            this.m_btn_AllDelete.Text = "m_btn_AllDelete";
            this.m_btn_AllDelete.UseVisualStyleBackColor = true;
            this.m_btn_AllDelete.Click += new System.EventHandler(this.btn_AllDelete_Click);
            // 
            // RWTabPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_btn_Favorite);
            this.Controls.Add(this.m_btn_AllChoice);
            this.Controls.Add(this.m_btn_TreeOpen);
            this.Controls.Add(this.m_btn_AllDelete);
            this.Controls.Add(this.m_Update_Button);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Name = "RWTabPage";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(967, 375);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
