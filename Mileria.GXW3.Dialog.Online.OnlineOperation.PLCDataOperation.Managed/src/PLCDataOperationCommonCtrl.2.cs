/*
 * Extends the PLC data operation control with the memory-arrangement check run before a PLC write,
 * plus memory card read and write, the memory card password call, and the pre-checks run before
 * PLC write and delete. The arrangement check, card read and card write paths first store the item
 * list in the user entity element of type OnlineOperationPLCDataOperation. They then obtain a
 * controller from ServiceProvider, give it a window handle and call it, returning
 * PLCDataOperationErrorCode values. PLCWriteArrangeCheck builds an area bit mask from checked
 * items and compares controller-reported sizes with requested capacities. It then refuses, or
 * prompts through MemoryArrangeConfirm, deletes files via PrepareCheckPLCDelete and rearranges
 * drive memory. Shared state used here includes m_PcReadWriteDlg,
 * m_lpiPlcDataOperationWriteController and the per-drive m_bSourceDataSame flags.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
    using Mileria.GXW3.Controller.Project.Managed.DataOperation;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Types = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
    using DlgInfoTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;

    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation, IDialog, IDisposable
    {
        #region private methods
        /// <summary>プロジェクト同時書込みにおけるメモリの書き込み可否状態を判定する。</summary>
        /// <param name="stPcReadWriteItemDataList">読み出し対象リスト</param>
        /// <param name="selectMemoryCapacityArrayDtl">メモリ容量情報 配列</param>
        /// <returns >0：正常, 1：エラー, 2：キャンセル</returns>
        internal uint PLCWriteArrangeCheck(PcReadWriteItemDataList stPcReadWriteItemDataList, MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl, IntPtr Handle)
        {
            // Reaching the final return always yields SUCCESS, because uiResult is only reassigned
            // from PLCDelete and any non-SUCCESS value there returns at once; a null element
            // lookup therefore also ends as SUCCESS.
            uint uiResult = (uint)PLCDataOperationErrorCode.SUCCESS;
            uint iRet = 1;
            // Filled by PLCDriveDeleteFileGet; zero skips the whole deletion step, and only the
            // list restore and memory rearrangement run.
            int iDriveChange = 0;
            // Receives the bRemoteStopOn output of PrepareCheckPLCDelete.
            bool bCancelFile = false;
            // Holds bits 256, 512 and 1024 for PLC-drive areas whose second size entry is below
            // the request; these bits lead to the yes/no deletion prompt, while iDataIndex bits
            // lead to a refusal.
            int iDriveDelete = 0;
            // A separate List holding the same item references, so clearing the original list at
            // the end of the delete branch leaves this copy intact for restoring the write list.
            List<PcReadWriteItemData> saveList = new List<PcReadWriteItemData>();
            try
            {
                // A null result skips everything and returns SUCCESS; an empty array would throw
                // on the [0] access and end in the catch as SYSTEM_ERROR.
                IElement[] iElement = new EntityProvider().FindRoot("User").FindDescendants(Types.OnlineOperationPLCDataOperation);
                if (iElement != null)
                {
                    // A driveSeq of 4 or 5 makes items with DriveNo 0 count as PLC-drive items
                    // when the mask is built below.
                    int driveSeq = GetSupportInfo((uint)IOSupportedFunctionID.PLC_DRIVE, 0x66bc);
                    IOnlineOperationPLCDataOperation operation = iElement[0] as IOnlineOperationPLCDataOperation;
                    // Stored before the checks; the delete branch reads this write information
                    // back and the saved order is written again afterwards.
                    operation.SetPlcWriteInformation(stPcReadWriteItemDataList);
                    for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                    {
                        saveList.Add(stPcReadWriteItemDataList.ItemDataList[i]);
                    }
                   
                    //----------------------------------
                    // PLC書込みアレンジ要求判定要求
                    //----------------------------------
                    ServiceProvider manager = new ServiceProvider();
                    IPLCDataOperationWriteController lpiPlcDataOperationWriteController = null;
                    manager.ProvideService(out lpiPlcDataOperationWriteController);
                    // Without a write controller the check ends with SYSTEM_ERROR before any bit
                    // is collected or any area size is requested.
                    if (lpiPlcDataOperationWriteController == null)
                    {
                        return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
                    }
                    lpiPlcDataOperationWriteController.SetHWND(Handle);

                    // Area request mask: bits 1, 2, 4 and 8 for the user drive, and 256, 512, 1024
                    // and DZDEF_SECT_COMMENT_MEM for the PLC drive. Example: a checked PROGRAM
                    // item on the user drive plus a checked LABEL item on the PLC drive give
                    // 1|2|DZDEF_SECT_COMMENT_MEM.
                    int iCheckData = 0;
                    // Sized by DZDEF_AREA_DATA_COUNT and read later in pairs at indexes 1/2, 4/5,
                    // 7/8, 10/11 for the user-drive bits and 13/14, 16/17, 19/20, 22/23 for the
                    // PLC-drive bits; the values come from what PLCWriteAreaCheck writes into this
                    // array.
                    int[] plcMemorySize = new int[DZDEF_AREA_DATA_COUNT];

                    for (int num = 0; num < stPcReadWriteItemDataList.ItemDataList.Count; num++)
                    {
                        // Unchecked items add no bits, so an all-unchecked list leaves the mask at
                        // 0, no area is compared and the method returns SUCCESS.
                        if (stPcReadWriteItemDataList.ItemDataList[num].Cheked)
                        {
                            // User-drive items: program, monitor and initial program each request
                            // two areas (bits 1 and 2), labels and device initial values bit 8,
                            // and every other kind bit 4.
                            if ((uint)DriveNoType.DZDEF_USR_DATA_USER == stPcReadWriteItemDataList.ItemDataList[num].DriveNo)
                            {
                                if (((int)StreamType.PROGRAM == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.MONITOR == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.INIT_PROGRAM == stPcReadWriteItemDataList.ItemDataList[num].Kind))
                                {
                                    iCheckData |= 1;
                                    iCheckData |= 2;
                                }
                                else if (((int)StreamType.LABEL == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.DEVICE_INITIAL == stPcReadWriteItemDataList.ItemDataList[num].Kind))
                                {
                                    iCheckData |= 8;
                                }
                                else
                                {
                                    iCheckData |= 4;
                                }

                            }
                            // PLC-drive items, or drive-0 items when driveSeq is 4 or 5, follow
                            // the same split of kinds but set the high bits.
                            if ((uint)DriveNoType.DZDEF_USR_DATA_PLC == stPcReadWriteItemDataList.ItemDataList[num].DriveNo ||
                                ((driveSeq == 4 || driveSeq == 5) && stPcReadWriteItemDataList.ItemDataList[num].DriveNo == 0u))
                            {
                                if (((int)StreamType.PROGRAM == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.MONITOR == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.INIT_PROGRAM == stPcReadWriteItemDataList.ItemDataList[num].Kind))
                                {
                                    iCheckData |= 256;
                                    iCheckData |= 512;
                                }
                                else if (((int)StreamType.LABEL == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.DEVICE_INITIAL == stPcReadWriteItemDataList.ItemDataList[num].Kind) ||
                                    ((int)StreamType.INIT_PROGRAM == stPcReadWriteItemDataList.ItemDataList[num].Kind))
                                {
                                    // コメント,ヒストリメモリ
                                    iCheckData |= DZDEF_SECT_COMMENT_MEM;
                                }
                                else
                                {
                                    iCheckData |= 1024;
                                }
                            }
                        }
                    }

                    long selectMemorySize = 0;
                    int iDataIndex = 0;
                    // A non-SUCCESS code from the area check is returned unchanged, before any
                    // size comparison or message.
                    iRet = (uint)lpiPlcDataOperationWriteController.PLCWriteAreaCheck(iCheckData, plcMemorySize);
                    if (iRet != (uint)PLCDataOperationErrorCode.SUCCESS)
                    {
                        return iRet;
                    }
                    // Each requested area is compared twice against its requested byte count from
                    // selectMemoryCapacityArrayDtl; for the user-drive bits a shortage in either
                    // entry refuses the area. Example: request 3000, plcMemorySize[1] 4000 and
                    // plcMemorySize[2] 2500 give iDataIndex |= 1.
                    if (1 == (iCheckData & 1))
                    {
                        long uiDivisor = plcMemorySize[1];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.PROGRAM_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 1;
                        }
                        else if (plcMemorySize[2] < selectMemorySize)
                        {
                            iDataIndex |= 1;
                        }                        
                    }
                    // Assembly heap request against entries 4 and 5; a shortage in either sets bit
                    // 2 in iDataIndex.
                    if (2 == (iCheckData & 2))
                    {
                        long uiDivisor = plcMemorySize[4];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.ASSEMBLY_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 2;
                        }
                        else if (plcMemorySize[5] < selectMemorySize)
                        {
                            iDataIndex |= 2;
                        }
                        
                    }
                    // File heap request against entries 7 and 8; a shortage in either sets bit 4
                    // in iDataIndex.
                    if (4 == (iCheckData & 4))
                    {

                        long uiDivisor = plcMemorySize[7];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.FILE_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 4;
                        }
                        else if (plcMemorySize[8] < selectMemorySize)
                        {
                            iDataIndex |= 4;
                        }
                        
                    }
                    // Label heap request against entries 10 and 11; a shortage in either sets bit
                    // 8 in iDataIndex.
                    if (8 == (iCheckData & 8))
                    {
                        long uiDivisor = plcMemorySize[10];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.LABEL_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 8;
                        }
                        else if (plcMemorySize[11] < selectMemorySize)
                        {
                            iDataIndex |= 8;
                        }
                        
                    }
                    // For this PLC-drive area a shortage in the first entry still refuses, but a
                    // shortage only in the second sets iDriveDelete. Example: request 3000,
                    // plcMemorySize[13] 5000 and plcMemorySize[14] 2000 give iDriveDelete |= 256
                    // and a later deletion prompt.
                    if (256 == (iCheckData & 256))
                    {
                        long uiDivisor = plcMemorySize[13];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.DRIVE3_PROGRAM_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 256;
                        }
                        else if (plcMemorySize[14] < selectMemorySize)
                        {
                            iDriveDelete |= 256;
                        }
                        
                    }
                    // Same two-level rule for bit 512 against entries 16 and 17.
                    if (512 == (iCheckData & 512))
                    {
                        long uiDivisor = plcMemorySize[16];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.DRIVE3_ASSEMBLY_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 512;
                        }
                        else if (plcMemorySize[17] < selectMemorySize)
                        {
                            iDriveDelete |= 512;
                        }
                        
                    }
                    // Same two-level rule for bit 1024 against entries 19 and 20.
                    if (1024 == (iCheckData & 1024))
                    {
                        long uiDivisor = plcMemorySize[19];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.DRIVE3_FILE_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= 1024;
                        }
                        else if (plcMemorySize[20] < selectMemorySize)
                        {
                            iDriveDelete |= 1024;
                        }                       
                    }
                    // Unlike the other PLC-drive areas, a shortage in either entry for
                    // DZDEF_SECT_COMMENT_MEM goes to iDataIndex, so this area never leads to the
                    // deletion prompt.
                    if (DZDEF_SECT_COMMENT_MEM == (iCheckData & DZDEF_SECT_COMMENT_MEM))
                    {
                        long uiDivisor = plcMemorySize[22];
                        selectMemorySize = selectMemoryCapacityArrayDtl[(int)HeapArea.DRIVE3_DATA_HEAP_SECTOR].RequestCapacityByte;
                        if (uiDivisor < selectMemorySize)
                        {
                            iDataIndex |= DZDEF_SECT_COMMENT_MEM;
                        }
                        else if (plcMemorySize[23] < selectMemorySize)
                        {
                            iDataIndex |= DZDEF_SECT_COMMENT_MEM;
                        }                        
                    }

                    // No shortage in any requested area: no message is shown and nothing on the
                    // PLC is changed.
                    if (0 == iDataIndex && 0 == iDriveDelete)
                    {
                        return (uint)PLCDataOperationErrorCode.SUCCESS;
                    }

                    // 容量配置ダイアログのチェック結果が残っている場合は警告ダイアログ表示
                    if (0 != iDataIndex)
                    {
                        // Refusal takes priority: when iDataIndex has any bit, deletion is not
                        // offered even if iDriveDelete is also set, and the caller gets
                        // SYSTEM_ERROR after the OK message listing only the refused areas.
                        string szMessageData = GetString(GXW3StringID.PLEASE_CHANGE_PLC_MEMORY_CONFIGURATION);
                        MemoryArrangeConfirm(szMessageData, iDataIndex, MessageBoxButtons.OK);
                        return ((uint)PLCDataOperationErrorCode.SYSTEM_ERROR);
                    }
                    // 不要なところを削除する
                    if (0 != iDriveDelete)
                    {
                        string szMessageData = GetString(GXW3StringID.YN_PLC_AREA_DELETE);
                        // 空き容量が不足しているエリアがあった場合、削除しますか
                        DialogResult result = MemoryArrangeConfirm(szMessageData, iDriveDelete, MessageBoxButtons.YesNo);
                        // Answering No cancels before anything is deleted, the list is restored or
                        // memory is rearranged.
                        if (DialogResult.No == result)
                        {
                            return ((uint)PLCDataOperationErrorCode.USER_CANCELED_ERROR);
                        }

                        //----------------------------------
                        // PLC削除リスト取得要求
                        //----------------------------------
                        iRet = lpiPlcDataOperationWriteController.PLCDriveDeleteFileGet(iDriveDelete, out iDriveChange);
                        // The deletion-list request covers only the iDriveDelete areas; its
                        // failure code is returned unchanged and the remaining steps are skipped.
                        if (iRet != (uint)PLCDataOperationErrorCode.SUCCESS)
                        {
                            return iRet;
                        }

                        // 削除リストに存在しないファイルは書込対象から外す。
                        if (0 != iDriveChange)
                        {
                            // The stored write list is read back and also registered as the read
                            // information before the delete controller is obtained and the
                            // pre-check runs on it.
                            operation.GetPlcWriteInformation(out stPcReadWriteItemDataList);
                            operation.SetPlcReadInformation(stPcReadWriteItemDataList);

                            IPLCDataOperationDeleteController deleteCtrl = null;
                            manager.ProvideService(out deleteCtrl);
                            if (deleteCtrl == null)
                            {
                                // Without a delete controller the method ends with SYSTEM_ERROR;
                                // the write list has not been restored at that point.
                                return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
                            }
                            deleteCtrl.SetHWND(Handle);

                            bool bCancel = false;
                            bool bCheckSkip = false;
                            // The pre-check may remote-run a stopped CPU and sets bCancel when the
                            // user declines or a zero-size program is listed; a false result only
                            // skips PLCDelete, and the flow still restores the list and rearranges
                            // memory.
                            bCheckSkip = PrepareCheckPLCDelete(ref lpiPlcDataOperationWriteController, stPcReadWriteItemDataList, ref bCancelFile, ref bCancel);
                            if (bCancel)
                            {
                                return (uint)PLCDataOperationErrorCode.USER_CANCELED_ERROR;
                            }

                            if (bCheckSkip)
                            {
                                // A non-SUCCESS delete result is returned as is, so the list
                                // restore and memory rearrangement are not done.
                                uiResult = deleteCtrl.PLCDelete();
                                if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
                                {
                                    return uiResult;
                                }
                            }

                        }
                        // Restores the item set captured before any change; the list cleared here
                        // is the one now referenced by stPcReadWriteItemDataList, not saveList, so
                        // the saved items survive.
                        stPcReadWriteItemDataList.ItemDataList.Clear();
                        stPcReadWriteItemDataList.ItemDataList = saveList;
                        operation.SetPlcWriteInformation(stPcReadWriteItemDataList);

                        //----------------------------------
                        // PLCメモリアレンジ要求
                        //----------------------------------
                        iRet = lpiPlcDataOperationWriteController.PLCDriveMemoryArrange(iDriveDelete);
                        // Rearrangement is requested only for the deletion bits; its failure code
                        // is returned unchanged, otherwise the method falls through to SUCCESS.
                        if (iRet != (uint)PLCDataOperationErrorCode.SUCCESS)
                        {
                            return iRet;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the sequence, such as a failed cast or index, is shown as a
                // message and reported as SYSTEM_ERROR.
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                return ((uint)PLCDataOperationErrorCode.SYSTEM_ERROR);
            }
            return uiResult;
        }

        /// <summary>メモリカード読み出し</summary>
        /// <param name="stPcReadWriteItemDataList">読み出し対象リスト</param>
        /// <returns >0：正常, 1：エラー, 2：キャンセル</returns>
        public uint MemCardRead(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szMemCardDataFolderPass)
        {
            // Stays 1 when the element lookup returns null; whatever this holds at exit is also
            // what the finally block hands to SetPLCReadingFlg.
            uint uiRet = 1;
            // The same identifier goes to SuspendRequest and ResumeRequest so the suspension and
            // resumption refer to one function.
            string functionId = "Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework";
            Mileria.GXW3.ServiceBus.Managed.BackgroundScheduler manager = new Mileria.GXW3.ServiceBus.Managed.BackgroundScheduler();
            try
            {
                // A null result skips the read and the method returns 1.
                IElement[] iElememt = new EntityProvider().FindRoot("User").FindDescendants(Types.OnlineOperationPLCDataOperation);
                if (iElememt != null)
                {
                    ((IOnlineOperationPLCDataOperation)(iElememt[0])).SetPlcReadInformation(stPcReadWriteItemDataList);

                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationMemCardReadController lpiPlcDataOperationMemCardReadController = null;
                    serviceProvider.ProvideService(out lpiPlcDataOperationMemCardReadController);
                    if (lpiPlcDataOperationMemCardReadController == null)
                    {
                        return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
                    }
                    lpiPlcDataOperationMemCardReadController.SetTargetFolder(szMemCardDataFolderPass);

                    // ログプロジェクト読込みの場合
                    if (m_PcReadWriteDlg.MainframeHandle != (IntPtr)0 &&
                        m_PcReadWriteDlg.RecLogProjectReadFlag)
                    {
                        // For a log project read with a non-zero mainframe handle, the controller
                        // gets that handle and progress display is hidden; otherwise the caller's
                        // handle is used with normal progress.
                        lpiPlcDataOperationMemCardReadController.SetHWND(m_PcReadWriteDlg.MainframeHandle);
                        lpiPlcDataOperationMemCardReadController.SetProgressHiddenMode(true);
                    }
                    else
                    {
                        lpiPlcDataOperationMemCardReadController.SetHWND(Handle);
                    }

                    // PLC R/W中を発生させる為、監視下イベントが発生して入り込まないように
                    // 無条件に一時停止を行う。(Suspendはネストするので)
                    manager.SuspendRequest(functionId);
                    // The reading flag is raised just before the read and lowered in finally
                    // together with the read result.
                    SetPLCReadingFlg(true, true, (uint)PLCDataOperationErrorCode.SUCCESS);
                    uiRet = lpiPlcDataOperationMemCardReadController.MemCardRead();
                    // The dialog is reactivated once the controller returns, whatever the result.
                    m_PcReadWriteDlg.Activate();
                    // ログプロジェクト読込みの場合
                    if (m_PcReadWriteDlg.RecLogProjectReadFlag)
                    {
                        // Hidden progress mode is switched back off after a log project read; this
                        // step does not run when MemCardRead throws.
                        lpiPlcDataOperationMemCardReadController.SetProgressHiddenMode(false);
                    }
                }
            }
            catch (Exception ex)
            {
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                uiRet = (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            }
            finally
            {
                // Runs on every exit, including the null-controller return and exceptions, so the
                // reading flag is cleared, the scheduler is resumed and m_LabelInitialDataList is
                // released each time.
                SetPLCReadingFlg(false, true, uiRet);
                manager.ResumeRequest(functionId);
                if (m_LabelInitialDataList != null)
                {
                    m_LabelInitialDataList.Clear();
                    m_LabelInitialDataList = null;
                }
            }
            return uiRet;
        }


        /// <summary>メモリカード書き込み</summary>
        /// <param name="stPcReadWriteItemDataList">読み出し対象リスト</param>
        /// <returns >0：正常, 1：エラー, 2：キャンセル</returns>
        internal uint MemCardWrite(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szMemCardDataFolderPass)
        {
            // Starts as SYSTEM_ERROR, which the caller receives when the element is missing or the
            // pre-check returns false without cancelling.
            uint uiRet = (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            bool bCheckSkip = false;
            bool bCancel = false;
            try
            {
                EntityProvider ep = new EntityProvider();

                IElement[] iElememt = ep.FindRoot("User").FindDescendants(Types.OnlineOperationPLCDataOperation);
                if (iElememt != null)
                {
                    ((IOnlineOperationPLCDataOperation)(iElememt[0])).SetPlcWriteInformation(stPcReadWriteItemDataList);

                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationMemCardWriteController lpiPlcDataOperationMemCardWriteController = null;
                    serviceProvider.ProvideService(out lpiPlcDataOperationMemCardWriteController);
                    if (lpiPlcDataOperationMemCardWriteController == null)
                    {
                        return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
                    }
                    lpiPlcDataOperationMemCardWriteController.SetHWND(Handle);

                    // プロジェクト同時書込み可能判定処理
                    //   一括変換フラグ(初期値:true)
                    //   一括変換オプション機能の現状（true:選択可能,false:選択不可）
                    IElement pElement =
                        ep.FindRoot("Project").FindFirstDescendant(DlgInfoTypes.OnlineOperationDlgInfo);
                    // When no OnlineOperationDlgInfo element is found, this call on a null
                    // reference throws and the catch returns SYSTEM_ERROR.
                    bool bAllConvertFlag = ((IOnlineOperationDlgInfo)pElement).GetPLCWriteConvertAllFlag();

                    // A cancel from the pre-check returns USER_CANCELED_ERROR; a false result
                    // without cancel skips the write and returns SYSTEM_ERROR.
                    bCheckSkip = PrepareCheckMemCardWrite(stPcReadWriteItemDataList, ref bCancel, bAllConvertFlag);
                    if (bCancel)
                    {
                        return ((uint)PLCDataOperationErrorCode.USER_CANCELED_ERROR);
                    }
                    if (bCheckSkip)
                    {
                        // The target folder is set only when the write actually proceeds.
                        lpiPlcDataOperationMemCardWriteController.SetTargetFolder(szMemCardDataFolderPass);
                        uiRet = lpiPlcDataOperationMemCardWriteController.MemCardWrite();

                        m_PcReadWriteDlg.Activate();
                        // SKIP_NOT_SUPPORTED_ERROR from the write is reported to the caller as
                        // SUCCESS; every other code is returned as received.
                        if ((uint)PLCDataOperationErrorCode.SKIP_NOT_SUPPORTED_ERROR == uiRet)
                        {
                            uiRet = (uint)PLCDataOperationErrorCode.SUCCESS;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            }
            return uiRet;
        }

        /// <summary>メモリカード対応の管理者機能を呼び出す上での前処理</summary>
        /// <param name="szMemCardDataFolderPass">対象フォルダパス</param>
        /// <returns >0：正常, 1：エラー, 2：キャンセル</returns>
        internal uint AdministerMemCardFilePassword(string szMemCardDataFolderPass)
        {
            ServiceProvider serviceProvider = new ServiceProvider();
            ISecurityController lpiSecurityController = null;

            serviceProvider.ProvideService(out lpiSecurityController);

            if (lpiSecurityController == null)
            {
                return (uint)PLCDataOperationErrorCode.SYSTEM_ERROR;
            }

            // The security controller's result is returned unchanged; only a missing controller is
            // mapped here, to SYSTEM_ERROR.
            return (lpiSecurityController.AdministerMemCardFilePassword(szMemCardDataFolderPass));
        }

        /// <summary>メモリカード書込み可能判定処理</summary>
        /// <param name="stPcReadWriteItemDataList">表示アイテムリスト</param>
        /// <param name="bCancel">TRUE：処理継続を中止 </param>
        /// <param name="bAllConvertFlag">一括変換フラグ(初期値:true)</param>
        /// <returns>true：スキップ, false：スキップしない</returns>
        internal bool PrepareCheckMemCardWrite(PcReadWriteItemDataList stPcReadWriteItemDataList, ref bool bCancel, bool bAllConvertFlag)
        {
            // True is returned both when the write may proceed and when it is cancelled, so
            // callers must test bCancel before the result, as MemCardWrite does.
            bCancel = false;
            bool bLabelDataExist = false;
            bool bLogConvert = false;
            bool bPmCheck = false;
            bool bSymbolMode = false;
            bool bCheckDefaultPassword = false;
            bool bProgramRestore = false;
            // One pass over all items gathers every flag; the checked state matters for each flag
            // except bPmCheck.
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked && ((int)StreamType.UNIT_LABEL == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                {
                    bLabelDataExist = true;
                }

                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked && ((int)StreamType.RESTORE == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                {
                    bProgramRestore = true;
                }

                //パフォーマンスチェック
                if ((int)StreamType.COMMENT == stPcReadWriteItemDataList.ItemDataList[i].Kind
                    || (int)StreamType.PROGRAM == stPcReadWriteItemDataList.ItemDataList[i].Kind
                    || (int)StreamType.MONITOR == stPcReadWriteItemDataList.ItemDataList[i].Kind
                    || (int)StreamType.INIT_PROGRAM == stPcReadWriteItemDataList.ItemDataList[i].Kind
                    || (int)StreamType.RESTORE == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                {
                    // Set for these kinds whether or not the item is checked, so a listed but
                    // unchecked program still triggers the unit-label compile check.
                    bPmCheck = true;
                }


                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked && ((int)StreamType.LOG_CONV == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                {
                    bLogConvert = true;
                }
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked && ((int)StreamType.SYMBOLIC_INFORMATION == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                {
                    bSymbolMode = true;
                }
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    if ((int)StreamType.PROGRAM == stPcReadWriteItemDataList.ItemDataList[i].Kind || 
                         (int)StreamType.SETTING == stPcReadWriteItemDataList.ItemDataList[i].Kind || 
                         (int)StreamType.MONITOR == stPcReadWriteItemDataList.ItemDataList[i].Kind || 
                         (int)StreamType.GLOBAL_DEVICE == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.INIT_PROGRAM == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.ONLINE_OPTION_COMMON == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.RESTORE == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.DEVICE_INITIAL_BEFORE_START_UP == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.SYSTEM_OPTION_BEFORE_START_UP == stPcReadWriteItemDataList.ItemDataList[i].Kind || 
                         (int)StreamType.COMMENT == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.FIRMWARE == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.DEVICE_INITIAL == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                         (int)StreamType.LABEL == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        // Any checked item of these kinds selects the full security check below; a
                        // list without one gets the untargeted-file check instead.
                        bCheckDefaultPassword = true;
                    }
                }
            }

            // Checks run in a fixed order: link direct device setting, label compile state, remote
            // password identifier, label restore confirmation, then security; the first failure
            // cancels and the later checks are not run.
            if (bLogConvert)
            {

                if (!CheckLinkDirectDeviceSetting())
                {
                    bCancel = true;
                    return true;
                }
            }
            if (bPmCheck)
            {
                // The compile check runs only when bPmCheck is set; an uncompiled state shows a
                // message and cancels.
                if (!checkUnitLabelCompiled())
                {
                    ShowMessage(GXW3StringID.ONLINE_OPERATION_CANCEL_LABEL_COMPILE, null);
                    bCancel = true;
                    return true;
                }
            }
            // 管理者機能でのバージョンのチェックを行います
            if (bSymbolMode && !CheckUnitIdentifierOfRemotePassword_MemCardWrite())
            {
                // Reached only when symbolic information is checked, because the && skips the
                // identifier check otherwise; a failed check cancels without a message from this
                // method.
                bCancel = true;
                return true;
            }
            if (bLabelDataExist)
            {
                // Label data can go with a program restore only after the user confirms with Yes;
                // without a restore item the write is cancelled with a message.
                if (bProgramRestore)
                {
                    string szMessage = GetString(GXW3StringID.PROGRAM_RESTORE_EXECUTION);
                    if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(szMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        bCancel = true;
                        return true;
                    }
                }
                else
                {
                    ShowMessage(GXW3StringID.CONFIRM_CONVERT_AT_READ, null);
                    bCancel = true;
                    return true;
                }
            }
            if (bCheckDefaultPassword)
            {
                bool bCheckSkip = false;
                // m_PcReadWriteDlg must be a MemCardOperationDlg here; any other dialog type
                // throws InvalidCastException.
                MemCardOperationDlg memCardDlg = (MemCardOperationDlg)m_PcReadWriteDlg;
                // The security check sets bCancel through its out argument; a false result returns
                // false, so MemCardWrite skips the write and, unless bCancel was set, returns
                // SYSTEM_ERROR.
                if (!m_lpiPlcDataOperationWriteController.CheckSecurityInfoWrite(0, memCardDlg.szMemCardDataFolderPass, true, out bCancel, out bCheckSkip))
                {
                    return false;
                }

            }
            else
            {
                bool bCheckSkip = false;
                MemCardOperationDlg memCardDlg = (MemCardOperationDlg)m_PcReadWriteDlg;
                // Same return handling as the full check; the skip flag from the out argument is
                // not passed back to the caller.
                if (!m_lpiPlcDataOperationWriteController.CheckSecurityInfoUntargetFileWrite(0, memCardDlg.szMemCardDataFolderPass, true, out bCancel, out bCheckSkip))
                {
                    return false;
                }

            }
            return true;

        }
        /// <summary>容量が不足しているエリアを付加した確認メッセージを表示する</summary>
        /// <param name="szData">表示メッセージ</param>
        /// <param name="iDriveSecter">容量が不足しているエリア</param>
        /// <param name="buttons">表示ボタン</param>
        /// <returns>選択結果</returns>

        internal DialogResult MemoryArrangeConfirm(string szData, int iDriveSecter, System.Windows.Forms.MessageBoxButtons buttons)
        {
            String formatString;
            String szDriveString;
            String szArea;
            String szDriveFile;

            String szDriveLow;
            String szDriveCard;
            String szDriveRom;
            String szDriveComment;
            // All area and drive texts are loaded up front; only those whose bits are set end up
            // in the message.
            szArea = GetString(GXW3StringID.DRIVE_AREA);
            szDriveCard = GetString(GXW3StringID.DRIVE_CARD);
            szDriveLow = GetString(GXW3StringID.LOW);
            szDriveRom = GetString(GXW3StringID.DRIVE_ROM);
            szDriveFile = GetString(GXW3StringID.DRIVE_FILE);
            szDriveComment = GetString(GXW3StringID.DRIVE_COMMENT);
            formatString = GetString(GXW3StringID.AREA_CAPACITY_DRIVE);
            // Each set bit appends formatString filled with a drive text and an area text,
            // card-drive bits before low bits. Example: iDriveSecter 256|1 appends
            // Format(formatString, szDriveCard, szArea) and then Format(formatString, szDriveLow,
            // szArea).
            if (256 == (iDriveSecter & 256))
            {
                szDriveString = String.Format(formatString, szDriveCard, szArea);
                szData += szDriveString;
            }
            if (512 == (iDriveSecter & 512))
            {
                szDriveString = String.Format(formatString, szDriveCard, szDriveRom);
                szData += szDriveString;
            }
            if (1024 == (iDriveSecter & 1024))
            {
                szDriveString = String.Format(formatString, szDriveCard, szDriveFile);
                szData += szDriveString;
            }
            // DZDEF_SECT_COMMENT_MEM maps to the card text with the comment text, matching its use
            // for PLC-drive labels in PLCWriteArrangeCheck.
            if (DZDEF_SECT_COMMENT_MEM == (iDriveSecter & DZDEF_SECT_COMMENT_MEM))
            {
                szDriveString = String.Format(formatString, szDriveCard, szDriveComment);
                szData += szDriveString;
            }
            // Bits 1, 2, 4 and 8 use the low text with the area, ROM, file and comment texts, in
            // the same order as the card bits.
            if (1 == (iDriveSecter & 1))
            {
                szDriveString = String.Format(formatString, szDriveLow, szArea);
                szData += szDriveString;
            }
            if (2 == (iDriveSecter & 2))
            {
                szDriveString = String.Format(formatString, szDriveLow, szDriveRom);
                szData += szDriveString;
            }
            if (4 == (iDriveSecter & 4))
            {
                szDriveString = String.Format(formatString, szDriveLow, szDriveFile);
                szData += szDriveString;
            }
            if (8 == (iDriveSecter & 8))
            {
                szDriveString = String.Format(formatString, szDriveLow, szDriveComment);
                szData += szDriveString;
            }
            // Button1 is the default; with YesNo the returned DialogResult decides whether
            // PLCWriteArrangeCheck goes on to delete and rearrange.
            return PLCDataOperationMessage.Instance.ShowSelectDialog(szData, buttons, MessageBoxDefaultButton.Button1);
        }

        /// <summary>PLC書込み書き込み可能判定処理</summary>
        /// <param name="lpvPCReadWriteCtrl">PC READ/WRITE制御クラス</param>
        /// <param name="stPcReadWriteItemDataList">表示アイテムリスト</param>
        /// <param name="bRemoteStopOn">Run状態のとき、TRUE設定</param>
        /// <param name="bCancel">TRUE：処理継続を中止 </param>
        /// <param name="bWriteProgramFile">プログラム書込みのとき、TRUE設定</param>
        /// <param name="bAllConvertFlag">一括変換フラグ</param>
        /// <param name="bBootOn">ブートに書込む場合、TRUE設定</param>
        /// <param name="bAllConvertHoldFlag">一括変換保持コメントフラグ</param>
        /// <param name="bWriteAllTypeProgramFile">プログラム書込みのとき(メモリカードプロテクトの有無に関わらず)、TRUE設定</param>
        /// <param name="bInitLabel">初期化ラベルを上書きするとき、TRUE設定</param>
        /// <param name="bRequestLabelInit">IEC初期化を要求するとき、TRUE設定</param>
        /// <returns>true：スキップ, false：スキップしない</returns>
        internal override bool PrepareCheckPLCWrite(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, ref PcReadWriteItemDataList stPcReadWriteItemDataList, ref bool bRemoteStopOn, ref bool bCancel, ref bool bWriteProgramFile, bool bAllConvertFlag, ref bool bBootOn, bool bAllConvertHoldFlag, ref bool bWriteAllTypeProgramFile, ref bool bInitLabel, ref bool bRequestLabelInit, ref bool noMessage, bool duplexFlg)
        {
            // ダイアログ関連オブジェクトを取得するため、OnlineOperationDlg中でインスタンスは処理側に渡して
            // スレッドに入る前に値を取得しておく。
            if (m_IsCreateOperationDialog)
            {
                // When m_IsCreateOperationDialog is false nothing is captured and these fields
                // keep whatever values they held before.
                m_RunWriteAttentionDelegate = new RunWriteAttentionDelegate(RunWriteAttention);
                TabPageOnlineWrite current
                    = m_PcReadWriteDlg.GetCurrentRWTabPage as TabPageOnlineWrite;
                // If the current tab is not a TabPageOnlineWrite, the slave parameter delegate and
                // symbolic mode are not refreshed, while tab mode and handle still are.
                if (current != null)
                {
                    m_GetExistSlvPrmDelegate = current.GetExistSlaveUnitParam;
                    m_SymbolicMode = current.GetSymbolicInfoWriteModeFromCombo();
                }
                m_TabMode = m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode;
                m_Handle = m_PcReadWriteDlg.Handle;
            }
            // Every argument, including the by-ref flags, is passed through unchanged, so the
            // result comes entirely from the base class.
            return base.PrepareCheckPLCWrite(ref lpvPCReadWriteCtrl, ref stPcReadWriteItemDataList, ref bRemoteStopOn, ref bCancel, ref bWriteProgramFile, bAllConvertFlag,
                                             ref bBootOn, bAllConvertHoldFlag,
                                             ref bWriteAllTypeProgramFile,
                                             ref bInitLabel, ref bRequestLabelInit, ref noMessage, duplexFlg);
        }

        /// <summary>
        /// Both result types forward only bWriteSourceInfo to the bool overload.
        /// </summary>
        private void UpdateSourceDataSameFlag(_stPLCWriteResult result, uint uiDriveNo)
        {
            UpdateSourceDataSameFlag(result.bWriteSourceInfo, uiDriveNo);
        }

        private void UpdateSourceDataSameFlag(PLCWriteResult result, uint uiDriveNo)
        {
            UpdateSourceDataSameFlag(result.bWriteSourceInfo, uiDriveNo);
        }

        /// <summary>
        /// Sticky per-drive flag: it only changes from false to true, so once any write reports
        /// source info for a drive it stays true; uiDriveNo indexes m_bSourceDataSame directly and
        /// a value past its length throws.
        /// </summary>
        private void UpdateSourceDataSameFlag(bool bWriteSourceInfo, uint uiDriveNo)
        {
            // FALSEの時だけ更新
            if (false == m_bSourceDataSame[(int)uiDriveNo])
            {
                if (true == bWriteSourceInfo)
                {
                    m_bSourceDataSame[(int)uiDriveNo] = true;
                }
            }
        }

        /// <summary>ラベル初期化を要求する。</summary>
        internal bool RequestLabelInitialization(out uint uiErrorCode)
        {
            // Always requests initialization of the DBG_DEV_PARAM memory type through the shared
            // write controller and returns its result and error code.
            return m_lpiPlcDataOperationWriteController.RequestLabelInitialization((ushort)LabelMemoryType.DBG_DEV_PARAM, out uiErrorCode);
        }

        /// <summary>PLC削除時の事前チェック処理</summary>
        /// <param name="lpvPCReadWriteCtrl">PC READ/WRITE制御クラス</param>
        /// <param name="stPcReadWriteItemDataList">表示アイテムリスト</param>
        /// <param name="bRemoteStopOn">Run状態のとき、TRUE設定</param>
        /// <param name="bCancel">TRUE：処理継続を中止 </param>
        /// <returns>true：スキップ, false：スキップしない</returns>
        internal bool PrepareCheckPLCDelete(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, PcReadWriteItemDataList stPcReadWriteItemDataList, ref bool bRemoteStopOn, ref bool bCancel)
        {
            // Result stays true unless a status poll fails while waiting for run; cancellation is
            // signalled only through bCancel, and controller setup failures return false early.
            bool bCheck = true;
            int iCpuStatus;
            // Outputs are reset on entry, so every early false return leaves bRemoteStopOn and
            // bCancel false.
            bRemoteStopOn = false;
            bCancel = false;
            uint uiResult = 0;

            IRedundantController redundantController = null;
            // A failure creating the redundant controller or reading the duplex flag returns false
            // before the CPU is touched.
            uiResult = CreateRedundantCtrl(ref redundantController);
            if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
            {
                return false;
            }

            bool bDuplex = false;
            uiResult = redundantController.GetDuplexFlg(ref bDuplex);
            if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
            {
                return false;
            }
            ushort ControlStatus = 0;
            ushort BackupStatus = 0;
            if (bDuplex)
            {
                // In duplex mode the controller is created again into the same reference before
                // both system statuses are read.
                uiResult = CreateRedundantCtrl(ref redundantController);
                if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
                {
                    return false;
                }
                uiResult = redundantController.GetCpuStatusDuplex(ref ControlStatus, ref BackupStatus);

                if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
                {
                    return false;
                }
                if (ControlStatus == 0 || BackupStatus == 0)//どちらかがStop
                {
                    iCpuStatus = 0;//停止状態
                }
                else
                {
                    iCpuStatus = 1;//実行中
                }

            }
            else
            {
                // Single-CPU path: status 0 means stopped. In duplex mode iCpuStatus is only ever
                // 0 or 1, so the test for 2 below can only hold on this path.
                uiResult = lpvPCReadWriteCtrl.GetCpuStatus(out iCpuStatus);
            }
            if (uiResult == (uint)PLCDataOperationErrorCode.SUCCESS)
            {
                // A stopped CPU must be brought to run before deletion; declining shows a message
                // and cancels instead.
                if (0 == iCpuStatus)
                {
                    // コマンドによりリモートRUNする
                    if (DialogResult.Yes == PLCDataOperationMessage.Instance.ShowSelectDialog(GXW3StringID.ASK_REMOTE_RUN, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        // flg and targetSys are passed by reference to SetCpuStatusDuplex and
                        // select how the loop polls: both systems while flg is true, one system
                        // when flg is false and targetSys is non-zero.
                        bool flg = true;
                        int targetSys = 0;

                       
                        if (bDuplex)
                        {
                            uiResult = redundantController.SetCpuStatusDuplex(2, ref flg, ref targetSys);
                        }
                        else
                        {
                            uiResult = lpvPCReadWriteCtrl.SetStatus((int)ServiceType.REMOTE_RUN);
                        }
                        if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
                        {
                            // A failed run request shows the navigation error and returns false
                            // with bRemoteStopOn still false.
                            ShowNaviErrorMessage(uiResult, m_PcReadWriteDlg.Handle);
                            return false;
                        }

                        // CpuStatus starts at 0, so the loop body runs at least once.
                        int CpuStatus = 0;
                        int roopCounter = 0;
                        // ステータス停止が切れるのを待つ。
                        while (CpuStatus != 1)
                        {
                            // リモートラン待ち
                            if (!bDuplex)
                            {
                                uiResult = lpvPCReadWriteCtrl.GetCpuStatus(out CpuStatus);
                            }
                            else
                            {
                                if (flg)
                                {
                                    ControlStatus = 0;
                                    BackupStatus = 0;
                                    // Both reads share uiResult, so only the backup read's code is
                                    // checked below.
                                    uiResult = redundantController.GetCpuStatusDuplexEither(ref ControlStatus, 1);
                                    uiResult = redundantController.GetCpuStatusDuplexEither(ref BackupStatus, 2);
                                    // Bitwise AND of both states: control 1 and backup 1 give 1
                                    // and end the loop; control 1 and backup 0 give 0 and keep
                                    // waiting.
                                    CpuStatus = (int)(ControlStatus & BackupStatus);
                                }
                                else if(targetSys != 0)
                                {
                                    // Only the system named by targetSys is polled; when flg is
                                    // false and targetSys is 0 neither branch runs, CpuStatus
                                    // keeps its value and the loop ends only through the counter.
                                    ushort singleStatus = 0;
                                    uiResult = redundantController.GetCpuStatusDuplexEither(ref singleStatus, targetSys);
                                    CpuStatus = (int)singleStatus;
                                }
                            }

                                
                            if (uiResult != (uint)PLCDataOperationErrorCode.SUCCESS)
                            {
                                // A failed poll ends the wait and makes the method return false,
                                // yet bRemoteStopOn is still set below.
                                bCheck = false;
                                break;
                            }
                            // Each poll that does not yet show run waits 10 ms. After more than 500
                            // such polls, about 5 seconds, the wait gives up.
                            if (CpuStatus != 1)
                            {
                                roopCounter++;
                                System.Threading.Thread.Sleep(10);
                            }
                            // 5秒間
                            if (500 < roopCounter)
                            {
                                break;
                            }
                        }
                        // Set after every loop exit, including the timeout, so callers learn that
                        // a remote run was issued.
                        bRemoteStopOn = true;
                    }
                    else
                    {
                        ShowMessage(GXW3StringID.ONLINE_OPERATION_CANCEL_DURING_RUN, null);
                        bCancel = true;
                    }
                }

                IHWInfoProvider LipProvider;
                ServiceProvider lipServiceProvider = new ServiceProvider();
                lipServiceProvider.ProvideService(out LipProvider);
                // The hardware info provider is queried with the same arguments as in
                // PLCWriteArrangeCheck; driveSeq 1 together with status 2 blocks the operation
                // with a message.
                int driveSeq = LipProvider.GetSupportInfo((uint)IOSupportedFunctionID.PLC_DRIVE, 0x66bc);
                if (driveSeq == 1 && 2 == iCpuStatus)
                {
                    ShowMessage(GXW3StringID.OPERATION_IMPOSSIBLE_IN_SAVING_MODE, null);
                    bCancel = true;
                }
            }
            // プロジェクト書込みは、ファイル数0では書込めない。
            if (uiResult == (uint)PLCDataOperationErrorCode.SUCCESS)
            {
                // Any PROGRAM or MONITOR item with FileSize 0, checked or not, cancels; the loop
                // stops at the first such item so the message appears once. The scan is skipped
                // when the status read or the run wait failed.
                for (int index = 0; index < stPcReadWriteItemDataList.ItemDataList.Count; index++)
                {
                    if ((((int)StreamType.PROGRAM == stPcReadWriteItemDataList.ItemDataList[index].Kind)  ||
                        ((int)StreamType.MONITOR == stPcReadWriteItemDataList.ItemDataList[index].Kind)) && 
                        stPcReadWriteItemDataList.ItemDataList[index].FileSize == 0)
                    {
                        ShowMessage(GXW3StringID.ONLINE_OPERATION_CANCEL_MEMORY_CAPACITY, null);
                        bCancel = true;
                        break;
                    }
                }
            }

            return bCheck;
        }

        /// <summary>制御CPUがラン状態に設定する必要があるかどうかを判定する。</summary>
        /// <returns> TRUE:ラン状態に設定する必要がある FALSE:ラン状態に設定する必要がない </returns>
        internal bool IsStratRemoteRun(bool bRemoteStopOn)
        {
            // Returns bRemoteStopOn as given; no state of the control is consulted.
            return bRemoteStopOn;
        }                 
        #endregion
    }
}
