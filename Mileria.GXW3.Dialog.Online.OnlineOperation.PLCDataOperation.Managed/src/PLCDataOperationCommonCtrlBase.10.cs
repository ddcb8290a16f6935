/*
 * Decides, before a write to the CPU, whether the write can run while the CPU keeps running or
 * whether the CPU must be stopped first, and supplies the checks that decision uses.
 * CheckRunWriteCRCState first asks IsSupportRunWriteBatch whether batch overwrite applies and
 * passes that flag to the write controller. It then compares file CRC information through the
 * write controller and reports the outcome through the caller's ref flags. WaitCPUStateStop
 * requests a CPU state and polls until the CPU reports it. CheckDuplicatePouDataList builds a list
 * of checked program files with their POU names and has either the redundant controller or the
 * write controller check it. The remaining helpers answer yes/no questions from support
 * information, capability bits in the WorkDeviceNo arrays and parameter entities.
 */
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        /// <summary>
        /// Returns Error_OK or an error code and reports the decision through the ref flags.
        /// bLocalRemoteStop true means the write needs the CPU stopped; bSameLabelRunWrite and
        /// bRunWriteAllFile mark the two run-write variants. If bLocalRemoteStop is already true on
        /// entry, only the batch-overwrite flag is refreshed. Example: a non-empty CRC list, no
        /// batch overwrite, a program file to write, both all-convert flags false and no
        /// sequence-number change reported by the CRC check together give bLocalRemoteStop = true.
        /// </summary>
        uint CheckRunWriteCRCState(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, CRCCheckFileDataList CRCCheckFileData,
                                    bool bWriteProgramFile, bool bWriteSafetyProgramFile, bool bAllConvertFlag, bool bAllConvertHoldFlag, bool bWriteGlobalLabelAllocation,
                                    ref bool bLocalRemoteStop, ref bool bSameLabelRunWrite, ref bool bRunWriteAllFile , ref bool bRunWriteBatchOverWrite , bool duplexFlg)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("PLCDataOpeCommonCtrl.CheckRunWriteCRCState()"); }))
            {
                uint uiRet = (uint)ReturnCode.Error_OK;
                // The flag is reset here as well as inside IsSupportRunWriteBatch, so an early
                // error return leaves the caller's variable false.
                bRunWriteBatchOverWrite = false;

                // On error the message is shown and the code returned before any other ref flag is
                // touched.
                uiRet = IsSupportRunWriteBatch(duplexFlg, ref bRunWriteBatchOverWrite);
                if (uiRet != (uint)ReturnCode.Error_OK)
                {
                    ShowNaviErrorMessage(uiRet, m_Handle);
                    return uiRet;
                }
                // The write controller receives the current batch flag before the early return
                // below, so it is up to date even when a stop is already decided.
                SetCPUSupportRunWriteBatch(bRunWriteBatchOverWrite);

                // A stop already decided by the caller makes every CRC comparison unnecessary.
                if (bLocalRemoteStop)
                {
                    return uiRet;
                }

                // Index into m_bSourceDataSame: 4 by default, 0 when the support value for
                // function 26300 is 4 or 5. The same value ret also drives the branch further
                // down.
                uint iPCSeries = 4;
                int ret = GetSupportInfo(1, 26300);
                if ((4 == ret) || (5 == ret))
                {
                    iPCSeries = 0;
                }
                // A non-empty CRC file list takes the comparison path. A null or empty list takes
                // the else branch, which decides only from the source-same flag, the program-file
                // flags and the label-allocation flag.
                if ((CRCCheckFileData.FileList != null) && (0 < CRCCheckFileData.FileList.Count()))
                {
                    // Source data differs and batch overwrite is unavailable, so a stop is
                    // required and neither the CRC check nor the connection switch happens.
                    if (!m_bSourceDataSame[iPCSeries] && !bRunWriteBatchOverWrite)
                    {
                        bLocalRemoteStop = true;
                        return uiRet;
                    }
                    IRedundantController redundantCtrl = null;
                    // For a redundant system the connection target is switched before the CRC
                    // check and restored at the end of this block. A failed creation returns
                    // Error_PC_FAILED and leaves the stop flags untouched.
                    if (duplexFlg)
                    {
                        uiRet = CreateRedundantCtrl(ref redundantCtrl);
                        if (uiRet != (uint)ReturnCode.Error_OK || redundantCtrl == null)
                        {
                            return (uint)ReturnCode.Error_PC_FAILED;
                        }
                        redundantCtrl.ReplaceConnectCpu(true);
                    }

                    // Without batch overwrite, a run write needs a program or safety program to be
                    // written, both all-convert flags false and a sequence-number change reported
                    // by the CRC check. Every other outcome sets a stop, except a CRC check error.
                    if (!bRunWriteBatchOverWrite)
                    {
                        if (bWriteProgramFile || bWriteSafetyProgramFile)
                        {
                            if (!bAllConvertFlag && !bAllConvertHoldFlag)
                            {
                                bool bChgSequenceNoFlag = false;
                                bool bRunWriteAllFileFlag = false;
                                // A CRC check error is shown but does not set a stop. uiRet keeps
                                // the error and is returned after the connection is restored.
                                uiRet = lpvPCReadWriteCtrl.CheckRunWriteBeforeCRC(ref CRCCheckFileData, out bChgSequenceNoFlag, out bRunWriteAllFileFlag);
                                if (uiRet == (uint)ReturnCode.Error_OK)
                                {
                                    if (bChgSequenceNoFlag)
                                    {
                                        bSameLabelRunWrite = true;
                                    }
                                    else
                                    {
                                        bLocalRemoteStop = true;
                                    }
                                }
                                else
                                {
                                    ShowNaviErrorMessage(uiRet, m_Handle);
                                }
                            }
                            else
                            {
                                bLocalRemoteStop = true;
                            }
                        }
                        else
                        {
                            bLocalRemoteStop = true;
                        }
                    }
                    else
                    {
                        // With batch overwrite only bAllConvertFlag forces a stop here;
                        // bAllConvertHoldFlag and the program-file flags are not consulted on this
                        // branch.
                        if (!bAllConvertFlag)
                        {
                            bool bChgSequenceNoFlag = false;
                            bool bRunWriteAllFileFlag = false;
                            uiRet = lpvPCReadWriteCtrl.CheckRunWriteBeforeCRC(ref CRCCheckFileData, out bChgSequenceNoFlag, out bRunWriteAllFileFlag);
                            if (uiRet == (uint)ReturnCode.Error_OK)
                            {
                                // The order of tests matters: an all-file result wins over a
                                // sequence-number change. If neither is reported, the whole file
                                // set is written while running.
                                if (bRunWriteAllFileFlag)
                                {
                                    bLocalRemoteStop = true;
                                }
                                else if (bChgSequenceNoFlag)
                                {
                                    bSameLabelRunWrite = true;
                                }
                                else
                                {
                                    // When the support value is neither 4 nor 5, global label
                                    // allocation also forces a stop, and bRunWriteAllFile is still
                                    // set on the next line.
                                    if ((4 != ret) && (5 != ret))
                                    {
                                        if (bWriteGlobalLabelAllocation)
                                        {
                                            bLocalRemoteStop = true;
                                        }
                                    }
                                    bRunWriteAllFile = true;
                                }
                            }
                            else
                            {
                                ShowNaviErrorMessage(uiRet, m_Handle);
                            }
                        }
                        else
                        {
                            bLocalRemoteStop = true;
                        }
                    }
                    // Restores the connection target switched above. This line is reached on every
                    // path through the CRC block that performed the switch, because its only
                    // returns come before the switch.
                    if (duplexFlg && redundantCtrl != null)
                    {
                        redundantCtrl.RestoreConnectCpu();
                    }
                }
                else
                {
                    // With no CRC information, differing source data combined with a program write
                    // avoids a stop only when batch overwrite is available.
                    if (!m_bSourceDataSame[iPCSeries])
                    {
                        if (bWriteProgramFile || bWriteSafetyProgramFile)
                        {
                            if (!bRunWriteBatchOverWrite)
                            {
                                bLocalRemoteStop = true;
                                return uiRet;
                            }
                        }
                    }

                    // Also reached when the source data is the same or no program file is written;
                    // here global label allocation alone forces a stop.
                    if (bWriteGlobalLabelAllocation)
                    {
                        bLocalRemoteStop = true;
                    }
                }
                return uiRet;
            }
        }

        /// <summary>
        /// Requests STOP and polls the CPU state until it reads 1, or until more than 500 polls
        /// have returned another state, 10 ms apart, about 5 s in all.
        /// </summary>
        bool WaitCPUStateStop(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, bool duplexFlg, ref IRedundantController redundantCtrl)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("PLCDataOpeCommonCtrl.WaitCPUStateStop()"); }))
            {
                bool bRet = true;
                int nState = 0;
                int nWaitCount = 0;
                uint uiRet = (uint)ReturnCode.Error_OK;
                // SetCpuStatusDuplex fills bBeltState and soloModeCpu, and these choose the
                // polling mode. While bBeltState is true, states 1 and 2 are read and combined;
                // otherwise only the CPU numbered soloModeCpu is read.
                bool bBeltState = true;
                int soloModeCpu = 0;
                if (duplexFlg)
                {
                    // Status value 2 goes to the redundant controller or the single controller. A
                    // failure is shown and returns false without polling.
                    uiRet = redundantCtrl.SetCpuStatusDuplex((ushort)2, ref bBeltState, ref soloModeCpu);
                }
                else
                {
                    uiRet = lpvPCReadWriteCtrl.SetStatus(2);
                }
                if (uiRet != (uint)ReturnCode.Error_OK)
                {
                    ShowNaviErrorMessage(uiRet, m_Handle);
                    bRet = false;
                    return bRet;
                }

                for (; ; )
                {
                    if (!duplexFlg)
                    {
                        uiRet = lpvPCReadWriteCtrl.GetCpuStatus(out nState);
                    }
                    else
                    {
                        if (bBeltState)
                        {
                            ushort nSysState = 0;
                            ushort nUserState = 0;
                            // Reads states 1 and 2 and ANDs them, so the loop ends only when both
                            // values share bit 0 and no other bit. Example: 1 and 3 give 1 and end
                            // the wait; 1 and 2 give 0 and keep waiting. A failure on the first
                            // read ends the wait with false.
                            uiRet = redundantCtrl.GetCpuStatusDuplexEither(ref nSysState, 1);
                            if (uiRet != (uint)ReturnCode.Error_OK)
                            {
                                bRet = false;
                                break;
                            }
                            uiRet = redundantCtrl.GetCpuStatusDuplexEither(ref nUserState, 2);
                            nState = (int)(nSysState & nUserState);
                        }
                        else
                        {
                            // When soloModeCpu is 0, nothing is read: uiRet and nState keep their
                            // previous values, so from the start nState stays 0 and the loop runs
                            // until the count limit.
                            if (soloModeCpu != 0)
                            {
                                ushort nStateWk = 0;
                                uiRet = redundantCtrl.GetCpuStatusDuplexEither(ref nStateWk, soloModeCpu);
                                nState = ((int)nStateWk);
                            }
                        }
                    }
                    // Covers the single-controller read and the later redundant reads; any failed
                    // read ends the wait with false.
                    if (uiRet != (uint)ReturnCode.Error_OK)
                    {
                        bRet = false;
                        break;
                    }

                    // Any state other than 1 counts towards the timeout and sleeps.
                    if (nState != 1)
                    {
                        nWaitCount++;
                        System.Threading.Thread.Sleep(10);
                    }
                    // A timeout breaks with bRet still true, the same return as reaching state 1.
                    // False comes only from a failed call. The count test runs before the state
                    // test, so the 501st non-1 reading still sleeps before the loop stops.
                    if (500 < nWaitCount)
                    {
                        break;
                    }
                    if (1 == nState)
                    {
                        break;
                    }
                }
                return bRet;
            }
        }

        /// <summary>
        /// Returns Error_OK at once when the CheckDuplicatePou option is off or the support check
        /// below fails; otherwise it builds the target list and runs the duplicate check. noMessage
        /// becomes true only when the result list has entries. bCancel is set by the redundant
        /// check or when the user declines the logon dialog.
        /// </summary>
        uint CheckDuplicatePouDataList(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, PcReadWriteItemDataList stPcReadWriteItemDataList, ref bool noMessage, bool duplexFlg , ref bool bCancel)
        {
            // The support value is read before tracing starts and is used only for the capability
            // test below.
            int ret = GetSupportInfo(1, 26300);
            using (GXTraceIO _traceIO = GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("PLCDataOpeCommonCtrl.CheckDuplicatePouDataList()"); }))
            {
                uint uiRet = (uint)ReturnCode.Error_OK;
                _traceIO.SetResult(() => uiRet);

                bool bRet = GetOptionDataBoolValue("CheckDuplicatePou");
                if (!bRet)
                {
                    return uiRet;
                }
                // The method continues when the support value is 4 or 5, or when bit 8 of
                // WorkDeviceNo99[5] is set.
                if ((4 != ret) && (5 != ret) && (WorkDeviceNo99[5] & 8) == 0)	// R、Q、Lシリーズ対応が無い場合処理抜け
                {
                    return uiRet;
                }

                IRedundantController redundantCtrl = null;
                // The redundant controller is created on both paths. The duplex path runs the
                // check through it; the single path uses it only to switch the connection target
                // and restore it around the check.
                uiRet = CreateRedundantCtrl(ref redundantCtrl);
                if (duplexFlg)
                {
                    _stDuplicatePouDataList _checkTargetPouDataList = new _stDuplicatePouDataList();
                    _checkTargetPouDataList.PouDataList = new List<_stDuplicatePouData>();
                    // A list-building error returns uiRet, which at this point holds the result of
                    // creating the redundant controller.
                    if (CreateStDuplicatePouDataList(stPcReadWriteItemDataList, ref _checkTargetPouDataList) != (uint)ReturnCode.Error_OK)
                    {
                        return uiRet;
                    }

                    _stDuplicatePouCheckResultList _ResultList = new _stDuplicatePouCheckResultList();
                    uiRet = redundantCtrl.CheckDuplicatePou(_checkTargetPouDataList, _ResultList, ref bCancel);
                    // On cancel, the check's result is returned without reading the result list,
                    // so noMessage keeps its incoming value.
                    if (bCancel)
                    {
                        return uiRet;
                    }
                    if (null != _ResultList.PouResultList && 0 < _ResultList.PouResultList.Count)
                    {
                        noMessage = true;
                    }
                }
                else
                {
                    DuplicatePouDataList _checkTargetPouDataList = new DuplicatePouDataList();
                    _checkTargetPouDataList.PouDataList = new List<DuplicatePouData>();
                    if (CreateDuplicatePouDataList(stPcReadWriteItemDataList, ref _checkTargetPouDataList) != (uint)ReturnCode.Error_OK)
                    {
                        return uiRet;
                    }

                    // Switches the connection target before the check. If the switch fails, the
                    // method returns before the check, and no restore is needed.
                    uiRet = redundantCtrl.ReplaceConnectCpu(true);
                    if (uiRet != (uint)ReturnCode.Error_OK)
                    {
                        return uiRet;
                    }

                    DuplicatePouCheckResultList _ResultList = new DuplicatePouCheckResultList();
                    uiRet = lpvPCReadWriteCtrl.CheckDuplicatePou(ref _checkTargetPouDataList, ref _ResultList);
                    // A logon error shows its message, opens the logon dialog and retries the
                    // check once. Any dialog result other than Error_OK marks the operation as
                    // cancelled and keeps the logon error in uiRet.
                    if (IsUserAuthenticattionLogoneError(uiRet))
                    {
                        ShowNaviErrorMessage(uiRet, m_Handle);
                        uint dlgRet = ShowUserAuthLogonDlgToPLC();
                        if (dlgRet == (uint)ReturnCode.Error_OK)
                        {
                            uiRet = lpvPCReadWriteCtrl.CheckDuplicatePou(ref _checkTargetPouDataList, ref _ResultList);
                        }
                        else
                        {
                            bCancel = true;                            
                        }
                    }
                    // The restore runs before the cancel test, so cancelled and completed checks
                    // both return to the original connection target.
                    redundantCtrl.RestoreConnectCpu();
                    if (bCancel)
                    {
                        return uiRet;
                    }
                    if (null != _ResultList.PouResultList && 0 < _ResultList.PouResultList.Count)
                    {
                        noMessage = true;
                    }
                }
                return uiRet;
            }
        }

        /// <summary>
        /// ST_DUPLICATE_POU_DATA_LIST リストに格納する
        /// 
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">対象ファイルリスト</param>
        /// <param name="checkTargetPouDataList">対象POUリスト</param>
        uint CreateStDuplicatePouDataList(PcReadWriteItemDataList stPcReadWriteItemDataList, ref _stDuplicatePouDataList checkTargetPouDataList)
        {
            using (GXTraceIO _traceIO = GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("PLCDataOpeCommonCtrl.CreateDuplicatePouDataList()"); }))
            {
                uint uiRet = (uint)ReturnCode.Error_OK;
                _traceIO.SetResult(() => uiRet);

                // Only checked items of kind 5, 16, 36, 48, 49 or 50 on drive 4 are added. An
                // empty input list leaves the target list empty and still returns Error_OK.
                for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                {
                    if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                    {
                        if ((5 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (36 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (48 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (49 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (50 == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                        {
                            if (4 == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                            {
                                int nPouCount = 0;
                                List<string> pouList = new List<string>();
                                // POU names are collected from every descendant of the item's
                                // element that casts to IPou. When no element is found, the result
                                // is an empty name list and a count of 0.
                                using (EntityProvider ep = new EntityProvider())
                                {
                                    IElement element = ep.FindElement(stPcReadWriteItemDataList.ItemDataList[i].ElementID);
                                    if (null != element)
                                    {
                                        IElement[] pous = element.FindDescendants(Project.Types.Pou);
                                        if (null != pous)
                                        {
                                            foreach (IElement e in pous)
                                            {
                                                IPou pou = e as IPou;
                                                if (null != pou)
                                                {
                                                    pouList.Add(pou.Name);
                                                }
                                            }
                                            // The count is the length of the descendant array, so
                                            // it exceeds pouList.Count whenever a descendant does
                                            // not cast to IPou.
                                            nPouCount = pous.Length;
                                        }
                                    }
                                }
                                // Each entry carries drive, kind, file name, POU names and count,
                                // in the field layout that the redundant controller's
                                // CheckDuplicatePou takes.
                                _stDuplicatePouData pouData = new _stDuplicatePouData();

                                pouData.lDriveType = (int)stPcReadWriteItemDataList.ItemDataList[i].DriveNo;
                                pouData.usFileType = (ushort)stPcReadWriteItemDataList.ItemDataList[i].Kind;
                                pouData.szFileName = stPcReadWriteItemDataList.ItemDataList[i].FileName;
                                pouData.pouList = pouList;
                                pouData.lPouCount = nPouCount;

                                checkTargetPouDataList.PouDataList.Add(pouData);
                            }
                        }
                    }
                }
                return uiRet;
            }
        }

        /// <summary>
        /// DuplicatePouData リストに格納する
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">対象ファイルリスト</param>
        /// <param name="checkTargetPouDataList">対象POUリスト</param>
        uint CreateDuplicatePouDataList(PcReadWriteItemDataList stPcReadWriteItemDataList, ref DuplicatePouDataList checkTargetPouDataList)
        {
            using (GXTraceIO _traceIO = GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("PLCDataOpeCommonCtrl.CreateDuplicatePouDataList()"); }))
            {
                uint uiRet = (uint)ReturnCode.Error_OK;
                _traceIO.SetResult(() => { return uiRet; });
                // Unlike the redundant variant, this variant also accepts drive 0 when the support
                // value is 4 or 5.
                int ret = GetSupportInfo(1, 26300);
                for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                {
                    if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                    {
                        if ((5 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (16 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (36 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (48 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (49 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            || (50 == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            )
                        {
                            // Example: with support value 5, a checked kind-16 item on drive 0 is
                            // added; with value 3 the same item is skipped, and only drive 4
                            // qualifies.
                            if (4 == stPcReadWriteItemDataList.ItemDataList[i].DriveNo
                                || ((4 == ret) || (5 == ret)) && 0 == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                            {
                                int nPouCount = 0;
                                List<string> pouList = new List<string>();
                                using (EntityProvider ep = new EntityProvider())
                                {
                                    IElement element = ep.FindElement(stPcReadWriteItemDataList.ItemDataList[i].ElementID);
                                    if (null != element)
                                    {
                                        IElement[] pous = element.FindDescendants(Project.Types.Pou);
                                        if (null != pous)
                                        {
                                            foreach (IElement e in pous)
                                            {
                                                IPou pou = e as IPou;
                                                if (null != pou)
                                                {
                                                    pouList.Add(pou.Name);
                                                }
                                            }
                                            nPouCount = pous.Length;
                                        }
                                    }
                                }

                                // nPouCount is widened to long for the constructor. As in the
                                // redundant variant, it is the descendant count, not the number of
                                // names.
                                checkTargetPouDataList.PouDataList.Add(new DuplicatePouData(stPcReadWriteItemDataList.ItemDataList[i].DriveNo,
                                    (ushort)stPcReadWriteItemDataList.ItemDataList[i].Kind, stPcReadWriteItemDataList.ItemDataList[i].FileName, pouList, (long)nPouCount));                                    
                            }
                        }
                    }
                }
                return uiRet;
            }
        }

        /// <summary>
        /// Returns false when no simulation controller service is provided; otherwise returns the
        /// controller's flag and discards the status output.
        /// </summary>
        public bool IsSimulation()
        {
            ServiceProvider serviceProvider = new ServiceProvider();
            ISimulationController simulationController = null;
            serviceProvider.ProvideService<ISimulationController>(out simulationController);
            if (null == simulationController)
            {
                return false;
            }

            bool bIs = false;
            int nStatus = 0;
            simulationController.IsSimulation(out bIs, out nStatus);
            return bIs;
        }

        /// <summary>
        /// 対応情報を返却する
        /// </summary>
        /// <param name="ulDocId">対応情報ID</param>
        /// <param name="ulFuncId">機種機能番号</param>
        public int GetSupportInfo(ulong ulDocId, ulong ulFuncId)
        {
            // The hardware info provider is looked up on every call and both ids are forwarded.
            // Code in this document passes document id 1 with function id 26300 or 13300 and
            // compares the integer result.
            IHWInfoProvider info;

            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out info);
            return info.GetSupportInfo(ulDocId, ulFuncId);
        }

        /// <summary>
        /// ユーザ認証(ログイン)ダイアログ表示
        /// </summary>
        public uint ShowUserAuthLogonDlgToPLC(bool bDuplexExeFlag = false , bool bForcingFlag = false)
        {
            // Error_PC_FAILED is the result when no write controller service is provided, so
            // callers handle a missing service the same way as a declined logon.
            uint uiRet = (uint)ReturnCode.Error_PC_FAILED;

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController pWriteCtrl = null;

            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out pWriteCtrl);

            if (null != pWriteCtrl)
            {
                uiRet = pWriteCtrl.ShowUserAuthLogonDlgToPLC(bDuplexExeFlag , bForcingFlag );
            }
            return uiRet;
        }

        /// <summary>
        /// An exact match against the single value UserAuthenticattionLogoneError; every other
        /// code, including Error_OK, gives false.
        /// </summary>
        public bool IsUserAuthenticattionLogoneError(uint uiErrorCode)
        {
            bool rtn = false;
            if (UserAuthenticattionLogoneError == uiErrorCode)
            {
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// At least seven words are needed to read indices 5 and 6, so a shorter array gives false.
        /// Bit 0x0080 of word 5, or bit 0x0020 or 0x0040 of word 6, gives true.
        /// </summary>
        public bool IsSupportWithoutSymbolicInfoWriteMode()
        {
            if (7 <= WorkDeviceNo99.Count())
            {
                if ((0 != (WorkDeviceNo99[5] & 0x0080))
                    || (0 != (WorkDeviceNo99[6] & 0x0020))
                    || (0 != (WorkDeviceNo99[6] & 0x0040)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives true when WorkDeviceNo107 has fewer than two words. Otherwise it gives true only
        /// when bit 0 of word 1 is clear. Example: word 1 = 3 gives false, word 1 = 2 gives true.
        /// </summary>
        public bool IsExistSymbolicInfoOnPLC()
        {
            if (2 > WorkDeviceNo107.Count())
            {
                return true;
            }
            else
            {
                if (0 == (1 & WorkDeviceNo107[1]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty WorkDeviceNo107 gives false; otherwise bit 0 of word 0 decides.
        /// IsSupportRunWriteBatch requires this bit for batch overwrite on a single system.
        /// </summary>
        public bool IsProgramAllocation3PartOnPLC()
        {
            if (1 > WorkDeviceNo107.Count())
            {
                return false;
            }
            return (1 == (1 & WorkDeviceNo107[0]));
        }

        /// <summary>
        /// This redundant counterpart tests only bit 0x0080 of word 5 of WorkDeviceNo99ForRedundant
        /// and needs at least six words.
        /// </summary>
        public bool IsSupportWithoutSymbolicInfoWriteModeForRedundant()
        {
            if (6 <= WorkDeviceNo99ForRedundant.Count())
            {
                if (0 != (WorkDeviceNo99ForRedundant[5] & 0x0080))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// ランライトバッチ書込に対応しているかどうかを判定する
        /// </summary>
        internal uint IsSupportRunWriteBatch(bool duplexFlg, ref bool bRunWriteBatchOverWrite)
        {
            bRunWriteBatchOverWrite = false;
            uint uiRet = (uint)ReturnCode.Error_OK;
            int ret = GetSupportInfo(1, 26300);
            // A support value of 4 or 5 enables batch overwrite without asking the CPU. Otherwise
            // a redundant system asks the redundant controller, and a single system needs both bit
            // 256 of WorkDeviceNo99[5] and bit 0 of WorkDeviceNo107[0].
            if ((4 == ret) || (5 == ret))
            {
                bRunWriteBatchOverWrite = true;
            }
            else
            {
                if (duplexFlg)
                {
                    IRedundantController redundantCtrl = null;
                    uiRet = CreateRedundantCtrl(ref redundantCtrl);
                    if (uiRet != (uint)ReturnCode.Error_OK || redundantCtrl == null)
                    {
                        // A failed controller creation becomes Error_PC_FAILED, and the flag stays
                        // false.
                        return (uint)ReturnCode.Error_PC_FAILED;
                    }
                    uiRet = redundantCtrl.IsRunWriteBatchRedundant(ref bRunWriteBatchOverWrite);
                }
                else
                {
                    if (CheckCpuSupportRunWriteBatch())
                    {
                        if (IsProgramAllocation3PartOnPLC())
                        {
                            bRunWriteBatchOverWrite = true;
                        }                        
                    }
                }
            }
            return uiRet;
        }
        /// <summary>
        /// DonwLoad ランライトフラグをセットする
        /// </summary>
        public void SetCPUSupportRunWriteBatch(bool bRunWriteBatchOverWrite)
        {
            // Fetches the write controller service on each call and forwards the flag.
            // CheckRunWriteCRCState calls this after every successful support check, whatever the
            // flag's value.
            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController pWriteCtrl = null;
            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out pWriteCtrl);

            pWriteCtrl.SetCPUSupportRunWriteBatch(bRunWriteBatchOverWrite);
        }
        /// <summary>
        /// DonwLoad ランライトバッチ エラー時 書込処理結果上書きに対応しているかどうかを判定する
        /// </summary>
        internal bool CheckCpuSupportRunWriteBatch()
        {
            // Tests bit 256 (0x0100) of word 5 by direct indexing, so WorkDeviceNo99 must hold at
            // least six words when this runs.
            bool bRet = false;
            if (0 != (WorkDeviceNo99[5] & 256))
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Returns false only when label allocation is requested and the support value for function
        /// 13300 is 1; every other combination returns true.
        /// </summary>
        private bool CheckCpuSupportLabelAllocation(bool bWriteGlobalLabelAllocation)
        {
            bool bRet = true;
            if (bWriteGlobalLabelAllocation)
            {
                int ret = GetSupportInfo(1, 13300);
                if (1 == ret)
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Scans every network-unit parameter element under the project root and returns true at
        /// the first one that passes all five checks. The &amp;&amp; chain evaluates left to right,
        /// so later checks run only after earlier ones pass; bSafety reaches only the last check.
        /// </summary>
        public bool IsExistSlaveUnitSetting(bool bSafety = false)
        {
            // MELSECNETのパラメータ【ネットワーク参加ユニット設定】が １つでも存在しているか
            IElement[] eleMNETArray = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);
            // When no such elements exist, the result is false and the loop is skipped.
            if (null == eleMNETArray)
            {
                return false;
            }
            bool bRet = false;
            foreach (var ele in eleMNETArray)
            {
                var pInfo = ele as IParameterInfo;
                if (null != pInfo)
                {
                    // 親タブがシステムマウントか
                    if (pInfo.GetSystemMounting()
                         && CheckModuleFuncKind(pInfo)         // ネットワークモジュールのみか
                         && CheckParameterSettingMode(pInfo)   // パラメータの設定方法が末尾設定形式か
                         && CheckSubMasterSetting(pInfo)   //コントロール、ノーマルが　子局スレーブ情報設定　しているか
                         && CheckSlaveParamDelivery(pInfo, bSafety)  //子局スレーブ情報設定が予約に設定されたスレーブがあるか
                        )
                    {
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// An exact, case-sensitive match against a fixed set of module function-kind strings; any
        /// other string, including an empty one, gives false.
        /// </summary>
        private bool CheckModuleFuncKind(IParameterInfo paramInfo)
        {
            bool bRet = false;
            string strRet = "";
            strRet = paramInfo.GetModuleFuncKindStr();
            if ("RJ71GN11Master" == strRet || "RJ71GN11SubMaster" == strRet || "RJ71GN11OpticalMaster" == strRet
             || "RD78GMaster" == strRet || "RD78GHMaster" == strRet || "RD78G(S)Master" == strRet
             || "FX5SSCGMaster" == strRet || "TSNPlusTSNMaster" == strRet || "LD78G(S)Master" == strRet
             || "RJ71GN11OpticalMaster" == strRet || "RM2CPUNGNMaster" == strRet
                )
            {
                bRet = true;
            }

            return bRet;
        }

        private bool CheckSlaveParamDelivery(IParameterInfo paramInfo, bool bSafety = false)
        {
            IGCParam_IntermediateParam interPrm = null;
            paramInfo.GetParameterData(NID.MNET_Composition_Setting, out interPrm);
            if (null == interPrm)
            {
                return false;
            }

            // The list size and entries are read through the composition interface reached by this
            // cast.
            IGCParam_IntermediateParam_NetCComposition _inter =  interPrm as IGCParam_IntermediateParam_NetCComposition;

            // A size of 0 skips the loop and returns false.
            uint UnitInfo2Size = 0;
            _inter.GetNetCCompositionListSize(ref UnitInfo2Size);

            bool bRet = false;
            for (uint i = 0; i < UnitInfo2Size; i++)
            {
                ST_PARAM_NETCCOMPOSITION slaveInfo = new ST_PARAM_NETCCOMPOSITION();
                _inter.GetNetCCompositionAt(ref slaveInfo, i);
                // True at the first entry whose dwSlaveParamDelivery is 1 and whose safety kind
                // equals bSafety. Example: with bSafety false, only entries whose IsTSNSafety() is
                // false can match.
                if (1 == slaveInfo.dwSlaveParamDelivery && bSafety == slaveInfo.IsTSNSafety())   // 対象情報を取得した後に、スレーブ側の設定をチェックする
                {
                    bRet = true;
                    break;
                }
            }

            return bRet;
        }
        /// <summary>
        /// Returns true only when every unit that uses the remote password maps to a set bit in
        /// WorkDeviceNo99. A unit the parameter data cannot map shows one message, sets error code
        /// 50 and stops the loop at once. Units whose bit is clear are collected into a
        /// comma-separated name list and reported in a second message, also with code 50.
        /// </summary>
        private bool CheckCpuFunctionBit_RemotePassword()
        {
            bool ret = true;
            //遠隔パスワード機能 情報取得
            List<uint> listUnitId = new List<uint>();
            GetUnitIdentifierOfRemotePassWord(ref listUnitId);

            IParameterData paramData;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IParameterData>(out paramData);

            // ツリー中の プロジェクト 系列機種情報を取得 
            IElement[] eleProjectArray = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Project.Types.Project);
            // The series is taken from the first project element found and selects the mapping
            // used by GetRemotePasswordSupportInfo.
            int nSeries = ((IProject)eleProjectArray[0]).PCSeries;

            string specificName = "";
            foreach (var item in listUnitId)
            {
                int iIndex, bit;
                uint UiiSbn;
                string sSpecificName;
                if (false == paramData.GetRemotePasswordSupportInfo(nSeries, item, out iIndex, out bit, out UiiSbn, out sSpecificName))
                {
                    ShowMessage(GetString(GXW3StringID.String_MSG_3000317));
                    SetErrorCodeOpenIF(50);
                    ret = false;
                    // The name list is cleared so that the second message below is not also shown
                    // after this one.
                    specificName = "";
                    break;
                }

                // Example: iIndex 3, bit 0x10 and word 3 = 0x0F give 0, so this unit's name is
                // appended; a second such unit makes the list "first,second".
                if (0 == (WorkDeviceNo99[iIndex] & bit))
                {
                    ret = false;
                    if (0 != specificName.Length)
                    {
                        specificName += "," ;
                    }
                    specificName += sSpecificName;
                }
            }
            // 対応していないサービス局番がある場合は対象ユニット名も表示する
            if (false == ret && (false == string.IsNullOrEmpty(specificName)))
            {
                // The format string receives the comma-joined unit names as its only argument.
                string strMessage = string.Format(GetString(GXW3StringID.String_Q_3000296), specificName);

                ShowMessage(strMessage);
                SetErrorCodeOpenIF(50);
            }

            return ret;
        }

        /// <summary>
        /// Adds one tree item for each slave-unit parameter kind that has a slave setting: the
        /// standard kind, plus the safety kind in a safety project. The controller's slave-unit
        /// list is cleared first in remote-operation or memory-card write mode. The method always
        /// returns true.
        /// </summary>
        internal virtual bool GetFileTreeItemCCIENexusSetting(List<FileTreeItemData> list)
        {
            DateTime AccessDate = new DateTime();
            // ファイル名, ファイル種別 の ユニーク dictionary 
            Dictionary<bool, PcReadWriteItemDataKey> targetFileDic = new Dictionary<bool, PcReadWriteItemDataKey>();
            // The bool key is the bSafety argument for IsExistSlaveUnitSetting and for the
            // delegate: false is the standard entry and true the safety entry.
            targetFileDic.Add(false, new PcReadWriteItemDataKey(GetString(GXW3StringID.String_BUTTON_SLAVEUNIT_PARAM), TreeItemKind.SlaveUnitParameter));
            if (IsSafetyProject())
            {
                targetFileDic.Add(true, new PcReadWriteItemDataKey(GetString(GXW3StringID.String_BUTTON_SLAVEUNIT_PARAM_SAFETY), TreeItemKind.SafetySlaveUnitParameter));
            }
            ServiceProvider serviceProvider = new ServiceProvider();
            // The controller for the current mode clears its slave-unit list before the loop;
            // other tab modes clear nothing.
            if (tabMode.RemoteOpe == m_TabMode)
            {
                IPLCDataOperationWriteController pWriteCtrl = null;
                serviceProvider.ProvideService<IPLCDataOperationWriteController>(out pWriteCtrl);
                if (null != pWriteCtrl)
                {
                    pWriteCtrl.ClearSlaveUnitItemDataList();
                }
            }
            else if (tabMode.MemCardWrite == m_TabMode)
            {
                IPLCDataOperationMemCardWriteController pWriteCtrl = null;
                serviceProvider.ProvideService<IPLCDataOperationMemCardWriteController>(out pWriteCtrl);
                if (null != pWriteCtrl)
                {
                    pWriteCtrl.ClearSlaveUnitItemDataList();
                }
            }
            foreach (var item in targetFileDic)
            {
                // In remote-operation mode the delegate is told false for this key even though no
                // item is added; in other modes the entry is skipped without a call.
                if (!IsExistSlaveUnitSetting(item.Key))
                {
                    // ファイル情報は設定しない プロトコルのみ
                    if (tabMode.RemoteOpe == m_TabMode)
                    {
                        m_SetExistSlvPrmDelegate(false, item.Key, (int)SlvCuonnectIndex.CC_IEFB);
                    }
                    continue;
                }

                // The item uses a default DateTime converted to local time, zero for the two
                // numeric fields after the name, and the CC_IEFB connection index.
                list.Add(new FileTreeItemData(false, item.Value.kind, item.Value.fileName, 0, 0,
                    (uint)SlvCuonnectIndex.CC_IEFB, "", 0, AccessDate.ToLocalTime(), true));
                if (tabMode.RemoteOpe == m_TabMode)
                {
                    // In remote-operation mode the delegate receives true with the same key and
                    // index as the item just added.
                    m_SetExistSlvPrmDelegate(true, item.Key, (int)SlvCuonnectIndex.CC_IEFB);
                }
            }
            return true;
        }
    }
}
