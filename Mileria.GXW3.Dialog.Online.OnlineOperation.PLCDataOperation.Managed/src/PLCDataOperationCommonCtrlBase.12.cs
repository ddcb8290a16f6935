/*
 * Builds the PLC data operation dialog's write-target data and runs the checks made before a PLC
 * write, reading most inputs from the project and user entity trees through EntityProvider and
 * from hardware support values through IHWInfoProvider. Calculation profile elements are collected
 * into one file tree item, and their list is also stored on the user-side
 * OnlineOperationPLCDataOperation element. Write checks look at the item kinds and drive numbers
 * in a PcReadWriteItemDataList, may uncheck items, show messages and record the first error code
 * via SetErrorCodeOpenIF. A three-slot flag array, filled lazily through a swapped delegate,
 * records slave unit parameter presence per drive and standard/safety side. Device memory lists
 * are built by reading raw range bytes from parameters, matching them against fixed device-name
 * tables, then sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Action.Managed;
using StringTableID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using OnlineOperationDlgTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        //==========================================================================================
        // #メソッド名   ：GetFileTreeItemCalculationProfile
        // #概要         ：演算設定データのファイルツリー項目を取得する
        // #引数         ：[in]  Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList
        // #引数         ：[in]  list
        // #引数         ：[in]  TreeItemKind Kind
        // #戻り値       ：成功時: true,　失敗時: false
        //==========================================================================================
        internal bool GetFileTreeItemCalculationProfile(IElement[] ElementList, List<FileTreeItemData> list,
                                    TreeItemKind Kind)
        {
            // Receives the Title of the first element, and only when at least one profile entry is
            // collected.
            string fileDetails = "";
            // Collects one CalcProfileData per profile element; the list is created before the
            // early returns so it is never null.
            CalcProfileMgmtData calcProfileMgmtData = new CalcProfileMgmtData();
            calcProfileMgmtData.fileDataList = new List<CalcProfileData>();
            // A null array is the only input reported as failure before the scan.
            if (null == ElementList)
            {
                return false;
            }
            // An array with zero or one element counts as success but adds no tree item and stores
            // nothing.
            if (1 >= ElementList.Count())
            {
                return true;
            }
            foreach (IElement elem in ElementList)
            {
                // Elements without a parent and the element named "ProfileDataList" are skipped,
                // so only the child profile entries become CalcProfileData.
                IOperateProfileData opeProfileData = elem as IOperateProfileData;
                if (null != opeProfileData.Parent)
                {
                    if ("ProfileDataList" != opeProfileData.Name)
                    {
                        //システムラベルからプロファイルデータパス取得
                        CalcProfileData calcProfileData = new CalcProfileData();
                        calcProfileData.fileName = opeProfileData.GetCsvProfileName();
                        calcProfileData.elementID = opeProfileData.ElemId;
                        // 1 unless a device assignment of the profile's path label holds
                        // "calc_profile_", in which case 0.
                        calcProfileData.iAutoExpansion = GetAutoExpansion(opeProfileData.Name);
                        calcProfileMgmtData.fileDataList.Add(calcProfileData);
                    }
                }
            }
            // With no profile collected the method still returns true, but nothing is stored on
            // the user entity and no tree item is added.
            if (0 < calcProfileMgmtData.fileDataList.Count)
            {
                EntityProvider entityProvider = new EntityProvider();
                IOnlineOperationPLCDataOperation iOOPDO = null;
                // Takes the first OnlineOperationPLCDataOperation element under the "User" root; a
                // null result or a non-matching type ends with false before anything is stored.
                IElement[] ElementArray = entityProvider.FindRoot("User").FindDescendants(OnlineOperationDlgTypes.OnlineOperationPLCDataOperation);
                if (null != ElementArray)
                {
                    iOOPDO = ElementArray[0] as IOnlineOperationPLCDataOperation;
                }
                if (null == iOOPDO)
                {
                    return false;
                }
                calcProfileMgmtData.driveNo = -1;   //ここではドライブの縛りは無し
                calcProfileMgmtData.forCpuFlag = false;
                // The collected list is stored on the user entity before the tree item is added,
                // so both describe the same set of profiles.
                iOOPDO.SetCalcProfileData(calcProfileMgmtData);
                // The first element must implement IProjectData, since its Title is read through a
                // direct cast.
                fileDetails = ((IProjectData)ElementList[0]).Title;
                // Adds a single item for the whole group, not one per profile, using the first
                // element's parent ID and its modified date converted to local time.
                list.Add(new FileTreeItemData(false, Kind,
                                                        GetString(StringTableID.CalculationPlanDataRoot),
                                                        ElementList[0].Parent.Id,
                                                        0,
                                                        4,   //演算設定データのタイプ番号
                                                        fileDetails,
                                                        0,   //ドライブNo
                                                        ElementList[0].ModifiedDate.ToLocalTime(),
                                                        true, false));  //初期チェックOn, CCIE加算チェックOff
            }
            return true;
        }

        //==========================================================================================
        // #メソッド名   ：GetAutoExpansion
        // #概要         ： 演算プロファイルのオートエキスパンションを取得する
        // #引数         ：[in] fileName
        // #戻り値       ：int
        //==========================================================================================
        internal static int GetAutoExpansion(string fileName)
        {
            // Starts at 1 and only ever changes to 0, so once a match is found later assignments
            // cannot restore 1.
            int iAutoExpansion = 1;

            // Example: a fileName of "Prof1" gives the instance name
            // "Prof1.ProfileData.Location.Path".
            string strLabelInstanceName = fileName + ".ProfileData.Location.Path";

            //システムラベル領域にアクセスするためのコントローラ
            ILabelReferenceDataController cLabelController;
            new ServiceProvider().ProvideService<ILabelReferenceDataController>(out cLabelController);

            // Scans every GlobalLabel under the "Project" root, but only the one named
            // "Prf+Global" is looked up.
            foreach (IElement global in new EntityProvider().FindRoot("Project").FindDescendants(ProjectTypes.GlobalLabel))
            {
                if ("Prf+Global" == global.Name)
                {
                    IRowData rowData = null;

                    // rowData is passed by ref and stays null when no label has that instance
                    // name.
                    cLabelController.SeeLabelInfoByInstanceName(global.Id, strLabelInstanceName, ref rowData, "Project");

                    if (null == rowData)
                    {
                        // break ends the whole scan, so a missing label returns the default 1.
                        break;
                    }
                    List<IRelationData> relationDataList = new List<IRelationData>();
                    rowData.GetRelatedLabelData(relationDataList);
                    // Only the first relation is examined; any further relations are ignored.
                    IRelationData cRelationData = relationDataList.FirstOrDefault();

                    if (null != cRelationData)
                    {
                        // A RelatedLabelID of 0 is skipped, leaving the result at 1.
                        if (0 != cRelationData.RelatedLabelID)
                        {
                            List<IDeviceAssign> deviceAssignList = new List<IDeviceAssign>();
                            cRelationData.GetDeviceAssign(deviceAssignList);
                            // Every assignment is tested; one initial value containing
                            // "calc_profile_", such as "calc_profile_3", is enough to set 0.
                            for (int i = 0; i < deviceAssignList.Count(); i++)
                            {
                                if (-1 < deviceAssignList[i].InitialValue.IndexOf("calc_profile_"))
                                {
                                    iAutoExpansion = 0;
                                }
                            }
                        }
                    }
                }
            }
            return iAutoExpansion;
        }
        /// <summary>
        /// レコーダユニットへの書き込み可能フラグを取得します
        /// </summary>
        /// <returns>true:レコーダユニット書込み可能、false:レコーダユニット書込み不可</returns>
        private bool CheckRecorderUnitWrite()
        {
            // Reads bit 4 (mask 16) of byte 7 of WorkDeviceNo99. With fewer than 8 words the
            // result is false.
            return (8 <= WorkDeviceNo99.Count && (WorkDeviceNo99[7] & 16) != 0) ? true : false;
        }
        /// <summary>
        /// プロジェクト内に、データ記録ユニットが存在するかどうかを返します。
        /// </summary>
        /// <returns></returns>
        private bool IsIncludeRecorderUnit()
        {
            // A null result from the tree search means no such folder exists, and no recorder unit
            // is reported.
            IElement[] ElementArray = new EntityProvider().FindRoot("Project").FindDescendants(ProjectTypes.IntelliUnitModuleFolder);
            if (ElementArray == null)
            {
                return false;
            }

            foreach (IElement elem in ElementArray)
            {
                string name = elem.Name;
                // The folder name is cut at the first '@', so "UNIT@2" is compared as "UNIT".
                int count = name.IndexOf('@');
                name = name.Substring(0, count);


                // Compares the cut name with each entry of RecordUnitNameArray.
                foreach (string recordUnitName in RecordUnitNameArray)
                {
                    if (recordUnitName == name)
                    {
                        // A name match alone is not enough: at least one IntelliUnitModule child
                        // must report GetSystemMounting true, and the first such child ends the
                        // search with true.
                        foreach (IElement child in elem.FindChildren(ProjectTypes.IntelliUnitModule))
                        {
                            if (((IIntelliUnitModule)child).GetSystemMounting())
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// NO実行タイププログラム書込みチェック
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"></param>
        /// <returns>戻り値：TRUE:正常終了あるいは異常のどちらにも該当しない場合  FALSE:異常終了</returns>
        private bool CheckNoExecutionTypeProgram(
                        PcReadWriteItemDataList stPcReadWriteItemDataList
                    )
        {
            // Stays true unless a conflicting program is found; every other outcome, including no
            // NoExecutionType node, is success.
            bool bRet = true;

            // The support value selects whether drive 0 items are also tested, for values 4 and 5.
            int iConnectCpuCmdType = GetSupportInfo(1, 26300);

            IElement root = null;
            IElement elementProgramBase = null;

            using (EntityProvider cEntityProvider = new EntityProvider())
            {
                root = cEntityProvider.FindRoot("Project");
                elementProgramBase = root.FindFirstDescendant(TreeViewTypes.NoExecutionType);
                if (null == elementProgramBase)
                {
                    return bRet;
                }

                // The bridge maps tree-view element IDs to project element IDs, which is how
                // program files are matched against write items.
                IElement[] elementProgram = elementProgramBase.FindChildren(TreeViewTypes.ProgramFile);
                IProjectAndTreeViewBridge projectAndTreeView = root.FindFirstDescendant(TreeViewTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

                foreach (IElement elem in elementProgram)
                {
                    for (int lp = 0; lp < stPcReadWriteItemDataList.ItemDataList.Count; lp++)
                    {
                        // Only items of kind 5 or 48 are compared with the program files.
                        if ((5 == stPcReadWriteItemDataList.ItemDataList[lp].Kind) || (48 == stPcReadWriteItemDataList.ItemDataList[lp].Kind))
                        {
                            // && binds tighter than ||, so this reads: drive 4, or (command type 4
                            // or 5 and drive 0).
                            if ((4 == stPcReadWriteItemDataList.ItemDataList[lp].DriveNo) ||
                                ((4 == iConnectCpuCmdType) || (5 == iConnectCpuCmdType)) && (stPcReadWriteItemDataList.ItemDataList[lp].DriveNo == 0))
                            {
                                // The first match formats its file name into the message, records
                                // the error code and returns false, so later conflicts are not
                                // reported.
                                if (projectAndTreeView.GetProjectElementId(elem.Id) == stPcReadWriteItemDataList.ItemDataList[lp].ElementID)
                                {
                                    string strMessage = string.Format(GetString(StringTableID.InterruptCallNExetype), stPcReadWriteItemDataList.ItemDataList[lp].FileName);
                                    ShowMessage(strMessage);
                                    SetErrorCodeOpenIF((uint)OpenIF.OpenIFAbnormalEnd_SelectPLCDataWriteTarget);
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 安全プロジェクトのファイルタイプかどうか
        /// </summary>
        private bool IsSafetyFile(ushort usFileType)
        {
            // Returns true only for file types 39, 40, 41, 43, 46, 48, 49 and 50; any other value,
            // e.g. 42, gives false.
            bool bRet = false;   //戻り値

            switch (usFileType)
            {
                case 39:
                case 40:
                case 41:
                case 43:
                case 46:
                case 48:
                case 49:
                case 50:
                    bRet = true;   //安全
                    break;
                default:
                    bRet = false;   //標準
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// イーサネットポートのシンプルCPU通信に初回通信設定があるかどうかを返します。
        /// </summary>
        /// <returns>true:設定あり false:設定なし</returns>
        private bool IsIncludeFirstCommSetting()
        {
            IElement[] folderArray;
            // The provider is disposed once the folders are found; the returned elements are used
            // after that.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                folderArray = entityProvider.FindRoot("Project").FindDescendants(ProjectTypes.ParameterFolder);
            }
            if (null == folderArray)
            {
                return false;
            }

            foreach (IElement folderElem in folderArray)
            {
                IParameterFolder paramFolder = folderElem as IParameterFolder;
                // Only the IParameterFolder named "ParameterUnitFolder" is examined.
                if ((null != paramFolder) && ("ParameterUnitFolder" == folderElem.Name))
                {
                    IElement[] infoArray = folderElem.FindDescendants(ProjectTypes.ParameterInfo);
                    // A null ParameterInfo array in that folder ends the search with false instead
                    // of going on to other folders.
                    if (null == infoArray)
                    {
                        return false;
                    }

                    foreach (IElement infoElem in infoArray)
                    {
                        IParameterInfo paramInfo = infoElem as IParameterInfo;
                        // Only the "ParameterEthernetPort" info is read; a failed read or a
                        // disabled simple CPU communication returns false at once.
                        if ((null != paramInfo) && ("ParameterEthernetPort" == infoElem.Name))
                        {
                            // シンプルCPU通信使用有無
                            CGCParam_IntermediateParam_Bool availability = new CGCParam_IntermediateParam_Bool();
                            uint uiRet = paramInfo.GetParameterData(NID.ENET_SimpleCPUCommAvailability, availability);
                            if (ParamErr.Success != uiRet)
                            {
                                return false;
                            }
                            bool bAvailable = false;
                            if (ParamErr.Success != availability.GetCondition(ref bAvailable))
                            {
                                return false;
                            }
                            if (!bAvailable)
                            {
                                return false;
                            }

                            // シンプルCPU通信設定
                            CGCParam_IntermediateParam_SimpleCPUCommunication commSetting = new CGCParam_IntermediateParam_SimpleCPUCommunication();
                            // The result is decided by bFirstComm alone; the status codes of these
                            // two calls do not change the outcome.
                            uiRet = paramInfo.GetParameterData(NID.ENET_SimpleCPUCommSettingLink, commSetting);
                            bool bFirstComm = false;
                            uiRet = commSetting.GetFirstCommSetting(ref bFirstComm);
                            if (bFirstComm)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <param name="usDriveNo">ドライブNo</param>
        /// <summary>
        /// セーフティCPUに対し、モジュール配置パラメータのバージョン変更を実施するかどうか
        /// </summary>
        /// <param name="bExist">セットするフラグの値。</param>
        /// <param name="bSafety">標準または安全を指定。</param>
        /// <param name="bExist_SlaveUnitParam">格納する変数</param>
        public void SetExistSlaveUnitParam(bool bExist, bool bSafety, ushort usDriveNo, ref bool[] bExist_SlaveUnitParam)
        {
            // Slot mapping: drive other than 2 stores standard in [0] and safety in [2]; drive 2
            // stores standard in [1] and ignores safety. Example: drive 4 with bSafety true writes
            // [2]. The array needs at least three elements.
            if (2 != usDriveNo)
            {
                if (!bSafety)
                {
                    bExist_SlaveUnitParam[0] = bExist;
                }
                else
                {
                    bExist_SlaveUnitParam[2] = bExist;
                }
            }
            else
            {
                if (!bSafety)
                {
                    bExist_SlaveUnitParam[1] = bExist;
                }
            }
        }

        /// <param name="usDriveNo">ドライブNo</param>
        /// <summary>
        /// セーフティCPUに対し、モジュール配置パラメータのバージョン変更を実施するかどうかを取得
        /// </summary>
        /// <returns>true:実施する false:実施しない</returns>
        /// <param name="bSafety">標準または安全を指定。</param>
        /// <param name="bExist_SlaveUnitParam">取得する変数</param>
        public bool GetExistSlaveUnitParam(bool bSafety, ushort usDriveNo, bool[] bExist_SlaveUnitParam)
        {
            // Reads the same slots as SetExistSlaveUnitParam; drive 2 with bSafety true has no
            // slot and returns false.
            bool bRet = false;
            if (2 != usDriveNo)
            {
                if (!bSafety)
                {
                    bRet = bExist_SlaveUnitParam[0];
                }
                else
                {
                    bRet = bExist_SlaveUnitParam[2];
                }
            }
            else
            {
                if (!bSafety)
                {
                    bRet = bExist_SlaveUnitParam[1];
                }
            }
            return bRet;
        }
        /// <summary>
        /// デバイスメモリがラベル書込み有効領域内か確認します
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">PC-CPU間通信リストデータ</param>
        /// <returns>処理結果</returns>
        public uint CheckDeviceLabelMemoryRange(
                        ref PcReadWriteItemDataList stPcReadWriteItemDataList,
                        IntPtr Handle
                    )
        {
            // パラメータ取得
            bool bTrgMemDevSw = true;
            // bTrgDir is set by checked items of kinds 5, 16, 36, 48, 49 or 50, bTrgDevSw by a
            // checked kind 8, and bRunWriting by any checked item other than kinds 21 and 23.
            bool bTrgDir = false;
            bool bTrgDevSw = false;
            bool bRunWriting = false;

            ulong CpuSystemErrorCode = 0;
            uint uiRet = 0;
            IHWInfoProvider cHWInfo;
            ServiceProvider cServiceProvider = new ServiceProvider();
            cServiceProvider.ProvideService<IHWInfoProvider>(out cHWInfo);
            // A support value of 1 selects the overload that also returns CpuSystemErrorCode,
            // which later can force the out-of-range handling.
            int Q00UJCPU = cHWInfo.GetSupportInfo(1, 26300);

            if (1 == Q00UJCPU)
            {
                uiRet = CheckDeviceLabelMemoryRange(out bTrgMemDevSw, out CpuSystemErrorCode);     // std側の読み込む
            }
            else
            {
                uiRet = CheckDeviceLabelMemoryRange(out bTrgMemDevSw);
            }

            // On a user authentication error the message is shown, a logon dialog is offered, and
            // the check is retried once through the overload without the error code;
            // CpuSystemErrorCode keeps its first value.
            if (IsUserAuthenticattionLogoneError(uiRet))
            {
                //読み込んだエラーコードがエラー系の場合ナビゲーションマネージャに表示する
                ShowNaviErrorMessage(uiRet, Handle);
                // ログオン処理を実施
                uint uiLogonResult = ShowUserAuthLogonDlgToPLC(false, false);
                if (uiLogonResult == (int)OperationResult.Success)
                {
                    uiRet = CheckDeviceLabelMemoryRange(out bTrgMemDevSw);
                }
                else
                {
                    // 認証ダイアログで「キャンセル」ボタン押下もしくは認証NGの押下
                    return (uint)AuthenticationDialogResult.FaultOrCancel;
                }
            }

            // Any non-success result from the range check skips every item check and is returned
            // unchanged.
            if ((int)OperationResult.Success == uiRet)
            {
                // 書込み対象外の対象パラメータ外を書込み対象に選択時、キャンセル

                if (1 == Q00UJCPU && 0 != CpuSystemErrorCode)
                {
                    bTrgMemDevSw = false;
                }

                // Items are inspected only when the write target is not within the label-writable
                // range.
                if (bTrgMemDevSw == false)
                {
                    for (int lp = 0; lp < stPcReadWriteItemDataList.ItemDataList.Count; lp++)
                    {
                        // Cheked is read once per item, so kinds 18 and 34 unchecked below still
                        // count toward bRunWriting for this pass.
                        int Kind = stPcReadWriteItemDataList.ItemDataList[lp].Kind;
                        bool Cheked = stPcReadWriteItemDataList.ItemDataList[lp].Cheked;

                        if (8 == Kind)
                        {
                            if (Cheked)
                            {
                                bTrgDevSw = true;      // デバイス初期値を書き込み対象にチェック状態
                            }
                        }

                        if (18 == Kind)
                        {
                            if (Cheked)
                            {
                                // Kinds 18 and 34 are unchecked in the caller's list, which is
                                // passed by ref, so they drop out of the write.
                                stPcReadWriteItemDataList.ItemDataList[lp].Cheked = false;
                            }
                        }

                        if (34 == Kind)
                        {
                            if (Cheked)
                            {
                                stPcReadWriteItemDataList.ItemDataList[lp].Cheked = false;
                            }
                        }

                        if ((5 == Kind) ||
                            (16 == Kind) ||
                            (36 == Kind) ||
                            (48 == Kind) ||
                            (49 == Kind) ||
                            (50 == Kind))
                        {
                            if (Cheked)
                            {
                                bTrgDir = true;      // データメモリが書き込み対象にチェック状態
                            }
                        }
                        if (true == Cheked)
                        {
                            // 書込み対象とする項目(いずれか)がチェック状態
                            if (21 != Kind &&
                                23 != Kind)
                            {
                                bRunWriting = true;
                            }
                        }

                    }

                    // Example: checked kinds {5, 8} give bTrgDir and bTrgDevSw true, skip both
                    // cancel paths and reach the confirmation dialog.
                    if (bRunWriting == true)
                    {
                        // Data memory targets without device initial values always cancel, with a
                        // warning and a recorded error code.
                        if ((bTrgDir == true) && (bTrgDevSw == false))
                        {
                            string strMessage = GetString(StringTableID.ERR_DEVICELABEL_WARNING);

                            PLCDataOperationMessage.Instance.ShowMessage(strMessage);
                            SetErrorCodeOpenIF((uint)OpenIF.OpenIFAbnormalEnd_DeviceLabelMemory);

                            return (uint)AuthenticationDialogResult.FaultOrCancel;
                        }
                        // With support value 1, the reverse case also cancels: device initial
                        // values selected without any data memory target.
                        if (1 == Q00UJCPU)
                        {
                            if (!bTrgDir)
                            {
                                if (bTrgDevSw)
                                {
                                    string strMessage = GetString(StringTableID.ERR_CONFIRM_LDR_LDR_LABEL_MEMORY);
                                    PLCDataOperationMessage.Instance.ShowMessage(strMessage);
                                    SetErrorCodeOpenIF((uint)OpenIF.OpenIFAbnormalEnd_DeviceLabelMemory);
                                    return (uint)AuthenticationDialogResult.FaultOrCancel;
                                }
                            }
                        }

                        // The confirmation is skipped only when support value is 1 and the error
                        // code equals CPU_SYSTEM_PARAMETER_NOT_EXIST.
                        if (1 != Q00UJCPU || CPU_SYSTEM_PARAMETER_NOT_EXIST != CpuSystemErrorCode)
                        {
                            string strMessage = GetString(StringTableID.MSG_ES_DLG_WRITE_MISMATCH_LABEL);
                            if (1 == Q00UJCPU)
                            {
                                strMessage = GetString(StringTableID.ERR_LDR_LDR_LABEL_MEMORY);
                            }
                            // The mismatch flag is set before the dialog, so it stays true even
                            // when the user answers No.
                            m_bMisMatchParam = true;
                            // Answering Yes falls through and returns the success code from the
                            // range check.
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(strMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                            {
                                return (uint)AuthenticationDialogResult.FaultOrCancel;
                            }

                        }
                    }
                }
            }
            return uiRet;
        }
        /// <summary>
        /// Stores into this instance's m_bExist_SlaveUnitParam and marks it filled; the default
        /// drive 4 lands in the drive-other-than-2 slots.
        /// </summary>
        private void MySetExistSlaveUnitParam(bool bExist, bool bSafety, ushort usDriveNo = 4)
        {
            SetExistSlaveUnitParam(bExist, bSafety, usDriveNo, ref m_bExist_SlaveUnitParam);
            m_bSetExistSlvPrm = true;
        }

        /// <summary>
        /// The flags are filled once: while GetFileTreeItemCCIENexusSetting runs,
        /// m_SetExistSlvPrmDelegate points at MySetExistSlaveUnitParam, then the previous delegate
        /// is restored and the built tree list is discarded.
        /// </summary>
        private bool MyGetExistSlaveUnitParam(bool bSafety, ushort usDriveNo = 4)
        {
            if (!m_bSetExistSlvPrm)
            {
                SetExistSlaveUnitParamDelegate cOld = m_SetExistSlvPrmDelegate;

                m_SetExistSlvPrmDelegate = new SetExistSlaveUnitParamDelegate(MySetExistSlaveUnitParam);
                List<FileTreeItemData> fileTreeItemDataList = new List<FileTreeItemData>();
                GetFileTreeItemCCIENexusSetting(fileTreeItemDataList);

                m_SetExistSlvPrmDelegate = cOld;
                // Set even if no flag was stored, so later calls read the array as it stands
                // without repeating the tree build.
                m_bSetExistSlvPrm = true;
            }


            return GetExistSlaveUnitParam(bSafety, usDriveNo, m_bExist_SlaveUnitParam);

        }

        /// <summary>
        /// ラン書き込みに対する警告
        /// </summary>
        /// <param name="bDataMemoryWrite">データメモリ書き込みチェック</param>
        /// <param name="bRunWriteSafetyDispMessage">セーフティプロジェクト処理メッセージ表示チェック</param>
        /// <param name="bSameLabelRunWrite">SaF MainCPUの先頭I/O番号の二重化警告チェック</param>
        /// <param name="bRunWriteAllFile">ファイル全てのラン書き込み要求</param>
        /// <param name="BootOn">ブートファイルの有無</param>
        /// <param name="bLocalRemoteStop">ローカル/リモート切り替えスイッチの確認</param>
        /// <param name="stPcReadWriteItemDataList">PC-CPU間通信リストデータ</param>
        /// <returns>定義処理チェック結果(継続:true, 打ち切り:false)</returns>
        public virtual bool RunWriteAttention(
                       bool bDataMemoryWrite,
                       bool bRunWriteSafetyDispMessage,
                       bool bSameLabelRunWrite,
                       bool bRunWriteAllFile,
                       bool duplexFlg,
                       IRedundantController redundantCtrl,
                       ref bool bBootOn,
                       ref bool bLocalRemoteStop,
                       ref PcReadWriteItemDataList stPcReadWriteItemDataList,
                       out bool bCheckContinue)
        {
            // bCheckContinue is true on every return path shown here.
            bCheckContinue = true;

            // Order matters: the no-execution-type program check, which may show a message, runs
            // before the duplex logon and CPU connection checks.
            if (false == CheckNoExecutionTypeProgram(stPcReadWriteItemDataList))
            {
                return false;
            }

            // 二重化対応：二重化設定にてSIDE-A、SIDE-B両方ログオンされていないとラン書き込みしない
            if (duplexFlg && !redundantCtrl.IsLogonDeisinationInBoth())
            {
                return false;
            }

            if (false == redundantCtrl.CheckRunWriteCpuConnect())
            {
                return false;
            }

            // The write list is converted and stored only for a same-label run write or an
            // all-file run write; otherwise true is returned without changes.
            if (bSameLabelRunWrite || bRunWriteAllFile)
            {
                try
                {
                    // PLC書込みリストコンバート
                    PLCRunWriteListConv(ref stPcReadWriteItemDataList, bRunWriteAllFile);

                    // The converted list is stored on the first OnlineOperationPLCDataOperation
                    // element under "User", if the search returns one.
                    IElement[] elementArrayByPLCDataOpe = new EntityProvider().FindRoot("User").FindDescendants(OnlineOperationDlgTypes.OnlineOperationPLCDataOperation);

                    if (elementArrayByPLCDataOpe != null)
                    {
                        IOnlineOperationPLCDataOperation onlineOperationPLCDataOperation = (IOnlineOperationPLCDataOperation)elementArrayByPLCDataOpe[0];
                        onlineOperationPLCDataOperation.SetPlcWriteInformation(stPcReadWriteItemDataList);
                    }
                }
                catch (System.Exception ex)
                {
                    PLCDataOperationMessage.Instance.ShowMessage(ex);
                    SetErrorCodeOpenIF((uint)OpenIF.OpenIFAbnormalEnd_OtherError);
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Keeps only the first error: a new code is written only while the main frame still holds
        /// OpenIFNormalEnd, so a later OtherError cannot replace an earlier DeviceLabelMemory code.
        /// With no main frame nothing is recorded.
        /// </summary>
        public void SetErrorCodeOpenIF(uint uiNewErrorCode)
        {
            if (null != m_Mainframe)
            {
                uint uiRet = m_Mainframe.GetErrorCodeOpenIF();
                if (uiRet == (int)OpenIF.OpenIFNormalEnd)
                {
                    m_Mainframe.SetErrorCodeOpenIF(uiNewErrorCode);
                }
            }
        }

        #region デバイスメモリ

        /// <summary>
        /// デバイスメモリ情報を取得
        /// </summary>
        /// <param name="bIsLocal">ローカルデバイスかどうか</param>
        /// <returns></returns>
        public DeviceMemoryItemDataList GetDeviceMemoryItemDataList(bool bIsLocal)
        {
            // Builds the sorted device list for global or local ranges, then GetFormData converts
            // it to the returned form data.
            DeviceMemoryItemDataList list;
            List<DevMemDetailSetting.DevMemItemData> cDevMemList = GetDeviceMemoryList(bIsLocal);
            GetFormData(cDevMemList, bIsLocal, out list);

            return list;
        }

        /// <summary>
        /// デバイスメモリ情報を取得
        /// </summary>
        /// <returns></returns>
        private List<DevMemDetailSetting.DevMemItemData> GetDeviceMemoryList(bool bIsLocal)
        {
            List<DevMemDetailSetting.DevMemItemData> cDevMemList = new List<DevMemDetailSetting.DevMemItemData>();

            // Six buffers for global, index, local, RD and the two safety ranges; buffers not
            // requested by GetDeviceRangeFromParameter stay empty.
            List<byte> listData = new List<byte>();
            List<byte> listDataLocal = new List<byte>();
            List<byte> listDataZ = new List<byte>();
            List<byte> listDataSafe = new List<byte>();
            List<byte> listDataSafeLocal = new List<byte>();
            List<byte> listDataRD = new List<byte>();
            GetDeviceRangeFromParameter(listData, listDataZ, listDataLocal, listDataRD, listDataSafe, listDataSafeLocal);

            CreateDevMemList(listData, listDataZ, listDataLocal, bIsLocal, listDataRD, listDataSafe, listDataSafeLocal, ref cDevMemList);

            // ターゲットが選択されているデバイスのチェック
            CheckTargetDevice(ref cDevMemList);

            return cDevMemList;
        }

        /// <summary>
        /// パラメータからデバイスの範囲を取得する
        /// </summary>
        /// <param name="listData">ドキュメント</param>
        /// <param name="listDataLocal">ドキュメント</param>
        /// <returns>成功時:true  失敗時:false</returns>
        private bool GetDeviceRangeFromParameter(List<byte> listData, List<byte> listDataZ, List<byte> listDataLocal, List<byte> listDataRD, List<byte> listDataSafe, List<byte> listDataSafeLocal)
        {
            ST_PARAM_CPU_INFO cpuInfo = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The PC type and execution mode of the first Project node identify which CPU data
                // the format controller reads.
                IProject program = (IProject)entityProvider.FindRoot("Project").FindFirstDescendant(ProjectTypes.Project);
                cpuInfo = new ST_PARAM_CPU_INFO(
                                    program.PCType, program.ExecMode           //PCタイプ取得, 実行モード取得
                                );
            }

            //パラメータのインスタンスを取得
            ServiceProvider cServiceProvider = new ServiceProvider();
            IPLCFormatController cPLCFormatController = null;
            cServiceProvider.ProvideService<IPLCFormatController>(out cPLCFormatController);

            IHWInfoProvider cHWInfo;
            cServiceProvider.ProvideService<IHWInfoProvider>(out cHWInfo);
            int iConnectCpuCmdType = cHWInfo.GetSupportInfo(1, 26300);
            cPLCFormatController.GetPLCData_CPU(cpuInfo, 13313, listData);
            cPLCFormatController.GetPLCData_CPU(cpuInfo, 13314, listDataZ);

            // This check uses support ID 26309, not 26300; when it is 1, bytes 8, 10, 12, 14, 16
            // and 18 of listDataZ are zeroed, so listDataZ must then hold at least 19 bytes.
            int Q00UJCPU = cHWInfo.GetSupportInfo(1, 26309);
            if (1 == Q00UJCPU)
            {
                listDataZ[8] = 0;
                listDataZ[10] = 0;
                listDataZ[12] = 0;
                listDataZ[14] = 0;
                listDataZ[16] = 0;
                listDataZ[18] = 0;
            }

            // Local and RD ranges are read only when the command type is not 1; otherwise their
            // lists stay empty.
            if (1 != iConnectCpuCmdType)
            {
                cPLCFormatController.GetPLCData_CPU(cpuInfo, 13317, listDataLocal);
                cPLCFormatController.GetPLCData_CPU(cpuInfo, 13315, listDataRD);
            }

            // Safety ranges are read only for a safety project, leaving both safety lists empty
            // otherwise.
            if (false !=  IsSafetyProject())
            {
                cPLCFormatController.GetPLCData_SafetyCPU(cpuInfo, 23041, listDataSafe);
                cPLCFormatController.GetPLCData_SafetyCPU(cpuInfo, 23045, listDataSafeLocal);
            }

            // Always reports success; the format controller calls are not checked.
            return true;
        }

        /// <summary>
        /// デバイスメモリ用リストを作成する
        /// </summary>
        /// <param name="listData">グローバルデバイスの範囲</param>
        /// <param name="listDataLocal">ローカルデバイスの範囲</param>
        /// <param name="bIsLocal">ローカルデバイスの情報を表示するかどうか</param>
        /// <returns>成功時:true  失敗時:false</returns>
        private bool CreateDevMemList(List<byte> listData, List<byte> listDataZ, List<byte> listDataLocal, bool bIsLocal,
                                                    List<byte> listDataRD, List<byte> listDataSafe, List<byte> listDataSafeLocal,
                                                    ref List<DevMemDetailSetting.DevMemItemData> DevMemItemList)
        {
            // Each call overwrites bResult, so the return value is that of the last builder run:
            // the safety one for a safety project, else the RD one.
            bool bResult = false;

            bResult = CreateDevMemData(listData, listDataLocal, bIsLocal, false, ref DevMemItemList);
            bResult = CreateDevMemDataZ(listDataZ, bIsLocal, ref DevMemItemList);
            bResult = CreateDevMemDataRD(listDataRD, bIsLocal, ref DevMemItemList);

            if (false !=  IsSafetyProject())
            {
                bResult = CreateDevMemData(listDataSafe, listDataSafeLocal, bIsLocal, true, ref DevMemItemList);
            }

            // 取得したデバイスをソートする
            DeviceSort(ref DevMemItemList);

            return bResult;
        }

        /// <summary>
        /// デバイスメモリ用リストを作成する
        /// </summary>
        /// <param name="listData">グローバルデバイスの範囲</param>
        /// <param name="listDataLocal">ローカルデバイスの範囲</param>
        /// <param name="bIsLocal">ローカルデバイスの情報を表示するかどうか</param>
        /// <returns>成功時:true  失敗時:false</returns>
        private bool CreateDevMemData(List<byte> listData, List<byte> listDataLocal, bool bIsLocal, bool isSafe, ref List<DevMemDetailSetting.DevMemItemData> DevMemItemList)
        {
            Dictionary<int, string> dev;
            IHWInfoProvider acce = null;
            ServiceProvider cServiceProvider = new ServiceProvider();
            cServiceProvider.ProvideService<IHWInfoProvider>(out acce);
            // Without a hardware info provider no entries are added and false is returned.
            if (acce == null)
            {
                return false;
            }
            int i_Q00UJCPU = acce.GetSupportInfo(1, 26300);
            // Picks one of three name tables: 11 safety names, 18 names for support value 1, or 20
            // names otherwise; keys run from 0 without gaps, so dev[j] is valid for each j below
            // dev.Count.
            if (isSafe != false)
            {
                dev = new Dictionary<int, string>
                {
                    {0, "SA\\X0"}, {1, "SA\\Y0"}, {2, "SA\\M0"}, {3, "SA\\B0"}, {4, "SA\\T0"},
                    {5, "SA\\ST0"}, {6, "SA\\C0"}, {7, "SA\\D0"}, {8, "SA\\W0"}, {9, "SA\\SD0"},
                    {10, "SA\\SM0"},
                };
            }
            else if (1 == i_Q00UJCPU)
            {
                dev = new Dictionary<int, string>
                {
                    {0, "X0"}, {1, "Y0"}, {2, "M0"}, {3, "L0"}, {4, "B0"},
                    {5, "F0"}, {6, "SB0"}, {7, "S0"}, {8, "T0"}, {9, "ST0"},
                    {10, "C0"}, {11, "LC0"}, {12, "D0"}, {13, "R0"}, {14, "W0"},
                    {15, "SD0"}, {16, "SW0"}, {17, "SM0"},
                };
            }
            else
            {
                dev = new Dictionary<int, string>
                {
                    {0, "X0"}, {1, "Y0"}, {2, "M0"}, {3, "L0"}, {4, "B0"},
                    {5, "F0"}, {6, "SB0"}, {7, "V0"}, {8, "T0"}, {9, "LT0"},
                    {10, "ST0"}, {11, "LST0"}, {12, "C0"}, {13, "LC0"}, {14, "D0"},
                    {15, "W0"}, {16, "SD0"}, {17, "SW0"}, {18, "SM0"}, {19, "S0"},
                };
            }

            CDeviceAnalyzerProxy device = new CDeviceAnalyzerProxy();
            List<DevMemDetailSetting.stDevRange> cDevList;
            // Global ranges come from listData and local ranges from listDataLocal; the other list
            // is not used.
            if (true != bIsLocal)
            {
                GetGlobalDevRangeList(listData, out cDevList);
            }
            else
            {
                GetLocalDevRangeList(listDataLocal, out cDevList);
            }

            for (int j = 0; j < dev.Count; j++)
            {
                DevMemDetailSetting.DevMemItemData stDevMemItem = new DevMemDetailSetting.DevMemItemData();
                stDevMemItem.Cheked = false;
                byte bDevCount = 0;
                // The name comes from the device string with every '0' removed, e.g. a string of
                // "D0" leaves "D"; the radix type is taken from the full string.
                device.GetDeviceCode(dev[j], out stDevMemItem.DevRange.DevCode, out bDevCount);
                string str = device.GetDeviceString(stDevMemItem.DevRange.DevCode, bDevCount, 0, 0, false, 0);
                stDevMemItem.DevName = str.Replace("0", "");
                stDevMemItem.Type = device.GetRadixType(str);

                // Entries start unchecked with zero ranges, which is what remains when no range
                // has the same device code.
                stDevMemItem.DevRange.Point = 0;
                stDevMemItem.DevRange.Top = 0;
                stDevMemItem.DevRange.End = 0;

                for (int i = 0; i < cDevList.Count; i++)
                {
                    // The first range with the same device code marks the entry checked and copies
                    // its point, top and end; later ranges with that code are ignored.
                    if (stDevMemItem.DevRange.DevCode == cDevList[i].DevCode)
                    {
                        stDevMemItem.Cheked = true;
                        // With support value 1, SM and SD keep their copied range but stay
                        // unchecked.
                        if (1 == i_Q00UJCPU)
                        {
                            if (stDevMemItem.DevName.CompareTo("SM") == 0 ||
                                stDevMemItem.DevName.CompareTo("SD") == 0)
                            {
                                stDevMemItem.Cheked = false;
                            }
                        }
                        stDevMemItem.DevRange.Point = cDevList[i].Point;
                        stDevMemItem.DevRange.Top = cDevList[i].Top;
                        stDevMemItem.DevRange.End = cDevList[i].End;

                        break;
                    }
                }

                // Every table name adds one entry whether or not it matched, so each call grows
                // the list by dict.Count entries.
                DevMemItemList.Add(stDevMemItem);
            }
            return true;
        }

        #endregion
    }
}
