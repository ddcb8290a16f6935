/*
 * Routes the dialog's requests for PLC read, write, delete and memory-card operations to
 * controller services. Each call fetches its controller from a new ServiceProvider, and the
 * current tab page's mode decides which controller is used. Redundant-system calls instead go
 * through CreateRedundantCtrl, and any failure or null controller is reported as RET_FAILURE.
 * Capability checks test fixed bits in the cached WorkDeviceNo99 and WorkDeviceNo107 word lists
 * for the own and the other CPU, and return false when a list is too short, so those lists must be
 * filled before the checks run. User and project settings are read and written by looking up the
 * "User" and "Project" roots through EntityProvider. The last two methods open a high-speed
 * channel, read a unit's buffer memory as little-endian byte pairs, and close the channel on every
 * path once it has opened.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.SecurityDlg;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Platform.Managed;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Utility.Managed;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
    using Mileria.GXW3.Controller.Library.Managed.LibraryController;
    using Mileria.GXW3.ServiceBus;
    using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
    using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
    using Mileria.GXW3.Controller.Settings.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Controller.Action.Managed;
    using IOnlineOperationPLCDataOperation = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
    using SecurityUserAuthenticationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.SecurityDlg.Types;
    using ISecurityUserAuthenticationDlg = Mileria.GXW3.Entity.Managed.Base.User.Functions.SecurityDlg.ISecurityUserAuthenticationDlg;
    using DIModuleViewWithExtra = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
    using IProject = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
    using IPLCDataOperationWriteController = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController;

    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation, IDialog, IDisposable
    {
        /// <summary>
        /// 二重化情報設定に関わる一連の処理を実行する
        /// </summary>
        /// <param name="stCnctData">二重化情報</param>
        /// <returns>関数戻り値</returns>
        internal new uint SetConnectionData(ref ST_BACKUP_CNCTDATA stCnctData)
        {
            // Starting at RET_FAILURE means a null stCnctData is reported as failure without
            // creating a redundant controller at all.
            uint retValue = RET_FAILURE;
            if (stCnctData != null)
            {
                IRedundantController redundantCtrl = (IRedundantController)null;
                // CreateRedundantCtrl fills redundantCtrl through ref. A non-success code and a
                // null controller are both collapsed into plain RET_FAILURE below, so the caller
                // never sees the specific creation error.
                retValue = CreateRedundantCtrl(ref redundantCtrl);
                if (RET_SUCCESS == retValue && null != redundantCtrl)
                {
                    // Passed by ref, so whatever the controller writes into stCnctData reaches the
                    // caller.
                    retValue = redundantCtrl.SetConnectionData(ref stCnctData);
                }
                else
                {
                    retValue = RET_FAILURE;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 二重化情報取得に係わる一連の処理を実行する
        /// </summary>
        /// <param name="stCnctData">二重化情報</param>
        /// <returns>関数戻り値</returns>
        internal new uint GetConnectionData(ref ST_BACKUP_CNCTDATA stCnctData)
        {
            // Same guard as SetConnectionData: null input returns RET_FAILURE. On success,
            // stCnctData holds whatever the controller wrote into it through ref.
            uint retValue = RET_FAILURE;
            if (stCnctData != null)
            {
                IRedundantController redundantCtrl = (IRedundantController)null;
                retValue = CreateRedundantCtrl(ref redundantCtrl);
                if (RET_SUCCESS == retValue && null != redundantCtrl)
                {
                    retValue = redundantCtrl.GetConnectionData(ref stCnctData);
                }
                else
                {
                    retValue = RET_FAILURE;
                }
            }
            return retValue;
        }

        /// <summary>
        /// 二重化認証の確認を行う
        /// </summary>
        /// <returns>関数戻り値</returns>
        internal new uint CheckAlreadyUserAuthenticatedDuplex()
        {
            uint retValue = RET_FAILURE;
            IRedundantController redundantCtrl = (IRedundantController)null;
            // There is no input to check here. The result is either the controller's own code or
            // RET_FAILURE when the controller cannot be created.
            retValue = CreateRedundantCtrl(ref redundantCtrl);
            if (RET_SUCCESS == retValue && null != redundantCtrl)
            {
                retValue = redundantCtrl.CheckAlreadyUserAuthenticatedDuplex();
            }
            else
            {
                retValue = RET_FAILURE;
            }
            return retValue;
        }
        /// <summary>
        /// ユーザ認証画面の表示設定を保存する
        /// </summary>
        /// <param name="bDestination">新表示位置</param>
        /// <param name="bOldDestination">旧表示位置</param>
        /// <returns>戻り値</returns>
        public bool SetUserAuthDestination(bool bDestination, ref bool bOldDestination)
        {
            // Any exception in the lookup or in the get and set calls is shown to the user and
            // turned into false rather than rethrown.
            bool retValue = false;
            try
            {
                // Only a null result is tested. An empty array makes the index below throw, and
                // the catch block then returns false.
                IElement[] userElement = new EntityProvider().FindRoot("User").FindDescendants(SecurityUserAuthenticationDlg.SecurityUserAuthenticationDlg);
                if (null != userElement)
                {
                    ISecurityUserAuthenticationDlg securityUserAuthenticationDlg = userElement[0] as ISecurityUserAuthenticationDlg;
                    if (null != securityUserAuthenticationDlg)
                    {
                        // The value is stored per project ID. The previous value is read before it
                        // is overwritten and is handed back through bOldDestination. If the cast
                        // fails, bOldDestination keeps the caller's value and the method returns
                        // false.
                        ulong ProjectID = GetProjectID();
                        securityUserAuthenticationDlg.GetUserAuthDestination(ProjectID, out bOldDestination);
                        securityUserAuthenticationDlg.SetUserAuthDestination(ProjectID, bDestination);
                        retValue = true;
                    }
                }
            }
            catch (Exception err)
            {
                PLCDataOperationMessage.Instance.ShowMessage(err);
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        ///ラベルのみ書き込みモードを設定する
        /// </summary>
        /// <param name="iSymbolicInfoWriteMode">ラベルのみ書き込みモード</param>
        public void SetSymbolicInfoWriteMode(int iSymbolicInfoWriteMode)
        {
            // The mode is pushed to the write controller first and then mirrored into
            // m_SymbolicInfoWriteMode, so this dialog and the controller hold the same value.
            ServiceProvider serviceProvider = new ServiceProvider();

            IPLCDataOperationWriteController dataWriteController = null;
            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out dataWriteController);
            dataWriteController.SetSymbolicInfoWriteMode(iSymbolicInfoWriteMode);
            m_SymbolicInfoWriteMode = iSymbolicInfoWriteMode;
        }

        /// <summary>
        ///CPUラベルのみ書込み可能か確認する
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsSupportOnlySymbolicInfoWriteMode()
        {
            // Word 6 is read, so at least seven words are needed. Support needs bit 0x8000 of that
            // word: 0x8001 gives true, 0x7FFF gives false, and a six-word list gives false.
            if (7 > WorkDeviceNo99.Count)
            {
                return false;
            }
            if (0 == (WorkDeviceNo99[6] & 0x8000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 二重化の他系CPUがラベルのみ書き込みモードに対応しているか確認する
        /// </summary>
        /// <returns>対応確認結果</returns>
        public bool IsSupportOnlySymbolicInfoWriteModeForRedundant()
        {
            // Same test as IsSupportOnlySymbolicInfoWriteMode, applied to the other CPU's list.
            // Both answers are independent, so a redundant pair needs both to be true.
            if (7 > WorkDeviceNo99ForRedundant.Count)
            {
                return false;
            }
            if (0 == (WorkDeviceNo99ForRedundant[6] & 0x8000))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 二重化の他系CPUのプログラム3分割配置を確認する
        /// </summary>
        /// <returns>3分割配置確認結果</returns>
        public bool IsProgramAllocation3PartOnPLCForRedundant()
        {
            // Only bit 0 of word 0 matters: 0x0003 gives true, 0x0002 gives false, and an empty
            // list gives false.
            if (1 > WorkDeviceNo107ForRedundant.Count)
            {
                return false;
            }

            if (1 == (1 & WorkDeviceNo107ForRedundant[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True unless the PLC holds no symbolic info and a checked item sits on a drive that needs
        /// it. Unchecked items and an empty list always give true.
        /// </summary>
        public bool CanReadSymbolicInfoFromCPU(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // The returned number is used only in the comparison with 4 and 5 below, where it
            // widens the blocked drives.
            int profileUnitNumber = GetSupportInfo(1, 0x66BC);

            // WorkDeviceNo107 is refreshed from the PLC on every call, so
            // CheckDiffSymbolicInfoFromRedundantCPU reads current values after this runs.
            m_lpiPlcDataOperationWriteController.GetWorkDevice107FromPLC(ref WorkDeviceNo107);

            if (!IsExistSymbolicInfoOnPLC())
            {
                for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; ++i)
                {
                    if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                    {
                        // Drive 4 always blocks. Drive 0 blocks only when profileUnitNumber is 4
                        // or 5. For example, with profileUnitNumber 3, a checked drive-0 item is
                        // allowed; with 5, it returns false.
                        if (0x4u == stPcReadWriteItemDataList.ItemDataList[i].DriveNo
                           || ((4 == profileUnitNumber || 5 == profileUnitNumber)
                               && 0u == stPcReadWriteItemDataList.ItemDataList[i].DriveNo))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private void UpdateDiffWriteChkBoxStatus(int iDiffWriteChkBoxStatus)
        {
            // Only the Write, Read, Delete and Verify tabs forward the status. The memory-card
            // tabs and any other mode drop it silently.
            if (tabMode.Write == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode ||
                tabMode.Read == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode ||
                tabMode.Delete == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode ||
                tabMode.Verify == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                m_lpiPlcDataOperationWriteController.UpdateDiffWriteChkBoxStatus(iDiffWriteChkBoxStatus);
            }
        }

        /// <summary>
        /// 未コンパイル時に読出しを行わなかった場合の、ネストしたPRGファイルに対する解凍
        /// </summary>
        public void UnCompileNotReadFiles()
        {
            // When no read controller is provided, nothing happens and no error is raised.
            ServiceProvider serviceProvider = new ServiceProvider();

            IPLCDataOperationReadController dataReadController = null;
            serviceProvider.ProvideService<IPLCDataOperationReadController>(out dataReadController);
            if (null != dataReadController)
            {
                dataReadController.UnCompileNotReadFiles();
            }
        }
        /// <summary>
        /// 進捗ダイアログを閉じる
        /// </summary>
        /// <param name="handle">ウィンドウハンドル</param>
        public void CloseProgressDialog(IntPtr handle)
        {
            ServiceProvider serviceProvider = new ServiceProvider();

            IPLCDataOperationWriteController dataWriteController = null;
            serviceProvider.ProvideService<IPLCDataOperationWriteController>(out dataWriteController);
            if (null != dataWriteController)
            {
                // The handle is handed over before CloseProgressDialog, so the close runs with the
                // handle already set. Both calls are skipped if the controller is missing.
                dataWriteController.SetHWND(handle);
                dataWriteController.CloseProgressDialog();
            }
        }
        /// <summary>
        /// FBの再構築要否にフラグのON・OFFをセットする
        /// </summary>
        /// <param name="bFbRebuildInstance">FB再構築要否の確認結果</param>
        public void SetRebuildInstance(bool bFbRebuildInstance)
        {
            ServiceProvider serviceProvider = new ServiceProvider();

            IPLCDataOperationReadController dataReadController = null;
            serviceProvider.ProvideService<IPLCDataOperationReadController>(out dataReadController);
            if (null != dataReadController)
            {
                // Sets the flag only on the read controller. The memory-card read controller keeps
                // its own flag, set by SetRebuildInstanceMC.
                dataReadController.SetRebuildInstance(bFbRebuildInstance);
            }

        }
        /// <summary>
        /// FBの再構築要否にフラグのON・OFFをセットする（メモリカード）
        /// </summary>
        /// <param name="bFbRebuildInstance">FB再構築要否の確認結果</param>
        public void SetRebuildInstanceMC(bool bFbRebuildInstance)
        {
            ServiceProvider serviceProvider = new ServiceProvider();

            IPLCDataOperationMemCardReadController dataReadController = null;
            serviceProvider.ProvideService<IPLCDataOperationMemCardReadController>(out dataReadController);
            if (null != dataReadController)
            {
                // Counterpart of SetRebuildInstance for the memory-card read controller. It does
                // nothing when that service is not provided.
                dataReadController.SetRebuildInstance(bFbRebuildInstance);
            }

        }
        /// <summary>
        /// 二重化に対応したCPUで差分CHK書き込みが対応しているか判定
        /// </summary>
        /// <returns>二重化CPUで差分CHK書き込みが対応しているか</returns>
        internal bool CheckCpuSupportDiffWriteRedundant()
        {
            // Two stages, stopping at the first false. First, both CPUs must agree on bit 0 of
            // word 1 of their 107 lists. Then both must have bit 0x400 set in word 6 of their 99
            // lists.
            bool bSupport = false;

            //差分CHK書き込み対応しているCPU間か確認
            bSupport = CheckDiffSymbolicInfoFromRedundantCPU();
            if (bSupport == false)
            {
                return bSupport;
            }

            //差分CHK書き込み対応しているか取得
            bSupport = IsSupportDiffWriteRedundant();
            return bSupport;
        }
        /// <summary>
        /// 差分CHK書き込みの可否情報を保存する
        /// </summary>
        /// <param name="bDiffWriteRedundant">差分CHK書き込み対応可否</param>
        public void SetCpuSupportDiffWriteRedundant(bool bDiffWriteRedundant)
        {
            ServiceProvider serviceProvider = new ServiceProvider();

            IRedundantController dataReadController = null;
            // The redundant controller comes from ServiceProvider here, not from
            // CreateRedundantCtrl as in the connection-data methods.
            serviceProvider.ProvideService<IRedundantController>(out dataReadController);
            dataReadController.SetCpuSupportDiffWriteRedundant(bDiffWriteRedundant);
        }
        /// <summary>
        /// 実行系CPU間と待機系CPU間が差分CHK書込み対応しているか確認する
        /// </summary>
        /// <returns>判定結果</returns>
        internal bool CheckDiffSymbolicInfoFromRedundantCPU()
        {
            //PLC情報1取得失敗
            if (2 > WorkDeviceNo107.Count)
            {
                return false;
            }
            //PLC情報1取得失敗
            if (2 > WorkDeviceNo107ForRedundant.Count)
            {
                return false;
            }

            // 差分CHK書込み対応可否フラグ
            if ((WorkDeviceNo107[1]
                & 0x1) != (WorkDeviceNo107ForRedundant[1]
                & 0x1))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 差分CHK書込み機能に対応しているか取得する
        /// </summary>
        /// <returns>判定結果</returns>
        internal bool IsSupportDiffWriteRedundant()
        {
            //PLC情報1取得失敗
            if (7 > WorkDeviceNo99.Count 
                || 7 > WorkDeviceNo99ForRedundant.Count)
            {
                return false;
            }
            // 差分CHK書込み可否のビット判定
            if (0 == (WorkDeviceNo99[6]
                & 0x400))
            {
                return false;
            }
            // 差分CHK書込み可否のビット判定
            if (0 == (WorkDeviceNo99ForRedundant[6]
                & 0x400))
            {
                return false;
            }

            return true;
        }
        internal override bool GetFileTreeItemCCIENexusSetting(List<FileTreeItemData> list)
        {
            // Only while the operation dialog exists, the current tab mode is cached in m_TabMode
            // before the base call. On a write tab, m_SetExistSlvPrmDelegate is bound to that
            // tab's SetExistSlaveUnitParam. On other tabs the as-cast yields null and the delegate
            // keeps its old value.
            if (m_IsCreateOperationDialog)
            {
                TabPageOnlineWrite tabPage = m_PcReadWriteDlg.GetCurrentRWTabPage as TabPageOnlineWrite;
                if (null != tabPage)
                {
                    m_SetExistSlvPrmDelegate = new SetExistSlaveUnitParamDelegate(tabPage.SetExistSlaveUnitParam);
                }
                m_TabMode = m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode;
            }
            return base.GetFileTreeItemCCIENexusSetting(list);
        }

        /// <summary>
        /// CC-Link IE TSN設定情報のサイズ取得
        /// </summary>
        /// <param name="usDriveNo">リモートデバイスのステーションNo</param>
        /// <param name="bSafety">セーフティフラグ（trueの場合、セーフティCPU）</param>
        /// <param name="bExistData">データ存在有無（trueの場合、データ存在有）</param>
        /// <returns>設定あるFTNo数</returns>
        public int GetSlaveUnitSettingTotalSize(ushort usDriveNo, bool bSafety, ref bool bExistData)
        {
            int nRetValue = 0;
            ServiceProvider spProvider = new ServiceProvider();
            // Reset first, so the Write and MemCardWrite modes, other modes, or a missing
            // controller all report size 0 with no data.
            bExistData = false;
            // Only the Read, Delete and MemCardRead tabs report a size. Each asks its own
            // controller for the station number and safety flag.
            switch (m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                case tabMode.Read:
                    IPLCDataOperationReadController dataReadController = null;
                    spProvider.ProvideService<IPLCDataOperationReadController>(out dataReadController);
                    if (null != dataReadController)
                    {
                        nRetValue = dataReadController.GetSlaveUnitSettingTotalSize(usDriveNo, bSafety, ref bExistData);
                    }
                    break;
                case tabMode.Delete:
                    IPLCDataOperationDeleteController dataDeleteController = null;
                    spProvider.ProvideService<IPLCDataOperationDeleteController>(out dataDeleteController);
                    if (null != dataDeleteController)
                    {
                        nRetValue = dataDeleteController.GetSlaveUnitSettingTotalSize(usDriveNo, bSafety, ref bExistData);
                    }
                    break;
                case tabMode.MemCardRead:
                    IPLCDataOperationMemCardReadController dataMemCardReadController = null;
                    spProvider.ProvideService<IPLCDataOperationMemCardReadController>(out dataMemCardReadController);
                    if (null != dataMemCardReadController)
                    {
                        nRetValue = dataMemCardReadController.GetSlaveUnitSettingTotalSize(usDriveNo, bSafety, ref bExistData);
                    }
                    break;
            }
            return nRetValue;
        }

        /// <summary>
        /// CC-Link IE X設定情報リスト更新
        /// </summary>
        /// <param name="usDriveNo">リモートデバイスのステーションNo</param>
        /// <param name="bSafety">セーフティフラグ（trueの場合、セーフティCPU）</param>
        /// <returns>取得結果</returns>
        public uint UpdateSlaveUnitItemDataList(ushort usDriveNo, bool bSafety)
        {
            // Stays RET_FAILURE for any tab mode not listed, or when the matching controller is
            // not provided.
            uint bRet = RET_FAILURE;
            ServiceProvider spProvider = new ServiceProvider();
            switch (m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                case tabMode.Read:
                    IPLCDataOperationReadController dataReadController = null;
                    spProvider.ProvideService<IPLCDataOperationReadController>(out dataReadController);
                    if (null != dataReadController)
                    {
                        bRet = dataReadController.UpdateSlaveUnitItemDataList(usDriveNo, bSafety);
                    }
                    break;
                case tabMode.Delete:
                    IPLCDataOperationDeleteController dataDeleteController = null;
                    spProvider.ProvideService<IPLCDataOperationDeleteController>(out dataDeleteController);
                    if (null != dataDeleteController)
                    {
                        bRet = dataDeleteController.UpdateSlaveUnitItemDataList(usDriveNo, bSafety);
                    }
                    break;
                case tabMode.MemCardRead:
                    IPLCDataOperationMemCardReadController dataMemCardReadController = null;
                    spProvider.ProvideService<IPLCDataOperationMemCardReadController>(out dataMemCardReadController);
                    if (null != dataMemCardReadController)
                    {
                        // The memory-card path also needs the card data folder, so the dialog is
                        // cast to MemCardOperationDlg. The cast throws InvalidCastException if the
                        // dialog in MemCardRead mode is another type.
                        MemCardOperationDlg pcMemCardReadWrtiteDlg = (MemCardOperationDlg)m_PcReadWriteDlg;
                        bRet = dataMemCardReadController.UpdateSlaveUnitItemDataList(usDriveNo, pcMemCardReadWrtiteDlg.szMemCardDataFolderPass, bSafety);
                    }
                    break;
            }
            return bRet;
        }
        /// <summary>
        /// CC-Link IE TSN設定情報リスト取得
        /// </summary>
        /// <param name="slaveUnitItemDataList">CC-Link IE X モジュール分の設定情報格納リスト</param>
        /// <param name="usDriveNo">CC-Link IE X モジュール情報</param>
        /// <param name="bSafety">セーフティフラグ（trueの場合、セーフティCPU）</param>
        /// <returns>取得結果</returns>
        public override uint GetSlaveUnitItemDataList(ref SlaveUnitSettingInfoList slaveUnitItemDataList, ushort usDriveNo, bool bSafety)
        {
            if (m_IsCreateOperationDialog)
            {
                // Caches the tab mode the same way GetFileTreeItemCCIENexusSetting does, before
                // the base method builds the list.
                m_TabMode = m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode;
            }
            return base.GetSlaveUnitItemDataList(ref slaveUnitItemDataList, usDriveNo, bSafety);
        }
        /// <summary>
        /// CC-Link IE TSN設定情報の状態変化
        /// </summary>
        /// <param name="usDriveNo">リモートデバイスのステーションNo</param>
        /// <param name="iNumList">チェックの有無変化したリスト</param>
        /// <param name="bSafety">セーフティフラグ（trueの場合、セーフティCPU）</param>
        public void ChangeStateOfSlaveUnitItemDataList(ushort usDriveNo, List<int> iNumList, bool bSafety)
        {
            ServiceProvider spProvider = new ServiceProvider();
            // Unlike the size and update methods, this one also covers the Write and MemCardWrite
            // tabs. Any other tab mode is a no-op.
            switch (m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                case tabMode.Write:
                    IPLCDataOperationWriteController dataWriteController = null;
                    spProvider.ProvideService<IPLCDataOperationWriteController>(out dataWriteController);
                    if (null != dataWriteController)
                    {
                        dataWriteController.ChangeStateOfSlaveUnitItemDataList(usDriveNo, iNumList, bSafety);
                    }
                    break;
                case tabMode.Read:
                    IPLCDataOperationReadController dataReadController = null;
                    spProvider.ProvideService<IPLCDataOperationReadController>(out dataReadController);
                    if (null != dataReadController)
                    {
                        dataReadController.ChangeStateOfSlaveUnitItemDataList(usDriveNo, iNumList, bSafety);
                    }
                    break;
                case tabMode.Delete:
                    IPLCDataOperationDeleteController dataDeleteController = null;
                    spProvider.ProvideService<IPLCDataOperationDeleteController>(out dataDeleteController);
                    if (null != dataDeleteController)
                    {
                        dataDeleteController.ChangeStateOfSlaveUnitItemDataList(usDriveNo, iNumList, bSafety);
                    }
                    break;
                // メモリカードライトのモードの時
                case tabMode.MemCardWrite:
                    IPLCDataOperationMemCardWriteController dataMemCardWriteController = null;
                    spProvider.ProvideService<IPLCDataOperationMemCardWriteController>(out dataMemCardWriteController);
                    if (null != dataMemCardWriteController)
                    {
                        dataMemCardWriteController.ChangeStateOfSlaveUnitItemDataList(usDriveNo, iNumList, bSafety);
                    }
                    break;
                case tabMode.MemCardRead:
                    IPLCDataOperationMemCardReadController dataMemCardReadController = null;
                    spProvider.ProvideService<IPLCDataOperationMemCardReadController>(out dataMemCardReadController);
                    if (null != dataMemCardReadController)
                    {
                        dataMemCardReadController.ChangeStateOfSlaveUnitItemDataList(usDriveNo, iNumList, bSafety);
                    }
                    break;
            }
        }
        /// <summary>
        /// SSW11ファイル調整（CC-Link IE TSN）
        /// </summary>
        /// <param name="usDriveNo">リモートデバイスのステーションNo</param>
        /// <param name="bSafey">セーフティフラグ（trueの場合、セーフティCPU）</param>
        public void SetSlaveUnitSettingData(ushort usDriveNo, bool bSafey)
        {
            ServiceProvider spProvider = new ServiceProvider();
            // Only the write tabs adjust setting data. The read, delete and verify tabs ignore the
            // call.
            switch (m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                case tabMode.Write:
                    IPLCDataOperationWriteController dataWriteController = null;
                    spProvider.ProvideService<IPLCDataOperationWriteController>(out dataWriteController);
                    if (null != dataWriteController)
                    {
                        dataWriteController.SetSlaveUnitSettingData(usDriveNo, bSafey);
                    }
                    break;
                case tabMode.MemCardWrite:
                    IPLCDataOperationMemCardWriteController dataMemCardRWController = null;
                    spProvider.ProvideService<IPLCDataOperationMemCardWriteController>(out dataMemCardRWController);
                    if (null != dataMemCardRWController)
                    {
                        dataMemCardRWController.SetSlaveUnitSettingData(usDriveNo, bSafey);
                    }
                    break;
            }
        }
        /// <summary>
        /// モーションかどうかを判定する
        /// </summary>
        /// <param name="usDataUnitCode">形式ID</param>
        /// <returns>判定結果：True=モーション、False=モーション以外</returns>
        public bool CheckMotionUnit(ushort usDataUnitCode)
        {
            bool bRet = false;
            //対象プロファイルユニット取得
            ushort usCategoryId = DEF_DEVICE_CATEGORYID_MOTION_UNIT;

            //プロファイルユニット情報格納テーブルの数分行う
            for (int i = 0; i < stProfileUnitInfoArray.Count; ++i)
            {
                //形式IDと機能区分が一致しているか判定する
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString()
                    && stProfileUnitInfoArray[i].szDeviceCategoryId == usCategoryId.ToString())
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// モーションかどうかを判定する
        /// </summary>
        /// <param name="szTypeName">形名</param>
        /// <returns>判定結果：True=モーション、False=モーション以外</returns>
        public bool IsMotionUnit(string szTypeName)
        {
            bool bRet = false;
            // Matches "RD78" anywhere in the type name, so "RD78G16" and "XRD78" both count. A
            // null szTypeName throws.
            if ((-1) != szTypeName.IndexOf("RD78"))
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// CPU本体に存在するリモートパスワードの種類ごとに書込み可能判定を行い、設定する
        /// </summary>
        private bool CheckUnitIdentifierOfRemotePassword_MemCardWrite()
        {
            // Starts at true, so an empty identifier list passes. The first identifier that is not
            // supported for the project's series shows message 317 and stops the loop with false.
            bool bRet = true;
            List<uint> unitIdentifierList = new List<uint>();

            //リモートパスワードの
            GetUnitIdentifierOfRemotePassWord(ref unitIdentifierList);

            new ServiceProvider().ProvideService<IParameterData>(out IParameterData iParameter);

            // システムタイプを取得
            IElement[] elements = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
            // Assumes a Project element exists. An empty result throws at index 0, and a failed
            // cast throws at the PCSeries read.
            IProject iproject = elements[0] as IProject;
            int systemType = iproject.PCSeries;
            foreach (uint val in unitIdentifierList)
            {
                if (!iParameter.IsSupportByRemotePassword(systemType, val))
                {
                    ShowMessage(GetString(GXW3StringID.DLGCOMM_MESSAGE_DIALOGCOMM_STRING_317));
                    bRet = false;
                    break;
                }
            }
            return bRet;
        }

        public int GetCpuSeries()
        {
            // The EntityProvider is disposed after the lookup. The same PCSeries value drives the
            // series check in RunWriteAttention.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement[] elements = entityProvider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                return ((IProject)elements[0]).PCSeries;
            }
        }

        /// <summary>
        /// CRC機能に対応しているCPUか確認する
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">書込み対象ファイル情報</param>
        /// <returns>確認結果</returns>
        private bool CheckRecordingTargetCRC(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            bool ret = false;

            // CRC機能対応CPU
            if (8 <= WorkDeviceNo99.Count && (WorkDeviceNo99[7] & 0x10) != 0)
            {
                ret = true;
            }
            return ret;
        }

        private static bool GetAutoWriteFlag()
        {
            // Reads the flag from the user-level OnlineOperationPLCDataOperation element. When the
            // lookup returns null, the flag defaults to false.
            IElement[] dialogElements = new EntityProvider().FindRoot("User").FindDescendants(DIModuleViewWithExtra.OnlineOperationPLCDataOperation);
            bool bAutoWriteFlag = false;
            if (null != dialogElements)
            {
                IOnlineOperationPLCDataOperation onlineOperationPLCDataOperation = dialogElements[0] as IOnlineOperationPLCDataOperation;
                bAutoWriteFlag = onlineOperationPLCDataOperation.GetSimAutoWriteFlag();
            }
            return bAutoWriteFlag;
        }

        private static void SetAutoWriteFlag(bool bAutoWriteFlag)
        {
            // Writer for the same user-level flag that GetAutoWriteFlag reads. It does nothing
            // when the lookup returns null.
            IElement[] dialogElements = new EntityProvider().FindRoot("User").FindDescendants(DIModuleViewWithExtra.OnlineOperationPLCDataOperation);
            if (null != dialogElements)
            {
                IOnlineOperationPLCDataOperation onlineOperationPLCDataOperation = dialogElements[0] as IOnlineOperationPLCDataOperation;
                onlineOperationPLCDataOperation.SetSimAutoWriteFlag(bAutoWriteFlag);
            }
        }

        /// <summary>
        /// ユニットの拡張パラメータの設置ベース種別を取得する(自CPU搭載の場合は0を設定)
        /// </summary>
        /// <param name="bMsgShow">true:メッセージ表示する、false:メッセージ表示しない</param>
        /// <param name="stPcReadWriteItemDataList">書込み対象ファイル情報</param>
        /// <param name="redundantCtrl">IRedundantController</param>
        /// <param name="UnitExtensionParamBaseKindList">ユニットの拡張パラメータの設置ベースリスト (h(開始I/O→設置ベース種別))</param>
        /// <returns>戻り値  0:正常終了、!0:異常終了</returns>
        private uint GetUnitExtensionParamBaseKind(bool bMsgShow, PcReadWriteItemDataList stPcReadWriteItemDataList, ref IRedundantController redundantCtrl, ref Dictionary<int, ushort> UnitExtensionParamBaseKindList)
        {
            // Collects the start I/O numbers of checked unit-extension-parameter items and asks
            // the redundant controller for each one's base kind. It fills
            // UnitExtensionParamBaseKindList as start I/O mapped to base kind, and returns
            // RET_SUCCESS or the first failure code.
            uint ret = RET_SUCCESS;
            List<int> mountHeadIoNo = null;
            List<ushort> baseKindList = null;
            string fileName = "";
            int iIONum = 0;

            // IRedundantController 取得
            ret = CreateRedundantCtrl(ref redundantCtrl);
            if (RET_SUCCESS != ret)
            {
                return ret;
            }
            // Cleared only after controller creation succeeds, so on that early failure the
            // caller's old entries stay in the dictionary.
            UnitExtensionParamBaseKindList.Clear();

            mountHeadIoNo = new List<int>();
            baseKindList = new List<ushort>();

            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                // 書込み対象のみ処理対象とする
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    // 書込み対象ファイルがユニット拡張パラメータの場合のみ処理する
                    if (CheckUnitExtensionParamKind(stPcReadWriteItemDataList.ItemDataList[i].Kind))
                    {
                        iIONum = 0;
                        // 内包しているファイル名よりI/O_Noを取得する
                        fileName = stPcReadWriteItemDataList.ItemDataList[i].FileName;
                        // One file name whose start I/O cannot be parsed aborts the whole method
                        // with RET_FAILURE, leaving the dictionary empty.
                        if (GetUnitExtensionParamStartIO(fileName, ref iIONum))
                        {
                            mountHeadIoNo.Add(iIONum);
                        }
                        else
                        {
                            //取得失敗
                            ret = RET_FAILURE;
                            return ret;
                        }
                    }
                }
            }

            // With no checked extension-parameter items, GetMountBaseKind is never called and the
            // empty dictionary is returned with RET_SUCCESS.
            if (0 < mountHeadIoNo.Count)
            {

                //ユニットの設置ベース種別を取得			
                ret = redundantCtrl.GetMountBaseKind(bMsgShow, mountHeadIoNo, ref baseKindList);
                if (RET_SUCCESS != ret)
                {
                    return ret;
                }

                //取得する(自CPU搭載の場合は0を設定)
                for (int i = 0; i < mountHeadIoNo.Count; i++)
                {
                    // baseKindList is read by the same index as mountHeadIoNo. The indexer
                    // assignment means a repeated start I/O keeps the last base kind instead of
                    // throwing, as Add would.
                    UnitExtensionParamBaseKindList[mountHeadIoNo[i]] = baseKindList[i];
                }

            }

            return RET_SUCCESS;
        }

        /// <summary>
        /// 内包してるファイル名よりI/O_Noを取得
        /// </summary>
        /// <param name="szFileName">ファイル名</param>
        /// <param name="iIONumber">I/O_No</param>
        /// <returns>true:正常終了、false:異常終了</returns>
        private bool GetUnitExtensionParamStartIO(string szFileName, ref int iIONumber)
        {
            // Every "UEX" is removed, then the first three characters are parsed as hex. For
            // example, "UEX0A0..." becomes "0A0", which gives 160. Fewer than three characters, or
            // non-hex text such as "0G0", gives false and leaves iIONumber unchanged.
            string szIONumber = "";
            int startIONumber = 0;
            bool ret = false;

            try
            {
                //「UEX」を取り除く
                szFileName = szFileName.Replace("UEX", "");
                // ファイル名から「開始I/O」までを抜き出す
                if (3 <= szFileName.Length)
                {
                    szIONumber = szFileName.Substring(0, 3);
                    if ("" != szIONumber)
                    {
                        // NumberStyles.HexNumber accepts hex digits without a "0x" prefix and
                        // allows leading or trailing white space, so " A0" also parses.
                        ret = Int32.TryParse(szIONumber, System.Globalization.NumberStyles.HexNumber, null, out startIONumber);
                    }
                }
            }
            catch (Exception)
            {
            }
            if (ret)
            {
                iIONumber = startIONumber;
            }
            return ret;

        }

        /// <summary>
        /// 書込み対象ファイルがユニット拡張パラメータの場合のみ判定する
        /// </summary>
        /// <param name="treeItemKind">ツリーで表示する情報の種別</param>
        /// <returns>true:書込み対象、false:書込み対象外</returns>
        private bool CheckUnitExtensionParamKind(int treeItemKind)
        {
            // These are the tree kinds treated as unit extension parameters.
            // GetUnitExtensionParamBaseKind uses this narrower list; the wider list is
            // CheckUnitExtensionParamKindAll.
            bool ret = false;
            if ((int)TreeItemKind.UNIT_PARAMETER == treeItemKind ||
                (int)TreeItemKind.UNIT_EXTENSIONDATAFOR_R_SERIES == treeItemKind ||
                (int)TreeItemKind.UNIT_EXTENSIONDATAFOR_Q_SERIES == treeItemKind ||
                (int)TreeItemKind.UNIT_EXTENSIONDATA_OF_BASIC_MODEL_QCPU == treeItemKind ||
                (int)TreeItemKind.UNIT_EXTENSIONDATA == treeItemKind ||
                (int)TreeItemKind.UNIT_MODULE_FILE_USER_DATA == treeItemKind ||
                (int)TreeItemKind.UNIT_MODULE_FILE_USER_DATA_LABEL == treeItemKind ||
                (int)TreeItemKind.UNIT_EXTENSIONDATA_LABEL == treeItemKind
                )
            {
                ret = true;
            }
            return ret;
        }
        public bool CheckUnitExtensionParamKindAll(int treeItemKind)
        {
            bool ret = false;
            // ユニット拡張パラメータの場合
            if (CheckUnitExtensionParamKind(treeItemKind))
            {
                return true;
            }
            // モジュールパラメータ拡張データ関係の場合
            if ((int)TreeItemKind.MODULEPARAMETEREXTENSIONDATAAREA == treeItemKind ||
                (int)TreeItemKind.MODULEPARAMETEREXTENSIONDATAFILE == treeItemKind ||
                (int)TreeItemKind.MODULEPARAMETEREXTENSIONDATAFILE_LABEL == treeItemKind ||
                (int)TreeItemKind.MODULEPARAMETEREXTENSIONDATAAREA_FOR_LCPU == treeItemKind ||
                (int)TreeItemKind.UNIT_MODULE_FILE_USER_DATA == treeItemKind
                )
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 書込み前の画面を表示していいかの確認画面
        /// </summary>
        /// <param name="bDataMemoryWrite">true:配置命令処理を表示する、false:配置命令処理を表示しない</param>
        /// <param name="bRunWriteSafetyDispMessage">true:セーフティスイッチがOFFの時の確認ダイアログを表示する、false:セーフティスイッチがOFFの時の確認ダイアログを表示しない</param>
        /// <param name="bSameLabelRunWrite">true:ラベルなしソース読出し機能レベルメッセージを表示する、false:ラベルなしソース読出し機能レベルメッセージを表示しない</param>
        /// <param name="bRunWriteAllFile">true:CC-Link IE TSN設定情報の簡易表示リストに表示する、false:CC-Link IE TSN設定情報の全て表示リストに表示する</param>
        /// <param name="duplexFlg">true:二重化で書込む場合、false:二重化で書込まない場合</param>
        /// <param name="redundantCtrl">IRedundantController</param>
        /// <param name="bBootOn">BOOT運用ボタンのON・OFF状態</param>
        /// <param name="bLocalRemoteStop">true:リモートやスイッチ操作でPLCを停止する、false:リモートやスイッチ操作でPLCを停止しない</param>
        /// <param name="stPcReadWriteItemDataList">書込み対象ファイル情報</param>
        /// <param name="bCheckContinue">確認の継続。確認ダイアログが表示された場合はfalse、表示されなかった場合はtrue</param>
        /// <returns>戻り値</returns>
        public override bool RunWriteAttention(bool bDataMemoryWrite, bool bRunWriteSafetyDispMessage, bool bSameLabelRunWrite, bool bRunWriteAllFile, bool duplexFlg, IRedundantController redundantCtrl, ref bool bBootOn, ref bool bLocalRemoteStop, ref PcReadWriteItemDataList stPcReadWriteItemDataList, out bool bCheckContinue)
        {
            bool bRet = true;
            bCheckContinue = true;
            // A call marked m_CalledFromOpenIF skips the confirmation dialog and goes straight to
            // the base checks.
            if (!m_CalledFromOpenIF)
            {
                using (RunWriteAttentionDlg dlg = new RunWriteAttentionDlg(this, bDataMemoryWrite, bRunWriteSafetyDispMessage))
                {
                    //「はい」ボタンの場合は、書込み処理をおこなう
                    if (DialogResult.Yes == dlg.ShowDialog())
                    {
                        // With PcSeries.M2GSeries and an exceeded FB reserved area, message 381 is
                        // shown and bLocalRemoteStop is set. The method returns true without
                        // calling base, so bCheckContinue stays true and bBootOn is not updated.
                        if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == GetCpuSeries() && GetFbReservedAreaExceed())
                        {
                            base.ShowMessage(GXW3StringID.DLGCOMM_MESSAGE_DIALOGCOMM_STRING_381);
                            bLocalRemoteStop = true;
                            return true;
                        }

                        bRet = base.RunWriteAttention(bDataMemoryWrite, bRunWriteSafetyDispMessage, bSameLabelRunWrite, bRunWriteAllFile, duplexFlg, redundantCtrl, ref bBootOn, ref bLocalRemoteStop, ref stPcReadWriteItemDataList, out bCheckContinue);

                        // bBootOn is taken from the dialog after the base call, replacing any
                        // value base set. bCheckContinue is forced to false because a dialog was
                        // shown, overriding base's out value.
                        bBootOn = dlg.GetBootRun();
                        bCheckContinue = false;

                    }
                    //「いいえ」の場合は書込みをおこなわない
                    else
                    {
                        // On No, only bLocalRemoteStop is set. bRet stays true and bCheckContinue
                        // stays true.
                        bLocalRemoteStop = true;
                    }
                }
            }
            else
            {
                bRet = base.RunWriteAttention(bDataMemoryWrite, bRunWriteSafetyDispMessage, bSameLabelRunWrite, bRunWriteAllFile, duplexFlg, redundantCtrl, ref bBootOn, ref bLocalRemoteStop, ref stPcReadWriteItemDataList, out bCheckContinue);
            }
            return bRet;
        }

        /// <summary>
        /// Reads iReadSize bytes at iAddress, given as an offset from iSystemAddress, and packs
        /// them into words. An address below iSystemAddress is rejected before any call. usData
        /// must already hold at least iReadSize/2 elements.
        /// </summary>
        private bool GetBuiltInUnitDataRun(IDNavi_PcHighSpeedOperationLiteProxy IDNaviPcHighSpeed, uint uiStartIoNo, int iSystemAddress, int iAddress, int iReadSize, ref ushort[] usData)
        {
            bool ret = true;
            int iLpiResult = 0;
            int index = 0;
            int iByteSize = iReadSize;
            byte[] btBufw = new byte[iByteSize];
            if (iSystemAddress > iAddress)
            {
                return false;
            }

            // The offset is relative to the system address. For example, a system address of
            // 0x1000 and an address of 0x1010 read from offset 0x10.
            iLpiResult = IDNaviPcHighSpeed.GetLSBuiltInUnitDataRun((int)uiStartIoNo,
                iAddress - iSystemAddress, iByteSize, ref btBufw);
            if (iLpiResult != 0)
            {
                ret = false;
            }
            else
            {
                // Each word is little-endian: the bytes 0x34, 0x12 give 0x1234. iReadSize is
                // treated as an even byte count, since each step reads bytes i and i+1.
                for (int i = 0; i < iReadSize; i += 2)
                {
                    index = i / 2;
                    usData[index] = (ushort)((btBufw[i + 1] << 8) + btBufw[i]);
                }
            }

            return ret;
        }

        /// <summary>
        /// ユニットの自局情報の読み出し(G/C命令（コード：06A1）)
        /// </summary>
        /// <param name="uiStartIoNo">I/O番号</param>
        /// <param name="iSystemAddres">ユニットバッファメモリアドレス</param>
        /// <param name="iSupportBitAddress">ユニットの自局情報格納領域の対応状態</param>
        /// <param name="usSupportBitPos">対応状態の対象ビット</param>
        /// <param name="iStartAddress">ユニットの自局情報格納領域の開始アドレス</param>
        /// <param name="iReadSize">自局情報格納領域の使用容量</param>
        /// <param name="usData">データ</param>
        /// <returns>実行結果</returns>
        public uint GetBuiltInUnitDetailInformation(uint uiStartIoNo, int iSystemAddres, int iSupportBitAddress, ushort usSupportBitPos,
             int iStartAddress, int iReadSize, ref ushort[] usData)
        {
            // Three chained reads. The first reads the support word. If the usSupportBitPos bit is
            // set, the second reads a 32-bit start address. If that address is non-zero, the third
            // reads iReadSize bytes from it into usData.
            int Ret = 0;
            int iStartAddress_Read = 0;
            ushort[] usBuf = null;
            ICommunicationServiceProxy dNaviService = null;
            PlatformProviderProxy platformProvider = null;
            bool isFirst = true;
            IDNaviServerLiteProxy dNaviServer = null;

            int iRetryCount = 50;
            int iPlus = 50;

            using (platformProvider = new PlatformProviderProxy())
            {
                dNaviService = platformProvider.GetCommunicationService();
                dNaviServer = dNaviService.GetDNaviServer();
                // Starting at 50, iPlus is increased until IsExistDNavi returns false. That first
                // free value is then used for CreateDNavi and DeleteDNavi.
                while (isFirst)
                {
                    isFirst = dNaviService.IsExistDNavi(iRetryCount, iPlus);
                    if (isFirst)
                    {
                        iPlus++;
                    }
                }

                IDNaviLiteProxy dNavi = dNaviService.CreateDNavi(iRetryCount, iPlus);
                // Returns before the channel is opened, so there is nothing to close yet.
                if (null == dNavi || null == dNaviServer)
                {
                    return RET_FAILURE;
                }

                // I/F名 コネクションの有効化
                IDNavi_PcHighSpeedOperationLiteProxy IDNaviPcHighSpeed = null;

                IDNaviPcHighSpeed = dNavi.GetDNavi_PcHighSpeedOperationProxy();
                // The channel must be open before any GetBuiltInUnitDataRun call. If opening
                // fails, the DNavi is deleted and RET_FAILURE is returned.
                Ret = IDNaviPcHighSpeed.GetLSBuiltInUnitDataOpen();
                if (0 != Ret)
                {
                    dNaviService.DeleteDNavi(iRetryCount, iPlus);
                    return RET_FAILURE;
                }

                // ユニットの対応状態の読出し,ユニットの自局情報格納領域の開始アドレスの読出し
                int iByteSize = 2;
                usBuf = new ushort[iByteSize / 2];
                if (!GetBuiltInUnitDataRun(IDNaviPcHighSpeed, uiStartIoNo,
                    iSystemAddres, iSupportBitAddress, iByteSize, ref usBuf))
                {
                    Ret = (int)RET_FAILURE;
                }
                else
                {

                    // usSupportBitPos is used as a mask. For example, mask 0x0004 against word
                    // 0x0006 continues to the next read. When the bit is clear, Ret stays 0 and
                    // usData is left as the caller passed it.
                    if (0 != (usSupportBitPos & usBuf[0]))
                    {
                        iByteSize = 4;
                        usBuf = new ushort[iByteSize / 2];
                        if (!GetBuiltInUnitDataRun(IDNaviPcHighSpeed, uiStartIoNo,
                            iSystemAddres, iStartAddress, iByteSize, ref usBuf))
                        {
                            Ret = (int)RET_FAILURE;
                        }
                        else
                        {
                            // Low word first: the words 0x0200 and 0x0001 give address 0x00010200.
                            iStartAddress_Read = (usBuf[1] << 16) + usBuf[0];

                            //ユニットの自局情報格納領域の読み出し
                            usData = new ushort[iReadSize / 2];

                            if (0 != iStartAddress_Read && !GetBuiltInUnitDataRun(IDNaviPcHighSpeed, uiStartIoNo,
                            iSystemAddres, iStartAddress_Read, iReadSize, ref usData))
                            {
                                Ret = (int)RET_FAILURE;
                            }
                        }
                    }

                }
                // Close, release and delete run whether or not a read failed, so no channel or
                // DNavi is left behind after a successful open.
                IDNaviPcHighSpeed.GetLSBuiltInUnitDataClose();
                IDNaviPcHighSpeed.ReleasePCHighSpeedOperation();
                dNaviService.DeleteDNavi(iRetryCount, iPlus);
            }
            // Ret is 0 unless a read failed, in which case it holds RET_FAILURE.
            return (uint)Ret;
        }
    }
}
