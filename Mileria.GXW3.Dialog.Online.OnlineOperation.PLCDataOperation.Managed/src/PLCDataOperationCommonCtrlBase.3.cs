/*
 * Prepares a write to a PLC by collecting flags from the user's selection and running a fixed
 * chain of checks before the write starts; it also looks up or creates setting elements under the
 * project's online-operation dialog folder. The public PrepareCheckPLCWrite gets a write
 * controller from ServiceProvider and hands off to the internal virtual overload. That overload
 * scans every item in the list to set local flags and build a CRC file list. It then runs
 * capability, label, recorder, CRC, duplicate-POU and security checks in order, where most checks
 * can set bCancel and return early. If all pass, the gathered flags go to
 * ShowMessageCheckRunStatus. State shared with the rest of the class includes m_bIsExistLabel (set
 * by IsExistLabel, read in the label-reference check), m_SymbolicMode, m_bSourceDataSame and the
 * stored write controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    partial class PLCDataOperationCommonCtrlBase
    {
        #region PrepareCheckPLCWrite

        /// <summary>
        /// ラベル判定用ラベル情報を更新する
        /// </summary>
        /// <param name="Element"></param>
        private void IsExistLabelGvl(IElement Element)
        {
            //すでにラベルが存在していると判定されている場合は処理を抜ける
            if (this.m_bIsExistLabel)
            {
                // m_bIsExistLabel is only ever set to true here, never cleared. Calling this for
                // many elements therefore builds up an "any element has label rows" result, and it
                // stops doing work after the first hit.
                return;
            }
            // The as-cast gives null for an element that is not an ILabelBase. CheckExistLabel
            // then returns false, so the flag is left unchanged.
            IElement lpiData = Element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase;
            Boolean bExist = CheckExistLabel(lpiData);//ラベル存在判定を行う

            // A false result leaves the flag as it was. A single true result from any element is
            // enough to keep it true.
            if (bExist)
            {
                this.m_bIsExistLabel = true;
            }

        }

        /// <summary>
        /// 指定されたラベルにラベル情報が存在するかどうかを判定する
        /// </summary>
        /// <param name="Element"></param>
        /// <returns></returns>
        private bool CheckExistLabel(IElement Element)
        {
            // Defaults to false and changes only when the row count comes back positive.
            Boolean bExist = false;
            ILabelBase lpiData = Element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase;

            // Non-label elements, including a null Element, are reported as having no label
            // information.
            if (lpiData == null)
            {
                return false;
            }

            // iRet receives the row count by ref. Starting it at 0 means a call that writes
            // nothing counts as "no rows".
            int iRet = 0;
            List<ROW_STATE> stRowList = new List<ROW_STATE>();
            // The row-state list is filled and then thrown away; only the count in iRet decides
            // the result.
            lpiData.CheckRowCount(stRowList, ref iRet);

            // For example, iRet 0 gives false and iRet 3 gives true; a negative value also gives
            // false.
            if (iRet > 0)
            {
                bExist = true;
            }

            return bExist;

        }

        #endregion

        #region PrepareCheckPLCWrite
        /// <summary>
        /// Returns the element Id of the device-comment setting for the GlobalDeviceComment or
        /// LocalDeviceComment kinds, creating the dialog folder and the setting element when they
        /// are absent. Every other kind returns 0 without touching the project. Because this is a
        /// look-up-or-create by key, repeated calls with the same key return the same Id.
        /// </summary>
        internal UInt64 CreateDeteilDataElement(IElement Element, TreeItemKind Kind)
        {
            // 0 is the result for unsupported kinds and when the setting element cannot be
            // created.
            UInt64 id = 0;
            //グローバル&ローカルデバイスコメント設定データの場合
            if (Kind == TreeItemKind.GlobalDeviceComment ||
                Kind == TreeItemKind.LocalDeviceComment)
            {
                string key = "";
                Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new EntityProvider();
                // The element tree is reached from the root of the open project named "Project".
                // The folders below it are found by type, not by name.
                IElement rootElement = (IElement)entityProvider.FindRoot("Project");    // プロジェクトファイルを開いたRootエレメント
                IElement FunctionsFolder = rootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);  // 関数フォルダ
                // FindFirstChild searches only the direct children of the functions folder, so a
                // dialog folder nested deeper is not found and a new one is created.
                IElement OnlineOperationDlgFolder = FunctionsFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);  // OnlineOperationDlgフォルダ
                //オンライン操作ダイアログ記憶フォルダが存在していない場合
                if (OnlineOperationDlgFolder == null)
                {
                    // 新規にオンライン操作ダイアログ記憶フォルダを作成する。
                    OnlineOperationDlgFolder = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", FunctionsFolder);
                }

                // CreateElement may return null, so the folder is checked again before use.
                if (OnlineOperationDlgFolder != null)
                {
                    //オンライン操作ダイアログ記憶フォルダが存在している場合
                    // グローバル&ローカルデバイスコメント設定を記憶する為のリスト
                    if (Kind == TreeItemKind.GlobalDeviceComment)
                    {
                        // Every global device comment shares this one fixed key, so all global
                        // calls map to a single setting element.
                        key = "Global_DeviceCommentSetting";
                    }
                    else
                    {
                        // Each local device comment is keyed by the element's own name, so
                        // different names get separate setting elements and equal names share one.
                        // Element is only read on this branch.
                        key = Element.Name;   // ローカルデバイスコメント
                    }
                    // FindChild looks up by name, which is what makes the key above act as the
                    // identity of the stored setting.
                    IElement lpKeyData = OnlineOperationDlgFolder.FindChild(key);
                    if (lpKeyData == null)
                    {
                        // A new element is created with the DeviceCommentSettingData type under
                        // the key name, so the next call with the same key finds it instead of
                        // creating another.
                        IElement element = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData, key, OnlineOperationDlgFolder);
                        // If creation fails, id stays 0 and the caller gets the same value as for
                        // an unsupported kind.
                        if (element != null)
                        {
                            id = element.Id;
                        }
                    }
                    else
                    {
                        // An existing setting element keeps its Id, so the caller always sees a
                        // stable value for a given key.
                        id = lpKeyData.Id;
                    }
                }//if(OnlineOperationDlgFolder != null)
            }//if (Kind == TreeItemKind.GlobalDeviceComment ||

            return id;
        }

        /// <summary>
        /// デバイス・メモリデータ書込み(リモート操作)及びデバイス・メモリデータ削除(リモート操作)画面で使用
        /// デバイス・メモリ書込み時、デバイス・メモリ記憶フォルダが存在していない場合はデバイス・メモリ記憶フォルダを作成し
        /// 読込むデバイスメモリ名を取得する為の関数を呼出す。
		/// </summary>
		/// <returns>読込むデバイスメモリ名</returns>
		public string GetReadDevMenName()
        {
            // "MAIN" is the fallback name, kept when neither the dialog folder nor the
            // device-memory setting element can be obtained.
            string lpszDevMemName = "MAIN";
            // Same look-up-or-create path as CreateDeteilDataElement, but keyed by the fixed name
            // "DeviceMemorySettingData".
            Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new EntityProvider();
            IElement rootElement = (IElement)entityProvider.FindRoot("Project");    // プロジェクトファイルを開いたRootエレメント
            IElement FunctionsFolder = rootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);  // 関数フォルダ
            IElement OnlineOperationDlgFolder = FunctionsFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);  // OnlineOperationDlgフォルダ
            //オンライン操作ダイアログ記憶フォルダが存在していない場合
            if (OnlineOperationDlgFolder == null)
            {
                // 新規にオンライン操作ダイアログ記憶フォルダを作成する。
                OnlineOperationDlgFolder = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", FunctionsFolder);
            }

            if (OnlineOperationDlgFolder != null)
            {
                //オンライン操作ダイアログ記憶フォルダが存在している場合
                // デバイスメモリ設定データを記憶する為のList
                IElement lpDeviceMemory = OnlineOperationDlgFolder.FindChild("DeviceMemorySettingData");
                // A freshly created setting element is still queried, so its initial read name
                // comes from GetReadDeviceMemoryName rather than from the "MAIN" fallback.
                if (lpDeviceMemory == null)
                {
                    // 新規にデバイスメモリ設定データを作成する。
                    IElement element = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData, "DeviceMemorySettingData", OnlineOperationDlgFolder);
                    if (element != null)
                    {
                        // The created element is cast to IDeviceMemorySettingData to read the name
                        // through its out parameter, which overwrites the "MAIN" default.
                        IDeviceMemorySettingData lpiData = element as IDeviceMemorySettingData;
                        lpiData.GetReadDeviceMemoryName(out lpszDevMemName);
                    }
                    else
                    {
                        // Creation failed, so the default name is kept.
                        lpszDevMemName = "MAIN";
                    }
                }
                else
                {
                    // An existing element is read the same way as a new one, so both paths share
                    // one source for the name.
                    IDeviceMemorySettingData lpiData = lpDeviceMemory as IDeviceMemorySettingData;
                    lpiData.GetReadDeviceMemoryName(out lpszDevMemName);
                }
            }
            else
            {
                // The dialog folder could not be created, so the default name is returned.
                lpszDevMemName = "MAIN";
            }

            return lpszDevMemName;
        }

        /// <summary>
        /// デバイス・メモリ記憶フォルダ内にツリービューで選択された(書込み操作・読込み操作で対象とした)デバイスメモリ名のローカル設定データが存在するかをFileNameチェック
        /// する為の処理
        /// </summary>
        /// <param name="iMode">書込み・読込みを判定する番号</param>
        /// <param name="fileName">ノードで選択されているデバイスメモリ名</param>
        /// <returns></returns>
        public bool IsLocalDeviceSetting(int iMode, string fileName)
        {
            // iMode 0 means write and any other value means read. The suffix picks which stored
            // entry is looked up; for example, "MAIN" with mode 0 becomes "MAIN_Write" and with
            // mode 1 becomes "MAIN_Read".
            if (iMode == 0)
            {
                fileName = fileName + "_Write";
            }
            else
            {
                fileName = fileName + "_Read";
            }
            //ローカル設定データ存在判定処理
            DeviceMemoryItemDataList Data;
            // Same folder and setting-element look-up-or-create as GetReadDevMenName, so calling
            // this on a new project also creates those elements.
            Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new EntityProvider();
            IElement rootElement = (IElement)entityProvider.FindRoot("Project");    // プロジェクトファイルを開いたRootエレメント
            IElement FunctionsFolder = rootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);  // 関数フォルダ
            IElement OnlineOperationDlgFolder = FunctionsFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);  // OnlineOperationDlgフォルダ
            //オンライン操作ダイアログ記憶フォルダが存在していない場合
            if (OnlineOperationDlgFolder == null)
            {
                // 新規にオンライン操作ダイアログ記憶フォルダを作成する。
                OnlineOperationDlgFolder = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", FunctionsFolder);
            }

            if (OnlineOperationDlgFolder != null)
            {
                //オンライン操作ダイアログ記憶フォルダが存在している場合
                // デバイスメモリ設定データを記憶する為のList
                IElement lpDeviceMemory = OnlineOperationDlgFolder.FindChild("DeviceMemorySettingData");
                if (lpDeviceMemory == null)
                {
                    // 新規にデバイスメモリ設定データを作成する。
                    IElement element = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData, "DeviceMemorySettingData", OnlineOperationDlgFolder);
                    if (element != null)
                    {
                        IDeviceMemorySettingData lpiData = element as IDeviceMemorySettingData;
                        // GetDeviceMemoryData fills Data for the suffixed name, and its bIsLocal
                        // flag is the result of the method.
                        lpiData.GetDeviceMemoryData(fileName, out Data);
                    }
                    else
                    {
                        // False here means the setting store could not be created, not that a
                        // stored entry was found to be non-local.
                        return false;
                    }
                }
                else
                {
                    IDeviceMemorySettingData lpiData = lpDeviceMemory as IDeviceMemorySettingData;
                    // An existing setting element is queried with the same suffixed name.
                    lpiData.GetDeviceMemoryData(fileName, out Data);
                }
            }
            else
            {
                // Without the dialog folder there is no store to query, so the result is reported
                // as non-local.
                return false;
            }
            // Data is always assigned at this point, because both paths that reach here go through
            // an out parameter.
            return Data.bIsLocal;
        }

        /// <summary>
        /// PLCリード/ライトダイアログPB処理共通
        /// PLC書き込み前の共通処理
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">リード/ライトアイテムデータ</param>
        /// <param name="bCancel">キャンセルフラグ</param>
        /// <param name="bWriteProgramFile">プログラムファイルを書込むか判定するフラグ</param>
        /// <param name="bAllConvertFlag">全変換フラグ</param>
        /// <param name="bAllConvertHoldFlag">全変換時ラッチオールクリアフラグ</param>
        /// <param name="bWriteAllTypeProgramFile">FWプログラムファイルを書き込むか判定するフラグ</param>
        /// <param name="noMessage">エラーメッセージフラグ</param>
        /// <param name="duplexFlg">二重化フラグ TRUE：二重化あり FALSE：二重化なし</param>
        /// <returns>正常にチェックを終了した場合はtrue、エラーが起こった場合はfalse</returns>
        public bool PrepareCheckPLCWrite(ref PcReadWriteItemDataList stPcReadWriteItemDataList,
                                          ref Boolean bRemoteStopOn,
                                          ref Boolean bCancel,
                                          ref Boolean bWriteProgramFile,
                                          Boolean bAllConvertFlag,
                                          ref Boolean bBootOn,
                                          Boolean bAllConvertHoldFlag,
                                          ref Boolean bWriteAllTypeProgramFile,
                                          ref Boolean bInitLabel,
										  ref Boolean bRequestLabelInit,
                                          ref Boolean noMessage,
                                          Boolean duplexFlg)
        {
            // A fresh ServiceProvider supplies the write controller on every call, and it is
            // passed on by ref to the overload.
            ServiceProvider svp = new ServiceProvider();
            IPLCDataOperationWriteController lpplcWriteCtrl = null;
            svp.ProvideService<IPLCDataOperationWriteController>(out lpplcWriteCtrl);
            // All of the work happens in the internal virtual overload. The public entry point
            // only adds the controller lookup, so a caller of the overload can supply a different
            // controller.
            return PrepareCheckPLCWrite(
                    ref lpplcWriteCtrl, 
                    ref stPcReadWriteItemDataList, 
                    ref bRemoteStopOn,
                    ref bCancel,
                    ref bWriteProgramFile,
                    bAllConvertFlag,
                    ref bBootOn,
                    bAllConvertHoldFlag,
                    ref bWriteAllTypeProgramFile,
                    ref bInitLabel,
					ref bRequestLabelInit,
                    ref noMessage,
                    duplexFlg);

        }

        /// <summary>
        /// Return contract: false means an error (CRC check failure, failure to create the
        /// redundant controller, duplicate-POU failure with noMessage set, or a failed security
        /// check); true with bCancel set means a check stopped the write; otherwise the result of
        /// ShowMessageCheckRunStatus is returned. The flag parameters carry results back to the
        /// caller.
        /// </summary>
        internal virtual bool PrepareCheckPLCWrite(ref IPLCDataOperationWriteController lpvPCReadWriteCtrl,
                                         ref PcReadWriteItemDataList stPcReadWriteItemDataList,
                                         ref Boolean bRemoteStopOn,
                                         ref Boolean bCancel,
                                         ref Boolean bWriteProgramFile,
                                         Boolean bAllConvertFlag,
                                         ref Boolean bBootOn,
                                         Boolean bAllConvertHoldFlag,
                                         ref Boolean bWriteAllTypeProgramFile,
                                         ref Boolean bInitLabel,
                                         ref Boolean bRequestLabelInit,
                                         ref Boolean noMessage,
                                         Boolean duplexFlg)
        {

            // These flags are reset at the start of each call. bWriteAllTypeProgramFile,
            // bInitLabel, bRequestLabelInit and noMessage are not reset here, so the loop can only
            // raise them to true and keeps whatever value the caller passed in.
            Boolean bRemoteStopFile = false;
            bRemoteStopOn = false;
            bCancel = false;
            bWriteProgramFile = false;
            bool bIncludeLacthClear = false;
            bool bIncludeGeneralMem = false;
            bBootOn = false;
            bool bIncludeIORefresh = false;
            bool bIncludeF2F7SysFile = false;
            bool bIncludeSFCBeInfoFile = false;
            bool bIncludeBuiltInRAM = false;
            bool bAll = false;
            bool bIncludeSystemLabelAreaInfo = false;
            bool bIncludeErrorHistory = false;
            bool bCanAssignLabel = false;
            bool lpvplcWriteCtrl_FlagWrite2Flash = false;
            bool isWriteProgmemFwset = false;
            bool bCheckRunState = false;

            // Collects the checked items whose CRC state is later compared with the PLC by
            // CheckRunWriteCRCState.
            CRCCheckFileDataList stWriteDataList = new CRCCheckFileDataList();
            stWriteDataList.FileList = new List<CRCCheckFileData>();

            Boolean bWriteSafetyFile = false;
            Boolean bAdvancedSafetyValid = false;
            // Decides whether the safety-file branches (kind 48 and
            // IsRunWriteSafetyFileNonProgram) take effect at all.
            bAdvancedSafetyValid = CheckCpuSupportRunWriteSafety();
            bool bCheckLinkDirectDevice = false;
            bool writenDeviceRecfileName = false;
            List<int> writenRecFileNumber = new List<int>();
            bool writeCpuParam = false;
            bool bCpuFunctionBit = false;
            bool bCpuParam = false;
            List<GXW3StringID> unsupportStringIds = new List<GXW3StringID>();
            bool securityInfoFile = false;
            // Drive selector, starting at 4. It becomes 2 if any item is on drive 2, and for
            // support value 4 or 5 a 4 becomes 0. For example, drives {4,4} with value 5 give 0,
            // and drives {4,2} with value 1 give 2. With an empty list it stays 4. It indexes
            // m_bSourceDataSame and is passed to the security checks.
            UInt32 iDriveTarget = 4;

            // Queried once and reused below; the values 4 and 5 switch the drive and CPU-check
            // logic to their alternate branches.
            int iLibType_G2C2_CCU = GetSupportInfo(1, 26300);
            // In source-info write mode the item scan and every later check are skipped. Only the
            // source-info CRC version check in the else branch runs.
            if (m_SymbolicMode != SymbolicInfoWriteMode.WRITE_SOURCEINFO_MODE)//ソースターゲット情報を書込む場合はチェックしない
            {
                for (int x = 0; x < stPcReadWriteItemDataList.ItemDataList.Count; x++)
                {
                    // Checked items of the listed kinds ask IsRemoteStopFile whether a remote stop
                    // is needed. Every other item, checked or not, takes the else branch.
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked == true &&
                        (7 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         8 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         10 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         11 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         24 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         39 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         40 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         49 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         50 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         43 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         44 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         46 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         47 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         48 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         37 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         53 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         55 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         59 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         63 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         64 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         68 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         69 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         70 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                         62 == stPcReadWriteItemDataList.ItemDataList[x].Kind))
                    {
                        // bRemoteStopFile is passed by ref so that one item can raise it for the
                        // whole write. Nothing in this loop lowers it again.
                        IsRemoteStopFile(stPcReadWriteItemDataList.ItemDataList[x].Kind, bAdvancedSafetyValid, ref bRemoteStopFile);
                    }
                    else
                    {
                        Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider;
                        new ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out provider);
                        // The same support query as above, made through IHWInfoProvider itself. A
                        // value of 1 forces a remote stop for any item that falls into this
                        // branch.
                        int iCPUTYPE = provider.GetSupportInfo(1, 26300);
                        if (iCPUTYPE == 1)
                        {
                            bRemoteStopFile = true;
                        }
                    }
                    //プログラムファイル
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        5 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        // Kind 5 alone marks a program-file write, which also enables the SFC
                        // program check further down.
                        bWriteProgramFile = true;
                    }
                    //アドバンスト安全対応
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        48 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        // The kind-48 safety file counts only when the CPU supports the run-write
                        // safety handling.
                        if (bAdvancedSafetyValid)
                        {
                            bWriteSafetyFile = true;
                        }
                    }
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked)
                    {
                        // Kinds 35, 44 and 47 mark latch-clear content, which feeds both the label
                        // allocation check and the CRC check.
                        if (35 == stPcReadWriteItemDataList.ItemDataList[x].Kind || 44 == stPcReadWriteItemDataList.ItemDataList[x].Kind || 47 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                        {
                            bIncludeLacthClear = true;
                        }
                    }
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked)
                    {
                        if (13 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            43 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            46 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                        {
                            bIncludeGeneralMem = true;
                        }
                    }
                    // The I/O refresh flag depends only on kind 16 with the file name
                    // "SlibFbFile". It does not look at whether the item is checked.
                    if (16 == stPcReadWriteItemDataList.ItemDataList[x].Kind &&
                        "SlibFbFile" == stPcReadWriteItemDataList.ItemDataList[x].FileName)
                    {
                        bIncludeIORefresh = true;
                    }
                    // Also applies to unchecked items: any item on drive 4, or on drive 0 when the
                    // support value is 4 or 5, marks inclusion of that drive's system files.
                    if (4 == stPcReadWriteItemDataList.ItemDataList[x].DriveNo ||
                        ((4 == iLibType_G2C2_CCU || 5 == iLibType_G2C2_CCU) && stPcReadWriteItemDataList.ItemDataList[x].DriveNo == 0))
                    {
                        bIncludeF2F7SysFile = true;
                    }
                    // Also counts unchecked items. This flag later decides whether the unit label
                    // compile check runs.
                    if (9 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        5 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        16 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        36 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        13 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        bIncludeSFCBeInfoFile = true;
                    }
					if (stPcReadWriteItemDataList.ItemDataList[x].Cheked)
					{
						// Kinds 7, 8 and 9 that are checked mark built-in RAM content, which
						// triggers the CPU function-bit checks.
						if (7 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            8 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            9 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
						{
							bIncludeBuiltInRAM = true;
						}
					}
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        24 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        // Kind 24 that is checked later triggers the remote password capability
                        // check.
                        bAll = true;
                    }
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked)
                    {
                        if (5 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            48 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                        {
                            // Only ever set to true here, so a true value passed in by the caller
                            // is kept.
                            bWriteAllTypeProgramFile = true;
                        }
                    }

                    //書込む対象ファイル一覧の作成
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        (9 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        16 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        36 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        13 == stPcReadWriteItemDataList.ItemDataList[x].Kind))
                    {
                        // Kind is narrowed to UInt16 and RunStep to int for the CRC entry. The
                        // entry keeps the element Id so results can be traced back to the item.
                        stWriteDataList.FileList.Add(new CRCCheckFileData(
                                        stPcReadWriteItemDataList.ItemDataList[x].DriveNo,
                                        (UInt16)stPcReadWriteItemDataList.ItemDataList[x].Kind,
                                        stPcReadWriteItemDataList.ItemDataList[x].FileName,
                                        stPcReadWriteItemDataList.ItemDataList[x].ElementID,
                                        (int)stPcReadWriteItemDataList.ItemDataList[x].RunStep
                                        ));

                    }

                    else if ((stPcReadWriteItemDataList.ItemDataList[x].Cheked) &&
                        (IsRunWriteSafetyFileNonProgram((Int32)stPcReadWriteItemDataList.ItemDataList[x].Kind, bAdvancedSafetyValid) || /* アドバンスト安全対応 */
                        41 == stPcReadWriteItemDataList.ItemDataList[x].Kind))
                    {
                        stWriteDataList.FileList.Add(new CRCCheckFileData(
                                        stPcReadWriteItemDataList.ItemDataList[x].DriveNo,
                                        (UInt16)stPcReadWriteItemDataList.ItemDataList[x].Kind,
                                        stPcReadWriteItemDataList.ItemDataList[x].FileName,
                                        stPcReadWriteItemDataList.ItemDataList[x].ElementID,
                                        (int)stPcReadWriteItemDataList.ItemDataList[x].RunStep
                                        ));

                    }
                    //ラベル初期化フラグ処理
                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked == true &&
                        (4 == stPcReadWriteItemDataList.ItemDataList[x].DriveNo || ((4 == iLibType_G2C2_CCU || 5 == iLibType_G2C2_CCU) && stPcReadWriteItemDataList.ItemDataList[x].DriveNo == 0)))
                    {
                        if (5 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            16 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            36 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            26 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            28 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                            13 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                        {
                            bInitLabel = true;
                        }
                    }

                    if (61 == stPcReadWriteItemDataList.ItemDataList[x].Kind
                        && stPcReadWriteItemDataList.ItemDataList[x].Cheked == true)
                    {
                        bIncludeErrorHistory = true;
                    }

                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked == true &&
                        9 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        // Kind 9 that is checked tells the slave-unit check that system label area
                        // information is being written.
                        bIncludeSystemLabelAreaInfo = true;
                    }

                    if (65 == stPcReadWriteItemDataList.ItemDataList[x].Kind
                        && stPcReadWriteItemDataList.ItemDataList[x].Cheked == true)
                    {
                        // Kind 65 that is checked is passed to the slave-unit check as its
                        // flash-write flag.
                        lpvplcWriteCtrl_FlagWrite2Flash = true;
                    }

                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked == true &&
                        41 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        bCanAssignLabel = true;
                    }

                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        8 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        // Kind 8 enables both the link direct device setting check and the CPU
                        // parameter function-bit check.
                        bCheckLinkDirectDevice = true;
                        writeCpuParam = true;
                    }

                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        67 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        writenDeviceRecfileName = true;
                        string strTempDeviceRec;

                        // Every ".RSI" is removed and only the last character is parsed, so
                        // "REC3.RSI" gives 3 and "REC12.RSI" gives 2. Convert.ToInt32 throws
                        // FormatException when that character is not a digit.
                        strTempDeviceRec = stPcReadWriteItemDataList.ItemDataList[x].FileName.Replace(".RSI", "");
                        int RecNumber = Convert.ToInt32(strTempDeviceRec.Substring(strTempDeviceRec.Length - 1));
                        writenRecFileNumber.Add(RecNumber);
                    }

                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        11 == stPcReadWriteItemDataList.ItemDataList[x].Kind)
                    {
                        // Kind 11 that is checked enables the memory card parameter check for CPUs
                        // with support values other than 4 and 5.
                        isWriteProgmemFwset = true;
                    }

                    if (stPcReadWriteItemDataList.ItemDataList[x].Cheked &&
                        (5 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        48 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        16 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        49 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        36 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        50 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        13 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        43 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        46 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        9 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        41 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        23 == stPcReadWriteItemDataList.ItemDataList[x].Kind ||
                        21 == stPcReadWriteItemDataList.ItemDataList[x].Kind))
                    {
                        // Any checked item of these kinds selects CheckSecurityInfoWrite later.
                        // Without one, the untarget-file variant runs instead.
                        securityInfoFile = true;
                    }

                    if (2 == stPcReadWriteItemDataList.ItemDataList[x].DriveNo)
                    {
                        iDriveTarget = 2;
                    }
                    // Runs on every pass, so a 4 set at the start is turned into 0 on the first
                    // item when the support value is 4 or 5.
                    if (4 == iLibType_G2C2_CCU || 5 == iLibType_G2C2_CCU)
                    {
                        if (4 == iDriveTarget)
                        {
                            iDriveTarget = 0;
                        }
                    }
                }//for (int x = 0; x < stPcReadWriteItemDataList.ItemDataList.Count; x++)
            }
            else
            {
                uint writeOpenTarget;
                // A non-zero result means the source information already on the PLC does not allow
                // this write. The user is told, error code 1 is recorded and the write is
                // cancelled.
                writeOpenTarget = CheckCRCWriteSourceInfo();
                if (writeOpenTarget != 0)
                {
                    ShowMessage((GXW3StringID)3000315, (IWin32Window)null);
                    SetErrorCodeOpenIF(1);
                    bCancel = true;

                }
                else if (duplexFlg)
                {
                    // 二重化CPUが存在する場合
                    IRedundantController iRedundantController = null;
                    // Failing to create the redundant controller is the only error in this branch
                    // that returns false.
                    uint uiRet = CreateRedundantCtrl(ref iRedundantController);
                    if (uiRet != 0 || iRedundantController == null)
                    {
                        return false;
                    }

                    // The current connection is saved before switching to the standby CPU, so that
                    // SetConnectionData can switch back afterwards.
                    ST_BACKUP_CNCTDATA bkupData = new ST_BACKUP_CNCTDATA();
                    iRedundantController.GetConnectionData(ref bkupData);
                    // 待機系CPUに切替える
                    iRedundantController.ConnectOtherCPU();
                    // バージョン情報の確認
                    uint version = CheckCRCWriteSourceInfo();
                    // The connection is restored before the version result is checked, so the
                    // original CPU is reconnected even when the check fails.
                    iRedundantController.SetConnectionData(ref bkupData);

                    if (version != 0)
                    {
                        ShowMessage((GXW3StringID)3000315, (IWin32Window)null);
                        SetErrorCodeOpenIF(1);
                        bCancel = true;
                    }
                }

                // Returns true whether or not bCancel was set; the caller tells the two cases
                // apart by bCancel.
                return true; //ソースとターゲットを書き込む場合はこのままで終了する。

            }


            //ラベル割り付けの設定有無判定処理
            if (!CheckCpuSupportLabelAllocation(bIncludeLacthClear))
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_GLOBALLABELALLOCATION_UNSUPPORT_CPUTYPE, (IWin32Window)null);
                SetErrorCodeOpenIF(50);
                bCancel = true;
                return true;
            }

            if (bIncludeBuiltInRAM)
            {
                // For support values 4 and 5 a failed function-bit check cancels at once. For
                // other values the unsupported string IDs are collected and reported together
                // below.
                if (4 == iLibType_G2C2_CCU || 5 == iLibType_G2C2_CCU)
                {
                    if (!CheckCpuFunctionBitM2G(lpvPCReadWriteCtrl))
                    {
                        bCancel = true;
                        return true;
                    }
                }
                else
                {
                    bCpuFunctionBit = CheckCpuFunctionBit(lpvPCReadWriteCtrl, unsupportStringIds);
                }
            }

            if (4 != iLibType_G2C2_CCU && 5 != iLibType_G2C2_CCU)
            {
                if (writeCpuParam)
                {
                    bCpuParam = CheckCpuFunctionBit_CPUParam(unsupportStringIds);
                }
                // bCpuFunctionBit stays false without built-in RAM items and bCpuParam stays false
                // without kind 8. So whenever IDs have been collected, the message is shown and
                // the write is cancelled.
                if (unsupportStringIds.Count > 0)
                {
                    if (!bCpuFunctionBit || !bCpuParam)
                    {
                        // The message is header string 3000100 followed by the text of each
                        // unsupported ID, in the order they were collected.
                        string UnsupportInfo = GetString((GXW3StringID)3000100);
                        foreach (GXW3StringID ss in unsupportStringIds)
                        {
                            UnsupportInfo = UnsupportInfo + GetString(ss);
                        }
                        ShowMessage(UnsupportInfo);
                        SetErrorCodeOpenIF(50);
                        bCancel = true;
                        return true;
                    }
                }
                if (isWriteProgmemFwset && !CheckCpuFunctionBit_MemoryCardParameter())
                {
                    bCancel = true;
                    return true;
                }
            }

            if (bAll && !CheckCpuFunctionBit_RemotePassword())
            {
                bCancel = true;
                return true;
            }

            // Runs only when kind 8 was checked. On failure the check itself is expected to inform
            // the user, since no message is shown here.
            if (bCheckLinkDirectDevice && !CheckLinkDirectDeviceSetting())
            {
                bCancel = true;
                return true;
            }

            //ユニットラベルコンパイル完了チェック処理
            if (bIncludeSFCBeInfoFile && !checkUnitLabelCompiled())
            {
                ShowMessage((GXW3StringID)3000014, (IWin32Window)null);
                SetErrorCodeOpenIF(49);
                bCancel = true;
                return true;
            }

            // スレーブユニット関連チェック
            if (!CheckSlaveUnitSettingToWrite(bIncludeSystemLabelAreaInfo, bIncludeErrorHistory, bCanAssignLabel, lpvplcWriteCtrl_FlagWrite2Flash))
            {
                bCancel = true;
                return true;
            }
            // The warning is shown only when error history is being written and the warning list
            // already holds SlaveUnitReCheckCompleted.
            if (bIncludeErrorHistory && m_SlaveUnitWarningIOList.Contains(SlaveUnitReCheckCompleted))
            {
                ShowSlaveUnitWarning_FXV();
            }

            if (writenDeviceRecfileName == true)
            {
                // If the recorder unit write check fails while a recorder unit is present, the
                // user is told and the write is cancelled. Otherwise the controller checks the
                // collected recorder numbers, together with whether bit 0x8000 of
                // WorkDeviceNo99[5] is set; for example 0x8001 gives true.
                bool bRet2 = CheckRecorderUnitWrite();
                if (bRet2 == false && IsIncludeRecorderUnit())
                {
                    ShowMessage((GXW3StringID)3000336, (IWin32Window)null);
                    SetErrorCodeOpenIF(50);
                    bCancel = true;
                    return true;
                }
                else if (lpvPCReadWriteCtrl.CheckRecordingSetting(writenRecFileNumber, (WorkDeviceNo99[5] & 0x8000) != 0) == false)
                {
                    SetErrorCodeOpenIF(50);
                    bCancel = true;
                    return true;
                }
            }

            // Label references are checked when the source data for the selected drive differs, or
            // when labels exist and the parameters do not match. m_bIsExistLabel comes from
            // IsExistLabel.
            if (!m_bSourceDataSame[iDriveTarget] || (m_bIsExistLabel && m_bMisMatchParam))
            {
                string mess = "";
                if (!checkUnitLabelRefarence(stPcReadWriteItemDataList, out mess))
                {
                    // The failure message is string 3000099 followed by the detail text returned
                    // by checkUnitLabelRefarence.
                    ShowMessage(GetString((GXW3StringID)3000099) + mess);
                    SetErrorCodeOpenIF(52);
                    bCancel = true;
                    return true;
                }
            }

            // A program-file write whose SFC program check fails forces a remote stop, which is
            // passed on to the CRC and run-status steps.
            if (bWriteProgramFile && !CheckSFCPrg(stPcReadWriteItemDataList))
            {
                bRemoteStopFile = true;
            }

            bool bRemoteStopPcInfoData = false;
            bool bCurrentTargetPcStopStatus = false;
            // The CRC check updates the remote-stop and run-state flags by ref. On a user
            // authentication logon error a logon dialog is shown; a successful logon (0) retries
            // the check once, and a second failure returns false. Dismissing the dialog cancels,
            // and any other non-zero result returns false.
            uint crcRet = CheckRunWriteCRCState(ref lpvPCReadWriteCtrl, stWriteDataList, bWriteProgramFile, bWriteSafetyFile, bAllConvertFlag, bAllConvertHoldFlag, bIncludeLacthClear, ref bRemoteStopFile, ref bCheckRunState, ref bRemoteStopPcInfoData, ref bCurrentTargetPcStopStatus, duplexFlg);
            if (crcRet != 0)
            {
                if (IsUserAuthenticattionLogoneError(crcRet))
                {
                    ShowNaviErrorMessage(crcRet, m_Handle);
                    uint logonRet = ShowUserAuthLogonDlgToPLC(false, false);
                    if (logonRet == 0)
                    {
                        crcRet = CheckRunWriteCRCState(ref lpvPCReadWriteCtrl, stWriteDataList, bWriteProgramFile, bWriteSafetyFile, bAllConvertFlag, bAllConvertHoldFlag, bIncludeLacthClear, ref bRemoteStopFile, ref bCheckRunState, ref bRemoteStopPcInfoData, ref bCurrentTargetPcStopStatus, duplexFlg);
                        if (crcRet != 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        bCancel = true;
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }

            // noMessage is checked before bCancel, so when both are set the method returns false
            // rather than true.
            CheckDuplicatePouDataList(ref lpvPCReadWriteCtrl, stPcReadWriteItemDataList, ref noMessage, duplexFlg, ref bCancel);
            if (noMessage)
            {
                return false;
            }
            if (bCancel)
            {
                return true;
            }

            if (securityInfoFile)
            {
                // The stored controller field is used here, not the lpvPCReadWriteCtrl parameter.
                // Its out parameters overwrite bCancel and noMessage.
                bool sourceCheck = m_lpiPlcDataOperationWriteController.CheckSecurityInfoWrite(iDriveTarget, "", true, out bCancel, out noMessage);
                if (sourceCheck)
                {
                    if (duplexFlg)
                    {
                        // 二重化CPUが存在する場合
                        IRedundantController iRedundantController = null;
                        uint iuiRet = CreateRedundantCtrl(ref iRedundantController);
                        if (iuiRet != 0 || iRedundantController == null)
                        {
                            return false;
                        }

                        ST_BACKUP_CNCTDATA bkupData = new ST_BACKUP_CNCTDATA();
                        iRedundantController.GetConnectionData(ref bkupData);
                        // 待機系CPUに切替える
                        iRedundantController.ConnectOtherCPU();
                        // On redundant systems the same check is repeated on the standby CPU with
                        // false as the third argument, and the saved connection is restored right
                        // after.
                        sourceCheck = m_lpiPlcDataOperationWriteController.CheckSecurityInfoWrite(iDriveTarget, "", false, out bCancel, out noMessage);
                        iRedundantController.SetConnectionData(ref bkupData);
                    }
                }

                if (!sourceCheck)
                {
                    // A generic application error (string 3000203 with the last error code) is
                    // shown only when the check itself neither cancelled nor asked for silence.
                    if (!noMessage && !bCancel)
                    {
                        ulong lastErrorCode = GetLastAppErrorCode();
                        ShowAppMessage(lastErrorCode, (GXW3StringID)3000203, null);
                    }
                    return false;
                }
            }
            else
            {
                // ソース対象外ファイル組込み機能用CPUセキュリティファイル作成処理
                bool sourceCheck = m_lpiPlcDataOperationWriteController.CheckSecurityInfoUntargetFileWrite(iDriveTarget, "", true, out bCancel, out noMessage);
                if (sourceCheck)
                {
                    if (duplexFlg)
                    {
                        // 二重化CPUが存在する場合
                        IRedundantController iRedundantController = null;
                        uint iuiRet = CreateRedundantCtrl(ref iRedundantController);
                        if (iuiRet != 0 || iRedundantController == null)
                        {
                            return false;
                        }
                        ST_BACKUP_CNCTDATA bkupData = new ST_BACKUP_CNCTDATA();
                        iRedundantController.GetConnectionData(ref bkupData);
                        // 待機系CPUに切替える
                        iRedundantController.ConnectOtherCPU();
                        sourceCheck = m_lpiPlcDataOperationWriteController.CheckSecurityInfoUntargetFileWrite(iDriveTarget, "", false, out bCancel, out noMessage);
                        // The connection is restored before sourceCheck is evaluated, so the
                        // active CPU is reconnected whatever the outcome.
                        iRedundantController.SetConnectionData(ref bkupData);
                    }
                }

                if (!sourceCheck)
                {
                    if (!noMessage && !bCancel)
                    {
                        ulong lastErrorCode = GetLastAppErrorCode();
                        ShowAppMessage(lastErrorCode, (GXW3StringID)3000203, null);
                    }
                    return false;
                }
            }

            // Every check has passed. The collected flags, including the ones updated by the CRC
            // check, go to ShowMessageCheckRunStatus, whose result becomes the result of this
            // method.
            return ShowMessageCheckRunStatus(ref lpvPCReadWriteCtrl, ref stPcReadWriteItemDataList, ref bRemoteStopOn, ref bCancel, ref bWriteProgramFile, ref bWriteSafetyFile, bAllConvertFlag, ref bBootOn, bRemoteStopFile, bIncludeF2F7SysFile, bIncludeIORefresh, bAllConvertHoldFlag, bIncludeLacthClear, bIncludeGeneralMem, bCheckRunState, bInitLabel, ref bRequestLabelInit,
                ref bRemoteStopPcInfoData, bCurrentTargetPcStopStatus);
        }
        #endregion
    }
}
