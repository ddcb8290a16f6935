/*
 * Runs the controller-side checks and operations behind the memory capacity dialog: before a write
 * or delete it reads the CPU status, offers a remote STOP, and blocks evaluation units; before a
 * write it compares label files on the controller drives with the project items; the remaining
 * methods wrap verify, delete, user data and file list calls. Each wrapper follows the same order:
 * it stores the item list as read or write information on the first
 * OnlineOperationPLCDataOperation element under the User root, takes the matching controller from
 * a new ServiceProvider, and gives it the parent window handle. Only then does it run the
 * operation and reactivate m_PcReadWriteDlg. Cancels are reported through ref flags or a separate
 * return code, and exceptions are shown to the user and turned into RETURNCODE_APERR.
 * LocalFileTreeData, indexed by drive number, holds the cached controller files that the label
 * checks read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl
    {
        #region Infement

        /// <summary>
        /// Special M16 設定パラメータを含むかを判定
        /// </summary>
        ///<returns>true 含む／false 含まない</returns>
        private bool IsIncludeSRAM16SettingParam()
        {
            // サポート情報確認
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider iHWInfoProvider;
            // The hardware info service comes from the m_objServiceProvider field here, while the
            // format controller further down is taken from a new ServiceProvider instance.
            m_objServiceProvider.ProvideService<IHWInfoProvider>(out iHWInfoProvider);
            // When this support flag is 1, the model never carries the Special M16 setting, so the
            // parameter data is not read at all.
            int iOption26PRHCPU_0102 = iHWInfoProvider.GetSupportInfo(1ul, 26300ul);
            if (1 == iOption26PRHCPU_0102)
            {
                return false;
            }

            // CPUのシステムデータを確認
            ST_PARAM_CPU_INFO stCpuInfo = null;
            // The EntityProvider is disposed at the end of this block; only the project's PCType
            // and ExecMode are kept, copied into stCpuInfo.
            using (Mileria.GXW3.Entity.Managed.EntityProvider objEleProvider = new EntityProvider())
            {
                // Takes the first Project-type element below the Project root and reads the CPU
                // type and execution mode from it.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject iProject = (IProject)(objEleProvider.FindRoot("Project") as IElement).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                stCpuInfo = new ST_PARAM_CPU_INFO(iProject.PCType, iProject.ExecMode);
            }

            ServiceProvider objServiceProvider = new ServiceProvider();
            Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController IPLCFormatController = null;
            objServiceProvider.ProvideService<Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController>(out IPLCFormatController);
            // GetPLCData_CPU fills this list; if it stays empty, the test below fails and the
            // method returns false.
            List<byte> bPlcData = new List<byte>();
            // Reads CPU parameter block 0x3404 for the project's current CPU type and execution
            // mode.
            IPLCFormatController.GetPLCData_CPU(stCpuInfo, 0x3404, bPlcData);

            // ８バイト目が16ならSpecialM16
            if (0 < bPlcData.Count && 16 == bPlcData[8])
            {
                return true;
            }

            // Any other value at index 8, or an empty block, means the setting is not included.
            return false;
        }

        /// <summary>
        /// 実行中かチェックしといて、一旦止めますメッセージを出す処理
        /// </summary>
        /// <param name="bRemoteStopOn"></param>　TRUEの場合、リモートストップON
        /// <param name="bCancel"></param>　TRUEの場合、キャンセルボタン使用不可
        /// <param name="bAllConvertFlag"></param>　TRUEの場合、コンパイル＋書込み
        private bool ShowMessageCheckRunStatus(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl, Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList,
                                            ref bool bRemoteStopOn, ref bool bCancel, ref bool bWriteProgramFile, bool bAllConvertFlag, ref bool bBootOn, bool bLocalRemoteStop, bool bDataMemoryWrite, bool bWriteSlibFbFile)
        {

            // bRet is never set to false, so a cancel is reported only through bCancel; false is
            // returned only when a remote STOP request fails.
            bool bRet = true;
            int iStatus = -1;
            uint uiRet = 0;
            // uiRet 0 means iStatus holds a valid CPU status; every prompt and check below depends
            // on it.
            uiRet = lpvPCReadWriteCtrl.GetCpuStatus(out iStatus);

            string strMessage;

            // If the status cannot be read, no dialog is shown and the method returns true with
            // every ref flag left as the caller passed it, so the caller goes on with the write.
            if (0 == uiRet)
            {
                #region プログラムファイルがあれば、STOPしてリモートRUNオプションが指定されていれば、確認メッセージ(Yes:リモートSTOP Button1用)
                // With a program file in the write set, compile-and-write requested, status 0 and
                // the option set, only the single STOP confirmation is shown and the method
                // returns, skipping the run-write dialog and the evaluation-unit check.
                if (bWriteProgramFile && !bLocalRemoteStop)
                {
                    //リモートSTOPオン
                    if (bAllConvertFlag
                    && 0 == iStatus
                    && GetOptionDataBoolValue("StopPCAndNotRemoteRunAgterAllCompileAndUpload"))
                    {
                        // The Yes button is the default, so pressing Enter confirms the STOP.
                        strMessage = GetString(GXW3StringID.GXW3_IDS_PUBFNC_CONFIRM_MEMORYWRITE_STOP2);

                        if (MemoryCapacityMessage.Instance.ShowSelectDialog(strMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // リモートSTOP
                            uiRet = lpvPCReadWriteCtrl.SetStatus((int)PLCStatus_Info.REMOTE_STOP);
                            if (0 != uiRet)
                            {
                                // bRemoteStopOn stays false here, so a caller that offers RUN
                                // afterwards won't do so after a failed STOP.
                                return false;
                            }
                            // Records that this operation itself stopped the controller, which is
                            // what later lets the caller offer a return to RUN.
                            bRemoteStopOn = true;
                        }
                        else
                        {
                            // 書込みを許可しない
                            ShowMessage(GXW3StringID.GXW3_IDS_PUBFNC_MEMORYWRITE_EXECMODIFY_CANCEL);
                            // The method still returns true; the caller has to test bCancel to
                            // stop the write.
                            bCancel = true;
                        }

                        return bRet;
                    }
                }
                #endregion

                #region 実行中の場合、書込み確認ダイアログを表示
                // Status 0 is the running case. The dialog is skipped when the caller already
                // asked for the local remote STOP prompt.
                if (iStatus == 0 && !bLocalRemoteStop)
                {
                    // bDataMemoryWrite is passed to the dialog. The using block disposes the
                    // dialog after its result and boot-run choice have been read.
                    using (RunWriteAttentionDlg dlg = new RunWriteAttentionDlg(this, bDataMemoryWrite))
                    {
                        // Yes on the run-write dialog means write while running, and the caller
                        // receives the boot-run choice from the dialog.
                        if (System.Windows.Forms.DialogResult.Yes == dlg.ShowDialog())
                        {
                            bBootOn = dlg.GetBootRun();
                            return bRet;
                        }

                        // Any other answer falls through to the remote STOP confirmation below.
                        bLocalRemoteStop = true;
                    }
                }

                #region リモートstop以外（RUN or  PAUSE)、リモートスイッチがLOCAL場合
                //     Yes 書込み継続(リモートstopする)
                //     No 書込み中止
                if (iStatus == 0 && bLocalRemoteStop)
                {
                    // Reached either because the caller passed bLocalRemoteStop as true or because
                    // the run-write dialog was declined.
                    strMessage = GetString(GXW3StringID.GXW3_IDS_PUBFNC_CONFIRM_MEMORYWRITE_STOP);
                    // When SlibFb files are also written, the compile-check message replaces the
                    // plain STOP confirmation, but Yes still issues a remote STOP.
                    if (bWriteSlibFbFile)
                        strMessage = GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_SLIBFB_COMPILEFLAG_CHECK_ERROR);

                    // Yes stops the controller and lets the write continue; No shows the cancel
                    // notice and blocks the write.
                    if (MemoryCapacityMessage.Instance.ShowSelectDialog(strMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        //リモートstop
                        uiRet = lpvPCReadWriteCtrl.SetStatus((int)PLCStatus_Info.REMOTE_STOP);
                        if (0 != uiRet)
                        {
                            // As in the branch above, a failed STOP request ends the method with
                            // false and leaves bRemoteStopOn false.
                            return false;
                        }
                        bRemoteStopOn = true;
                    }
                    else
                    {
                        ShowMessage(GXW3StringID.GXW3_IDS_PUBFNC_MEMORYWRITE_EXECMODIFY_CANCEL);
                        // bCancel is set, but bRet stays true.
                        bCancel = true;   //書込みをを許可しない
                    }
                }
                #endregion

            #endregion




            #region Empty簡易ＰＬＣ、サンプルプロジェクトの場合、書込みを中止
                {
                    IHWInfoProvider hwInfoSvc;
                    // This block runs for every readable status. It needs status 2, so it never
                    // applies together with the status-0 prompts above and only adds a cancel in
                    // states where no prompt was shown.
                    new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoSvc);
                    int iQSamplePLCCPU = hwInfoSvc.GetSupportInfo(1ul, 31300ul);

                    // Support flag 31300 set together with status 2 identifies an evaluation unit,
                    // which never accepts writes, whatever was answered above.
                    if ((1 == iQSamplePLCCPU) && (iStatus == 2))
                    {
                        ShowMessage(GXW3StringID.GXW3_IDS_PUBFNC_SAMPLE_FOR_EVALUATION);
                        // Only the cancel flag is set, and the method still returns true.
                        bCancel = true;   //書込みをを許可しない
                    }
                }
                #endregion
            }

            // Reached after any path that did not return early; the caller reads bRemoteStopOn,
            // bCancel and bBootOn for the outcome.
            return bRet;
        }
        #endregion


        /// <summary>
        /// 全プログラム入替えのラベルがコンパイルされているかをチェック
        /// </summary>
        internal bool checkUnitLabelCompiled()
        {
            // Stays true when the project has no structure data or when none of it comes from a
            // unit data source.
            bool bCompiled = true;

            EntityProvider objEleProvider = new EntityProvider();
            IElement[] objStructureData;
            // Collects every StructureData element anywhere under the Project root.
            objStructureData = (objEleProvider.FindRoot("Project") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData);
            if (null != objStructureData)
            {
                ILibraryController iLibraryCtrl = null;
                new ServiceProvider().ProvideService<ILibraryController>(out iLibraryCtrl);
                foreach (IElement e in objStructureData)
                {
                    // Each element is looked up again by its Id; when that lookup returns null the
                    // element is skipped.
                    IStructureData i = (IStructureData)objEleProvider.FindElement(e.Id);
                    // Only elements whose data source, as reported by the library controller, is
                    // DataSourceUnit are checked for a compiled flag.
                    if ((null != i) && (DataSourceType.DataSourceUnit == iLibraryCtrl.GetDataSourceTypeFromID(e.Id)))
                    {
                        // The cast assumes every unit structure data element implements
                        // ICompilableData; any other element type throws here.
                        if (false == (e as ICompilableData).CompiledFlag)
                        {
                            bCompiled = false;
                            // The first uncompiled unit element settles the result, so the
                            // remaining elements are not examined.
                            break;
                        }
                    }
                }
            }

            return bCompiled;
        }

        /// <summary>
        /// ファイルのProgram, Device, Memoryから参照されているいるラベルがコンパイルされてるかをチェック
        /// </summary>
        internal bool checkUnitLabelRefarence(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, out string szDataName)
        {
            // Drive 4 is checked first and drive 2 only if drive 4 passed, so szDataName names the
            // first failing file found in that order.
            bool bCompiled = true;

            //PCドライブのチェック
            int iDriveNo = 4;
            // Each drive is compared only with the project items assigned to that same drive
            // number.
            bCompiled = CompareFileData(iDriveNo, GetFileDataFromDrive(iDriveNo, stPcReadWriteItemDataList), out szDataName);
            // If drive 4 failed, drive 2 is skipped and the method returns false with the name
            // already in szDataName.
            iDriveNo = 2;
            //PLCのチェック
            if (bCompiled)
            {
                // When drive 2 has no cached file tree, its check is skipped and the drive 4
                // result stands.
                if (LocalFileTreeData[iDriveNo] != null)
                {
                    // This overwrites szDataName, which was still empty because drive 4 passed.
                    bCompiled = CompareFileData(iDriveNo, GetFileDataFromDrive(iDriveNo, stPcReadWriteItemDataList), out szDataName);
                }
            }

            return bCompiled;
        }

        /// <summary>
        /// PC,PLCドライブのファイルリストを取得
        /// </summary>
        internal List<PcReadWriteItemData> GetFileDataFromDrive(int iDriveNo, Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // Filters the item list by drive number, keeping the original order; returns an empty
            // list when no item matches.
            List<PcReadWriteItemData> FileTreeData = new List<PcReadWriteItemData>();

            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                // DriveNo is cast to int so that it can be compared with the numeric drive index.
                if ((int)stPcReadWriteItemDataList.ItemDataList[i].DriveNo == iDriveNo)
                {
                    PcReadWriteItemData Data = stPcReadWriteItemDataList.ItemDataList[i];
                    FileTreeData.Add(Data);
                }
            }

            return FileTreeData;
        }

        /// <summary>
        /// Returns false when a label-type file stored on the drive (user library 5, device comment
        /// 13, module label 16, uncompiled label 36) has no same-type, same-name entry among the
        /// project items for that drive.
        /// </summary>
        internal bool CompareFileData(int iDriveNo,
                                    List<PcReadWriteItemData> PrjFileList,
                                    out string szDataName
                                    )
        {
            bool bCompiled = true;
            const ushort USER_LIBRARY = 5;  //ユーザーライブマリ
            const ushort DEVICE_COMMENT = 13;   //デバイスコメント
            const ushort MODULE_LABEL = 16; //モジュールラベル
            const ushort NOT_COMPILED = 36; //未コンパイルのラベル

            // Cleared first so that every return path leaves a defined value, even the early true
            // returns.
            szDataName = "";

            // An empty project list for this drive means there is nothing to compare, so the drive
            // is treated as compiled.
            if (0 >= PrjFileList.Count)
            {
                return true;
            }
            // A drive with no locally cached file tree is skipped and treated as compiled.
            if (LocalFileTreeData[iDriveNo] == null)
            {
                return true;
            }

            //ドライブ内に保存されているファイルをチェック
            foreach (ReadPLCFileData FileData in LocalFileTreeData[iDriveNo])
            {
                //ファイルタイプでラベルファイルかを判断
                if (DEVICE_COMMENT == FileData.usFileType || USER_LIBRARY == FileData.usFileType || MODULE_LABEL == FileData.usFileType ||
                    NOT_COMPILED == FileData.usFileType)
                {
                    //SlibFbはチェック対象外
                    if (MODULE_LABEL == FileData.usFileType && "SlibFbFile" == FileData.szFileName)
                    {
                        // Controller-side SlibFb module label files never cause a failure.
                        continue;
                    }

                    //チェック対象
                    foreach (PcReadWriteItemData PrjData in PrjFileList)
                    {
                        //ファイルタイプでラベルファイルかを判断
                        if (DEVICE_COMMENT == PrjData.Kind || USER_LIBRARY == PrjData.Kind || MODULE_LABEL == PrjData.Kind || NOT_COMPILED == PrjData.Kind)
                        {
                            //SlibFbはチェック対象外
                            if (MODULE_LABEL == PrjData.Kind && "SlibFbFile" == PrjData.FileName)
                            {
                                // A project-side SlibFb module label is never used as a match.
                                continue;
                            }

                            //チェック対象のファイル
                            {
                                // Reset before each project candidate, so the result after the
                                // inner loop reflects only whether a match was found; if the
                                // project list holds no label-type items at all, the flag keeps
                                // its previous value.
                                bCompiled = false;

                                string szLocalFIleName = FileData.szFileName;
                                if (DEVICE_COMMENT == FileData.usFileType)
                                {
                                    szLocalFIleName = GetString(GXW3StringID.GXW3_IDS_PUBFNC_DEBICECOMMENT);
                                }

                                // A controller-side label file counts as compiled only when some
                                // project item has the same type and the same name; device comment
                                // files are matched by the localized device comment display name,
                                // not by their stored file name.
                                if (FileData.usFileType == PrjData.Kind && szLocalFIleName == PrjData.FileName)
                                {
                                    // Example: the controller holds type 16 "A", and the project
                                    // items are type 16 "B" then type 16 "A". "B" resets the flag
                                    // to false and fails to match, then "A" matches, sets true and
                                    // ends the inner loop.
                                    bCompiled = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Stops at the first unmatched controller file and reports its display name
                    // through szDataName; szDataName stays empty when everything matches.
                    if (!bCompiled)
                    {
                        // The reported name is built from the stored file name, even for device
                        // comments that were matched by their localized caption.
                        szDataName = CreateDataName(FileData.usFileType, FileData.szFileName);
                        return bCompiled;
                    }
                }
            }

            return bCompiled;
        }

        /// <summary>
        /// Builds a "caption:file name" display string for the label file types that
        /// CompareFileData checks.
        /// </summary>
        internal string CreateDataName(ushort usFileType, string szFileName)
        {
            string szDataName = "";
            // Example: type 5 with file name "LIB1" gives the user library caption followed by
            // ":LIB1". Types other than 13, 5, 16 and 36 give an empty string.
            switch (usFileType)
            {
                case 13:
                    szDataName = GetString(GXW3StringID.GXW3_IDS_MEMORYOPERATION_FILETYPE_COMMENT) + ":" + szFileName;
                    break;
                case 5:
                    szDataName = GetString(GXW3StringID.GXW3_IDS_FILETYPE_LIB_USER) + ":" + szFileName;
                    break;
                case 16:
                // Uncompiled labels (36) are shown under the same module label caption as type 16.
                case 36:
                    szDataName = GetString(GXW3StringID.GXW3_IDS_MEMORYOPERATION_FILETYPE_MODULEP) + ":" + szFileName;
                    break;
            }
            return szDataName;
        }

        #region 消去確認
        /// <summary>
        /// Confirms a delete on the controller. It always returns true, so the caller's proceed
        /// decision depends on bCancel; a failed remote STOP returns false, which makes PLCDelete
        /// skip the delete without reporting a cancel.
        /// </summary>
        internal bool PrepareCheckPLCDelete(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl,
                                            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList,
                                            ref bool bRemoteStopOn,//TRUEの場合、リモートストップON
                                            ref bool bCancel//TRUEの場合、キャンセルボタン使用不可
                                            )
        {

            // This value never changes, so the method returns false only through the failed-STOP
            // path.
            bool IsExecute = true;
            int iStatus = -1;
            bRemoteStopOn = false;
            // Both ref flags are reset, so values the caller passed in can't leak into the result.
            bCancel = false;
            uint uiRet = 0;
            #region 現在のＰＬＣの状態
            // If the status cannot be read, no prompt is shown and the method returns true with
            // both flags false, so the delete goes ahead.
            uiRet = lpvPCReadWriteCtrl.GetCpuStatus(out iStatus);
            #endregion

            #region read実行可能状態か確認
            if (0 == uiRet)
            {
                #region 実行中
                // Only a running controller (status 0) is prompted; Yes stops it before the
                // delete, and No cancels the delete.
                if (iStatus == 0)
                {

                    //リモートSTOPオン
                    if (DialogResult.Yes ==
                        MemoryCapacityMessage.Instance.ShowSelectDialog((GXW3StringID)3000038,
                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        // リモートSTOP
                        uiRet = lpvPCReadWriteCtrl.SetStatus((int)PLCStatus_Info.REMOTE_STOP);
                        if (0 != uiRet)
                        {
                            // Returns before the evaluation-unit check below, with both flags
                            // still false.
                            return false;
                        }
                        bRemoteStopOn = true;
                    }
                    else
                    {
                        // 書込みを許可しない
                        ShowMessage(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_INSERTREAD);
                        // Cancelling here still returns true; PLCDelete reads bCancel first and
                        // returns NONPLC.
                        bCancel = true;
                    }
                }
                {
                    IHWInfoProvider hwinfoProvider;
                    new ServiceProvider().ProvideService<IHWInfoProvider>(out hwinfoProvider);
                    // Uses the same support flag and status-2 test as the write path in
                    // ShowMessageCheckRunStatus.
                    int isSamplePLCLabelControl = hwinfoProvider.GetSupportInfo(1ul, 31300ul);
                    // As in the write path, the evaluation-unit check cancels the delete even
                    // after a remote STOP has already been issued.
                    if (1 == isSamplePLCLabelControl && 2 == iStatus)
                    {
                        ShowMessage(GXW3StringID.GXW3_IDS_PUBFNC_SAMPLE_FOR_EVALUATION);
                        bCancel = true;   //書込みをを許可しない
                    }
                }
                #endregion
            }
            #endregion

            return IsExecute;
        }

        /// <summary>
        /// Restarting with RUN is offered only when this operation itself switched the controller
        /// to remote STOP.
        /// </summary>
        internal bool IsStratRemoteRun(bool bRemoteStopOn)
        {
            return bRemoteStopOn;
        }

        #endregion

        public uint PLCVerify(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataListPro,
            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataListSeq, IntPtr Handle)
        {
            // The method returns this error code unchanged when the operation element or the
            // verify controller is missing.
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;

            try
            {
                // Only the first element found is used; an empty array would throw, and the catch
                // below turns that into RETURNCODE_APERR.
                IElement[] Root = (new EntityProvider().FindRoot("User") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (null != Root)
                {
                    IOnlineOperationPLCDataOperation Element
                         = Root[0] as IOnlineOperationPLCDataOperation;
                    // Verify takes the controller-side item list as read information and the
                    // project-side list as write information.
                    Element.SetPlcReadInformation(stPcReadWriteItemDataListSeq);
                    Element.SetPlcWriteInformation(stPcReadWriteItemDataListPro);

                    ServiceProvider objServiceProvider = new ServiceProvider();
                    IPLCDataOperationVerifyController lpvPLCDataOperationCtrl = null;
                    objServiceProvider.ProvideService<IPLCDataOperationVerifyController>(out lpvPLCDataOperationCtrl);

                    // A missing verify controller returns the error code without showing any
                    // message.
                    if (null == lpvPLCDataOperationCtrl)
                    {
                        return uiRet;
                    }

                    //親ウィンドウハンドルセット
                    lpvPLCDataOperationCtrl.SetHWND(Handle);

                    // The reading flag wraps only the verify call; an exception skips the reset to
                    // false and goes straight to the error message.
                    SetPLCReadingFlg(true);

                    // The return code from the verify controller is passed straight back to the
                    // caller.
                    uiRet = lpvPLCDataOperationCtrl.PLCVerify();

                    SetPLCReadingFlg(false);
                }

            }
            catch (System.Exception objError)
            {
                // Any exception from the lookup, the setup or the verify itself is shown to the
                // user and reported as RETURNCODE_APERR.
                MemoryCapacityMessage.Instance.ShowMessage(objError);
                return (uint)PLCMemoryResult.RETURNCODE_APERR;
            }

            return uiRet;
        }

        #region 削除
        public uint PLCDelete(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // This stays the result when the element is missing, when a controller is missing, or
            // when the STOP confirmation returns false.
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;
            //現在の状態を確認しリモートスイッチ入れてもいいかチェック
            {
                // Holds PrepareCheckPLCDelete's return value, which decides whether the delete
                // runs.
                bool bWriteProgramFile = false;
                bool bRemoteStopOn = false;
                bool bCancel = false;

                try
                {

                    IElement[] Root = (new EntityProvider().FindRoot("User") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                    if (null != Root)
                    {
                        IOnlineOperationPLCDataOperation Element
                            = Root[0] as IOnlineOperationPLCDataOperation;
                        // The items to delete are stored as read information, not write
                        // information.
                        Element.SetPlcReadInformation(stPcReadWriteItemDataList);

                        ServiceProvider objServiceProvider = new ServiceProvider();
                        IPLCDataOperationWriteController lpvPLCDataOperationCtrl = null;
                        // The write controller is used for the CPU status, the remote STOP and the
                        // later RUN, while the delete controller below performs the deletion.
                        objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out lpvPLCDataOperationCtrl);

                        if (null == lpvPLCDataOperationCtrl)
                        {
                            return uiRet;
                        }

                        IPLCDataOperationDeleteController lpvPLCDataOperationDeleteCtrl = null;
                        objServiceProvider.ProvideService<IPLCDataOperationDeleteController>(out lpvPLCDataOperationDeleteCtrl);

                        if (null == lpvPLCDataOperationDeleteCtrl)
                        {
                            return uiRet;
                        }

                        // The delete controller receives the parent window before any confirmation
                        // is shown.
                        lpvPLCDataOperationDeleteCtrl.SetHWND(Handle);
                        // The confirmation runs after the delete controller gets the parent
                        // window, and before anything is deleted.
                        bWriteProgramFile = PrepareCheckPLCDelete(ref lpvPLCDataOperationCtrl,
                                                                        stPcReadWriteItemDataList,
                                                                        ref bRemoteStopOn,
                                                                        ref bCancel);
                        if (bCancel)
                        {
                            // A cancel is reported to the caller as the NONPLC delete result,
                            // separate from the error code.
                            return (uint)DeleteReturn.NONPLC;
                        }

                        // False only when the remote STOP request failed; nothing is deleted and
                        // the error code is returned.
                        if (bWriteProgramFile)
                        {
                            uiRet = lpvPLCDataOperationDeleteCtrl.PLCDelete();
                            // m_PcReadWriteDlg is reactivated after the delete, whatever the
                            // delete returned.
                            m_PcReadWriteDlg.Activate();
                            {
                                // RUN is offered only after a successful delete, and the result of
                                // the RUN request is not checked.
                                if (0 == uiRet && IsStratRemoteRun(bRemoteStopOn))    //リモートオンした場合、RUNするか
                                {
                                    if (DialogResult.Yes == MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.GXW3_IDS_PUBFNC_CONFIRM_MEMORYWRITE_RUN2,
                                                                                       MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                                    {
                                        // REMOTE_RUN is sent through the same write controller
                                        // that issued the remote STOP.
                                        lpvPLCDataOperationCtrl.SetStatus((int)PLCStatus_Info.REMOTE_RUN);              //RUN
                                    }
                                }
                            }
                        }
                    }


                }
                catch (System.Exception objError)
                {
                    MemoryCapacityMessage.Instance.ShowMessage(objError);
                    return (uint)PLCMemoryResult.RETURNCODE_APERR;
                }

            }
            // Returns the delete controller's result, or RETURNCODE_APERR when the delete never
            // ran.
            return uiRet;
        }
        #endregion

        /// <summary>
        /// Finds the operation element in the same way as the wrappers above and forwards the flag
        /// to it.
        /// </summary>
        private void SetPLCReadingFlg(bool bFlg)
        {

            IElement[] Root = (new EntityProvider().FindRoot("User") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            if (null != Root)
            {
                IOnlineOperationPLCDataOperation Element
                        = Root[0] as IOnlineOperationPLCDataOperation;

                // Only bFlg comes from the caller; the second argument is always false and the
                // state is always MsgNotice.
                Element.SetPLCReadingFlg(bFlg, false, (uint)ProgressState.MsgNotice);

            }
        }

        public bool CheckProgressAutoClose()
        {
            // A new provider is created on each call, so this method holds no controller between
            // calls.
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController lpvPLCDataOperationCtrl = null;
            objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out lpvPLCDataOperationCtrl);

            // Throws if the write controller service cannot be provided, because no null check is
            // made.
            return lpvPLCDataOperationCtrl.GetPLCProgressAutoClose();
        }

        public bool IsWaitDoClick()
        {
            // Stays false when the write controller cannot be provided.
            bool bRet = false;
            uint iProgressNum = 0;


            ServiceProvider objProvider = new ServiceProvider();

            if (objProvider == null)
            {
                return bRet;
            }
            IPLCDataOperationWriteController lpvPLCDataOperationCtrl = null;
            objProvider.ProvideService<IPLCDataOperationWriteController>(out lpvPLCDataOperationCtrl);
            if (lpvPLCDataOperationCtrl != null)
            {
                // Example: a progress of 95 returns true, while 90 or 100 returns false.
                iProgressNum = lpvPLCDataOperationCtrl.GetProgressNum();
                // Progress strictly between 90 and 100 is treated as waiting for a click; exactly
                // 90 or 100 is not.
                if (90 < iProgressNum && 100 > iProgressNum)
                {
                    bRet = true;
                }
            }


            return bRet;
        }


        #region ユーザーデータ

        /// <summary>
        /// The PC folder path is passed through as given; only the CPU and SD paths are compared
        /// with the root caption.
        /// </summary>
        public uint UserDataRead(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle, string szUserDataFolderPassPC, string szUserDataFolderPassCPU, string szUserDataFolderPassSD)
        {
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;

            try
            {
                IElement[] Root = (new EntityProvider().FindRoot("User") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (null != Root)
                {
                    IOnlineOperationPLCDataOperation Element
                        = Root[0] as IOnlineOperationPLCDataOperation;
                    // The read items are registered on the operation element before the controller
                    // is requested.
                    Element.SetPlcReadInformation(stPcReadWriteItemDataList);

                    ServiceProvider objServiceProvider = new ServiceProvider();
                    IPLCDataOperationUserDataReadController lpvPLCDataOperationCtrl = null;
                    objServiceProvider.ProvideService<IPLCDataOperationUserDataReadController>(out lpvPLCDataOperationCtrl);

                    if (null == lpvPLCDataOperationCtrl)
                    {
                        return uiRet;
                    }
                    lpvPLCDataOperationCtrl.SetHWND(Handle);

                    // フォルダパスのチェック
                    if (szUserDataFolderPassCPU == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
                    {
                        // When the tree's localized root caption is selected as the folder, the
                        // controller receives an empty path instead.
                        szUserDataFolderPassCPU = "";
                    }
                    if (szUserDataFolderPassSD == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
                    {
                        szUserDataFolderPassSD = "";
                    }

                    // The folders must be set before UserDataRead, which reads into or from them.
                    lpvPLCDataOperationCtrl.SetTargetFolder(szUserDataFolderPassPC, szUserDataFolderPassCPU, szUserDataFolderPassSD);

                    uiRet = lpvPLCDataOperationCtrl.UserDataRead();
                    // m_PcReadWriteDlg is reactivated after the read, whether it succeeded or
                    // failed.
                    m_PcReadWriteDlg.Activate();
                }


            }
            catch (System.Exception objError)
            {
                MemoryCapacityMessage.Instance.ShowMessage(objError);
                return (uint)PLCMemoryResult.RETURNCODE_APERR;
            }

            return uiRet;

        }

        /// <summary>
        /// Works like UserDataRead, except that the items are registered as write information and
        /// UserDataWrite runs.
        /// </summary>
        internal uint UserDataWrite(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle,
                                    string szUserDataFolderPassPC, string szUserDataFolderPassCPU, string szUserDataFolderPassSD)
        {
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;

            try
            {
                IElement[] Root = (new EntityProvider().FindRoot("User") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (null != Root)
                {
                    IOnlineOperationPLCDataOperation Element
                        = Root[0] as IOnlineOperationPLCDataOperation;
                    // Write information, unlike the read and delete wrappers, which register read
                    // information.
                    Element.SetPlcWriteInformation(stPcReadWriteItemDataList);

                    ServiceProvider objServiceProvider = new ServiceProvider();
                    IPLCDataOperationUserDataWriteController lpvPLCDataOperationCtrl = null;
                    objServiceProvider.ProvideService<IPLCDataOperationUserDataWriteController>(out lpvPLCDataOperationCtrl);

                    if (null == lpvPLCDataOperationCtrl)
                    {
                        return uiRet;
                    }
                    lpvPLCDataOperationCtrl.SetHWND(Handle);

                    // フォルダパスのチェック
                    if (szUserDataFolderPassCPU == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
                    {
                        szUserDataFolderPassCPU = "";
                    }
                    if (szUserDataFolderPassSD == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
                    {
                        szUserDataFolderPassSD = "";
                    }

                    // As in the read path, the CPU and SD paths have already had the root caption
                    // replaced by an empty string.
                    lpvPLCDataOperationCtrl.SetTargetFolder(szUserDataFolderPassPC, szUserDataFolderPassCPU, szUserDataFolderPassSD);

                    uiRet = lpvPLCDataOperationCtrl.UserDataWrite();
                    // The dialog is reactivated whatever UserDataWrite returned.
                    m_PcReadWriteDlg.Activate();
                }


            }
            catch (System.Exception objError)
            {
                MemoryCapacityMessage.Instance.ShowMessage(objError);
                return (uint)PLCMemoryResult.RETURNCODE_APERR;
            }

            return uiRet;
        }

        public uint UserDataDelete(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle,
                                    string szUserDataFolderPassCPU, string szUserDataFolderPassSD)
        {
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;

            try
            {

                IElement[] Root = (new EntityProvider().FindRoot("User") as IElement).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (null != Root)
                {
                    IOnlineOperationPLCDataOperation Element
                        = Root[0] as IOnlineOperationPLCDataOperation;
                    // The items to delete are stored as read information, as in PLCDelete.
                    Element.SetPlcReadInformation(stPcReadWriteItemDataList);

                    ServiceProvider objServiceProvider = new ServiceProvider();
                    IPLCDataOperationWriteController lpvPLCDataOperationCtrl = null;
                    // The write controller must also be provided; if it is missing, the delete is
                    // not attempted and the error code is returned.
                    objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out lpvPLCDataOperationCtrl);

                    if (null == lpvPLCDataOperationCtrl)
                    {
                        return uiRet;
                    }

                    IPLCDataOperationUserDataDeleteController lpvPLCDataOperationCtrl2 = null;
                    objServiceProvider.ProvideService<IPLCDataOperationUserDataDeleteController>(out lpvPLCDataOperationCtrl2);

                    if (null == lpvPLCDataOperationCtrl2)
                    {
                        return uiRet;
                    }

                    if (null != lpvPLCDataOperationCtrl && null != lpvPLCDataOperationCtrl2)
                    {
                        // The user data delete controller receives the parent window before its
                        // target folders are set.
                        lpvPLCDataOperationCtrl2.SetHWND(Handle);

                        // フォルダパスのチェック
                        if (szUserDataFolderPassCPU == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
                        {
                            szUserDataFolderPassCPU = "";
                        }
                        if (szUserDataFolderPassSD == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
                        {
                            szUserDataFolderPassSD = "";
                        }

                        // The delete target takes no PC folder, because deletion applies only to
                        // the controller memory and the card.
                        lpvPLCDataOperationCtrl2.SetTargetFolder(szUserDataFolderPassCPU, szUserDataFolderPassSD);

                        // Returns the delete controller's result; the dialog is reactivated
                        // afterwards in every case.
                        uiRet = lpvPLCDataOperationCtrl2.UserDataDelete();
                        m_PcReadWriteDlg.Activate();
                    }
                }
                else
                {
                    // Reached when the User root has no operation element list; the result is the
                    // same error code as the default.
                    uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;
                }
            }
            catch (System.Exception objError)
            {
                MemoryCapacityMessage.Instance.ShowMessage(objError);
                return (uint)PLCMemoryResult.RETURNCODE_APERR;
            }

            return uiRet;
        }

        #endregion

        #region ファイルリストを取得

        /// <summary>
        /// Returns success with no file list; callers must allow FileList to be null.
        /// </summary>
        public uint GetPLCFileList(int iDriveNo, ref ReadPLCFileTreeViewData FileTreeData)
        {
            FileTreeData.FileList = null;
            return 0;
        }

        #region UserDataFileList
        /// <summary>
        /// Unlike the read and write wrappers, this method does not catch exceptions; they reach
        /// the caller.
        /// </summary>
        public uint GetUserDataFileList(int iDriveNo, string szUserDataFolderPass, ref ReadUserDataFileTreeViewData FileTreeData, bool bTargetFolder)
        {
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;

            // A null folder path falls back to the project folder token before the root-caption
            // check.
            if (szUserDataFolderPass == null)
            {
                szUserDataFolderPass = "$MELPRJ$";
            }

            ServiceProvider objServiceProvider = new ServiceProvider();

            if (objServiceProvider == null)
            {
                return uiRet;
            }

            IPLCDataOperationUserDataReadController iPLCDataOperationCtrl = null;
            // The file list is read through the user data read controller, the same one that
            // UserDataRead uses.
            objServiceProvider.ProvideService<IPLCDataOperationUserDataReadController>(out iPLCDataOperationCtrl);

            if (iPLCDataOperationCtrl == null)
            {
                return uiRet;
            }

            // フォルダパスのチェック
            if (szUserDataFolderPass == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
            {
                // The root caption is replaced after the null fallback, so a null path reaches the
                // controller as the project folder token.
                szUserDataFolderPass = "";
            }

            // The drive number and bTargetFolder are passed through unchanged, and the controller
            // fills FileTreeData in place.
            uiRet = iPLCDataOperationCtrl.GetUserDataFileList(iDriveNo, szUserDataFolderPass, ref FileTreeData, bTargetFolder);
            return uiRet;
        }
        #endregion

        #region MemCardFileList

        public uint GetMemCardFileList(string szUserDataFolderPass, ref ReadPLCFileTreeViewData FileTreeData)
        {
            uint uiRet = (uint)PLCMemoryResult.RETURNCODE_APERR;



            ServiceProvider objServiceProvider = new ServiceProvider();

            if (objServiceProvider == null)
            {
                return uiRet;
            }
            IPLCDataOperationMemCardReadController objCtrl = null;
            // The memory card list uses its own read controller, separate from the user data read
            // controller.
            objServiceProvider.ProvideService<IPLCDataOperationMemCardReadController>(out objCtrl);

            if (objCtrl == null)
            {
                return uiRet;
            }

            // フォルダパスのチェック
            if (szUserDataFolderPass == GetString(GXW3StringID.GXW3_IDS_MEMORYCAPACITY_USERDATATREE_ROOTFOLDER_DISP))
            {
                // As in the user data paths, selecting the root caption means an empty path for
                // the controller.
                szUserDataFolderPass = "";
            }

            uiRet = objCtrl.GetMemCardFileList(szUserDataFolderPass, ref FileTreeData);


            // The list is filtered and renamed only on a normal result; on any other code it is
            // left as the controller returned it.
            if (uiRet == (uint)PLCMemoryResult.RETURNCODE_NORMAL)
            {
                // ファイル名が60文字を超えるファイルはツリー表示行なわない
                FileTreeData.FileList.RemoveAll(delegate(ReadPLCFileData Data)
                {
                    // Removes names longer than MEMCARD_FILENAME_MAX and keeps names of exactly
                    // that length. This filter runs before the rename below, so comment files are
                    // judged by their stored names.
                    return Data.szFileName.Length > MEMCARD_FILENAME_MAX;
                });

                // ファイルタイプがコメントファイル⇒プログラムのコメント名称を取得して表示名称修正
                for(int i=0;i<FileTreeData.FileList.Count;i++)
                {
                    // Comment files (type 13) are all shown under one fixed localized caption,
                    // replacing their stored names.
                    if (FileTreeData.FileList[i].usFileType == 13)
                    {
                        // Only the display name in the list changes; the file type and the other
                        // fields are kept.
                        FileTreeData.FileList[i].szFileName = GetString(GXW3StringID.GXW3_IDS_DLG_MEMCARD_PLC_COMMENTFILE_NAME);
                    }
                }

            }
            // The controller's return code is returned unchanged, including on failure.
            return uiRet;
        }

        #endregion


        #endregion
    }
}
