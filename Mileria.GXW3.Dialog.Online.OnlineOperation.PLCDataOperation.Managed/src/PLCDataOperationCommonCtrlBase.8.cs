/*
 * Decides, before data is written to the PLC, whether the user must be asked to remote-stop the
 * CPU, confirm a label initialization, or cancel, and reports the choice back through ref flags.
 * It also checks whether global-label and program files on the PLC drives still match what the
 * project will write. ShowMessageCheckRunStatus reads the CPU status either from a redundant
 * controller or from the write controller, then runs its prompts in a fixed order. CompareFileData
 * relies on GetPLCFileList and GetPLCFileListSub, which rename some PLC file entries to display
 * strings, so that those entries match project item names. Several methods throw
 * Gxw3ApplicationException when a needed project element or service is not found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCデータ操作ダイアログ共通部ベースクラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        #region 汎用エリア利用不可メッセージ表示
        /// <summary>
        /// Returns false only when the redundant controller, the duplex query, the status query or
        /// the label-format check fails, or when waiting for the CPU to stop fails. Otherwise it
        /// returns true, or the run-write delegate's result, and reports the user's decision
        /// through bCancel, bRemoteStopOn and bRequestLabelInit.
        /// </summary>
        private bool ShowMessageCheckRunStatus(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, ref PcReadWriteItemDataList stPcReadWriteItemDataList, 
                                                ref bool bRemoteStopOn, ref bool bCancel, ref bool bWriteProgramFile, 
                                                ref bool bWriteSafetyProgramFile, bool bAllConvertFlag, ref bool bBootOn, bool bLocalRemoteStop,
                                                bool bDataMemoryWrite, bool bWriteSlibFbFile,
                                                bool bAllConvertHoldFlag,
                                                bool bWriteGlobalLabelAllocation, bool bWriteGlobalLabel, bool bSameLabelRunWrite, bool bInitLabel, ref bool bRequestLabelInit , 
                                                ref bool bRunWriteAllFile ,bool bRunWriteBatchOverWrite)
        {
            bool bRet = true;

            // -1 is only a start value; every path that reaches the checks below assigns it from a
            // controller first.
            int iCpuStatus = -1;
            uint uiRet = 0;
            
            // The result 4 or 5 selects an alternate set of message strings throughout this
            // method.
            int iSupportInfo = GetSupportInfo(1, 26300);
            // CPU搭載の場合、ロック機構の有無は外側で判定

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController iRedundantController = null;
            // The redundant controller is needed even on a single CPU, because it answers the
            // duplex query and is passed on to WaitCPUStateStop and the run-write delegate.
            uiRet = this.CreateRedundantCtrl(ref iRedundantController);
            if (0 != uiRet)
            {
                return false;
            }


            bool bDuplexCPUFlg = false;
            uiRet = iRedundantController.GetDuplexFlg(ref bDuplexCPUFlg);
            if (0 != uiRet)
            {
                return false;
            }

            ushort usControlStatus = 0;
            ushort usBackupStatus = 0;

            // In duplex mode the combined status is 0 when either the control or the backup CPU
            // reports 0, and 1 otherwise. For example, control 0 with backup 3 gives 0. The duplex
            // path therefore never produces status 2.
            if (true == bDuplexCPUFlg)
            {
                uiRet = iRedundantController.GetCpuStatusDuplex(ref usControlStatus, ref usBackupStatus);
                if (0 != uiRet)
                {
                    return false;
                }

                if ((0 == usControlStatus) || (0 == usBackupStatus))
                {
                    iCpuStatus = 0;
                }
                else
                {
                    iCpuStatus = 1;
                }
            }
            else
            {
                // Only this single-CPU path can leave uiRet nonzero at the next check, because the
                // duplex branch returns on failure. A failed status read skips every prompt below
                // and the method returns true.
                uiRet = lpvPCReadWriteCtrl.GetCpuStatus(out iCpuStatus);
            }

            if (0 == uiRet)
            {

                bool bIsSupportLabelFmt = false;
                if (true == bDuplexCPUFlg)
                {
                    uiRet = iRedundantController.CheckCpuSupportLabelFmt(1, 32, ref bIsSupportLabelFmt);
                    if (0 != uiRet)
                    {
                        // A return code of 1 is treated as fatal and thrown; any other nonzero
                        // code is shown to the user and the write is refused.
                        if (1 == uiRet)
                        {
                            throw new Gxw3ApplicationException();
                        }
                        ShowNaviErrorMessage(uiRet, this.m_Handle);
                        return false;
                    }

                }
                else
                {
                    // CPU機能を上位から取得
                    // ロック有無判定
                    bIsSupportLabelFmt = CheckCpuSupportLabelFmt();
                }

                bool bInitLabelRequest = false;
                try
                {
                    // ラベル初期化要求判定
                    bInitLabelRequest = CheckLabelInitialization(bInitLabel);
                }
                catch (Gxw3ApplicationException e)
                {
                    throw e;                                           // PLCラベル初期化フラグ取得不可時は再スロー
                }

                // Label initialization is requested only when the user asked for it and the CPU
                // supports the label format.
                bRequestLabelInit = (bInitLabelRequest && bIsSupportLabelFmt) ? true : false;

                // bIsDa becomes true only when the label format is supported, no initialization is
                // requested, and the support info is 4 or 5. It later switches the confirmation
                // text to 3000388.
                bool bIsDa = false;
                // This suffix is appended to several prompts below. It stays empty when the label
                // format is supported with support info 4 or 5 and no initialization request, and
                // also when the format is unsupported and the CPU is not of the RnPM2G kind.
                string szMsgForInitLabel = "";
                if (bIsSupportLabelFmt == true)
                {
                    if (true == bInitLabelRequest)
                    {
                        if (4 == iSupportInfo || 5 == iSupportInfo)
                        {
                            szMsgForInitLabel = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000382);
                        }
                        else
                        {
                            szMsgForInitLabel = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000210);
                        }
                    }
                    else
                    {
                        if (4 == iSupportInfo || 5 == iSupportInfo)
                        {
                            bIsDa = true;
                        }
                        else
                        {
                            szMsgForInitLabel = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000240);
                        }
                    }
                }
                else if (true == CheckRnPM2GCpu())
                {
                    szMsgForInitLabel = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000211);
                }


                // This option only matters together with bAllConvertHoldFlag: when the hold flag
                // is set, the remote-stop prompt appears only if the option is also true.
                bool bFatalRedundantCtrlFlg = GetOptionDataBoolValue("StopPCAndNotRemoteRunAgterAllCompileAndUpload");

                /// RUN中に書込み動作を行うとCPUが停止する。RUN中書込み処理を行う場合は、
                /// RUN中書込み中に発生したCPU停止でダイアログを終了する。
                if (true == bWriteProgramFile || true == bWriteSafetyProgramFile)
                {
                    if (!bLocalRemoteStop && 0 == iCpuStatus)
                    {
                        // For example, bAllConvertFlag false, bAllConvertHoldFlag true and the
                        // option false skips this prompt and falls through to the run-write
                        // checks.
                        if (bAllConvertFlag || (bAllConvertHoldFlag && bFatalRedundantCtrlFlg != false))
                        {
                            String strMessageRemoteStop = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000092);
                            strMessageRemoteStop += szMsgForInitLabel;

                            // When called from the open interface no dialog is shown and the
                            // result stays No, so the write is treated as declined and error code
                            // 47 is recorded.
                            DialogResult result = DialogResult.No;

                            if (false == m_CalledFromOpenIF)
                            {
                                result = PLCDataOperationMessage.Instance.ShowSelectDialog(strMessageRemoteStop,
                                                                MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1);
                            }

                            //「リモートストップして書込みを行いますか？」→「はい」
                            if(DialogResult.Yes == result)
                            {
                                // WaitCPUStateStop is given the duplex flag and the redundant
                                // controller so that it can stop the pair as well as a single CPU.
                                if (false == WaitCPUStateStop(ref lpvPCReadWriteCtrl, bDuplexCPUFlg, ref iRedundantController))
                                {
                                    return false;
                                }
                                bRemoteStopOn = true;
                            }
                            else
                            {
                                if (4 == iSupportInfo || 5 == iSupportInfo)
                                {
                                    ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_PLCOPE_STRING_3000387, null);
                                }
                                else
                                {
                                    ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_PLCOPE_STRING_3000017, null);
                                }
                                SetErrorCodeOpenIF(47);
                                bCancel = true;

                            }
                            // Both answers end the method here with true; the caller learns the
                            // outcome from bRemoteStopOn or bCancel.
                            return bRet;
                        }
                    }
                }


                if (iCpuStatus == 0 && !bLocalRemoteStop)
                {
                    bool bNeedSymbolicInfoFlag = false;
                    // Symbolic info is requested only for a batch overwrite whose item list needs
                    // it, according to CheckRunWriteBatchSafetyNeedSymbolicInfo.
                    if (bRunWriteBatchOverWrite && CheckRunWriteBatchSafetyNeedSymbolicInfo(ref stPcReadWriteItemDataList, bRunWriteAllFile))
                    {
                        bNeedSymbolicInfoFlag = true;
                    }
                    bool bRunWriteCancel;
                    // The delegate may change bBootOn, bLocalRemoteStop and the item list, because
                    // they are passed by ref. The value bLocalRemoteStop holds afterwards decides
                    // whether the status-0 stop prompt further down runs.
                    bRet = this.m_RunWriteAttentionDelegate(
                                                        bDataMemoryWrite, 
                                                         bNeedSymbolicInfoFlag, bSameLabelRunWrite, bRunWriteAllFile, bDuplexCPUFlg, iRedundantController,
                                                        ref bBootOn, ref bLocalRemoteStop, ref stPcReadWriteItemDataList, out bRunWriteCancel);

                    // Only a true bRunWriteCancel from the delegate lets processing continue to
                    // the global-label and stop checks. Otherwise the delegate's result is
                    // returned at once.
                    if (true != bRunWriteCancel)
                    {
                        return bRet;
                    }

                }
                
                // Writing a global label allocation needs a confirmation when global labels are
                // written too. Without them the write is refused with error code 1.
                if (true == bWriteGlobalLabelAllocation)
                {
                    if (true == bWriteGlobalLabel)
                    {
                        String strMessageWriteGlobalLabel = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000055);
                                                
                        if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(strMessageWriteGlobalLabel,
                                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                        {
                            bCancel = true;
                            return true;
                        }
                    }
                    else
                    {
                        ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_PLCOPE_STRING_3000084, null);
                        SetErrorCodeOpenIF(1);
                        bCancel = true;
                        return true;
                    }
                }

                /// RUN中にCPUが停止してはならない書込みについて、CPUがSTOP中の場合にダイアログを終了する。
                if (0 == iCpuStatus)
                {
                    // This stop prompt runs only with status 0 and the local remote-stop flag set,
                    // either as passed in or as set by the run-write delegate.
                    if (bLocalRemoteStop)
                    {
                        String szMessage = "";
                        if (4 == iSupportInfo || 5 == iSupportInfo)
                        {
                            szMessage = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000385);
                        }
                        else
                        {
                            szMessage = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000016);
                        }
                        // The SlibFb text replaces the message chosen just above, whatever the
                        // support info is; the label suffix is still appended after it.
                        if (bWriteSlibFbFile)
                        {
                            szMessage = GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000091);
                        }
                        szMessage += szMsgForInitLabel;
                        
                        DialogResult result = DialogResult.No;

                        if (false == m_CalledFromOpenIF)
                        {
                            result = PLCDataOperationMessage.Instance.ShowSelectDialog(szMessage,
                                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                        }
                        if (DialogResult.Yes == result)
                        {
                            if (false == WaitCPUStateStop(ref lpvPCReadWriteCtrl, bDuplexCPUFlg, ref iRedundantController))
                            {
                                return false;
                            }
                            bRemoteStopOn = true;
                        }
                        else
                        {
                            if (4 == iSupportInfo || 5 == iSupportInfo)
                            {
                                ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_PLCOPE_STRING_3000387, null);
                            }
                            else
                            {
                                ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_PLCOPE_STRING_3000017, null);
                            }
                            // Unlike the earlier remote-stop prompt, declining here sets bCancel
                            // but does not return, so the series check and the later prompts are
                            // still evaluated.
                            SetErrorCodeOpenIF(47);
                            bCancel = true;
                        }
                    }
                }

                // The series value is fetched again here from the hardware info service rather
                // than through GetSupportInfo.
                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider iHWInfoProvider;
                ServiceProvider SvcPvd = new ServiceProvider();
                SvcPvd.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out iHWInfoProvider);
                int iCpuSeries = iHWInfoProvider.GetSupportInfo(1, 26300);
                // Series value 1 combined with CPU status 2 cancels the write with error code 48.
                // Processing still continues afterwards.
                if((1 == iCpuSeries) && (2 == iCpuStatus))
                {
                    ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.GXW3_PLCOPE_STRING_3000070, null);
                    SetErrorCodeOpenIF(48);
                    bCancel = true;          
                }           

                /// RUN中でなく、ラベル初期化要求の場合にメッセージ出力を行う
                if (0 != iCpuStatus)
                {
                    if (bInitLabelRequest)
                    {
                        if (bIsDa == true)
                        {
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000388) + szMsgForInitLabel,
                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                            {
                                bCancel = true;
                                return true;
                            }
                        }
                        else
                        {
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000212) + szMsgForInitLabel,
                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                            {
                                bCancel = true;
                                return true;
                            }
                        }
                    }
                }

                /// RUN中でなく、RnPMG-のCPUでメッセージ出力
                if (0 != iCpuStatus && false == bInitLabelRequest)
                {
                    if (true == CheckRnPM2GCpu())
                    {
                        if (bIsDa == true)
                        {
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000388) + szMsgForInitLabel,
                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                            {
                                bCancel = true;
                            }
                        }
                        else
                        {
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(GetString(GXW3StringID.GXW3_PLCOPE_STRING_3000212) + szMsgForInitLabel,
                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                            {
                                bCancel = true;
                            }
                        }
                        return true;
                    }
                }
            }

            // bRet is still true here unless the run-write delegate ran and reported a cancel, in
            // which case its result is returned.
            return bRet;
        }
        #endregion



        /// <summary>
        /// コンパイルされていないユニットラベルを参照している項目がないか調べる
        /// </summary>
        /// <returns>true:参照している項目なし false:参照している項目あり</returns>
        internal bool checkUnitLabelCompiled()
        {
            bool                                bRet            = true;
            EntityProvider                      EntityPvd       = new EntityProvider();
            IRoot                               rootObj         = EntityPvd.FindRoot("Project");
            bool                                bExistUnitLabel = false;
            Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController      iLibController = null;
            ServiceProvider SvcPvd = new ServiceProvider();
            SvcPvd.ProvideService<Mileria.GXW3.Controller.Library.Managed.LibraryController.ILibraryController>(out iLibController);
            // ユニットラベルが存在するかどうかのチェック
            IElement[]  iElementGlobalLabels = rootObj.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
            if (iElementGlobalLabels != null)
            {
                foreach (IElement iGlobalLabelElement in iElementGlobalLabels)
                {
                    IGlobalLabel iGlobalLabel = (IGlobalLabel)EntityPvd.FindElement(iGlobalLabelElement.Id);
                    // An element counts only when it resolves to a global label and the library
                    // controller reports its data source as a unit. One match is enough to trigger
                    // the second stage.
                    if (iGlobalLabel != null && Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType.DataSourceUnit == iLibController.GetDataSourceTypeFromID(iGlobalLabelElement.Id))
                    {
                        bExistUnitLabel = true;
                    }
                }
            }

            if(!bExistUnitLabel)
            {
                // 無い場合はリターン
                return true;
            }


            IElement[]  iElementStructureDataes = rootObj.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData);

            if (iElementStructureDataes != null)
            {
                foreach (IElement iStructureDataElement in iElementStructureDataes)
                {
                    IStructureData iStructureData = (IStructureData)EntityPvd.FindElement(iStructureDataElement.Id);
                    if (iStructureData != null && Mileria.GXW3.Controller.Library.Managed.LibraryController.DataSourceType.DataSourceUnit == iLibController.GetDataSourceTypeFromID(iStructureDataElement.Id))
                    {

                        // The compiled flag is read from the descendant element itself, cast
                        // through IStructureData to ICompilableData.
                        if (((ICompilableData)((IStructureData)iStructureDataElement)).CompiledFlag == false)
                        {
                            bRet = false;
                            break;
                        }
                    }
                }
            }

            return bRet;
        }


        /// <summary>
        /// コンパイルされていないユニットラベルを参照している項目がないか調べる
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"></param>
        /// <returns></returns>
        internal bool checkUnitLabelRefarence(PcReadWriteItemDataList stPcReadWriteItemDataList, out string szDataName)
        {
            bool            bRet            = true;
            int             iSupportInfo = GetSupportInfo(1, 26300);
            int             iDriveNo        = 4;
            if (4 == iSupportInfo || 5 == iSupportInfo)
            {
                iDriveNo = 0;
            }
            bRet            = CompareFileData(iDriveNo, GetFileDataFromDrive(iDriveNo,stPcReadWriteItemDataList), out szDataName);


            iDriveNo = 2;

            if (bRet && m_bAreaSD && m_bReadySD)
            {
                bRet            = CompareFileData(iDriveNo, GetFileDataFromDrive(iDriveNo,stPcReadWriteItemDataList), out szDataName);
            }


            return bRet;
        }

        /// <summary>
        /// Keeps the items whose DriveNo equals iDriveNo in their original order. If none match, it
        /// returns an empty list, which CompareFileData treats as passing.
        /// </summary>
        internal List<PcReadWriteItemData> GetFileDataFromDrive(int iDriveNo, PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            List<PcReadWriteItemData>   stData          = new List<PcReadWriteItemData>();

            for(int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count;++i)
            {
                if( iDriveNo == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                {
                    stData.Add(stPcReadWriteItemDataList.ItemDataList[i]);
                }
            }

            return stData;
        }

        /// <summary>
        /// Returns false for the first PLC file of a checked type that neither matches a checked
        /// project item by type and name nor is cleared by the unused-label check, and names that
        /// file in szDataName. An empty project list or a null PLC list returns true.
        /// </summary>
        internal bool CompareFileData(int iDriveNo, List<PcReadWriteItemData> PrjFileList,out string szDataName)
        {
            bool                    bRet    = true;
            szDataName = "";
            //プロジェクト内のファイルが0の場合は、どうしようもないのでなにもしない
            if (0 >= PrjFileList.Count)
            {
                return true;
            }

            ReadPLCFileTreeViewData stData = new ReadPLCFileTreeViewData();

            // No cache dictionary is passed, so the PLC drive is read again on every call. Its
            // entries come back renamed by GetPLCFileListSub.
            GetPLCFileList(iDriveNo, ref stData,null);



            List<ReadPLCFileData> PCFileList = stData.FileList;

            if (null == PCFileList)
            {
                return true;
            }

            foreach (ReadPLCFileData PCFileData in PCFileList)
            {
                // Only these file types are compared; every other PLC file is ignored.
                if (    PCFileData.usFileType == 13
                     || PCFileData.usFileType == 5
                     || PCFileData.usFileType == 16
                     || PCFileData.usFileType == 36
                     || PCFileData.usFileType == 48
                     || PCFileData.usFileType == 49
                     || PCFileData.usFileType == 50
                     || PCFileData.usFileType == 43
                     || PCFileData.usFileType == 46
                   )
                {
                    //ローカル共通ラベルは影響なしなのでチェックから外す
                    if ((16 == PCFileData.usFileType) && ("SlibFbFile" == PCFileData.szFileName))
                    {
                        continue;
                    }
                    foreach (PcReadWriteItemData PCData in PrjFileList)
                    {
                        // A project list holding none of these kinds never enters the comparison,
                        // so bRet keeps its value from the previous PLC file, which starts out
                        // true.
                        if (PCData.Kind == 13
                          || PCData.Kind == 5
                          || PCData.Kind == 16
                          || PCData.Kind == 36
                          || PCData.Kind == 48
                          || PCData.Kind == 49
                          || PCData.Kind == 50
                          || PCData.Kind == 43
                          || PCData.Kind == 46
                         )
                        {
                            //ローカル共通ラベルは影響なしなのでチェックから外す
                            if ((16 == PCData.Kind) && ("SlibFbFile" == PCData.FileName))
                            {
                                continue;
                            }


                            // Each checked project item starts as a mismatch. The loop ends at the
                            // first item that is cleared by the unused-label check or that matches
                            // the PLC file by type and name.
                            bRet = false;
                            string szPCFileDataName = PCFileData.szFileName;     // ローカル変数に入れ替えチェック

                            // ラベルID=0対応
                            bRet = CheckGLVUsedLabel(PCFileData.usFileType, ref szPCFileDataName);

                            // 参照ラベルが使われていない時はダイアログのファイル名データと比較
                            if (true == bRet)
                            {
                                break;
                            }
                            else
                            {

                                // Worked example: a PLC file of type 5 named MAIN matches a
                                // project item of kind 5 named MAIN. If the project only holds
                                // kind 5 SUB, every pass stays false, and szDataName becomes
                                // string 2000047 followed by ":MAIN".
                                if (PCFileData.usFileType == PCData.Kind &&
                                            szPCFileDataName == PCData.FileName)
                                {
                                    bRet = true;
                                    break; //このぐるぐるを抜けます
                                }
                            }
                        }
                    }
                    if (!bRet)
                    {
                        //参照ラベルがない
                        szDataName = CreateDataName(PCFileData.usFileType, PCFileData.szFileName);

                        return bRet;
                    }
                }
            }
            return bRet;
        }


        /// <summary>
        /// Returns true only for global-label file types 13, 43 and 46 when no label of the
        /// matching project type passes both label checks. Every other file type returns false, so
        /// its name must be compared instead.
        /// </summary>
        private bool CheckGLVUsedLabel(ushort usFileType , ref string szFileName)
        {
            if (usFileType == 13)
            {
                szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000514);        // ローカルグローバル変数は表示名を使用
                return CheckGLVUsedLabelSub(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel, TreeItemKind.GlobalLabel);
            }
            else if (usFileType == 43)
            {  
                szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000514);        // ローカルグローバル変数は表示名を使用
                return CheckGLVUsedLabelSub(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyGlobalLabel, TreeItemKind.SafetyGlobalLabel);
            }
            else if(usFileType == 46)
            {
                szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000514);        // ローカルグローバル変数は表示名を使用
                // The safety common global label is shown with an S_ prefix on the same display
                // string that types 13 and 43 use.
                szFileName = "S_" + szFileName;
                return CheckGLVUsedLabelSub(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyCommonGlobalLabel, TreeItemKind.SafetyCommonGlobalLabel);
            }

            return false;
        }
        /// <summary>
        /// Scans every project element of the given type and returns false at the first one that
        /// both CheckGlobalLabelElement and CheckExistLabel accept. It returns true when no element
        /// passes both.
        /// </summary>
        private bool CheckGLVUsedLabelSub(uint Type, TreeItemKind Kind)
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider EntityPvd = new EntityProvider())
            {
                IRoot rootObj = EntityPvd.FindRoot("Project");

                IElement[] ieGlobalLabels = rootObj.FindDescendants(Type);

                foreach( IElement elem in ieGlobalLabels)
                {
                    if(CheckGlobalLabelElement(elem, Kind))
                    {
                        if(CheckExistLabel(elem))
                        {
                            return false;
                        }
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Builds the name reported for a mismatched file. Types 13, 43 and 46 use a fixed string
        /// with no file name, while the program-like and FB-like groups append ":" and the PLC file
        /// name. Unknown types give an empty string.
        /// </summary>
        internal string CreateDataName(ushort usFileType, string szFileName)
        {
            string szDataName = "";
            switch (usFileType)
            {
                case 13:
                    szDataName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000046);
                    break;
                case 43:
                    szDataName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000614);
                    break;
                case 46:
                    szDataName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000617);
                    break;
                case 5:  //  うっかり該当しないファイル転送は無いように気をつけたいと思います
                case 48:
                    szDataName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000047) + ":" + szFileName;
                    break;
                case 16:
                case 36:
                case 49:
                case 50:
                    szDataName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000048) + ":" + szFileName;
                    break;
                default:
                    szDataName = "";
                    break;
            }

            return szDataName;
        }


        /// <summary>
        /// 書込み時ラベル初期化要求CHECK
        /// </summary>
        /// <param name="bInitLabel">画面「ラベル初期化対象なし」初期化フラグ</param>
        internal bool CheckLabelInitialization(bool bInitLabel)
        {
            bool            bLabelInitRequest = false;                                                // ラベル初期化要求フラグ

            if (true == bInitLabel)
            {
                try
                {
                    // An initialization is requested only when the all-convert flag is true and
                    // the project CPU passes CheckRnPM2GCpu.
                    if (true == GetAllConvertLabelFlag()&&true==CheckRnPM2GCpu())
                    {
                        bLabelInitRequest = true;
                    }
                }
                catch (Gxw3ApplicationException e)
                {
                    throw e;
                }
            }

            return bLabelInitRequest;
        }

        /// <summary>
        /// Reads the bit with value 32 in the second word of WorkDeviceNo99. For example, a word of
        /// 0x25 has that bit set and gives true, while 0x1F gives false.
        /// </summary>
        internal bool CheckCpuSupportLabelFmt()
        {
            bool bRet = false;

            // ロック有無判定
            if ((WorkDeviceNo99[1] & 32) != 0)
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// RnPM2G_GPチェック
        /// </summary>
        internal bool CheckRnPM2GCpu()
        {
            EntityProvider          entityProvider = new EntityProvider();
            Mileria.GXW3.Entity.Managed.Framework.IElement[] rootElements = ((Mileria.GXW3.Entity.Managed.Framework.IRoot)entityProvider.FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

            // A missing project element, a missing PC series element or a missing data operation
            // service throws instead of returning false.
            if (rootElements == null || 1 > rootElements.Length)
            {
                throw new Gxw3ApplicationException();
            }

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject iProjectData = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)rootElements[0];

            if (iProjectData.PCSeries == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries)
            {
                return true;
            }
            else if (iProjectData.PCSeries != Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.RSeries)
            {
                return false;
            }

            IPCSeries iPCSeries = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.Product.Types.PCSeries) as IPCSeries;
            if (iPCSeries == null)
            {
                throw new Gxw3ApplicationException();
            }

            string szPlcName;
            iPCSeries.GetPlcName(iProjectData.PCType, out szPlcName);

            if ("" == szPlcName)
            {
                return false;
            }
            else
            {
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider SvcPvd = new ServiceProvider();
                IDataOperation iDataOperation = null;
                SvcPvd.ProvideService<IDataOperation>(out iDataOperation);

                if (null == iDataOperation)
                {
                    throw new Gxw3ApplicationException();
                }

                string szCpuCode = iDataOperation.GetProfileUnitCode(szPlcName);

                if ("" == szCpuCode)
                {
                    return false;
                }

                ushort ushCpuCode = 0;

                // If the code does not parse, ushCpuCode stays 0, and 0 masked with 0xFFE0 gives
                // 0, so the result is false.
                ushort.TryParse(szCpuCode, out ushCpuCode);

                //完全一致ではなく下限の数値のビットが立っているかをチェックする
                if (0x4840 != (0xFFE0 & ushCpuCode))
                {
                    //完全一致ではない
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 全変換の元になったラベルを取得
        /// </summary>
        /// <returns>全変換に使用されたラベル true:device フォーマットなしラベル　false:フォーマットラベル</returns>
        internal bool GetAllConvertLabelFlag()
        {
            EntityProvider                  EntityPvd           = new EntityProvider();
            bool                            bStatus             = false;

            if (IsSimulation())
            {
                IElement[]                  iElementDlgInfos    = EntityPvd.FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (iElementDlgInfos != null)
                {
                    // Only the first dialog-info element found under the User root is consulted.
                    bStatus = (iElementDlgInfos[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation).GetSimAllConvertLabelFlag();
                }
                else
                {
                    throw new Gxw3ApplicationException();
                }
            }
            else
            {
                IElement                    iElementDlgInfo     = EntityPvd.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);

                if (iElementDlgInfo != null)
                {
                    bStatus = (iElementDlgInfo as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo).GetAllConvertLabelFlag();
                }
                else
                {
                    throw new Gxw3ApplicationException();
                }
            }

            return bStatus;
        }


        /// <summary>
        /// PLCプログラムファイル一覧取得
        /// </summary>
        /// <param name="iDriveNo">PC内ドライブNo.</param>       
        /// <param name="FileTreeData">PLCプログラムTreeview用情報格納場所</param>       
        /// <returns>実行結果</returns>
        public uint GetPLCFileList(int iDriveNo, ref ReadPLCFileTreeViewData FileTreeData, System.Collections.Generic.Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            using (GXTraceIO trcIO = GXTrace<TracePLCDialong>.TraceIO(()=>
                                    string.Format("GetPLCFileList({0},{1},{2})", 
                                        iDriveNo, 
                                        "FileTreeData", 
                                        plcFileList==null?"null":"Count:"+plcFileList.Count.ToString())))
            {

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider HWinfo;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider SvcPvd = new ServiceProvider();
            SvcPvd.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out HWinfo);
            int iSupportInfo = HWinfo.GetSupportInfo(1, 26300);




            uint uiRet = 1;
                // The trace result is given as a lambda that captures uiRet, so the trace reports
                // the final value rather than this starting 1.
                trcIO.SetResult(()=>(PLCOpeResult)uiRet);

            if (null != plcFileList && plcFileList.ContainsKey(iDriveNo))
                {
                FileTreeData = new ReadPLCFileTreeViewData(plcFileList[iDriveNo]);
                    uiRet = 0;
                }
                else
                {
                    // The data list is disposed when the using block ends, before the entries are
                    // renamed and cached.
                    using (CPLCDataList writeList = CPLCDataList.CreateCPLCDataList())
                    {
                        if (null == writeList)
                        {
                            uiRet = 1;
                        }

                        //ドライブNoが00は、列一覧情報ファイル含む、0以上は含まない関数と切り分けて使用する
                        if (4 == iSupportInfo || 5 == iSupportInfo)
                        {
                            uiRet = (uint)writeList.GetPcFileList(iDriveNo, ref FileTreeData.FileList);
                        }
                        else
                        {
                            if (iDriveNo != 0)
                            {
                                uiRet = (uint)writeList.GetPcFileList(iDriveNo, ref FileTreeData.FileList);
                            }
                            else
                            {
                                uiRet = (uint)writeList.GetPcFileListWithoutTitle(iDriveNo, ref FileTreeData.FileList);
                            }
                        }
                    }

                    // ファイル名の表示が違うファイルがあるのでディレクトリが見つかればここで対応する
                    if (uiRet == 0)
                    {
                        // Renaming happens before caching, so a later cache hit returns display
                        // names without running this step again.
                        GetPLCFileListSub(iDriveNo, ref FileTreeData);
                    }
                    if (plcFileList != null && uiRet == 0)
                    {
                        // The Add cannot meet an existing key, because a drive already in the
                        // dictionary is served by the branch above.
                        plcFileList.Add(iDriveNo,new ReadPLCFileTreeViewData(FileTreeData));
                    }
                }


            return uiRet;

            }
        }

        /// <summary>
        /// PLCプログラムファイル一覧取得
        /// </summary>
        /// <param name="iDriveNo">PC内ドライブNo.</param>       
        /// <param name="FileTreeData">PLCプログラムTreeview用情報格納場所</param>       
        private void GetPLCFileListSub(int iDriveNo, ref ReadPLCFileTreeViewData FileTreeData)
        {
            int iSupportInfo = GetSupportInfo(1, 26300);

            using (GXTrace<TracePLCDialong>.TraceIO(()=>string.Format("GetPLCFileListSub({0}, ... )",iDriveNo)))
            {
                for (int iCount = 0; iCount < FileTreeData.FileList.Count; ++iCount)
                {
                    // ファイル名の表示が違うファイルがあるのでディレクトリが見つかればここで対応する
                    if (FileTreeData.FileList[iCount].usFileType == 13)
                    {
                        if (4 == iSupportInfo || 5 == iSupportInfo)
                        {
                            FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000664);
                        }
                        else
                        {
                            FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000139);
                        }
                    }
                    else if (FileTreeData.FileList[iCount].usFileType == 43)
                    {
                        FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000614);
                    }
                    else if (FileTreeData.FileList[iCount].usFileType == 46)
                    {
                        FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000617);
                    }
                    else if (FileTreeData.FileList[iCount].usFileType == 67)
                    {
                        // Type 67 keeps only the last character of its PLC name after the display
                        // string. For example, a name ending in 3 becomes string 2000655 followed
                        // by 3.
                        FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000655) + FileTreeData.FileList[iCount].szFileName.Substring(FileTreeData.FileList[iCount].szFileName.Length - 1, 1);
                    }
                    else if (FileTreeData.FileList[iCount].usFileType == 72)
                    {
                        FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000662);
                    }
                    else if (FileTreeData.FileList[iCount].usFileType == 26)
                    {
                        //ファイル名を変更する
                        if (4 == iSupportInfo || 5 == iSupportInfo)
                        {
                            FileTreeData.FileList[iCount].szFileName = GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000663);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// PLCユーザーデータ一覧読み込み
        /// </summary>
        /// <param name="iDriveNo">PC内ドライブNo.(00:標準ROM、04:標準RAM、0X)を想定</param>       
        /// <param name="szUserDataFolderPass">PLCユーザーデータFolderのパス</param>       
        /// <param name="FileTreeData">PLCユーザーデータTreeview用情報格納場所</param>       
        /// <returns>実行結果</returns>
        public uint GetUserDataFileList(int iDriveNo, string szUserDataFolderPass, ref ReadUserDataFileTreeViewData FileTreeData, bool bTargetFolder ,bool bCorrect = true)
        {
            uint uiRet = 1;

            if(null == szUserDataFolderPass)
            {
                // A null folder path is replaced by the "$MELPRJ$" token before any other
                // handling.
                szUserDataFolderPass = "$MELPRJ$";               // パスが無い時には、プロジェクトディレクトリに切り替える
            }

            Mileria.GXW3.ServiceBus.Managed.ServiceProvider SvcPvd = new ServiceProvider();
            if (null == SvcPvd)
            {
                return 1;
            }


            IPLCDataOperationUserDataReadController iPLCDataOperationUserDataReadController = null;
            SvcPvd.ProvideService<IPLCDataOperationUserDataReadController>(out iPLCDataOperationUserDataReadController);

            if (null == iPLCDataOperationUserDataReadController)
            {
                return 1;
            }

            // When bCorrect is set, a path equal to the system-root display string is replaced by
            // an empty path before the controller is called. With bCorrect false, the display
            // string is passed on unchanged.
            if (true == bCorrect)
            {
                    if (szUserDataFolderPass == GetString(GXW3StringID.GXW3_PLCOPE_STRING_2000500))// "システムルート")
                    {
                        szUserDataFolderPass = "";
                    }
            }

                    // PLC側のユーザーデータファイルデータ一覧 ファイル指定で絞り込み
            uiRet = iPLCDataOperationUserDataReadController.GetUserDataFileList(iDriveNo, szUserDataFolderPass, ref FileTreeData, bTargetFolder);

            return uiRet;
        }
    }
}
