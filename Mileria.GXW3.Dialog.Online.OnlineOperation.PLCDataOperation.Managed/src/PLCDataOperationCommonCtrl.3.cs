/*
 * Runs the online operations of the controller data dialog: verifying project data against the
 * controller, deleting controller data, reading, writing and deleting user data, reporting memory
 * capacities, reading memory-card call-tree information and querying the CPU identity. The verify,
 * delete and user-data operations first find the OnlineOperationPLCDataOperation element under the
 * "User" entity root and store the item lists on it. They then obtain a controller from
 * ServiceProvider, hand it the window handle, and call it. Most of them switch the connection CPU
 * through an IRedundantController before that call and restore it afterwards. Results are eRetcode
 * values cast to uint, and caught exceptions are shown through PLCDataOperationMessage and become
 * ERR_UNKNOWN.
 */
using OnlineOperationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using System;
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using System.Threading;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;


using Mileria.GXW3.Utility.Managed.Online.GXTrace;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /*************************************************************
     * PLCデータ操作共通Ctrlクラス
     *************************************************************/
    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation
    {
        /*==============================
         * PLCVerify
         *===============================*/
        public uint PLCVerify(PcReadWriteItemDataList stPcReadWriteItemDataListPro, PcReadWriteItemDataList stPcReadWriteItemDataListSeq, IntPtr Handle)
        {
            // The trace scope encloses the whole try/catch/finally, so the cleanup in the finally
            // block also runs inside the traced region; only the count of program items is logged.
            using (GXTrace<TracePLCDialong>.TraceIO(
                () => string.Format("PLCVerify({0})", stPcReadWriteItemDataListPro.ItemDataList.Count), null))
            {
                // Stays ERR_UNKNOWN when the element lookup returns null, because the body is
                // skipped and this value is returned at the end.
                uint uiRet = (uint)eRetcode.ERR_UNKNOWN;
                // Filled by DispDuplexMsgPcVerify and passed to the target selection dialog when
                // the extended setting path is taken.
                int iDuplexType = (int)eDuplexType.NoDuplex;
                // Set only after ReplaceConnectCpu succeeds, so the finally block restores the
                // connection CPU only when it was actually replaced.
                bool bDuplex = false;
                // Stays null until GetConnectionData succeeds, so the finally block writes
                // connection data back only when a snapshot was captured.
                ST_BACKUP_CNCTDATA stConnectionData = null;
                // Filled by ShowSelectTargetDialg through ref; this method does not read it
                // afterwards.
                bool bCheckExtDevAccOnCPU = false;
                // The same tag must be used for SuspendRequest and ResumeRequest so that the
                // resume in finally matches the suspend.
                string szScheduleTag = "Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework";

                // Created before the try so that the finally block can always call ResumeRequest
                // on the same instance.
                BackgroundScheduler bs = new BackgroundScheduler();

                try
                {
                    // バックグラウンドスケジューラの動作を停止する(バックグラウンドでシンボルポジションのシステム構築が要求されないようにする)
                    bs.SuspendRequest(szScheduleTag);

                    // The first matching element is the one that receives the read and write item
                    // lists; when the lookup returns null nothing runs and ERR_UNKNOWN is
                    // returned.
                    IElement[] list = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                    if (list != null)
                    {
                        // Both lists are stored on the element before the verify controller is
                        // obtained: the Seq list as read information and the Pro list as write
                        // information.
                        IOnlineOperationPLCDataOperation oo = list[0] as IOnlineOperationPLCDataOperation;
                        oo.SetPlcReadInformation(stPcReadWriteItemDataListSeq);
                        oo.SetPlcWriteInformation(stPcReadWriteItemDataListPro);

                        IPLCDataOperationVerifyController control;
                        // When the service is not available the method returns ERR_UNKNOWN, and
                        // the finally block still clears the reading flag and resumes the
                        // scheduler.
                        new ServiceProvider().ProvideService(out control);
                        if (control == null)
                        {
                            return (uint)eRetcode.ERR_UNKNOWN;
                        }

                        // The controller receives the caller's window handle before any
                        // confirmation or target dialogs are shown.
                        control.SetHWND(Handle);

                        // The reading flag is set before any dialog appears, and the finally block
                        // clears it on every exit path, early returns included.
                        SetPLCReadingFlg(true);
                        bool bExtSetting = false;
                        // Sets bExtSetting and iDuplexType; these decide below whether a target
                        // selection dialog is shown or the connection CPU is replaced.
                        uiRet = DispDuplexMsgPcVerify(ref bExtSetting, ref iDuplexType, stPcReadWriteItemDataListSeq);
                        if (uiRet != (uint)eRetcode.NORMAL_END)
                        {
                            return uiRet;
                        }

                        stConnectionData = new ST_BACKUP_CNCTDATA();
                        // Takes a snapshot of the current connection settings so that the finally
                        // block can write them back after the verify; on failure the snapshot is
                        // discarded so that nothing is restored.
                        uiRet = GetConnectionData(ref stConnectionData);
                        if (uiRet != (uint)eRetcode.NORMAL_END)
                        {
                            stConnectionData = null;
                            return uiRet;
                        }

                        // With the extended setting, the user chooses the target in a dialog;
                        // otherwise the redundant controller replaces the connection CPU.
                        if (bExtSetting)
                        {
                            uiRet = ShowSelectTargetDialg(iDuplexType, ref bCheckExtDevAccOnCPU);
                            if (uiRet != (uint)eRetcode.NORMAL_END)
                            {
                                return uiRet;
                            }
                        }
                        else
                        {
                            IRedundantController redundantController = null;
                            uiRet = CreateRedundantCtrl(ref redundantController);
                            // Only the result of ReplaceConnectCpu decides whether the method
                            // continues here.
                            uiRet = redundantController.ReplaceConnectCpu(true);
                            if (uiRet != (uint)eRetcode.NORMAL_END)
                            {
                                return uiRet;
                            }
                            // Marking the replacement here makes the finally block call
                            // RestoreConnectCpu.
                            bDuplex = true;
                        }

                        // The verify result becomes the return value; the finally block does not
                        // change uiRet.
                        uiRet = control.PLCVerify();
                    }
                }
                catch (System.Exception exp)
                {
                    // The exception is shown to the user and ERR_UNKNOWN is returned; the finally
                    // block still runs first.
                    PLCDataOperationMessage.Instance.ShowMessage(exp);
                    return (uint)eRetcode.ERR_UNKNOWN;
                }
                finally
                {
                    // The cleanup runs in a fixed order: clear the reading flag, resume the
                    // scheduler, restore the connection CPU if it was replaced, then write back
                    // the connection data snapshot.
                    SetPLCReadingFlg(false);

                    // バックグラウンドスケジューラの動作を再開する
                    bs.ResumeRequest(szScheduleTag);

                    if (bDuplex)
                    {
                        // Runs only when ReplaceConnectCpu succeeded in the non-extended path.
                        RestoreConnectCpu();
                    }

                    if (stConnectionData != null)
                    {
                        // Writes back the connection settings captured before the verify.
                        SetConnectionData(ref stConnectionData);
                    }
                }
                // Holds the verify result, or the status of the last step that ran when the
                // element lookup found nothing.
                return uiRet;
            }
        }

        /*==============================
         * PLCDelete
         *===============================*/
        public uint PLCDelete(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // Returned unchanged when the element lookup returns null.
            uint uiRet = (uint)(eRetcode.ERR_UNKNOWN);
            // Set by PrepareCheckPLCDelete; true means deletion is not permitted, and the method
            // returns ERR_SPPLUGIN_CANCEL.
            bool bDeleteCommand = false;
            // Filled by the protect check and later passed to IsStratRemoteRun to decide whether
            // to offer a remote RUN.
            bool bPlcStop = false;
            // True when the protect check allows the deletion to run; false leads to
            // ERR_SPPLUGIN_UNREGIST.
            bool bExec = false;

            try
            {
                // Only the read information is set on the element for a delete.
                IElement[] list = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (list != null)
                {
                    IOnlineOperationPLCDataOperation oo = list[0] as IOnlineOperationPLCDataOperation;
                    oo.SetPlcReadInformation(stPcReadWriteItemDataList);

                    // One provider instance supplies the write and delete controllers here and a
                    // fresh write controller in the inner finally block.
                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationWriteController writeController = null;
                    // The write controller is needed for the protect check, for setting remote RUN
                    // afterwards and for the cache check in the finally block.
                    serviceProvider.ProvideService(out writeController);
                    if (writeController == null)
                    {
                        return (uint)eRetcode.ERR_UNKNOWN;
                    }
                    IPLCDataOperationDeleteController deleteController = null;
                    serviceProvider.ProvideService(out deleteController);
                    if (deleteController == null)
                    {
                        return (uint)eRetcode.ERR_UNKNOWN;
                    }

                    // Only the delete controller receives the window handle; the write controller
                    // is used without one.
                    deleteController.SetHWND(Handle);
                    eDuplexMode Plcmode = eDuplexMode.eDuplexModeCTRL;
                    bool bDuplex = false;

                    IRedundantController redundantController = null;
                    // Fills bDuplex and creates redundantController; any result other than
                    // NORMAL_END ends the method before a connection CPU is replaced.
                    uiRet = DispDuplexMsgPcDelete(ref Plcmode, ref  bDuplex, ref redundantController, stPcReadWriteItemDataList);
                    if (uiRet != (uint)eRetcode.NORMAL_END)
                    {
                        // エラーなら終了
                        return uiRet;
                    }
                    // The duplex flag is handed to the redundant controller before either delete
                    // path runs.
                    redundantController.SetDuplexFlg(bDuplex);
                    // On the non-duplex path the connection CPU is replaced first; the duplex path
                    // performs the deletion through the redundant controller instead.
                    if (!bDuplex)
                    {
                        //切替えエラーの場合は処理終了
                        uiRet = redundantController.ReplaceConnectCpu(true);
                        if (uiRet != (uint)eRetcode.NORMAL_END)
                        {
                            return uiRet;
                        }
                    }
                    // The inner finally block restores the connection CPU on the non-duplex path
                    // for every exit from here, including the cancel return.
                    try
                    {
                        // ﾀﾞｲｱﾛｸﾞ表示前にプロテクトチェックを行うⅠ
                        bExec = PrepareCheckPLCDelete(ref writeController, stPcReadWriteItemDataList, ref bPlcStop, ref bDeleteCommand);
                        // A refusal from the protect check ends the operation with the cancel
                        // code; no deletion is attempted.
                        if (bDeleteCommand)
                        {
                            // 消去が許可されていない場合は終了する
                            return (uint)eRetcode.ERR_SPPLUGIN_CANCEL;
                        }
                        // When the check does not allow execution, uiRet becomes
                        // ERR_SPPLUGIN_UNREGIST and no delete call is made.
                        if (bExec)
                        {
                            // The duplex deletion goes through the redundant controller; otherwise
                            // the delete controller acts on the connection CPU that was replaced
                            // above.
                            if (bDuplex)
                            {
                                // The redundant controller performs the duplex deletion and its
                                // result becomes uiRet.
                                uiRet = redundantController.PLCDelete();
                            }
                            else
                            {
                                // On the non-duplex path the delete controller's result becomes
                                // uiRet.
                                uiRet = deleteController.PLCDelete();
                            }

                            // 処理で何かがあるとウィンドウを背面に持っていかれるので、前面に持って来い
                            m_PcReadWriteDlg.Activate();
                            // 消去（ﾘﾓｰﾄ拡張なし）ｺﾏﾝﾄﾞの実行が正常終了した場合で、ﾘﾓｰﾄrun/stop接点監視が有効になっいている場合
                            // ﾘﾓｰﾄrun/stop接点監視が有効になっている場合、ﾘﾓｰﾄrun/stop接点監視の切替えの確認ﾀﾞｲｱﾛｸﾞを表示していたが、
                            // 今回「消去」のﾀﾞｲｱﾛｸﾞ表示の中にﾘﾓｰﾄrun/stop接点監視の実行ﾁｪｯｸボックスを作成するため、確認ﾀﾞｲｱﾛｸﾞからは削除した、           

                            if (uiRet == (uint)eRetcode.NORMAL_END &&
                                IsStratRemoteRun(bPlcStop))
                            {
                                // A remote RUN is offered only when the deletion returned
                                // NORMAL_END and IsStratRemoteRun accepts bPlcStop; retval stays
                                // None otherwise.
                                DialogResult retval = DialogResult.None;
                                if (bDuplex)
                                {
                                    // In duplex mode the message text comes from the redundant
                                    // controller, and the status change also goes through it.
                                    retval =
                                    PLCDataOperationMessage.Instance.ShowSelectDialog(redundantController.GetRemoteRunMsg(),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxDefaultButton.Button1);
                                    // Only a Yes answer changes the CPU state; with No, uiRet
                                    // keeps the delete result.
                                    if (DialogResult.Yes == retval)
                                    {
                                        // bRunStop and iRetcode are passed by ref, but only the
                                        // method's return value is kept, and it replaces the
                                        // delete result in uiRet.
                                        bool bRunStop = (bool)true;
                                        int iRetcode = (int)eRetcode.NORMAL_END;
                                        uiRet = redundantController.SetCpuStatusDuplex((ushort)eRemoteOperation.RemoteRun, ref bRunStop, ref iRetcode);
                                    }
                                }
                                else
                                {

                                    // NZ2FD1の場合表示する文言が変更するため、モデルを取得し文言変更の有無を決める
                                    IHWInfoProvider tHWinfo;
                                    // The hardware info service supplies the CPU module column,
                                    // which selects the wording of the confirmation.
                                    new ServiceProvider().ProvideService(out tHWinfo);
                                    // The CPU module column index is compared with two module
                                    // types to pick a different confirmation message.
                                    int iCPUColumn = tHWinfo.GetSupportInfo((uint)eHWSupportDevice.CpuModuleInfo, (uint)eHWSupportItem.CSIINDX_IOSINDX);

                                    // These two module types get their own message string ID;
                                    // every other module gets the general deletion message.
                                    if ((int)CPUComBoModuleType.NZ2FD1P16B == iCPUColumn ||
                                        (int)CPUComBoModuleType.NZ2FD1P32D == iCPUColumn)
                                    {
                                        // Asks for confirmation with the wording that belongs to
                                        // those two module types.
                                        retval =
                                            PLCDataOperationMessage.Instance.ShowSelectDialog((GXW3StringID)3000386/*Are you sure to start remote-RUN after the completion of Delete RUN File(Non Boot Run File)?*/,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxDefaultButton.Button1);
                                    }
                                    else
                                    {
                                        // Asks for confirmation with the general wording used by
                                        // all other module types.
                                        retval =
                                            PLCDataOperationMessage.Instance.ShowSelectDialog((GXW3StringID)3000018/*Are you sure to start remote-RUN after completion of the deletion processing.*/,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxDefaultButton.Button1);
                                    }
                                    // On Yes, the SetStatus result replaces the delete result, so
                                    // a failed RUN request is what the method returns even though
                                    // the deletion itself succeeded.
                                    if (DialogResult.Yes == retval)
                                    {
                                        //  ﾘﾓｰﾄrun/stop接点をRUNに変更する
                                        uiRet = writeController.SetStatus((int)eRemoteOperation.RemoteRun);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // 何かこないので終了
                            uiRet = (uint)eRetcode.ERR_SPPLUGIN_UNREGIST;
                        }
                    }
                    finally
                    {
                        // Cleanup applies only to the non-duplex path, where this method replaced
                        // the connection CPU itself.
                        if (!bDuplex)
                        {
                            // The wait is inserted only after a normal end, which includes a
                            // successful remote RUN request.
                            if (uiRet == (uint)eRetcode.NORMAL_END)
                            {
                                IPLCDataOperationWriteController iwc = null;
                                // A new write controller is obtained here rather than reusing the
                                // one from above.
                                serviceProvider.ProvideService(out iwc);
                                // Waits 300 ms only when the controller reports
                                // IsBackupProgramCacheMemory; a missing controller skips the wait.
                                if (iwc != null && iwc.IsBackupProgramCacheMemory())
                                {
                                    // GM読出し専用ﾃﾞﾊﾞｲｽ用の待ち時間挿入
                                    System.Threading.Thread.Sleep(300);
                                }
                            }

                            // 念のためバックグラウンドの監視が必ず復旧するように解除コールをセットしておく
                            redundantController.RestoreConnectCpu();
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Exceptions from the outer block, including those thrown through the inner
                // finally, are shown and mapped to ERR_UNKNOWN.
                PLCDataOperationMessage.Instance.ShowMessage(exp);
                return (uint)eRetcode.ERR_UNKNOWN;
            }

            // Returns the delete result, or the remote RUN result when that step ran.
            return uiRet;
        }
        // ﾌﾟﾛｸﾞﾗﾑ読出し中フラグを更新
        private static void SetPLCReadingFlg(bool bFlg, bool bExecutePLCRead = false, uint uiLastError = 0)
        {
            // Static helper; when the element lookup returns null the flag is not updated. The
            // optional parameters default to false and 0 for callers such as PLCVerify that pass
            // only the flag.
            IElement[] list = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            if (list != null)
            {
                IOnlineOperationPLCDataOperation oo = list[0] as IOnlineOperationPLCDataOperation;
                oo.SetPLCReadingFlg(bFlg, bExecutePLCRead, uiLastError);
            }
        }

        // ﾌﾟﾛｸﾞﾚｽﾀﾞｲｱﾛｸﾞの自動クローズ設定を取得
        public bool CheckProgressAutoClose()
        {
            // Returns false when no write controller is available, so the progress dialog is then
            // not closed automatically.
            bool bRet = false;

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationWriteController writeController = null;
            serviceProvider.ProvideService(out writeController);
            if (writeController != null)
            {
                bRet = writeController.GetPLCProgressAutoClose();
            }
            return bRet;
        }

        /// <summary>
        /// Reports true only while the write controller's progress number is strictly between 90
        /// and 100.
        /// </summary>
        public bool IsWaitDoClick()
        {
            // Stays false when no write controller can be obtained.
            bool retVal = false;
            uint uiProgressNum = 0;

            ServiceProvider serviceProvider = new ServiceProvider();
            if (serviceProvider == null)
            {
                return retVal;
            }

            // 書込み開始確認ﾀﾞｲｱﾛｸﾞ中か判定
            IPLCDataOperationWriteController writeController = null;
            serviceProvider.ProvideService(out writeController);
            if (writeController != null)
            {
                uiProgressNum = writeController.GetProgressNum();
                // Both bounds are exclusive: 95 gives true, while 90 and 100 both give false.
                if (90 < uiProgressNum && 100 > uiProgressNum)
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /**************************
         * ﾦｰｻﾞﾃﾞｰﾀ読込
         **************************/
        public uint UserDataRead(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szUserDataFolderPassPC, string szUserDataFolderPassCPU, string szUserDataFolderPassSD)
        {
            // Returned unchanged when the element lookup returns null.
            uint uiRet = (uint)(eRetcode.ERR_UNKNOWN);

            try
            {
                IElement[] list = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (list != null)
                {
                    IOnlineOperationPLCDataOperation oo = list[0] as IOnlineOperationPLCDataOperation;
                    // A user data read stores the item list as read information on the element.
                    oo.SetPlcReadInformation(stPcReadWriteItemDataList);

                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationUserDataReadController readController = null;
                    // Without the user data read service the method returns ERR_UNKNOWN before any
                    // connection CPU is replaced.
                    serviceProvider.ProvideService(out readController);
                    if (readController == null)
                    {
                        return (uint)eRetcode.ERR_UNKNOWN;
                    }
                    // The read controller receives the window handle before its folders are set.
                    readController.SetHWND(Handle);

                    // CPUﾊﾟｽﾜｰﾄﾞ：RESOURCES優先
                    if (szUserDataFolderPassCPU == GetString(GXW3StringID.STID_NONE_PASSWARD))
                    {
                        // A CPU password equal to the localized "no password" string shown in the
                        // dialog is sent as an empty string.
                        szUserDataFolderPassCPU = "";
                    }
                    // ﾒﾓﾘｶｰﾄﾞﾊﾟｽﾜｰﾄﾞ：RESOURCES優先
                    if (szUserDataFolderPassSD == GetString(GXW3StringID.STID_NONE_PASSWARD))
                    {
                        // The memory card password gets the same treatment as the CPU password.
                        szUserDataFolderPassSD = "";
                    }
                    // The PC folder is passed unchanged; only the CPU and memory card values are
                    // normalized.
                    readController.SetTargetFolder(szUserDataFolderPassPC, szUserDataFolderPassCPU, szUserDataFolderPassSD);

                    IRedundantController redundantController = null;
                    uiRet = CreateRedundantCtrl(ref redundantController);
                    // Only the ReplaceConnectCpu result decides whether to continue; a failure
                    // returns before any read is made.
                    uiRet = redundantController.ReplaceConnectCpu(true);
                    if (uiRet != (uint)eRetcode.NORMAL_END)
                    {
                        return uiRet;
                    }
                    // The connection CPU is restored right after the read, before the dialog is
                    // brought to the front.
                    uiRet = readController.UserDataRead();
                    redundantController.RestoreConnectCpu();
                    // 処理で何かがあるとウィンドウを背面に持っていかれるので、前面に持って来い
                    m_PcReadWriteDlg.Activate();
                }
            }
            catch (System.Exception exp)
            {
                PLCDataOperationMessage.Instance.ShowMessage(exp);
                return (uint)eRetcode.ERR_UNKNOWN;
            }

            return uiRet;
        }

        /**************************
         * ﾦｰｻﾞﾃﾞｰﾀ書込
         **************************/
        internal uint UserDataWrite(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szUserDataFolderPassPC, string szUserDataFolderPassCPU, string szUserDataFolderPassSD)
        {
            // Returned unchanged when the element lookup returns null.
            uint uiRet = (uint)(eRetcode.ERR_UNKNOWN);

            try
            {
                IElement[] list = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (list != null)
                {
                    IOnlineOperationPLCDataOperation oo = list[0] as IOnlineOperationPLCDataOperation;
                    // A user data write stores the item list as write information, unlike read and
                    // delete, which store read information.
                    oo.SetPlcWriteInformation(stPcReadWriteItemDataList);

                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationUserDataWriteController writeController = null;
                    // Without the user data write service the method returns ERR_UNKNOWN.
                    serviceProvider.ProvideService(out writeController);
                    if (writeController == null)
                    {
                        return (uint)eRetcode.ERR_UNKNOWN;
                    }
                    // The write controller receives the window handle before its folders are set.
                    writeController.SetHWND(Handle);

                    // CPUﾊﾟｽﾜｰﾄﾞ：RESOURCES優先
                    if (szUserDataFolderPassCPU == GetString(GXW3StringID.STID_NONE_PASSWARD))
                    {
                        // A password equal to the localized "no password" string is sent as empty.
                        szUserDataFolderPassCPU = "";
                    }
                    // ﾒﾓﾘｶｰﾄﾞﾊﾟｽﾜｰﾄﾞ：RESOURCES優先
                    if (szUserDataFolderPassSD == GetString(GXW3StringID.STID_NONE_PASSWARD))
                    {
                        // The memory card password is normalized in the same way.
                        szUserDataFolderPassSD = "";
                    }
                    // Folder targets are set on the write controller before the duplex decision,
                    // and they are only used on the non-duplex path below.
                    writeController.SetTargetFolder(szUserDataFolderPassPC, szUserDataFolderPassCPU, szUserDataFolderPassSD);
          

                    // ★二重化を考慮する
                    eDuplexMode Plcmode = eDuplexMode.eDuplexModeCTRL;
                    bool bDuplex = false;

                    IRedundantController redundantController = null;
                    // Unlike the delete variants, this duplex check takes no item list; it fills
                    // bDuplex and creates redundantController.
                    uiRet = DispDuplexMsgUserWrite(ref Plcmode, ref  bDuplex, ref redundantController);
                    if (uiRet != (uint)eRetcode.NORMAL_END)
                    {
                        // エラーなら終了
                        return uiRet;
                    }

                    // In duplex mode the redundant controller performs the write itself, and no
                    // CPU replacement or restore happens here.
                    if (bDuplex)
                    {
                        uiRet = redundantController.UserDataWrite();
                    }
                    else
                    {
                        // The non-duplex path replaces the connection CPU around the write and
                        // restores it right after.
                        uiRet = redundantController.ReplaceConnectCpu(true);
                        if (uiRet != (uint)eRetcode.NORMAL_END)
                        {
                            return uiRet;
                        }

                        // The result of the write becomes the return value.
                        uiRet = writeController.UserDataWrite();
                        redundantController.RestoreConnectCpu();
                    }

                    // 処理で何かがあるとウィンドウを背面に持っていかれるので、前面に持って来い
                    m_PcReadWriteDlg.Activate();
                }
            }
            catch (System.Exception exp)
            {
                PLCDataOperationMessage.Instance.ShowMessage(exp);
                return (uint)eRetcode.ERR_UNKNOWN;
            }

            return uiRet;
        }

        /**************************
         * ﾦｰｻﾞﾃﾞｰﾀ消去
         **************************/
        public uint UserDataDelete(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szUserDataFolderPassCPU, string szUserDataFolderPassSD)
        {
            // Returned unchanged when the element lookup returns null.
            uint uiRet = (uint)(eRetcode.ERR_UNKNOWN);

            try
            {
                IElement[] list = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (list != null)
                {
                    IOnlineOperationPLCDataOperation oo = list[0] as IOnlineOperationPLCDataOperation;
                    // The item list is stored as read information for a user data delete.
                    oo.SetPlcReadInformation(stPcReadWriteItemDataList);

                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationWriteController writeController = null;
                    // The write controller is obtained here only as a precondition; a missing one
                    // returns ERR_UNKNOWN.
                    serviceProvider.ProvideService(out writeController);
                    if (writeController == null)
                    {
                        return (uint)eRetcode.ERR_UNKNOWN;
                    }
                    IPLCDataOperationUserDataDeleteController deleteController = null;
                    serviceProvider.ProvideService(out deleteController);
                    // Without the user data delete service the method returns ERR_UNKNOWN.
                    if (deleteController == null)
                    {
                        return (uint)eRetcode.ERR_UNKNOWN;
                    }

                    // Both controllers have already been checked for null above, so this block
                    // runs whenever it is reached.
                    if (writeController != null && deleteController != null)
                    {
                        deleteController.SetHWND(Handle);

                        // ｺﾝﾄﾛｰﾗｾｯﾄ処理 Call Start
                        // CPUﾊﾟｽﾜｰﾄﾞ：RESOURCES優先
                        if (szUserDataFolderPassCPU == GetString(GXW3StringID.STID_NONE_PASSWARD))
                        {
                            // A password equal to the localized "no password" string becomes
                            // empty.
                            szUserDataFolderPassCPU = "";
                        }
                        // ﾒﾓﾘｶｰﾄﾞﾊﾟｽﾜｰﾄﾞ：RESOURCES優先
                        if (szUserDataFolderPassSD == GetString(GXW3StringID.STID_NONE_PASSWARD))
                        {
                            // The memory card password is normalized in the same way.
                            szUserDataFolderPassSD = "";
                        }
                        // A delete takes only CPU and memory card folders; there is no PC folder.
                        deleteController.SetTargetFolder(szUserDataFolderPassCPU, szUserDataFolderPassSD);

                        // ★二重化を考慮する
                        eDuplexMode Plcmode = eDuplexMode.eDuplexModeCTRL;
                        bool bDuplex = false;

                        IRedundantController redundantController = null;
                        // Fills bDuplex and creates redundantController, using the item list to
                        // decide.
                        uiRet = DispDuplexMsgUserDelete(ref Plcmode, ref  bDuplex, ref redundantController, stPcReadWriteItemDataList);
                        if (uiRet != (uint)eRetcode.NORMAL_END)
                        {
                            // エラーなら終了
                            return uiRet;
                        }

                        // The duplex path deletes through the redundant controller without
                        // replacing the connection CPU.
                        if (bDuplex)
                        {
                            uiRet = redundantController.UserDataDelete();
                        }
                        else
                        {
                            // The non-duplex path replaces the connection CPU, deletes, then
                            // restores it.
                            uiRet = redundantController.ReplaceConnectCpu(true);
                            if (uiRet != (uint)eRetcode.NORMAL_END)
                            {
                                return uiRet;
                            }

                            uiRet = deleteController.UserDataDelete();
                            redundantController.RestoreConnectCpu();
                        }

                        // 処理で何かがあるとウィンドウを背面に持っていかれるので、前面に持って来い
                        m_PcReadWriteDlg.Activate();
                    }
                }
                else
                {
                    // Reached only when the element lookup returns null; it keeps the initial
                    // error code.
                    uiRet = (uint)eRetcode.ERR_UNKNOWN;
                }
            }
            catch (System.Exception exp)
            {
                PLCDataOperationMessage.Instance.ShowMessage(exp);
                return (uint)eRetcode.ERR_UNKNOWN;
            }

            return uiRet;
        }

        /*==============================
         * メモリカードのファイルツリー取得
         *===============================*/
        public override uint GetMemCardFileList(string szUserDataFolderPass, ref  ReadPLCFileTreeViewData FileTreeData)
        {
            // ﾚｺｰﾄﾞﾛｸﾞﾌﾟﾛｼﾞｪｸﾄ読出ﾌﾗｸﾞを上書き、待避
            if (m_IsCreateOperationDialog)
            {
                // When the operation dialog has been created, its record-log project read flag is
                // copied into the field before the base class builds the file tree.
                m_RecLogProjectReadFlag = m_PcReadWriteDlg.RecLogProjectReadFlag;
            }

            // The base implementation does the actual listing; this override only refreshes the
            // flag first.
            return base.GetMemCardFileList(szUserDataFolderPass, ref FileTreeData);
        }

        /*================================================
         * 各メモリ情報取得
         *================================================*/
        public uint GetMemoryData(ref List<ulong[]> listCapacity, bool bAreaSD = true, bool bReadySD = true)
        {
            // The support type read here selects which memory indexes are queried and how the SD
            // or FD area is read.
            IHWInfoProvider hwProvider;
            new ServiceProvider().ProvideService(out hwProvider);
            // A value of 1 switches on the special handling below for indexes 3 and 4, the RAM
            // total and the SD area.
            int dwSupportType = hwProvider.GetSupportInfo((uint)eHWSupportDevice.CpuModuleInfo, (uint)eHWSupportItem.CSIINDX_IOSINDX);

            // Ends up holding the result of the last drive query made in the loop; the SD/FD query
            // below does not change it.
            uint uiRet = 0;
            // Each array holds three values: total size, free size and cluster size, in that
            // order.
            ulong[] iCapacityArrayRam = new ulong[3];           // ﾒﾓﾘ情報取得用配列
            ulong[] iCapacityArrayMEF = new ulong[3];           // MEF情報取得用配列
            ulong[] iCapacityArrayRom = new ulong[3];           // ﾒﾓﾘ情報取得用配列
            ulong[] iCapacityArrayFD2 = new ulong[3];           // ﾒﾓﾘ情報取得用配列

            IMemoryOperationController controller;
            new ServiceProvider().ProvideService(out controller);
            // The controller is initialized before any capacity query.
            controller.Initialize();

            // Indexes 0, 3 and 4 are handled, and 1 and 2 are skipped. For support type 1, only
            // index 0 is queried, and 3 and 4 are left at zero.
            for (int iMemroyNo = 0; iMemroyNo < 5; iMemroyNo++)
            {
                // 1、2番はここでは取得しない
                if ((1 != iMemroyNo) && (2 != iMemroyNo))
                {
                    // For support type 1, MEF and FD2 stay in the result as zero entries so the
                    // screen can still show them.
                    if (1 == dwSupportType)
                    {
                        // MEFの場合、常時画面表示するための動きだが、情報は取得しない
                        if (3 == iMemroyNo)
                        {
                            // A new array is already zero, so these assignments only make the zero
                            // entry explicit.
                            iCapacityArrayMEF[0] = 0;
                            iCapacityArrayMEF[1] = 0;
                            iCapacityArrayMEF[2] = 0;

                            continue;
                        }
                        // FD2の場合、常時画面表示するための動きだが、情報は取得しない
                        else if (4 == iMemroyNo)
                        {
                            // Same zero entry for FD2 under support type 1.
                            iCapacityArrayFD2[0] = 0;
                            iCapacityArrayFD2[1] = 0;
                            iCapacityArrayFD2[2] = 0;

                            continue;
                        }
                    }

                    // Reset on every pass so that values from one index do not carry over to the
                    // next.
                    ulong ulongSpaceTotal = 0;
                    ulong ulongSpaceEnable = 0;
                    int iClasterSize = 0;

                    // Any result other than NORMAL_END returns at once, and nothing is added to
                    // listCapacity.
                    uiRet = (uint)controller.GetDriveCapacityWithClasterSize(iMemroyNo, out ulongSpaceTotal, out ulongSpaceEnable, out iClasterSize);
                    if (eRetcode.NORMAL_END == (eRetcode)uiRet)
                    {
                        // 内蔵RAM情報
                        if (0 == iMemroyNo)
                        {
                            // For support type 1 with bit 32768 of WorkDeviceNo99[7] set, the
                            // reported RAM total is replaced: 256000 when
                            // IsProgramCapacityExtend_FXV is true, otherwise 128000. Free size and
                            // cluster size still come from the controller.
                            if ((1 == dwSupportType) && (32768 == (WorkDeviceNo99[7] & 32768)))
                            {
                                if (IsProgramCapacityExtend_FXV())
                                {
                                    ulongSpaceTotal = 256000;
                                }
                                else
                                {
                                    ulongSpaceTotal = 128000;
                                }
                            }

                            iCapacityArrayRam[0] = ulongSpaceTotal;
                            iCapacityArrayRam[1] = ulongSpaceEnable;
                            iCapacityArrayRam[2] = (ulong)iClasterSize;
                        }
                        // MEF
                        else if (3 == iMemroyNo)
                        {
                            // MEF values are stored only when index 3 was actually queried, which
                            // happens for support types other than 1.
                            iCapacityArrayMEF[0] = ulongSpaceTotal;
                            iCapacityArrayMEF[1] = ulongSpaceEnable;
                            iCapacityArrayMEF[2] = (ulong)iClasterSize;
                        }
                        // FD2
                        else if (4 == iMemroyNo)
                        {
                            // FD2 values come from index 4 under the same condition.
                            iCapacityArrayFD2[0] = ulongSpaceTotal;
                            iCapacityArrayFD2[1] = ulongSpaceEnable;
                            iCapacityArrayFD2[2] = (ulong)iClasterSize;
                        } 
                    }
                    else
                    {
                        return uiRet;
                    }
                }
            }

            ulong ulongSpaceTotalSD = 0;
            ulong ulongSpaceEnableSD = 0;
            int iClasterSizeSD = 0;

            // Support type 1 reads the SD area using the bAreaSD and bReadySD parameters; other
            // types read the FD area using the m_bAreaSD and m_bReadySD fields and ignore the
            // parameters.
            if (1 == dwSupportType)
            {
                // Both flags must be true before the SD query is made.
                if (bAreaSD && bReadySD != false)
                {
                    // 準備完了していて、なおかつSD領域がONならディスク情報を取得
                    controller.GetDriveCapacityWithClasterSize((int)eMemoryAreaNumber.MEMORY_AREA_SD, out ulongSpaceTotalSD, out ulongSpaceEnableSD, out iClasterSizeSD);
                }
            }
            else
            {
                if (m_bAreaSD && m_bReadySD)
                {
                    // The return value of this query is discarded, so a failure leaves the ROM
                    // entry with whatever the out parameters received.
                    controller.GetDriveCapacityWithClasterSize((int)eMemoryAreaNumber.MEMORY_AREA_FD, out ulongSpaceTotalSD, out ulongSpaceEnableSD, out iClasterSizeSD);
                }
            }

            // When no SD/FD query was made, the ROM entry is all zeros.
            iCapacityArrayRom[0] = ulongSpaceTotalSD;
            iCapacityArrayRom[1] = ulongSpaceEnableSD;
            iCapacityArrayRom[2] = (ulong)iClasterSizeSD;

            // listにセットし返す
            listCapacity.Add(iCapacityArrayRam);
            // The list always receives four entries in a fixed order: RAM, ROM (SD/FD), MEF, FD2.
            // Callers read them by position.
            listCapacity.Add(iCapacityArrayRom);
            listCapacity.Add(iCapacityArrayMEF);
            listCapacity.Add(iCapacityArrayFD2);

            // Returns the last loop query result; this is 0 only if the last query returned 0.
            return uiRet;
        }

        /// <summary>
        /// 容量情報取得
        /// </summary>
        /// <returns>容量情報</returns>
        public MemoryDataContainer GetMemoryDataEx()
        {
            // Calls GetMemoryData with the default SD flags of true; on non-type-1 hardware the
            // fields decide anyway.
            List<ulong[]> listCapacity = new List<ulong[]>();

            uint uiRet = GetMemoryData(ref listCapacity);
            // Any nonzero result gives the container a null list together with the code, so
            // callers must check the code before using the list.
            if (0 != uiRet)
            {
                listCapacity = null;
            }

            return new MemoryDataContainer(listCapacity, uiRet);
        }

        /// <summary>
        /// 容量情報取得
        /// </summary>
        /// <returns>容量情報</returns>
        public MemoryDataContainer GetMemoryDataExSD()
        {
            // Passes the SD field values explicitly, which matters only for support type 1
            // hardware.
            List<ulong[]> listCapacity = new List<ulong[]>();

            uint uiRet = GetMemoryData(ref listCapacity, m_bAreaSD, m_bReadySD);
            if (0 != uiRet)
            {
                listCapacity = null;
            }

            return new MemoryDataContainer(listCapacity, uiRet);
        }

        /// <summary>
        /// 容量情報取得（詳細：パラメター指定で取得内容を変える）
        /// </summary>
        /// <returns>容量情報</returns>
        public MemoryDataContainer GetMemoryDataExDtl(bool bAreaSD, bool bReadySD)
        {
            // Uses the eight-entry detailed query instead of the four-entry summary.
            List<ulong[]> listCapacityDtl = new List<ulong[]>();

            // Any nonzero result below gives the container a null list.
            uint uiRet = GetMemoryDataDtl(ref listCapacityDtl, bAreaSD, bReadySD);
            if (0 != uiRet)
            {
                listCapacityDtl = null;
            }

            return new MemoryDataContainer(listCapacityDtl, uiRet);
        }

        public uint GetMemoryDataDtl(ref List<ulong[]> listCapacityDtl, bool bAreaSD, bool bReadySD)
        {
            // Ends up holding the result of the last index processed.
            uint uiRet = 0;

            IMemoryOperationController controller;
            new ServiceProvider().ProvideService(out controller);
            // The controller is initialized before the eight queries.
            controller.Initialize();

            // Indexes 0–3 are always queried; indexes 4–7 only when bAreaSD and bReadySD are both
            // true. Skipped indexes keep a zero array and set uiRet to 0 before the same
            // NORMAL_END check.
            for (int iMemroyNo = 0; iMemroyNo < 8; iMemroyNo++)
            {
                // A fresh array for each index, so every entry in the list is a separate object.
                ulong[] iCapacityArray = new ulong[3];           // ﾒﾓﾘ情報取得用配列

                ulong ulongSpaceTotal = 0;
                ulong ulongSpaceEnable = 0;
                int iClasterSize = 0;

                if ((bAreaSD && bReadySD != false && 4 <= iMemroyNo) || 4 > iMemroyNo)
                {
                    // The loop index is mapped to a drive node by ConvertDriveNo before the query.
                    uiRet = (uint)controller.GetDriveCapacityWithClasterSize(ConvertDriveNo(iMemroyNo), out ulongSpaceTotal, out ulongSpaceEnable, out iClasterSize);
                }
                else
                {
                    uiRet = 0;
                }
                

                if (eRetcode.NORMAL_END == (eRetcode)uiRet)
                {
                    iCapacityArray[0] = ulongSpaceTotal;
                    iCapacityArray[1] = ulongSpaceEnable;
                    iCapacityArray[2] = (ulong)iClasterSize;

                }
                else
                {
                    // Returns early; entries added for earlier indexes stay in the caller's list.
                    return uiRet;
                }

                // Entries are appended in index order 0–7, so the list position matches
                // ConvertDriveNo's table.
                listCapacityDtl.Add(iCapacityArray);

            }

            return uiRet;
        }

        /// <summary>
        /// Maps a memory index 0–7 to its drive node, for example 5 to DRIVE_CARD_DATA1B; any other
        /// index gives DRIVE_NONE.
        /// </summary>
        private int ConvertDriveNo(int iMemoryIndex)
        {
            int iRetDriveNo = (int)eAccessNode.DRIVE_NONE;
            // The table is rebuilt on each call and searched linearly; the first element of each
            // pair is the index and the second is the drive node.
            List<int[]> lstDriveNo = new List<int[]>()
                {
                    new int[]{0,(int)eAccessNode.DRIVE_CARD_USER},
                    new int[]{1,(int)eAccessNode.DRIVE_CARD_DATA1A},
                    new int[]{2,(int)eAccessNode.DRIVE_CARD_DATA2A},
                    new int[]{3,(int)eAccessNode.DRIVE_CARD_DATA3A},
                    new int[]{4,(int)eAccessNode.DRIVE_CARD_USER_PC},
                    new int[]{5,(int)eAccessNode.DRIVE_CARD_DATA1B},
                    new int[]{6,(int)eAccessNode.DRIVE_CARD_DATA2B},
                    new int[]{7,(int)eAccessNode.DRIVE_CARD_DATA3B},
                };
            foreach (var param in lstDriveNo)
            {
                if (param[0] == iMemoryIndex)
                {
                    iRetDriveNo = param[1];
                    break;
                }
            }
            return iRetDriveNo;
        }


        /// <summary>
        /// モード指定で、対象のプログラムの呼出しツリー情報を読出し、メモリーに設定する
        /// </summary>
        /// <param name="szMemCardDataFolderPass"></param>
        /// <param name="iMode">
        ///     ９：ラベルライト
        /// </param>
        /// <returns></returns>
        public uint MemCardReadCabFiles(string szMemCardDataFolderPass, int iMode)
        {
            // The return value reflects only the call-tree read; the source-info result goes into
            // m_bSourceDataSame[2] instead.
            uint uiRet = (uint)eRetcode.ERR_UNKNOWN;

            // Source info is read only when the call-tree read ends normally; otherwise the slot
            // is set to false.
            uiRet = MemCardReadCallTreeInfo(szMemCardDataFolderPass);
            if (uiRet == (uint)eRetcode.NORMAL_END)
            {
                // ﾘﾌﾚｯｼｭ時は、読出しﾌｧｲﾙ情報を再設定する
                m_bSourceDataSame[2] = MemCardReadSourceInfo(szMemCardDataFolderPass);
            }
            else
            {
                m_bSourceDataSame[2] = false;
            }

            // ラベルライト
            if ((int)DataOperationProcess.CommentWrite == iMode)
            {
                // For a label write, the read result is kept only when labels exist. For example,
                // with labels present and a failed call-tree read, the slot stays false.
                if (!m_bIsExistLabel)
                {
                    m_bSourceDataSame[2] = true;
                }
            }
            // ラベルライト以外
            else
            {
                // For every other mode, slot 2 is forced to true whatever the reads returned.
                m_bSourceDataSame[2] = true;
            }

            return uiRet;
        }

        public uint MemCardReadCallTreeInfo(string szMemCardDataFolderPass)
        {
            // Returned when no memory card read controller is available.
            uint retVal = (uint)eRetcode.ERR_UNKNOWN;

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationMemCardReadController memCardReadController = null;
            serviceProvider.ProvideService(out memCardReadController);
            if (memCardReadController != null)
            {
                retVal = memCardReadController.ReadCallTreeInfo(szMemCardDataFolderPass);
            }

            return retVal;
        }

        public bool MemCardReadSourceInfo(string szMemCardDataFolderPass)
        {
            // False when no memory card read controller is available.
            bool retVal = false;

            ServiceProvider serviceProvider = new ServiceProvider();
            IPLCDataOperationMemCardReadController memCardReadController = null;
            serviceProvider.ProvideService(out memCardReadController);
            if (memCardReadController != null)
            {
                retVal = memCardReadController.ReadSourceInfo(szMemCardDataFolderPass);
            }

            return retVal;
        }

        public NeoWhoAreYouReturn NeoWhoAreYou(int iRmtPassFlag)
        {
            // The trace records the remote password flag on entry, and the result is attached to
            // the same trace before returning.
            using (GXTraceIO traceHandle = GXTrace<TracePLCDialong>.TraceIO(
                () => string.Format("NeoWhoAreYou({0})", iRmtPassFlag), null))
            {
                // Stays null if the overload returns early, so the returned CPU string can be
                // null.
                string szCpuStr = null;
                uint uiExtCpuCode = 0;

                // The uint code is converted to PLCOpeResult through int so that it can be packed
                // with the CPU string and extended code.
                int iRetCode = (int)NeoWhoAreYou(ref szCpuStr, iRmtPassFlag, ref uiExtCpuCode);
                NeoWhoAreYouReturn ret = new NeoWhoAreYouReturn((PLCOpeResult)iRetCode, szCpuStr, uiExtCpuCode);

                // The result is set on the trace handle before the using scope disposes it.
                GXTraceIO.SetResult(traceHandle, () => ret);

                return ret;
            }
        }

        /// <summary>
        /// In memory card read/write mode the method returns NORMAL_END without contacting the
        /// controller and leaves szCpuStr and uiExtCpuCode unchanged.
        /// </summary>
        public uint NeoWhoAreYou(ref string szCpuStr, int iRmtPassFlag, ref uint uiExtCpuCode)
        {
            uint uiRetCode = (uint)(eRetcode.ERR_UNKNOWN);
            if (m_bMemCardReadWrite)
            {
                return (uint)(eRetcode.NORMAL_END);
            }

            // A new provider is created for each call; the null check that follows cannot fail for
            // an object that was just constructed.
            ServiceProvider serviceProvider = new ServiceProvider();
            if (serviceProvider == null)
            {
                return (uint)(eRetcode.ERR_UNKNOWN);
            }
            // Without the read controller service the method returns ERR_UNKNOWN and leaves both
            // ref values untouched.
            IPLCDataOperationReadController readController = null;
            serviceProvider.ProvideService(out readController);
            if (readController == null)
            {
                return (uint)(eRetcode.ERR_UNKNOWN);
            }

            // The read controller fills the CPU string and extended CPU code by ref, and its code
            // is returned unchanged.
            uiRetCode = readController.NeoWhoAreYou(ref szCpuStr, iRmtPassFlag, ref uiExtCpuCode);

            return uiRetCode;
        }
    }
}
