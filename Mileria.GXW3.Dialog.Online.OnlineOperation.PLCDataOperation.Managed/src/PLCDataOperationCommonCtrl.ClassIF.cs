/*
 * Implements the PLC read/write dialog control's helpers for memory-card capacity, system-file
 * sizes, the CPU serial number, call-tree building, option lookups, safety and duplex checks, SFC
 * work-device checks and D-Navi housekeeping. Most methods obtain a controller or hardware-info
 * provider from a new ServiceProvider, delegate the real work to it and turn its return code into
 * a bool or uint. Option values are read from the "Common" option under the project's option
 * folder. Several answers depend on which read/write tab is current, so m_PcReadWriteDlg must
 * already be set. Failures are usually shown through PLCDataOperationMessage and reported as false
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

using OptionTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using OnlineOperationDlgTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLC読出/書込ダイアログコントロールクラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation, IDialog, IDisposable
    {
        #region インターフェース定義

        #region  メモリカード空き容量取得

        /// <summary>
        /// メモリカードの空き容量をMCの設定から取得する
        /// </summary>
        /// <param name="iDriveNo">ドライブNo</param>
        /// <param name="plcFileList">PLCファイル情報格納リスト</param>
        /// <param name="ulAllSize">メモリカードの全容量(BYTE)</param>
        /// <param name="ulUseSize">メモリカードの使用量(BYTE) ※書込むファイルサイズを含んでいない</param>
        /// <returns>成否</returns>
        private bool GetOnlineDriveCapacity(int iDriveNo, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, out ulong ulAllSize, out ulong ulUseSize)
        {
            // The trace scope wraps the whole body, so every early return below still closes it.
            using (GXTraceIO msg = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("---- Start of GetOnlineDriveCapacity({0}) ----", iDriveNo), null))
            {
                bool bRet = true;
                uint uiRet = 0;
                // Both outputs are zeroed first, so a caller sees 0/0 rather than stale values
                // when the controller call never runs.
                ulAllSize = 0;
                ulUseSize = 0;

                //----------------------------------
                // オンライン状態のメモリカードの空き容量取得
                //----------------------------------
                ServiceProvider objServiceProvider = new ServiceProvider();
                IMemoryOperationController lpiMemoryOperationController = null;
                objServiceProvider.ProvideService(out lpiMemoryOperationController);
                // Any nonzero code from the memory operation controller is treated as failure, and
                // the two sizes keep whatever values the controller wrote.
                uiRet = (uint)lpiMemoryOperationController.GetDriveCapacity(iDriveNo, out ulAllSize, out ulUseSize);
                if (0 != uiRet)
                {
                    return false;
                }
                //----------------------------------
                // PC書込みリスト取得
                //----------------------------------
                PcReadWriteItemDataList stPcWriteItemDataList = new PcReadWriteItemDataList();
                // The write list is built before the drive's file list so that the checked items
                // can be matched against files already on the card.
                bRet = GetWriteFileDataList(ref stPcWriteItemDataList);
                if (!bRet)
                {
                    return bRet;
                }

                //----------------------------------
                // 書込み予定サイズを引く
                //----------------------------------
                ReadPLCFileTreeViewData plcFile = new ReadPLCFileTreeViewData();
                // FileList is created here so that GetPLCFileList fills an existing list rather
                // than a null one.
                plcFile.FileList = new List<ReadPLCFileData>();

                //----------------------------------
                // メモリカード / ドライブ情報 取得
                //----------------------------------
                GetPLCFileList(iDriveNo, ref plcFile, null);

                //書込み対象と同名のファイルのサイズを、使用量から引く
                foreach (PcReadWriteItemData stPcReadWriteItemData in stPcWriteItemDataList.ItemDataList.Where(x => x.Cheked == true))
                {
                    // Names are matched by exact, case-sensitive equality of FileName plus
                    // Extension against the card's szFileName; a file that differs only in letter
                    // case is not subtracted.
                    foreach (ReadPLCFileData plcItem in plcFile.FileList.Where(c => c.szFileName == stPcReadWriteItemData.FileName + stPcReadWriteItemData.Extension))
                    {
                        // A file about to be overwritten frees its old space. For example, with a
                        // used size of 10000 and a checked item MAIN with extension .PRG matching
                        // a 2048-byte MAIN.PRG on the card, ulUseSize becomes 7952.
                        ulUseSize -= (ulong)plcItem.lFileSize;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 書込み後の容量を取得。
        /// ドライブ情報リスト生成のあとに実行して下さい。
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <returns>
        /// 書込み後のサイズ
        /// </returns>
        private bool GetAfterWriteSize(int iDriveNo, out ulong ulAfterWriteSize)
        {
            // bRet stays false only until the write list is fetched, because the method's result
            // is that fetch's outcome or true.
            bool bRet = false;

            //書込み後の容量
            ulAfterWriteSize = 0;

            //書込みリストを取得
            PcReadWriteItemDataList stPcWriteItemDataList = new PcReadWriteItemDataList();
            // The write list is rebuilt on every call, so the sum below reflects the current check
            // states.
            bRet = GetWriteFileDataList(ref stPcWriteItemDataList);
            if (!bRet)
            {
                return bRet;
            }

            //書込み予定サイズ加算
            foreach (PcReadWriteItemData stPcReadWriteItemData in stPcWriteItemDataList.ItemDataList.Where(c => c.Cheked == true))
            {
                // Only MemorySize1 of each checked item is summed. For example, checked items of
                // 1024 and 512 give 1536; an empty list gives 0 with a true result.
                ulAfterWriteSize = ulAfterWriteSize + stPcReadWriteItemData.MemorySize1;
            }

            return true;
        }

        /// <summary>
        /// Changes the list's items in place: sizes are folded into the PLC_M_PARA entries, and SFC
        /// entries are renamed, so callers see the altered data afterwards.
        /// </summary>
        private void CheckWriteItemDataList(PcReadWriteItemDataList stPcWriteItemDataList)
        {
            //----------------------------------------------------------------
            // システム領域ファイルは、ファイル名が複数あるものは
            // ツリービューの値をセットしない
            //----------------------------------------------------------------
            foreach (var stSystemParamData in stPcWriteItemDataList.ItemDataList.Where(x => x.Kind == (int)ParameterInfoManager.ParameterKind.PLC_M_PARA))
            {
                //----------------------------------------------------------------
                // 同じ動作情報ファイルを使用しているパラメータのサイズを
                // 積算する
                //----------------------------------------------------------------
                foreach (var stPcWriteItemData in stPcWriteItemDataList.ItemDataList.Where(
                    c => c.Kind == (int)ParameterInfoManager.ParameterKind.PLC_IO_PARA ||
                         c.Kind == (int)ParameterInfoManager.ParameterKind.PLC_STEP_PARA ||
                         c.Kind == (int)ParameterInfoManager.ParameterKind.PLC_COMMENT))
                {
                    // Every IO, STEP and COMMENT item is added to each PLC_M_PARA item. With two
                    // PLC_M_PARA items, both receive the full sums.
                    stSystemParamData.FileSize += stPcWriteItemData.FileSize;
                    stSystemParamData.MemorySize1 += stPcWriteItemData.MemorySize1;
                    stSystemParamData.MemorySize2 += stPcWriteItemData.MemorySize2;
                    //--------------------------------------
                    // 積算した動作情報パラメータはチェック解除
                    //--------------------------------------
                    stPcWriteItemData.Cheked = false;
                }
            }

            // SFC-related kinds get "-" as their file name, so they no longer carry a file name of
            // their own.
            foreach (var stPcWriteItemData in stPcWriteItemDataList.ItemDataList.Where(c =>
                c.Kind == (int)ParameterInfoManager.ParameterKind.SFC_ALL ||
                c.Kind == (int)ParameterInfoManager.ParameterKind.SFC_BLOCK_INF ||
                c.Kind == (int)ParameterInfoManager.ParameterKind.SFC_ACT_DIG ||
                c.Kind == (int)ParameterInfoManager.ParameterKind.SFC_TRANSITION ||
                c.Kind == (int)ParameterInfoManager.ParameterKind.SFC_XYW))
            {
                stPcWriteItemData.FileName = "-";
            }
        }


        /// <summary>
        /// システム情報のファイルサイズを取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="ulMemorySize">Upに必要なMemorySize</param>
        /// <returns>bool</returns>
        internal bool GetSystemFileSizeInfo(int iDriveNo, out ulong ulMemorySize)
        {
            // The output is built up step by step, so on an exception it holds the partial sum
            // reached so far while the method returns false.
            bool bRet = true;
            ulMemorySize = 0;

            //---------------------------
            // ドライブ番号
            //---------------------------
            if (0 > iDriveNo || 4 < iDriveNo)
            {
                // Only drive numbers 0 to 4 are accepted. Anything else returns false with a size
                // of 0, before the card is read.
                return false;
            }

            try
            {
                ReadPLCFileTreeViewData plcFile = new ReadPLCFileTreeViewData();
                plcFile.FileList = new List<ReadPLCFileData>();
                GetPLCFileList(iDriveNo, ref plcFile, null);

                for (int aCount = 0; aCount < plcFile.FileList.Count; aCount++)
                {
                    ReadPLCFileData stPLCFile = plcFile.FileList[aCount];
                    // The name is upper-cased before its extension is taken, so matching is
                    // case-insensitive as long as SystemFileExtension is upper case.
                    // Path.GetExtension keeps the leading dot, so the constant is compared with a
                    // dotted extension.
                    if (PLCDataOperationCommonCtrl.SystemFileExtension == System.IO.Path.GetExtension(stPLCFile.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture)))
                    {
                        ulMemorySize = ulMemorySize + (ulong)stPLCFile.lFileSize;
                    }
                }
            }
            catch (System.Exception ex)
            {
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                bRet = false;
            }

            return bRet;
        }

        #endregion


        #region CPUシリアル番号取得

        /// <summary>
        /// CPUの製造NoをGetする
        /// </summary>
        /// <param name="szCPUSerialNo">CPUの製造No</param>
        /// <returns>成果有無</returns>
        internal bool GetCPUSerialNo(out string szCPUSerialNo)
        {
            // bRet is reused for StartMonitor and GetSystemMonitorData results, while iRes carries
            // the int codes of the earlier steps.
            bool bRet = false;
            int iMsgId = 0;
            int iRes = 0;
            szCPUSerialNo = "";

            try
            {
                //システムモニタコントローラ取得
                ISystemMonitorController lpiSystemMonitorController;
                ServiceProvider objServiceProvider = new ServiceProvider();
                objServiceProvider.ProvideService(out lpiSystemMonitorController);

                //初期化
                iRes = lpiSystemMonitorController.Initialize(out iMsgId);
                // The steps must run in order: Initialize, open the monitor, start it, read its
                // data, then stop. Each failing step ends the method with false.
                if (OnlineOperationUtility.NORMAL != iRes)
                {
                    // iMsgId is reset before ShowNaviErrorMessage, which then supplies its own id
                    // through the out parameter.
                    iMsgId = 0;
                    lpiSystemMonitorController.ShowNaviErrorMessage(out iMsgId);
                    return false;
                }

                //モニタオープン
                iRes = lpiSystemMonitorController.OpenSystemMonitorDialog(out iMsgId);
                if (OnlineOperationUtility.NORMAL != iRes)
                {
                    iMsgId = 0;
                    lpiSystemMonitorController.ShowNaviErrorMessage(out iMsgId);
                    return false;
                }

                //モニタスタート
                bRet = lpiSystemMonitorController.StartMonitor();
                if (!bRet)
                {
                    // A failed StartMonitor returns false without showing a navigation error
                    // message, unlike the other steps.
                    return bRet;
                }

                //CPUの製造番号を取得
                STSYSMONITORDATA stSysMonDat = new STSYSMONITORDATA();
                bRet = lpiSystemMonitorController.GetSystemMonitorData(stSysMonDat, out iMsgId);
                if (!bRet)
                {
                    iMsgId = 0;
                    lpiSystemMonitorController.ShowNaviErrorMessage(out iMsgId);
                    return false;
                }

                //モニタストップ
                lpiSystemMonitorController.StopMonitor();

                // The serial number is taken from the CPU slot detail of the first base entry, and
                // only after the monitor has been stopped.
                szCPUSerialNo = stSysMonDat.BaseDetailArray[0].stCpuSlotDetail.szSerialNo;
            }
            catch (System.Exception ex)
            {
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                bRet = false;
            }

            return bRet;
        }
        #endregion
        #endregion
        #region[DuplexOperation]

        public bool GetCallCallerTree(bool bCheck, ushort usFileType,
                                        ulong ElementID, ref List<string> CallTreeList, ref bool bUseUnCompileStructure)
        {
            // bRet is declared outside the trace scope so that the SetResult lambda reports the
            // value it holds when the scope closes.
            bool bRet = false;

            using (GXTraceIO m = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetCallCallerTree({0},{1},{2},...)", bCheck, (TreeItemKind)usFileType, ElementID)))
            {
                // Set function result
                m.SetResult(() => bRet);

                //----------------------------------
                // [照合/読出の場合]
                // ファイル依存情報の初期化
                //----------------------------------
                if ((tabMode.Verify == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode) || (tabMode.Read == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode))
                {
                    // Dependency info is reset at most once per request: the flag is cleared right
                    // after the reset, so later calls skip it until the dialog sets it again.
                    if (m_PcReadWriteDlg.InitializeFileDependInfoRequestFlag)
                    {
                        //	プロジェクト内の全ファイルのプロパティをDeleteしてから、初期化する。
                        InitializeFileDependInfo();
                        m_PcReadWriteDlg.InitializeFileDependInfoRequestFlag = false;
                    }
                }

                //---------------------
                // ツリー生成用のデータ取得
                //  → 引数のbCheckは、デュプレックス起因の子要素をリストに
                //       含むかどうかのフラグ
                //---------------------
                IPLCDataOperationWriteController lpiPlcDataOperationWriteController;
                ServiceProvider objServiceProvider = new ServiceProvider();
                objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out lpiPlcDataOperationWriteController);
                // The call tree is built by the write controller even for Verify and Read tabs;
                // bCheck and bUseUnCompileStructure are passed through unchanged.
                bRet = lpiPlcDataOperationWriteController.GetCallCallerTree(bCheck, usFileType, ElementID, ref CallTreeList, ref bUseUnCompileStructure);

                return bRet;
            }
        }
        #endregion

        public bool GetCallCallerTreeRead(string szFileName, int kind, ref List<string> CallTreeList)
        {
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationReadController lpiPlcDataOperationReadController;
            objServiceProvider.ProvideService<IPLCDataOperationReadController>(out lpiPlcDataOperationReadController);

            bool IsForceParsed = false;
            // Parsing is forced only on the Verify tab; on the other tabs the read controller is
            // asked without forcing.
            if (tabMode.Verify == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                IsForceParsed = true;
            }
            // kind is narrowed to ushort for the controller; values above 65535 wrap.
            return lpiPlcDataOperationReadController.GetCallCallerTree(szFileName, (ushort)kind, ref CallTreeList, IsForceParsed);
        }

        public bool CreateCallerCalltreeFileSpecUpFlg(bool bSpecUpOn)
        {
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController lpiPlcDataOperationWriteController;
            objServiceProvider.ProvideService<IPLCDataOperationWriteController>(out lpiPlcDataOperationWriteController);

            bool bRet = lpiPlcDataOperationWriteController.CreateCallerCalltreeFileSpecUpFlg(bSpecUpOn);
            return bRet;
        }

        public bool isSaveSelectionFileAtUploadAndDownLoad()
        {
            // The setting is read by key from the project's options through
            // GetOptionDataBoolValue, as are the other option getters below.
            bool isSave = GetOptionDataBoolValue("SaveSelectionFileAtUploadAndDownLoad");
            return isSave;
        }

        public bool isSkipProgramFbFunComparison()
        {
            bool isSkip = GetOptionDataBoolValue("OnlineSkipProgramFbFunComparison");
            return isSkip;
        }

        public bool IsDisplaySymbolicInfoWriteMode()
        {
            bool isSkip = GetOptionDataBoolValue("DisplaySymbolicInfoWriteMode");
            return isSkip;
        }

        /// <summary>
        /// SpecifyDeviceMemoryの取得
        /// </summary>
        /// <returns>bool</returns>
        public bool IsSpecifyDeviceMemory()
        {
            IHWInfoProvider lpiHWInfoProvider;
            this.m_objServiceProvider.ProvideService(out lpiHWInfoProvider);
            // A support-info value of 1 for this item makes the method return false without
            // reading the option.
            if (lpiHWInfoProvider.GetSupportInfo(1ul, 26300ul) == 1)
            {
                return false;
            }

            string strKey = "SpecifyDeviceMemory";
            if (tabMode.Verify == this.m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                // Verify has its own option, so the key becomes "SpecifyDeviceMemoryVerify" on
                // that tab and stays "SpecifyDeviceMemory" on the others.
                strKey += "Verify";
            }
            return GetOptionDataBoolValue(strKey);
        }

        /// <summary>
        /// SpecifyFileRegisterの取得
        /// </summary>
        /// <returns>bool</returns>
        public bool IsSpecifyFileRegister()
        {
            IHWInfoProvider lpiHWInfoProvider;
            this.m_objServiceProvider.ProvideService(out lpiHWInfoProvider);
            // Same gate as IsSpecifyDeviceMemory: support-info value 1 means false, whatever the
            // option says.
            if (lpiHWInfoProvider.GetSupportInfo(1ul, 26300ul) == 1)
            {
                return false;
            }

            string strKey = "SpecifyFileRegister";
            if (tabMode.Verify == this.m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                // On the Verify tab the key read is "SpecifyFileRegisterVerify".
                strKey += "Verify";
            }
            return GetOptionDataBoolValue(strKey);
        }
        /// <summary>
        /// 指定デバイスメモリ名を取得する
        /// </summary>
        /// <returns>指定デバイスメモリ名</returns>
        public string GetSpecifiedDeviceMemoryName()
        {
            string strKey = "SpecifiedDeviceMemoryName";
            // Unlike the two Is methods above, the name getters do not check hardware support
            // first; they read the option directly.
            if (tabMode.Verify == this.m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                strKey += "Verify";
            }
            return GetOptionDataStringValue(strKey);
        }
        /// <summary>
        /// ファイルレジスタ名を取得する
        /// </summary>
        /// <returns>ファイルレジスタ名</returns>
        public string GetSpecifiedFileRegisterName()
        {
            string strKey = "SpecifiedFileRegisterName";
            // On the Verify tab the key becomes "SpecifiedFileRegisterNameVerify".
            if (tabMode.Verify == this.m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                strKey += "Verify";
            }
            return GetOptionDataStringValue(strKey);
        }

        /// <summary>
        /// Walks Project root, then the first option folder, then its "Common" child, and returns
        /// get_Value for the key. Null is returned if any step is missing.
        /// </summary>
        internal static string GetOptionDataStringValue(string szKey)
        {
            using (var m = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetOptionDataStringValue({0})", szKey)))
            {
                // Set function result
                string ret = null;
                // The result is set through a lambda so the trace records ret as it stands when
                // the scope ends, including null.
                m.SetResult(() => ret);

                using (EntityProvider objEntityProvider = new EntityProvider())
                {
                    IRoot objProjectRoot = objEntityProvider.FindRoot("Project");
                    if (objProjectRoot != null)
                    {
                        //オプションフォルダの取得
                        IOptionFolder objOptionFolder = (IOptionFolder)objProjectRoot.FindFirstDescendant(OptionTypes.OptionFolder);
                        if (objOptionFolder != null)
                        {
                            IOption objOption = (IOption)objOptionFolder.FindChild("Common");
                            if (objOption != null)
                            {
                                ret = objOption.get_Value(szKey);
                            }
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// データ書き込みＺｆ６個数可変対応EXPARAM設定対象選択ＯＮ
        /// </summary>
        /// <returns>
        /// false 指定機器メモリ
        ///   true exparam
        /// </returns>
        public bool IsOptionDataChoiceDriveEXPARAM()
        {
            // Per the summary, false selects the specified device memory and true selects EXPARAM
            // as the write target.
            return GetOptionDataBoolValue("ChoiceWriteUnitExtendParameter");
        }


        /// <summary>
        /// データ書き込み時にまどまんたんユニット設定を書込むかのフラグを取得
        /// </summary>
        /// <returns>
        /// true まどまんたんを書き込む
        /// false まどまんたんを書き込まない
        /// </returns>
        public bool IsOptionChoiceWriteSimpleMotionUnitSetting()
        {
            // The flag only reports the user's option; this method writes nothing itself.
            return GetOptionDataBoolValue("ChoiceWriteSimpleMotionUnitSetting");
        }

        /// <summary>
        /// PLCシーケンスプログラム書込みの確認ダイアログ表示ＯＮ
        /// </summary>
        /// <returns>bool</returns>
        public bool IsOptionDataWriteComfirm()
        {
	        // The key is read as written, including its spelling.
	        return GetOptionDataBoolValue("PLCDataWriteComfirm");
        }

        /// <summary>
        /// ユーザにLastメモリカードのパスを設定
        /// </summary>
        /// <param name="szPath"> メモリカードのパス</param>
        /// <returns>bool 成否</returns>
        public bool SetLastMemCardPath(string szPath)
        {
            bool bRet = false;
            try
            {
                EntityProvider objEntityProvider = new EntityProvider();
                // The path is stored on the first element of the User-root descendants of this
                // type, keyed by the current project's ID, so each project keeps its own last
                // path.
                IElement[] lstChildren = objEntityProvider.FindRoot("User").FindDescendants(OnlineOperationDlgTypes.OnlineOperationPLCDataOperation);
                if (null != lstChildren)
                {
                    ulong lnPrjId = this.GetProjectID();
                    IOnlineOperationPLCDataOperation objOperation = lstChildren[0] as IOnlineOperationPLCDataOperation;
                    if (null != objOperation)
                    {
                        objOperation.SetMemCardPath(lnPrjId, szPath);
                        // true is reported only when the first element has the expected interface;
                        // a null descendant array or a different element type gives false with no
                        // message.
                        bRet = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// ユーザからLastメモリカードのパスを取得
        /// </summary>
        /// <param name="szPath"> メモリカードのパス</param>
        /// <returns>bool 成否</returns>
        public bool GetLastMemCardPath(ref string szPath)
        {
            bool bRet = false;
            try
            {
                // szPath is cleared first, so the caller gets an empty string whenever no stored
                // path is read.
                szPath = "";
                EntityProvider objEntityProvider = new EntityProvider();
                IElement[] lstChildren = objEntityProvider.FindRoot("User").FindDescendants(OnlineOperationDlgTypes.OnlineOperationPLCDataOperation);
                if (null != lstChildren)
                {
                    ulong lnPrjId = this.GetProjectID();
                    IOnlineOperationPLCDataOperation objOperation = lstChildren[0] as IOnlineOperationPLCDataOperation;
                    if (null != objOperation)
                    {
                        // The lookup uses the same project-ID key as SetLastMemCardPath, so a path
                        // saved there is read back here for the same project.
                        objOperation.GetMemCardPath( lnPrjId, out szPath);
                        bRet = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                PLCDataOperationMessage.Instance.ShowMessage(ex);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// プロジェクトIDの取得
        /// </summary>
        /// <returns></returns>
        private ulong GetProjectID()
        {
            EntityProvider lpiEntityProvider = new EntityProvider();
            IRoot lpiProjectRoot = lpiEntityProvider.FindRoot("Project");
            // The project root's Id serves as the per-project key for the memory-card path.
            return lpiProjectRoot.Id;
        }

        /// <summary>
        /// D-NAVIメモリカードの戻り値からよりわかりやすい説明を持つエラーメッセージを表示する
        /// </summary>
        /// <param name="uiErrorCode">D-NAVIメモリカードの戻り値</param>
        public bool DispDNaviMemCardError(uint uiErrorCode, ref string szMes)
        {
            // Fills szMes with a message for the listed return codes and shows nothing itself.
            // Callers must display the text when true is returned.
            bool bRet = true;
            switch (uiErrorCode)
            {
                case 100732939:
                case 100732945:
                case 100732947:
                case 352666633:
                    // Four different codes share this message, and three share SERR_034 below, so
                    // several card errors map to one user-facing text.
                    szMes = GetString(GXW3StringID.PLCDATAOPERATION_DLG_SERR_036);
                    break;
                case 100732943:
                    szMes = GetString(GXW3StringID.PLCDATAOPERATION_DLG_SERR_001);
                    break;
                case 100732942:
                case 100732946:
                case 100732948:
                    szMes = GetString(GXW3StringID.PLCDATAOPERATION_DLG_SERR_034);
                    break;
                case 100732941:
                    szMes = GetString(GXW3StringID.PLCDATAOPERATION_DLG_SERR_038);
                    break;
                default:
                    //　上記以外は不明エラー
                    szMes = "";
                    bRet = false;
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// 安全パラメータ書込終了メッセージ表示処理
        /// </summary>
        internal bool ShowSafetyParamMessage()
        {
            if (IsSimulation())
            {
                // In simulation, the safety check is skipped entirely and false is returned.
                return false;
            }

            bool bSafetyProject = false;
            bool bComplete = false;

            //安全プロジェクトか確認する
            bool bResult = this.m_lpiPlcDataOperationWriteController.GetSafetyParamterWriteCheck(out bSafetyProject, out bComplete);
            // The controller fills bSafetyProject and bComplete. The nested checks make true the
            // result only when the check succeeded, the project is a safety project and the write
            // completed.
            if (true == bResult)
            {
                if (true == bSafetyProject)
                {
                    if (true == bComplete)
                    {
                        //オプション確認し、表示ONならダイアログ表示
                        if (GetOptionDataBoolValue("ShowSafetyOnlineCompleteMessage"))
                        {
                            using (Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View.SafetyCompleteDlg objDlg = new Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View.SafetyCompleteDlg())
                            {
                                objDlg.ShowDialog();
                            }
                        }
                        return true;
                    }
                }
            }
            // Reached for a non-safety project, an incomplete write or a failed check. Only a
            // failed check with bComplete false yields true; every other path yields false.
            if (false == bResult && false == bComplete)
            {
                return true;
            }
            return false;
        }

        internal bool IsSafetyTree(Mode mode)
        {
            bool bSafetyProject = false;

            //VERIFYの場合はプロジェクト情報から判断
            if (Mode.Verify == mode)
            {
                // Verify relies on project information alone, with no CPU query.
                bSafetyProject = this.IsSafetyProject();
            }
            else
            {
                //非対応機種は安全プロジェクトではないと判定。対応機種はWhoAreYouから判定
                IHWInfoProvider lpiHWInfoProvider;
                ServiceProvider objServiceProvider = new ServiceProvider();
                objServiceProvider.ProvideService(out lpiHWInfoProvider);
                int iSupportSafetyCPU = lpiHWInfoProvider.GetSupportInfo(1ul, 26300ul);
                // A support-info value of 1 means the model does not support safety CPUs, so the
                // tree is never a safety tree there.
                if (1 == iSupportSafetyCPU)
                {
                    bSafetyProject = false;
                }
                else
                {
                    string szCPUTypeName = "";
                    uint uiCPUCode = 0;

                    //プロジェクト情報の取得
                    bool bResult = this.IsSafetyProject();

                    //CPU形名読み出しを行う
                    uint uiResult = NeoWhoAreYou(ref szCPUTypeName, 1, ref uiCPUCode);
                    //失敗した場合はプロジェクト情報で結果を出す
                    if (0 != uiResult)
                    {
                        // If the CPU cannot be identified, the result falls back to the project
                        // information.
                        bSafetyProject = this.IsSafetyProject();
                    }
                    else
                    {
                        //安全CPUかを比較
                        if (szCPUTypeName == "R08SF"
                            || szCPUTypeName == "R16SF"
                            || szCPUTypeName == "R32SF"
                            || szCPUTypeName == "R120SF"
                            || szCPUTypeName == "R08PSF"
                            || szCPUTypeName == "R16PSF"
                            || szCPUTypeName == "R32PSF"
                            || szCPUTypeName == "R120PSF")
                        {
                            bSafetyProject = true;
                        }
                        else
                        {
                            bSafetyProject = false;
                        }
                    }
                }
            }
            return bSafetyProject;
        }
        /// <summary>
        /// 作業用機器９９チェック
        /// </summary>
        /// <param name="pcWriteInfoList"></param>
        /// <returns></returns>
        private uint CheckWorkDevice99ForPLCWrite(ref PcReadWriteItemDataList pcWriteInfoList)
        {
            // The buffer holds eight entries, and the values of WorkDeviceNo99 are copied into it
            // in order, starting at index 0.
            ushort[] workDevice99Buf = new ushort[8];

            uint count = 0;
            foreach (ushort curWorkDevice99 in WorkDeviceNo99)
            {
                workDevice99Buf[count] = curWorkDevice99;
                count++;
            }

            // SFC設定の確認
            uint uiRet = CheckSfcSupportForSfcBlockWrite(ref workDevice99Buf, ref pcWriteInfoList);
            if (0 != uiRet)
            {
                return uiRet;
            }

            return 0;
        }
        /// <summary>
        /// 作業用デバイスNo.99：先頭アドレス4のSFC設定チェック
        /// </summary>
        /// <param name="workDevice99">作業用デバイスNo.99の値</param>
        /// <returns> 0:正常 / 0以外：異常</returns>
        private uint CheckSfcSupportForSfcBlockWrite(ref ushort[] workDevice99, ref PcReadWriteItemDataList pcWriteInfoList)
        {
            // Fewer than five entries means there is no value at index 4 to read, so 1 is returned
            // without a message.
            if (null == workDevice99 || 5 > workDevice99.Length)
            {
                return 1;
            }

            // 作業用デバイスNo.99：先頭アドレス4
            ushort wkBlockListUse = workDevice99[4];

            // SFCプログラムが存在しない場合
            if (!CheckSFCPrgList(wkBlockListUse, pcWriteInfoList))
            {
                // SFCプログラムなし
                ShowMessage(GXW3StringID.PLCDATAOPERATION_DLG_SERR_041, null);
                // A missing SFC program shows SERR_041, records error code 50 for the open
                // interface, and returns 2 to stop the write.
                SetErrorCodeOpenIF(50);
                return 2;
            }

            return 0;
        }

        /// <summary>
        /// SFCプログラムの存在確認
        /// </summary>
        /// <param name="sfcSetting"> SFC設定値</param>
        /// <param name="pcWriteInfoList"></param>
        /// <returns>存在確認結果</returns>
        private bool CheckSFCPrgList(uint sfcSetting, PcReadWriteItemDataList pcWriteInfoList)
        {
            // Only bit 0 is tested. For example, a value of 3 or 1 returns true at once, while 2
            // or 0 falls through to scanning the write list for an SFC program.
            if ((sfcSetting & 1u) != 0)
            {
                return true;
            }

            // SFC使用の場合
            return CheckSFCPrg(pcWriteInfoList);
        }

        /// <summary>
        /// リセット方法を取得
        /// </summary>
        /// <param name="usResetStatus"></param>
        /// <returns></returns>
        public uint GetResetStatus(out ushort usResetStatus)
        {
            // Passes the controller's return code and reset status straight through.
            return this.m_lpiPlcDataOperationWriteController.GetResetStatus(out usResetStatus);
        }

        /// <summary>
        /// 自動リセットを行う
        /// </summary>
        /// <returns></returns>
        private bool AutoReset()
        {
            ServiceProvider objServiceProvider = new ServiceProvider();
            ISimulationController lpiSimulationController = null;
            objServiceProvider.ProvideService<ISimulationController>(out lpiSimulationController);
            // A missing simulation controller is reported as a failed reset, without a message.
            if (lpiSimulationController == null)
            {
                return false;
            }

            bool result = false;
            int msgId = 0;
            // The result comes from the controller's out flag; msgId is read but not used here.
            lpiSimulationController.AutoResetEVNORIX(out result, out msgId);

            return result;
        }

        /// <summary>
        /// 接続確認が成功するまで待機する
        /// </summary>
        private void WaitForEVNORIXReady()
        {
            // szCPUTypeName and uiErrorCode are reused across attempts, so each call overwrites
            // the previous attempt's values.
            string szCPUTypeName = "";
            bool bRetry = true;
            uint uiErrorCode = 0;
            int counter = 0;

            while (bRetry)
            {
                // 500ms待ってから接続確認を再要求する
                System.Threading.Thread.Sleep(500);

                // GXSが読める状態であると仮定
                bRetry = false;
                uint uiRet = NeoWhoAreYou(ref szCPUTypeName, 2, ref uiErrorCode);
                // Retries happen only for the codes in IsRetryError and while counter is below 10.
                // Because counter rises after each check, there are at most 11 attempts, about 5.5
                // s of sleeping, and the loop then ends silently.
                if (IsRetryError(uiRet) && counter < 10)
                {
                    bRetry = true;
                }
                counter++;
            }
        }

        /// <summary>
        /// リトライが必要なエラーか
        /// </summary>
        /// <param name="uiErrerCode"></param>
        /// <returns></returns>
        private bool IsRetryError(uint uiErrerCode)
        {
            // Only these five codes are treated as transient; any other nonzero code ends the wait
            // at once, just like success.
            if (25199627 == uiErrerCode
                || 25198600 == uiErrerCode
                || 25198601 == uiErrerCode
                || 25199105 == uiErrerCode
                || 25199361 == uiErrerCode)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// オンラインで発生したエラーのエラーコードを取得
        /// </summary>
        public override ulong GetLastAppErrorCode()
        {
            // The override adds nothing to the base implementation.
            return base.GetLastAppErrorCode();
        }

        /// <summary>
        /// プロジェクトがデュプレックスプロジェクトか否か判定
        /// </summary>
        /// <returns>デュプレックスプロジェクトはtrue,標準プロジェクトの場合はfalse</returns>
        public bool IsDuplexProject()
        {
            bool bRet = false;
            IHWInfoProvider lpiHWInfoProvider;
            ServiceProvider objServiceProvider = new ServiceProvider();
            objServiceProvider.ProvideService(out lpiHWInfoProvider);
            //対応・未対応の判断メソッドがないので拡張IFから２５０２で取得した値で判断
            int DxSpAssistObject = lpiHWInfoProvider.GetSupportInfo(1ul, 2502ul);
            // A value of 1 returns true without reading the project, so any such model is treated
            // as duplex.
            if (1 == DxSpAssistObject)
            {
                // サポート対象外の場合は、プロジェクトを見ない
                // 常に、デュプレックスプロジェクトと判定する。
                return true;
            }

            using (EntityProvider objEntityProvider = new EntityProvider())
            {
                //プロジェクトのルートを取得
                IRoot objProjectRoot = objEntityProvider.FindRoot("Project");
                //プロジェクトを取得する
                IProject objProject = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)objProjectRoot.FindFirstDescendant(ProjectTypes.Project);

                //デュプレックスオブジェクトの管理情報を取得
                int iDxSpValue = objProject.ExecMode;
                // Only ExecMode 2 counts as duplex; every other value gives false.
                if (2 != iDxSpValue)
                {
                    bRet = false;
                    return bRet;
                }
                else
                {
                    bRet = true;
                    return bRet;
                }
            }
        }


        /// <summary>
        /// ２重化ー照合ダイアログ表示
        /// </summary>
        public void ShowDuplexDialog()
        {
            using (DialogProvider objDialogProvider = new DialogProvider())
            {
                Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed.IDuplexOperation lpiDuplexOperation;
                lpiDuplexOperation = objDialogProvider.ProvideDialog<Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed.IDuplexOperation>("DuplexOperation", "IDuplexOperation");
                // The dialog is shown modally, so this call blocks until the user closes it.
                lpiDuplexOperation.DoModal();
            }
        }

        public int CheckWriteDataVersion()
        { 
            // -1 is returned when no read controller is available; otherwise the controller's own
            // code is returned.
            int iRetCode = -1;
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationReadController m_objPLCDataOperationReadController = null;
            objServiceProvider.ProvideService(out m_objPLCDataOperationReadController);
            if (null != m_objPLCDataOperationReadController)
            {
                iRetCode = m_objPLCDataOperationReadController.CheckWriteDataVersion();
            }
            return iRetCode;
        }

        public void ClearConverDataFolder()
        {
            ServiceProvider objServiceProvider = new ServiceProvider();
            IPLCDataOperationWriteController m_objPLCDataOperationWriteController = null;
            objServiceProvider.ProvideService(out m_objPLCDataOperationWriteController);
            // Without a write controller the call does nothing and reports nothing.
            if (null != m_objPLCDataOperationWriteController)
            {
                m_objPLCDataOperationWriteController.ClearConverDataFolder();
            }
        }

        public void FreeRunWriteSourceInfo()
        {
            bool bRetry = true;
            IDNaviServerLiteProxy lpiDNaviServerProxy = null;
            IDNaviLiteProxy lpiDnaviProxy = null;
            int iDNaviCnt = 0;
            // The memory card number stays fixed at 50, and connection numbers are probed upward
            // from 50.
            int nMemoryCardNo = 50;
            int nTargetConnect = 50;
            using (PlatformProviderProxy objDialogProvider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy lpiCommProxy = objDialogProvider.GetCommunicationService();
                // D-Naviサーバ取得
                lpiDNaviServerProxy = lpiCommProxy.GetDNaviServer();
                // 未使用のD-Naviを使用する
                while (bRetry)
                {
                    // Slots are probed until a free one is found. For example, if connections 50
                    // and 51 already have a D-Navi, iDNaviCnt ends at 2 and connection 52 is used.
                    bRetry = lpiCommProxy.IsExistDNavi(nMemoryCardNo, nTargetConnect + iDNaviCnt);
                    if (bRetry)
                    {
                        iDNaviCnt++;
                    }
                }
                // D-Naviを取得する
                lpiDnaviProxy = lpiCommProxy.CreateDNavi(nMemoryCardNo, nTargetConnect + iDNaviCnt);
                //D-NaviPCコミュニケーション操作IFを取得
                if (null == lpiDnaviProxy || null == lpiDNaviServerProxy)
                {
                    // If either proxy is null, the method returns before the PC communication
                    // operation is used or the D-Navi is deleted.
                    return;
                }
                IDNavi_PcCommOperationLiteProxy lpiDNaviPCCommOperation = lpiDnaviProxy.GetDNavi_PcCommOperationProxy();
                lpiDNaviPCCommOperation.FreeRunWriteSourceInfo();
                // PCコミュニケーション操作の破棄
                lpiDNaviPCCommOperation.ReleasePCCommOperation();
                // D-Naviを削除する
                lpiCommProxy.DeleteDNavi(nMemoryCardNo, nTargetConnect + iDNaviCnt);
            }
        }
    }
}
