/*
 * Stores Profibus and OPC UA progress-display settings in the "User" entity tree, and Profibus
 * detail data in the "Project" tree, creating any folders or elements that are missing. It also
 * hands boot-run, cache-backup and redundant-CPU queries (connection info, system switching,
 * file-list comparison) to controllers obtained from ServiceProvider or CreateRedundantCtrl. The
 * write-file list moves out of the User-tree OnlineOperationPLCDataOperation element and back into
 * it, where the memory-capacity dialog reads it through GetMemoryCapacityGridData. Drive-capacity
 * figures combine an offline hardware lookup, or an online PLC file list, with the size left after
 * writing. Most methods report failure through a bool or a uint code instead of throwing, and
 * several show the error message themselves before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PCUの読出し／書込み共通インターフェース
    /// </summary>
    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation
    {
        /// <summary>
        /// プロファイバーユニットの進捗ダイアログの表示ディスクリプションを作成・更新する
        /// </summary>
        /// <param name="showMessage">メッセージの表示有無</param>
        /// <returns>成功/失敗（true: 成功、false:失敗)</returns>
        public bool ConfigureProfibusEntity(bool showMessage)
        {
            // The return value reflects only whether the User-side progress element was updated;
            // the Project-side block further down never changes it.
            bool result = false;
            EntityProvider ep = new EntityProvider();
            IRoot user = ep.FindRoot("User");
            // Lookups descend from the User root to its functions folder and then to the dialog
            // folder, so everything written here lives under
            // User/Functions/OnlineOperationDlgFolder.
            IElement functionFolder = ((IElement)user).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.FunctionsFolder);
            IElement dlgData = functionFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            // Creating the folder when it is absent lets the first call on a fresh tree succeed
            // instead of failing at the search below.
            if (dlgData == null)
            {
                // OnlineOperationDlgフォルダ用Entity生成
                dlgData = ep.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functionFolder);
            }

            // Find data
            IProfibusUnitSettingData profibus = null;
            // FindDescendants searches the whole dialog folder by type, so an element of this type
            // nested anywhere under it is reused instead of a second one being created.
            IElement[] descendants = dlgData.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfibusUnitSettingData);
            if (descendants.Length == 0)
            {
                profibus = ep.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfibusUnitSettingData, "ProfibusProgress", dlgData) as IProfibusUnitSettingData;
            }
            else
            {
                // With several matches only the first is updated; if the cast fails, profibus is
                // null and the method returns false.
                profibus = descendants[0] as IProfibusUnitSettingData;
            }

            // A fresh setting struct is written on every call, so any earlier unit type name is
            // replaced by an empty string.
            ProfibusUnitSetting profibusUnitSetting = new ProfibusUnitSetting();
            // The flag becomes an integer: showMessage true stores 1 and false stores 0.
            profibusUnitSetting.iProgress = showMessage ? 1 : 0;
            profibusUnitSetting.szUnitTypeName = string.Empty;

            // The setting is only assigned and success only reported when the element exists and
            // implements the Profibus setting interface.
            if (profibus != null)
            {
                // 値を更新
                profibus.Value = profibusUnitSetting;
                result = true;
            }

            {
                // The Project tree is handled after the User element, because the detail data
                // below is keyed by the User element's ElemId.
                IRoot projectRoot = ep.FindRoot("Project");
                var projectFunctionFolder = ((IElement)projectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);
                // Without a project functions folder the whole Project-side step is skipped
                // silently and the method still returns its User-side result.
                if (projectFunctionFolder != null)
                {
                    // OnlineOperationDlgフォルダ用Entity生成
                    IElement projectDlgData = projectFunctionFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
                    if (projectDlgData == null)
                    {
                        // If the project folder is missing, a new one is created under the project
                        // functions folder obtained above.
                        projectDlgData = ep.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", projectFunctionFolder);
                    }

                    // The project-side child is looked up by name, not by type, so the
                    // Project-side step runs only while no child called "ProfibusUnitSettingData"
                    // exists; later calls leave the Project tree untouched.
                    if (projectDlgData != null)
                    {
                        // FindChild looks only at direct children of the project dialog folder,
                        // unlike the descendant search used on the User side.
                        var projectProfibus = projectDlgData.FindChild("ProfibusUnitSettingData");
                        if (projectProfibus == null)
                        {
                            // The new element is named "ProfibusUnitSettingData", which is exactly
                            // the name the FindChild check above looks for, so this branch runs at
                            // most once per project tree.
                            var projectProfibusUnitSettingData = ep.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfibusUnitSettingData, "ProfibusUnitSettingData", projectDlgData);
                            if (projectProfibusUnitSettingData != null)
                            {
                                // The project-side setting type is distinct from the User-side
                                // ProfibusUnitSetting and is built from an empty string argument.
                                var projectData = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.ProfibusUnitSetting("");
                                var dataPrjProfibus = projectProfibusUnitSettingData as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IProfibusUnitSettingData;
                                if (dataPrjProfibus != null)
                                {
                                    // Both flags are copied from the Value of the element just
                                    // created, so projectData starts from whatever values a new
                                    // element holds.
                                    projectData.boIncludeSymInfo = dataPrjProfibus.Value.boIncludeSymInfo;
                                    projectData.boWithoutReset = dataPrjProfibus.Value.boWithoutReset;
                                }

                                // The detail data is written to the first element of this type
                                // anywhere under the project root, which may be the one just
                                // created or one found earlier in the tree.
                                IElement profibusDetailData = ((IElement)projectRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfibusUnitSettingData);
                                if (profibusDetailData != null)
                                {
                                    (profibusDetailData as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IProfibusUnitSettingData).SetProfibusDetailData(((IElement)profibus).ElemId, projectData);
                                }
                            }
                        }
                    }
                }
            }

            // Example: with the User element found and the project child already present, only the
            // progress value is rewritten and true is returned.
            return result;
        }

        /// <summary>
        /// OPCユニットの進捗ダイアログの表示ディスクリプションを作成・更新する
        /// </summary>
        /// <param name="showMessage">メッセージの表示有無</param>
        /// <returns>成功/失敗（true: 成功、false:失敗)</returns>
        public bool ConfigureOpcUaEntity(bool showMessage)
        {
            bool result = false;
            EntityProvider ep = new EntityProvider();
            IRoot user = ep.FindRoot("User");
            IElement functionFolder = ((IElement)user).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.FunctionsFolder);
            IElement dlgData = functionFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            if (dlgData == null)
            {
                // OnlineOperationDlgフォルダ用Entity生成
                dlgData = ep.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functionFolder);
            }

            // Find data
            IOpcUaUnitSettingData opcua = null;
            // Same lookup-or-create pattern as the Profibus method, but for the OPC UA type; a new
            // element here is named "OpcUaProgress".
            IElement[] descendants = dlgData.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.OpcUaUnitSettingData);
            if (descendants.Length == 0)
            {
                opcua = ep.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.OpcUaUnitSettingData, "OpcUaProgress", dlgData) as IOpcUaUnitSettingData;
            }
            else
            {
                opcua = descendants[0] as IOpcUaUnitSettingData;
            }

            // Unlike the Profibus method, nothing is written to the Project tree for OPC UA; only
            // the User-side progress setting changes.
            OpcUaUnitSetting sOpcUaUnitSetting = new OpcUaUnitSetting();
            sOpcUaUnitSetting.iProgress = showMessage ? 1 : 0;
            sOpcUaUnitSetting.szUnitTypeName = string.Empty;

            // 値を更新
            if (opcua != null)
            {
                // showMessage true stores iProgress 1 with an empty unit type name, replacing any
                // earlier value.
                opcua.Value = sOpcUaUnitSetting;
                result = true;
            }

            // False means the element was missing after creation or did not implement
            // IOpcUaUnitSettingData.
            return result;
        }

        /// <summary>
        /// ブートランニング実行しているかチェックする
        /// </summary>
        /// <returns>成功/失敗 (true: ブートランニング実行してる、false: ブートランニング実行していない)</returns>
        public bool CheckBootRun()
        {
            // bootRun stays false if the write controller cannot be obtained, so a missing service
            // reads as "not boot running".
            bool bootRun = false;
            uint navigationError = 0x0u;
            ServiceProvider sp = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController iPcRWController = null;
            // The write controller is resolved on each call through a new ServiceProvider rather
            // than cached in a field.
            sp.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out iPcRWController);
            if (iPcRWController != null)
            {
                navigationError = iPcRWController.CheckBootRun(out bootRun);
                // A non-zero navigator code is shown against the read/write dialog's window
                // handle, but bootRun is still returned as the controller left it.
                if (navigationError != 0x0u)
                {
                    // ナビゲータ・エラー発生
                    ShowNaviErrorMessage((uint)navigationError, m_PcReadWriteDlg.Handle);
                }
            }

            // 戻り値
            return bootRun;
        }

        /// <summary>
        /// 書込み時用のプログラムキャッシュメモリのバックアップ状態の判定処理
        /// </summary>
        /// <returns>エラーコード</returns>
        public virtual uint CheckBackupProgramCacheMemory()
        {
            // Zero is returned when the controller is unavailable, so callers cannot tell a
            // missing service from a zero code reported by the controller.
            uint result = 0x0u;

            ServiceProvider sp = new ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController iPcRWController = null;
            sp.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out iPcRWController);
            if (iPcRWController != null)
            {
                // The controller's uint code is passed through unchanged; this class does not
                // interpret it.
                result = iPcRWController.CheckBackupProgramCacheMemory();
            }

            // The method is virtual, so a derived control can replace this check entirely.
            return result;
        }

        /// <summary>
        /// 冗長CPUの接続状況を判定します。
        /// </summary>
        /// <param name="duplexMode">冗長モード</param>
        /// <param name="connSystem">接続先CPU（制御系/予備系）</param>
        /// <param name="connAffiliate">接続先CPU（N系）</param>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint GetCabledCpuInfo(ref int duplexMode, ref int connSystem, ref int connAffiliate)
        {
            // Return codes mix sources: 1 for a failed controller creation, the raw IsDuplex error
            // code, or the controller's own GetCabledCpuInfo result.
            uint result = 0;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            // Every redundant-CPU method in this file obtains its controller afresh through
            // CreateRedundantCtrl and returns 1 on any failure there.
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // 冗長モード判定
            int redunErr = 0;
            // The false argument and the redunErr output are passed straight to IsDuplex; any
            // non-zero redunErr ends the method before CPU info is read.
            bool isDuplexPrj = redundantCtrl.IsDuplex(false, ref redunErr);
            if (redunErr != 0)
            {
                // The int error is cast to uint, so a negative code from IsDuplex arrives as a
                // large unsigned value.
                return (uint)redunErr;
            }

            // Only a redundant project queries the controller; otherwise duplexMode becomes
            // NotDuplex while connSystem and connAffiliate keep the caller's values and 0 is
            // returned.
            if (isDuplexPrj)
            {
                // 冗長設定PJの場合
                // 冗長CPU情報を取得する
                result = redundantCtrl.GetCabledCpuInfo(ref duplexMode, ref connSystem, ref connAffiliate);
            }
            else
            {
                // 非冗長PJの場合
                duplexMode = (int)Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.RedundantMode.NotDuplex;
            }

            // In the non-redundant branch result still holds the 0 from CreateRedundantCtrl, so
            // the caller sees success.
            return result;
        }

        /// <summary>
        /// IRedundantControllerから現在の冗長CPU情報を取得する。
        /// </summary>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint GetDuplexCpuInfo(ref int duplexMode, ref int connSystem, ref int connAffiliate)
        {
            uint result = 0;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            // Unlike GetCabledCpuInfo, this method does not check IsDuplex first and always asks
            // the controller for the current values.
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // The three ref values are overwritten only as far as the controller's
            // GetDuplexCpuInfo sets them.
            result = redundantCtrl.GetDuplexCpuInfo(ref duplexMode, ref connSystem, ref connAffiliate);

            return result;
        }

        /// <summary>
        /// 接続CPUを初期状態（制御系）へ戻します。
        /// </summary>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint RestoreConnectCpu()
        {
            // The initial 1 is overwritten by CreateRedundantCtrl, so the only results are 1 on
            // creation failure or the controller's own code.
            uint result = 1;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // Returning to the initial connection is done entirely by the controller; this class
            // keeps no connection state of its own.
            result = redundantCtrl.RestoreConnectCpu();

            return result;
        }

        /// <summary>
        /// 冗長設定PJチェック
        /// </summary>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint CheckDuplexPrjCpu(bool MsgShow, ref int RetErrCode, ref Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl, ref bool Check)
        {
            uint result = 0;

            // The controller is created into the caller's ref variable, so on success the caller
            // keeps the same instance for later calls.
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // Check and RetErrCode come from the controller; if creation fails before this line,
            // both keep the values the caller passed in.
            Check = redundantCtrl.CheckDuplexPrjCpu(MsgShow, ref RetErrCode);
            if (!Check)
            {
                // エラー
                result = (uint)2;
            }

            // Three results: 0 when the check passed, 1 when the controller could not be created,
            // 2 when the controller reported the check as failed.
            return result;
        }

        /// <summary>
        /// ファイル一覧比較(PCVerify：PC→制御系)
        /// </summary>
        /// <param name="fileTreeItemConnect">接続PLC</param>
        /// <param name="fileTreeItemStandby">待機系PLC</param>
        /// <param name="msg">比較結果メッセージ</param>
        /// <param name="compareResult">比較結果</param>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint CompareFileListPcVerify(
            List<FileTreeItemData> fileTreeItemConnect, List<FileTreeItemData> fileTreeItemStandby, uint uiDriveNo, ref string msg, ref bool compareResult)
        {
            uint result = 1;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // 接続PLCデータ作成
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> connDataList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems>();
            // The verify comparison passes uiDriveNo to the conversion, while the delete
            // comparisons below convert their lists without a drive number.
            ConvertCompareListOfDriveNo(fileTreeItemConnect, uiDriveNo, ref connDataList);

            // 待機系PLCデータ作成
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> standbyDataList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems>();
            ConvertCompareListOfDriveNo(fileTreeItemStandby, uiDriveNo, ref standbyDataList);

            // The connected and standby lists are converted separately and passed in that order,
            // so swapping the arguments would reverse which side counts as the connected PLC.
            result = redundantCtrl.CompareFileListPcVerify(connDataList, standbyDataList, ref msg, ref compareResult);

            return result;
        }

        /// <summary>
        /// ファイル一覧比較(PCDelete：PC→制御系)
        /// </summary>
        /// <param name="fileTreeItemConnect">接続PLC</param>
        /// <param name="fileTreeItemStandby">待機系PLC</param>
        /// <param name="selectedDataList">選択一覧</param>
        /// <param name="msg">比較結果メッセージ</param>
        /// <param name="compareResult">比較結果</param>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint CompareFileListPcDelete(
            List<FileTreeItemData> fileTreeItemConnect, List<FileTreeItemData> fileTreeItemStandby, List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> selectedDataList, ref string msg, ref bool compareResult)
        {
            uint result = 1;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // 接続PLCデータ作成
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> connDataList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems>();
            // The delete comparisons convert every tree item, using ConvertCompareList rather than
            // the drive-number variant.
            ConvertCompareList(fileTreeItemConnect, ref connDataList);

            // 待機系PLCデータ作成
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> standbyDataList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems>();
            ConvertCompareList(fileTreeItemStandby, ref standbyDataList);

            // selectedDataList goes to the controller as-is, already in the controller's
            // _FileTreeItems form, and is not converted here.
            result = redundantCtrl.CompareFileListPcDelete(connDataList, standbyDataList, selectedDataList, ref msg, ref compareResult);

            return result;
        }

        /// <summary>
        /// 系切替えを実行します。
        /// </summary>
        /// <param name="target">接続先CPU番号</param>
        /// <param name="original">初期（正規）のCPU番号</param>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint ChangeConnectCpu(int target, int original)
        {
            uint result = 1;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            // Switching is refused with 1 before the controller is asked if the redundant
            // controller cannot be created.
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // 冗長コントローラから系切替えを実行する
            if (result == 0)
            {
                // target and original are handed to the controller unchanged; the controller's
                // code becomes the return value.
                result = redundantCtrl.ChangeConnectCpu(target, original);
            }

            return result;
        }

        /// <summary>
        /// ファイル一覧比較ユーザ削除(UserDelete:制御系→PC)
        /// </summary>
        /// <param name="fileTreeItemConnect">接続PLC</param>
        /// <param name="fileTreeItemStandby">待機系PLC</param>
        /// <param name="selectedDataList">選択一覧</param>
        /// <param name="msg">比較結果メッセージ</param>
        /// <param name="compareResult">比較結果</param>
        /// <returns>成功/失敗（成功：0、失敗：1）</returns>
        internal uint CompareFileListUserDelete(
            List<FileTreeItemData> fileTreeItemConnect, List<FileTreeItemData> fileTreeItemStandby, List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> selectedDataList, ref string msg, ref bool compareResult)
        {
            uint result = 1;

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.IRedundantController redundantCtrl = null;
            result = this.CreateRedundantCtrl(ref redundantCtrl);
            if (result != 0)
            {
                return (uint)1;
            }

            // 接続PLCデータ作成
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> connDataList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems>();
            // Same conversion steps as the PC delete comparison; only the controller method called
            // at the end differs.
            ConvertCompareList(fileTreeItemConnect, ref connDataList);

            // 待機系PLCデータ作成
            List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems> standbyDataList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation._FileTreeItems>();
            ConvertCompareList(fileTreeItemStandby, ref standbyDataList);

            // The comparison message and result come back through the ref parameters msg and
            // compareResult; the return value is the controller's status code.
            result = redundantCtrl.CompareFileListUserDelete(connDataList, standbyDataList, selectedDataList, ref msg, ref compareResult);

            return result;
        }

        /// <summary>
        /// Fontを設定する
        /// </summary>
        /// <param name="cFormControl">対象フォーム</param>
        public void SetFont(System.Windows.Forms.Form cFormControl)
        {
            // Font handling goes through the PLCDataOperationMessage singleton, so every form
            // styled this way shares its settings.
            PLCDataOperationMessage.Instance.SetFont(cFormControl);
        }

        /// <summary>
        /// アプリケーションエラーメッセージを表示処理
        /// </summary>
        /// <param name="ulLastAppErrorCode">発生エラーコード</param>
        /// <param name="FailMessageId">エラー時表示メッセージID</param>
        /// <param name="owner">メッセージ表示するウィンドウ</param>
        public override void ShowAppMessage(ulong ulLastAppErrorCode, GXW3StringID FailMessageId, System.Windows.Forms.IWin32Window owner = null)
        {
            // The override forwards all three arguments to the base class unchanged, including a
            // null owner when none is given.
            base.ShowAppMessage(ulLastAppErrorCode, FailMessageId, owner);
        }

        /// <summary>
        /// コントロールにフォントを設定する
        /// </summary>
        /// <param name="topcontrol">対象コントロール</param>
        public void ChangeFontInControl(System.Windows.Forms.Control topcontrol)
        {
            PLCDataOperationMessage.Instance.ChangeFontInControl(topcontrol);
        }

        /// <summary>
        /// 書込み対象メモリ容量表示ダイアログを表示する
        /// </summary>
        /// <returns>ダイアログの実行結果</returns>
        public System.Windows.Forms.DialogResult ShowMemoryCapacityResultDialog()
        {
            // エンティティからデータリストを取得
            PcReadWriteItemDataList itemData = new PcReadWriteItemDataList();
            // The list is read from the entity and written straight back before the dialog opens;
            // the read's result is not checked, so the write runs with whatever itemData holds.
            this.GetWriteFileDataList(ref itemData);

            // エンティティにセット
            this.SetWriteFileDataList(itemData);

            System.Windows.Forms.DialogResult dlgRet = System.Windows.Forms.DialogResult.Cancel;
            using (MemCapCalcDlg dlg = new MemCapCalcDlg())
            {
                dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // The dialog is given this control, through which it can call back into methods
                // such as GetMemoryCapacityGridData while it is open.
                dlg.Initialize(this);

                // The using block disposes the dialog once DoModal returns, and its DialogResult
                // is handed back to the caller.
                dlgRet = dlg.DoModal();
            }

            return dlgRet;
        }

        /// <summary>
        /// メモリ容量計算結果ダイアログ用のデータをエンティティから取得する
        /// </summary>
        /// <returns>成功/失敗（true:成功 false:失敗）</returns>
        internal bool GetMemoryCapacityCalcResultEntity(out int iDispUnit, out ulong ulSdMemorySize)
        {
            bool result = false;
            // Both outputs are zeroed first, so on any failure the caller receives 0 for the unit
            // and for the SD memory size.
            iDispUnit = 0;
            ulSdMemorySize = 0;

            try
            {
                EntityProvider ep = new EntityProvider();
                // The data element is found by type among all descendants of the User root, and
                // only the first match is used.
                IElement[] dataElements = ((IElement)ep.FindRoot("User")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                // An empty result array makes the index below throw, which the catch turns into a
                // false return with no message shown.
                if (dataElements != null)
                {
                    (dataElements[0] as IOnlineOperationPLCDataOperation).GetMemoryCapacityCalcResultDlgData(out iDispUnit, out ulSdMemorySize);
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (System.Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// メモリ容量計算結果ダイアログ用のデータをエンティティにセットする
        /// </summary>
        internal void SetMemoryCapacityCalcResultEntity(int iDispUnit, ulong ulSdMemorySize)
        {
            EntityProvider ep = new EntityProvider();
            IElement[] dataElements = ((IElement)ep.FindRoot("User")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            // Unlike the getter, this setter has no try block, so any exception from the lookup or
            // the call reaches the caller.
            if (dataElements != null)
            {
                (dataElements[0] as IOnlineOperationPLCDataOperation).SetMemoryCapacityCalcResultDlgData(iDispUnit, ulSdMemorySize);
            }
        }

        /// <summary>
        /// 書込み用ファイル情報をエンティティにセットする。
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">[in]ファイル情報。</param>
        /// <returns>取得の成功/失敗（true:成功 false:失敗）</returns>
        internal bool SetWriteFileDataList(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            bool result = false;

            // A null list is rejected without showing any message, unlike the entity-lookup
            // failure below.
            if (stPcReadWriteItemDataList == null)
            {
                return false;
            }

            try
            {
                // The same User-tree lookup as the memory-capacity methods; every entity accessor
                // in this file targets the first OnlineOperationPLCDataOperation descendant.
                IElement[] dataElements = ((IElement)new EntityProvider().FindRoot("User")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (dataElements != null)
                {
                    // エンティティにデータをセット。
                    (dataElements[0] as IOnlineOperationPLCDataOperation).SetPlcWriteInformation(stPcReadWriteItemDataList);

                    result = true;
                }
                else
                {
                    // Throwing into the local catch sends a missing element through the same
                    // message path as any other exception.
                    throw new Gxw3ApplicationException();
                }
            }
            catch (System.Exception e)
            {
                // Errors are shown to the user here, so callers only need the false result and
                // must not show a second message.
                PLCDataOperationMessage.Instance.ShowMessage(e);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 書込み用ファイル情報をエンティティから取得する。
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">[in/out]ファイル情報。</param>
        /// <returns>取得の成功/失敗（true:成功 false:失敗）</returns>
        internal bool GetWriteFileDataList(ref PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            bool result = false;

            // Callers must pass a non-null instance even though the entity replaces it through an
            // out parameter; null returns false before any lookup.
            if (stPcReadWriteItemDataList == null)
            {
                return false;
            }

            try
            {
                IElement[] dataElements = ((IElement)new EntityProvider().FindRoot("User")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (dataElements != null)
                {
                    // エンティティからデータを取得。
                    (dataElements[0] as IOnlineOperationPLCDataOperation).GetPlcWriteInformation(out stPcReadWriteItemDataList);

                    result = true;
                }
                else
                {
                    // A null array goes through the catch below, which shows the message and
                    // yields false.
                    throw new Gxw3ApplicationException();
                }
            }
            catch (System.Exception e)
            {
                PLCDataOperationMessage.Instance.ShowMessage(e);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// メモリ容量の計算結果画面に表示するグリッドのデータを取得する
        /// </summary>
        /// <param name="bIsOnline">オンライン状態かどうかの判定</param>
        /// <param name="list">書込み対象ファイルのデータリスト</param>
        /// <param name="systemFileSizeList">システムファイルのサイズ情報リスト</param>
        /// <returns>取得の成功/失敗（true:成功 false:失敗）</returns>
        internal bool GetMemoryCapacityGridData(bool bIsOnline, ref List<PcReadWriteItemData> list, ref List<Tuple<MemoryIndex, ulong>> systemFileSizeList)
        {
            // Both caller lists are cleared before any check, so on every false return the caller
            // is left with an empty file list.
            list.Clear();
            systemFileSizeList.Clear();

            PcReadWriteItemDataList itemList = new PcReadWriteItemDataList();

            // 書込みファイル情報取得
            if (!this.GetWriteFileDataList(ref itemList))
            {
                return false;
            }

            // 不正な情報が混じっていないかチェック
            CheckWriteItemDataList(itemList);

            // 選択されているファイルだけ取得
            List<PcReadWriteItemData> listchkFile = itemList.ItemDataList.FindAll(e =>
            {
                // Only entries with Cheked set to true are kept; unchecked files do not count
                // toward capacity.
                return e.Cheked == true;
            });

            // 選択されたファイルの書込み先ドライブがオンラインで接続されていない場合、エラーメッセージを表示
            if (bIsOnline)
            {
                // オンラインの場合
                if (!this.CheckFileRegisterName(listchkFile))
                {
                    return false;
                }

                // システムファイルサイズ取得
                foreach (MemoryIndex mem in new MemoryIndex[] { MemoryIndex.ProgramMemory, MemoryIndex.DeviceMemory, MemoryIndex.DataMemory, MemoryIndex.SDMemoryCard })
                {
                    ulong size;
                    // Sizes are requested for program, device, data memory and SD card in that
                    // fixed order; the first failure returns false with systemFileSizeList holding
                    // only the sizes already read.
                    if (!GetSystemFileSizeInfo((int)mem, out size))
                    {
                        return false;
                    }
                    // Offline, this loop is skipped and systemFileSizeList stays empty. Example:
                    // online with 5 items of which 3 are checked gives list with 3 entries and 4
                    // size tuples.
                    systemFileSizeList.Add(new Tuple<MemoryIndex, ulong>(mem, size));
                }
            }

            // The caller's reference is replaced by the filtered list rather than filled with its
            // items, so the list object passed in stays empty.
            list = listchkFile;
            return true;
        }

        /// <summary>
        /// 選択されたファイルの書込み先ドライブがオンラインで接続されているかをチェック
        /// </summary>
        /// <param name="projectFileList">書込み対象ファイルのリスト</param>
        /// <returns>成功/失敗(成功:true 失敗:false)</returns>
        internal bool CheckFileRegisterName(List<PcReadWriteItemData> projectFileList)
        {
            // TraceIO wraps the whole check in a trace scope, and the argument text is built
            // inside a lambda that the tracer calls.
            using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("CheckFileRegisterName({0})", "projectFileList"), null))  // I/O tracing
            {

                ReadPLCFileTreeViewData sdCardFileList = new ReadPLCFileTreeViewData();
                sdCardFileList.FileList = new List<ReadPLCFileData>();

                int iDriveNo = 3;    // SdCard

                // Get File Information
                PcReadWriteItemData plcVerupData = projectFileList.Find(e =>
                {
                    // Only the first item on drive 3 with Kind 18 is checked; any further matching
                    // items are ignored.
                    return e.DriveNo == (ulong)iDriveNo && 18 == e.Kind;   // Kind=18
                });

                if (plcVerupData == null)
                {
                    // No such item means there is nothing to confirm on the PLC, so the check
                    // passes.
                    return true;
                }

                // 対象ドライブ上のファイルレジスタの名称(拡張子まで)を求める。
                string fileRegisterName = plcVerupData.FileName + this.FileRegisterExtension;

                try
                {
                    // The file list for drive 3 is read from the PLC; any non-zero result fails
                    // the check without a message from this method.
                    if (this.GetPLCFileList(iDriveNo, ref sdCardFileList, null) != 0u)
                    {
                        // 取得失敗
                        return false;
                    }

                    // The match needs both the drive type and the full file name including
                    // extension, compared with ordinal string equality, so a difference in letter
                    // case counts as missing.
                    if (null != sdCardFileList.FileList.Find(f =>
                    {
                        return (f.lDriveType == iDriveNo && f.szFileName == fileRegisterName);
                    }))
                    {
                        // 指定の名称のファイルレジスタが存在したので成功。
                        return true;
                    }
                    else
                    {
                        // 指定の名称のファイルレジスタは存在しなかった
                        this.ShowMessage(GXW3StringID.MsgB_3000021);
                        // The message is shown before returning, so callers such as
                        // GetMemoryCapacityGridData just stop on false.
                        return false;
                    }
                }
                catch (System.Exception e)
                {
                    // Exceptions from reading the PLC file list are shown here and reported as
                    // false, not rethrown.
                    PLCDataOperationMessage.Instance.ShowMessage(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// ドライブ容量を取得する
        /// </summary>
        /// <param name="bDispMode">ドライブ容量取得対象	true: オンライン / false: オフライン</param>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="ulSDMemorySize">SDメモリカードサイズ(byte)</param>
        /// <param name="plcFileList">PLCファイルリスト</param>
        /// <param name="ulUseSize">ドライブ使用容量</param>
        /// <param name="ulAfterWriteSize">書込後使用容量</param>
        /// <param name="lFreeSize">残容量</param>
        /// <returns>成功/失敗 (true:成功 false:失敗)</returns>
        internal bool GetDriveCapacityInformation(bool bDispMode, int iDriveNo, ulong ulSDMemorySize, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, out ulong ulUseSize, out ulong ulAfterWriteSize, out long lFreeSize)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetDriveCapacityInformation({0},{1},{2},{3},{4},{5},{6})", bDispMode, iDriveNo, ulSDMemorySize, plcFileList != null ? "Count:" + plcFileList.Count.ToString() : "null", "ulUseSize", "ulAfterWriteSize", "lFreeSize"), null))  // I/O tracing
            {
                bool bRes = false;
                ulong ulAllSize;
                ulUseSize = 0;
                ulAfterWriteSize = 0;
                lFreeSize = 0;

                // Drive numbers outside 0 to 4 are rejected before any output is computed, leaving
                // all three outputs at zero.
                if (0 > iDriveNo || 4 < iDriveNo)
                {
                    return false;
                }

                try
                {
                    // ドライブ容量取得
                    bRes = GetDriveCapacity(bDispMode, iDriveNo, ulSDMemorySize, plcFileList, out ulAllSize, out ulUseSize);
                    // On failure the outputs keep whatever GetDriveCapacity set; only lFreeSize is
                    // sure to be 0.
                    if (!bRes)
                    {
                        return bRes;
                    }

                    // 書込後使用ファイルサイズ取得
                    bRes = GetAfterWriteSize(iDriveNo, out ulAfterWriteSize);
                    // After both steps succeed, free size is total minus used minus after-write
                    // size in unsigned arithmetic; example: 100 - 60 - 50 wraps, and the cast to
                    // long gives -10 under C#'s default unchecked arithmetic, showing an overrun
                    // as a negative free size.
                    if (!bRes)
                    {
                        return bRes;
                    }

                    // 残容量取得
                    lFreeSize = (long)((ulAllSize - ulUseSize) - ulAfterWriteSize);
                }
                catch (System.Exception e)
                {
                    // Exceptions from the capacity helpers are shown here and reported as false.
                    PLCDataOperationMessage.Instance.ShowMessage(e);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// ドライブ容量を取得
        /// </summary>
        /// <param name="bDispMode">ドライブ容量取得対象	true: オンライン / false: オフライン</param>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="ulSDMemorySize">SDメモリカードサイズ(byte)</param>
        /// <param name="plcFileList">PLCファイルリスト</param>
        /// <param name="ulAllSize">トータル容量</param>
        /// <param name="ulUseSize">ドライブ使用容量</param>
        /// <returns>成功/失敗 (true:成功 false:失敗)</returns>
        private bool GetDriveCapacity(bool bDispMode, int iDriveNo, ulong ulSDMemorySize, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, out ulong ulAllSize, out ulong ulUseSize)
        {
            bool bRes = true;

            ulAllSize = 0;
            ulUseSize = 0;

            // ドライブ容量表示種別
            if (!bDispMode)
            {
                // オフライン
                // ドライブ容量取得
                bRes = GetOfflineDriveCapacity(iDriveNo, ulSDMemorySize, out ulAllSize);

                // ドライブ容量の使用容量は0とする
                ulUseSize = 0;
            }
            else
            {
                // Online, both total and used size come from the PLC file list dictionary; offline
                // uses no file list and the used size is always 0.
                bRes = GetOnlineDriveCapacity(iDriveNo, plcFileList, out ulAllSize, out ulUseSize);
            }

            // bRes passes on the chosen helper's result unchanged.
            return bRes;
        }

        /// <summary>
        /// オフライン状態のドライブ容量を取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="ulSDMemorySize">SDメモリカードサイズ(byte)</param>
        /// <param name="ulAllSize">トータル容量</param>
        /// <returns>成功/失敗 (true:成功 false:失敗)</returns>
        private bool GetOfflineDriveCapacity(int iDriveNo, ulong ulSDMemorySize, out ulong ulAllSize)
        {
            ulAllSize = 0;

            // Drive 2 takes its total straight from the supplied SD memory size, with no project
            // or hardware lookup.
            if (2 == iDriveNo)
            {
                // Example: offline with drive 2 and ulSDMemorySize 1073741824 gives ulAllSize
                // 1073741824 and success.
                ulAllSize = ulSDMemorySize;
                return true;
            }

            // Other drives need the CPU type recorded on the first Project element of the Project
            // tree.
            EntityProvider ep = new EntityProvider();
            IElement[] dataElements = ((IElement)ep.FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
            if (dataElements == null)
            {
                return false;
            }
            // An empty Project array makes this index throw; in the GetDriveCapacityInformation
            // path that exception is caught and shown.
            int iPcType = (dataElements[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject).PCType;

            IHWInfoProvider iHWInfoProv;
            ServiceProvider sp = new ServiceProvider();
            // The hardware-info provider is resolved for each call and turns the CPU type and
            // drive number into the drive's total capacity.
            sp.ProvideService<IHWInfoProvider>(out iHWInfoProv);

            // ドライブ容量取得
            if (!iHWInfoProv.GetDriveCapacity(iPcType, iDriveNo, out ulAllSize))
            {
                // If the provider has no capacity for this CPU type and drive, false is returned;
                // ulAllSize then holds whatever the provider left in it.
                return false;
            }

            return true;
        }
    }
}
