/*
 * Loads a project's I/O assignment settings from entity storage into base, slot, empty-slot and
 * redundant-group data objects shared with the dialog. It writes edited values back, and it can
 * rebuild the assignment from live system monitor data. Initialize must run first: it resolves the
 * element IDs for the CPU shared parameters and the multi-CPU settings, and it fetches the
 * support-info pattern and the window info behind MaxSlotNum and the visibility properties.
 * LoadIOAssignmentData then creates the entity accessors that the write methods,
 * GetErrCpuOperationMode and CanSetMultiCpuSettings reuse, so those calls depend on a prior load.
 * RegistIOAssignmentData, RegistIOAssignmentData_Fxv and UpdateMultiCpuInfo each wrap their writes
 * to the project element and to the CpuOtherSettings element in a checkout and a registration
 * through EntityAccessor.OperateElement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Linq;

using Mileria.GXW3.Utility.Managed.Parameter;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Platform.Managed;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Action.Managed;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    class IOAssignmentItemController
    {
        //NID
        private const uint NID_IO_EmptySlotNum = 11101;
        private const uint NID_IO_BaseInfoList = 11201;
        private const uint NID_IO_SlotInfoList = 11301;
        private const uint NID_IO_SystemConfig = 22993;
        /// <summary>
        /// Slot01 is the start of a run of per-slot IDs: slot n uses Slot01 + (n - 1), so slot 1
        /// reads 3902 and slot 3 reads 3904. The CPU slot's own value has the separate Slot00 ID.
        /// </summary>
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot01 = 3902;
        private const uint NID_IOAlloc_ErrCPUOperationMode_Slot00 = 3966;
        private const uint NID_MulchC_CpuSelfSetting_No = 3882;
        private const uint NID_MCpu_CpuCount = 13403;

        //Series
        private const int Series_A = 0;
        private const int Series_QnA = 1;
        private const int Series_Qn = 2;
        private const int Series_QnX = 3;
        private const int Series_Unknown = 7;

        /// <summary>
        /// All three IDs are filled by Initialize and stay 0 until then. m_llElementIDForMultiCPU
        /// also stays 0 whenever Initialize's multi-CPU condition is false.
        /// </summary>
        private ulong m_llElementID;                                            // プロジェクトID
        private ulong m_llElementIDForCPU;                                      // CPU共有パラメータ
        private ulong m_llElementIDForMultiCPU;                                 // マルチCPU設定

        /// <summary>
        /// Passed as the child name wherever m_EntityAccessor is connected. Only the constructor
        /// assigns it.
        /// </summary>
        private string m_szChildElementName;

        // エンティティアクセサ
        private EntityAccessor m_EntityAccessor = null;
        /// <summary>
        /// m_EntityAccessorForCpu and m_EntityAccessorForMulti are created only in
        /// LoadIOAssignmentData. m_EntityAccessor is created there and also in
        /// Initialize_RedundantGroup, and each creation replaces the previous instance.
        /// </summary>
        private EntityAccessor m_EntityAccessorForMulti = null;
        private EntityAccessor m_EntityAccessorForCpu = null;

        /// <summary>
        /// The editor and the three data objects below are the caller's instances stored by
        /// Initialize, so every Clear and SetParameterData here changes what the dialog shows.
        /// </summary>
        private IOAssignmentEditorControl m_IOAssignmentEditor = null;                      // エディタ

        private IOAssignmentBaseData m_IOAssignmentBaseData = null;                         // IO割り当てダイアログのベースデータ
        private IOAssignmentSlotData m_IOAssignmentSlotData = null;                         // 情報ダイアログのスロットデータ
        private IOAssignmentEmptySlotNumData m_IOAssignmentEmptySlotData = null;            //インポート用不要設定データ

        /// <summary>
        /// Obtained from the service provider on each LoadSystemMonitorData call and reused only
        /// within that call.
        /// </summary>
        private ISystemMonitorController m_SystemMonitorController = null;                  // システムモニタ情報の取得

        /// <summary>
        /// After Initialize this refers to the caller's list, so entries the caller adds later are
        /// seen by GetUnitNameFromProfile.
        /// </summary>
        private List<ST_PARAM_PROFILE_UNIT_INFO> m_stProfileList;

        /// <summary>
        /// One entry per CPU-kind slot, holding its CPU number and its XY number as last loaded. It
        /// is rebuilt by LoadIOAssignmentData and ResetCpuInfo, and handed by reference to the
        /// native intelligent-unit update.
        /// </summary>
        private List<ST_CPUUNIT_INFO> m_stCpuUnitList;

        private IParameterData m_iParameterData = null;
        /// <summary>
        /// The support-info value from the hardware info provider. A value of 1 skips the multi-CPU
        /// and redundant-group handling and enables the system-config read. A value of 2 changes
        /// how the monitor import picks the own CPU.
        /// </summary>
        private int m_iSIPattern;
        /// <summary>
        /// Filled in Initialize. The MaxSlotNum and IsVisible* properties read it, so they return
        /// default values until Initialize has run.
        /// </summary>
        private ST_PARAM_WNDINFO_IOASSIGNMENT_ITEM m_WndInfoIoAsgn;
        /// <summary>
        /// Assigned only in Initialize_RedundantGroup, which is skipped when m_iSIPattern is 1.
        /// </summary>
        private IOAssignmentRedundantGroupData m_IOAssignmentRedundantGroupData = null;

        //---------------------------------------------------------------------
        /// <summary>
        /// IOAssignmentItemController クラスのコンストラクタです
        /// </summary>
        /// <param name=""></param>
        /// <returns>なし</returns>
        //---------------------------------------------------------------------
        public IOAssignmentItemController()
        {
            // Both lists are created here so that Clear and Add in ResetCpuInfo and
            // GetUnitNameFromProfile work even before Initialize replaces the profile list.
            m_llElementID = 0;
            m_llElementIDForCPU = 0;
            m_llElementIDForMultiCPU = 0;
            m_szChildElementName = "";

            m_stProfileList = new List<ST_PARAM_PROFILE_UNIT_INFO>();
            m_stCpuUnitList = new List<ST_CPUUNIT_INFO>();
        }

        /// <summary>
        /// Bounds the per-slot error-mode loops in LoadIOAssignmentData and RegistIOAssignmentData,
        /// and serves as the limit for the slot-count warning in LoadSystemMonitorData.
        /// </summary>
        public int MaxSlotNum
        {
            get
            {
                return m_WndInfoIoAsgn.MaxSlotNum;
            }
        }

        public bool IsVisibleViewSettingButton
        {
            get
            {
                return m_WndInfoIoAsgn.IsVisibleViewSettingButton;
            }
        }

        public bool IsVisiblePCReadButton
        {
            get
            {
                return m_WndInfoIoAsgn.IsVisiblePCReadButton;
            }
        }

        public bool IsVisibleBaseMode
        {
            get
            {
                return m_WndInfoIoAsgn.IsVisibleBaseMode;
            }
        }

        public bool IsVisibleGridReserveRow
        {
            get
            {
                return m_WndInfoIoAsgn.IsVisibleGridReserveRow;
            }
        }

        public bool IsVisibleGridMasterCPURow
        {
            get
            {
                return m_WndInfoIoAsgn.IsVisibleGridMasterCPURow;
            }
        }

        public IOAssignmentBaseMode BaseMode
        {
            get 
            {
                // Base data that is missing or empty is treated as the automatic base mode. Any
                // stored base means the detailed (set) base mode.
                if ((null != m_IOAssignmentBaseData) && (0 != m_IOAssignmentBaseData.GetSize()))
                {
                    return IOAssignmentBaseMode.Detailed;
                }
                else
                {
                    return IOAssignmentBaseMode.Auto;
                }
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="llElementID">プロジェクトID</param>
        /// <returns>bool 成否</returns>
        //---------------------------------------------------------------------
        public bool Initialize(ulong llElementIDforSystem, ulong llElementID, IOAssignmentEditorControl pIOAssignmentEditor, ref IOAssignmentBaseData pIOAssignmentBaseData, ref IOAssignmentSlotData pIOAssignmentSlotData, ref IOAssignmentEmptySlotNumData pIOAssignmentEmptySlotNum, ref IOAssignmentRedundantGroupData pIOAssignmentRedundantGroupData, List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList)
        {
            // The ref parameters are only read here and never reassigned, so the caller's
            // variables keep pointing at the same objects that this controller now shares.
            m_llElementID = llElementID;
            m_IOAssignmentEditor = pIOAssignmentEditor;
            m_IOAssignmentBaseData = pIOAssignmentBaseData;
            m_IOAssignmentSlotData = pIOAssignmentSlotData;
            m_IOAssignmentEmptySlotData = pIOAssignmentEmptySlotNum;
            m_stProfileList = stProfileList;

            IHWInfoProvider iHWInfoProvider;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out iHWInfoProvider);
            // The support-info pattern must be known before the branches below, because it decides
            // both the multi-CPU lookup and the redundant-group setup.
            m_iSIPattern = iHWInfoProvider.GetSupportInfo((uint)BasicSupportInfoKind.BSI_ApplicationInfo, (uint)ApplicationSupportInfoKind.ASI_SI);

            EntityProvider eProvider = new EntityProvider();
            //システム共通設定の表示
            ulong llElementAdd = llElementIDforSystem;
            // Initialize returns false as soon as any required element, child or service cannot be
            // found. In that case the element IDs resolved before the failure stay set.
            IElement elementSystem = eProvider.FindElement(llElementAdd);
            if (elementSystem == null)
            {
                return false;
            }

            // The same three-part condition guards the CPU-count read in LoadIOAssignmentData, so
            // the two places must be kept in sync or the load would connect to an unset element
            // ID.
            if ((1 != m_iSIPattern) && (2 != SystemParameterForm.m_iPattern) && (1 != SystemParameterForm.m_iPattern))
            {
                IElement elementMulti = elementSystem.FindChild("MultiCpuSettings");
                if (elementMulti == null)
                {
                    return false;
                }
                else
                {
                    // マルチCPU設定格納パス取得
                    m_llElementIDForMultiCPU = elementMulti.Id;
                }
            }

            //CPU共有パラメータ格納パスのチェック
            IElement elementProject = elementSystem.Parent;
            if (elementProject == null)
            {
                return false;
            }

            // The CPU shared parameters are found under the parent of the system element,
            // following the fixed child path ParameterUnitFolder, ParameterCpuFolder,
            // ParameterOwnCpuInfo.
            IElement elementParameter = elementProject.FindChild("ParameterUnitFolder").FindChild("ParameterCpuFolder").FindChild("ParameterOwnCpuInfo");
            if (elementParameter == null)
            {
                return false;
            }
            else
            {
                // CPU共有パラメータ格納パス取得

                m_llElementIDForCPU = elementParameter.Id;
            }

            sp.ProvideService(out m_iParameterData);
            if (null == m_iParameterData)
            {
                return false;
            }

            // The parameter data service is bound to the CPU open for llElementID. All IsGeneric*,
            // IsIOBothUnit and window-info queries then answer for that CPU.
            m_iParameterData.Initialize(EntityAccessor.GetOpenCpuInfo(llElementID, ""));
            // BaseMode reads m_IOAssignmentBaseData, which was assigned above, so the window info
            // depends on whether the caller's base data already held entries at this point.
            m_iParameterData.GetWndInfo_IOAssignment(BaseMode, out m_WndInfoIoAsgn);

            if (1 != m_iSIPattern)
            {
                // This also creates and connects m_EntityAccessor early, so the validity of the
                // redundant-group node can be checked before any load.
                if (!Initialize_RedundantGroup(pIOAssignmentRedundantGroupData))
                {
                    return false;
                }
            }

            return true;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// I/O割り当て情報をLoadします。
        /// </summary>
        /// <para name=""></para>
        /// <returns>成否</returns>
        //---------------------------------------------------------------------
        public bool LoadIOAssignmentData()
        {
            // Reads everything in a fixed order: CPU error modes and the own CPU number, then base
            // and slot lists, then the empty-slot value, the CPU count and redundant groups. Any
            // failed read returns false at once and leaves the data partly cleared or partly
            // filled.
            bool bRet = false;

            //共有パラメータCPUのスロットエラー時運転の動作状態格納用の値
            List<uint> errCPUOperationData = new List<uint>();
            uint uiErrValue = 0;

            // This connection is kept in m_EntityAccessorForCpu and reused later by
            // RegistIOAssignmentData, UpdateMultiCpuInfo and GetErrCpuOperationMode.
            m_EntityAccessorForCpu = new EntityAccessor();
            if (false == m_EntityAccessorForCpu.ConnectEntity(m_llElementIDForCPU, "CpuOtherSettings"))
            {
                return false;
            }

            if (0 != m_EntityAccessorForCpu.GetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot00, ref uiErrValue))
            {
                return false;
            }

            // CPUのスロットエラー時運転        
            m_IOAssignmentSlotData.SetCpuSlotErrorCpuMode(uiErrValue);

            // Collects one value per slot, index i reading Slot01 + i. With a MaxSlotNum of 4, it
            // reads IDs 3902 through 3905 into a list of four values.
            for (int i = 0; i < MaxSlotNum; i++)
            {
                if (0 != m_EntityAccessorForCpu.GetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot01 + (uint)i, ref uiErrValue))
                {
                    return false;
                }
                errCPUOperationData.Add(uiErrValue);
            }

            // CPU自局設定
            uint uiNumber = 0;

            if (0 != m_EntityAccessorForCpu.GetEditingValue_UInteger(NID_MulchC_CpuSelfSetting_No, ref uiNumber))
            {
                return false;
            }

            // The own CPU number is stored before the Clear calls below and read back through
            // GetMultiCpuNo when the CPU slots are marked.
            m_IOAssignmentSlotData.SetMultiCpuNo(uiNumber);

            // The data objects are cleared only after the CPU-side reads succeed. A failure there
            // returns with the previous dialog data untouched.
            m_IOAssignmentBaseData.Clear();
            m_IOAssignmentSlotData.Clear();
            m_stCpuUnitList.Clear();
            if (1 != m_iSIPattern)
            {
                m_IOAssignmentRedundantGroupData.Clear();
            }

            // A fresh accessor replaces the one created in Initialize_RedundantGroup, and every
            // later read and write of the I/O assignment node goes through it.
            m_EntityAccessor = new EntityAccessor();

            if (m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName) == false)
            {
                Debug.Assert(false, "Connect fail!");
                return false;
            }

            List<ST_PARAM_BASEINFO> blockData = new List<ST_PARAM_BASEINFO>();

            // ベースリスト
            if (0 != m_EntityAccessor.GetEditingValue_BaseInfoList(NID_IO_BaseInfoList, ref blockData))
            {
                return false;
            }

            // The list items are updated in place through ref on their fields, so the names found
            // in the profile are what SetParameterData stores. A name that is already non-empty is
            // kept, because GetUnitNameFromProfile only fills empty names.
            foreach (ST_PARAM_BASEINFO baseInfo in blockData)
            {
                GetUnitNameFromProfile(SystemParameterStatic.ConvertCodeKindToPCSeries(baseInfo.dwBaseCodeKind), baseInfo.dwBaseCode, 0, ref baseInfo.szBaseName);
                GetUnitNameFromProfile(SystemParameterStatic.ConvertCodeKindToPCSeries(baseInfo.dwPowerCodeKind), baseInfo.dwPowerCode, 0, ref baseInfo.szPowerName);
                GetUnitNameFromProfile(SystemParameterStatic.ConvertCodeKindToPCSeries(baseInfo.dwPower2CodeKind), baseInfo.dwPower2Code, 0, ref baseInfo.szPower2Name);
                GetUnitNameFromProfile(SystemParameterStatic.ConvertCodeKindToPCSeries(baseInfo.dwExtensionCodeKind), baseInfo.dwExtensionCode, 0, ref baseInfo.szExtensionName);

                // dwBaseNo selects the base's position in the base data. The first rejected entry
                // ends the load with false.
                bRet = m_IOAssignmentBaseData.SetParameterData((int)baseInfo.dwBaseNo, baseInfo);
                if (bRet == false)
                {
                    return bRet;
                }
            }

            List<ST_PARAM_SLOTINFO> slotData = new List<ST_PARAM_SLOTINFO>();

            if (0 != m_EntityAccessor.GetEditingValue_SlotInfoList(NID_IO_SlotInfoList, ref slotData))
            {
                return false;
            }

            // CPU slots are counted in list order, and the own CPU is the one whose position
            // matches the stored own CPU number. With an own number of 2, the second CPU-kind slot
            // in the list gets bOwnCpu = true and every other CPU slot gets false.
            uint uiCpuUnitCount = 0;
            //For CPU
            foreach (ST_PARAM_SLOTINFO slotInfo in slotData)
            {
                //CPUの場合、CPU No設定
                if (9 == slotInfo.dwUnitKind)//CPU
                {
                    uiCpuUnitCount++;
                    if (uiCpuUnitCount == m_IOAssignmentSlotData.GetMultiCpuNo())
                    {
                        slotInfo.bOwnCpu = true;
                    }
                    else
                    {
                        slotInfo.bOwnCpu = false;
                    }
                    // The XY number is captured before the 65520 replacement below, so this list
                    // keeps the stored value.
                    ST_CPUUNIT_INFO cpuUnitInfo = new ST_CPUUNIT_INFO();
                    cpuUnitInfo.dwCpuNo = slotInfo.dwCpuNo;
                    cpuUnitInfo.dwBeforeXYNo = slotInfo.dwXYNo;
                    m_stCpuUnitList.Add(cpuUnitInfo);
                }

                //XYNoのマジック値(フレーム情報及び使用不可のスロット)
                if (65520 == slotInfo.dwXYNo)
                {
                    // Inside the slot data this marker is held as uint.MaxValue rather than 65520.
                    slotInfo.dwXYNo = uint.MaxValue;
                }

                // GU ガイダンス登録済品か
                if ( m_iParameterData.IsGenericUnit(slotInfo.dwUnitCode) )
                {
                    // GU ガイダンス登録品
                    if ( slotInfo.szUnitName == "" )
                    {
                        // プロファイルよりユニット名を取得
                        GetUnitNameFromProfile(slotInfo.dwUnitPCSeries, slotInfo.dwUnitCode, slotInfo.dwExUnitCode, ref slotInfo.szUnitName);
                        // 取得できないときはガイダンス登録ユニット名称を作成
                        SystemParameterStatic.CreateGeneralUnitName(slotInfo, ref slotInfo.szUnitName);
                    }
                }
                else
                {
                    // プロファイルよりユニット名を取得
                    GetUnitNameFromProfile(slotInfo.dwUnitPCSeries, slotInfo.dwUnitCode, slotInfo.dwExUnitCode, ref slotInfo.szUnitName);
                }

                // ネットワークユニットのステーション番号取得
                if ((9 != slotInfo.dwUnitKind) && ("" != slotInfo.szUnitName))
                {
                    // The station kind is looked up only for non-CPU slots that have a unit name
                    // after the profile lookup. Empty slots and CPU slots keep their loaded
                    // dwStationKind.
                    NativeMethods.GetNetworkUnitStationKind(slotInfo.dwSlotNo, ref slotInfo.dwStationKind);
                }

                // 予約設定
                if (2 == slotInfo.dwUnitReserve)
                {
                    // A stored reserve value of 2 is folded into 1, so the slot data from this
                    // load never holds 2.
                    slotInfo.dwUnitReserve = 1; // 非搭載チェック
                }

                // Slots are keyed by both base number and slot number. A rejected slot ends the
                // load before the error modes, the empty-slot value or the CPU count are applied.
                bRet = m_IOAssignmentSlotData.SetParameterData((int)slotInfo.dwBaseNo, (int)slotInfo.dwSlotNo, slotInfo);
                if (bRet == false)
                {
                    return bRet;
                }
            }

            //CPUのスロットエラー時運転動作設定の更新
            for (int i = 0; i < errCPUOperationData.Count; i++)
            {
                uiErrValue = errCPUOperationData[i];
                // List index i holds the value for slot i + 1, matching the Slot01 + i read above.
                // For example, index 0 updates slot 1.
                m_IOAssignmentSlotData.UpdateCPUParameterData(i + 1, uiErrValue);
            }

            //Jampパラメータの場合はAかQnA 系の時　システムコンフィグ設定がない。
            if (1 == m_iSIPattern)
            {
                // The system config value is read only for support-info pattern 1.
                // RegistIOAssignmentData_Fxv is the path that writes it back.
                int nSystemConfigType = 0;
                //システムコンフィグの取得
                if (0 != m_EntityAccessor.GetEditingValue_Integer(NID_IO_SystemConfig, ref nSystemConfigType))
                {
                    return false;
                }
                m_IOAssignmentEditor.SetSystemConfig(nSystemConfigType);
            }

            // 不要情報設定値
            uint uiEmptySlotNum = 0;

            if (0 != m_EntityAccessor.GetEditingValue_UInteger(NID_IO_EmptySlotNum, ref uiEmptySlotNum))
            {
                return false;
            }
            m_IOAssignmentEmptySlotData.SetParameterData(uiEmptySlotNum);

            //共有パラメータCPUのマルチCPU構成台数格納用の値
            uint multiUnitCount = 0;

            // The accessor is always created, even when it is not connected below.
            // CanSetMultiCpuSettings dereferences it later for patterns other than 1 and 2.
            m_EntityAccessorForMulti = new EntityAccessor();
            if ((1 != m_iSIPattern) && (2 != SystemParameterForm.m_iPattern) && (1 != SystemParameterForm.m_iPattern))
            {
                if (false == m_EntityAccessorForMulti.ConnectEntity(m_llElementIDForMultiCPU, ""))
                {
                    return false;
                }

                if (0 != m_EntityAccessorForMulti.GetEditingValue_UInteger(NID_MCpu_CpuCount, ref multiUnitCount))
                {
                    return false;
                }
                m_IOAssignmentSlotData.SetMultiCpuCount(multiUnitCount);
            }

            // The backup is taken once all slot values, error modes and the CPU count are set, and
            // before the redundant groups are loaded.
            m_IOAssignmentSlotData.BackUpFirstDispSlotData();

            if (1 != m_iSIPattern)
            {
                // Runs last because its sync step reads the slot data that was just loaded.
                if (!LoadIOAssignmentData_RedundantGroup())
                {
                    return false;
                }
            }

            return true;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// プロファイルよりユニット名を取得します。
        /// </summary>
        /// <param name="dwPCSeries">PC機種系列</param>
        /// <param name="dwCode">ユニットコード</param>
        /// <param name="dwExCode">ユニット拡張コード</param>
        /// <param name="szName">ユニット名</param>
        /// <returns>なし</returns>
        //---------------------------------------------------------------------
        private void GetUnitNameFromProfile(uint dwPCSeries, uint dwCode, uint dwExCode, ref string szName)
        {
            // Maps the PC series to a profile series value. Any series other than 2, 3, 4 or 6
            // gives -1, which matches profile entries of every series.
            int iUnitClass = 121;
            switch (dwPCSeries)
            {
                case 2:
                    iUnitClass = 122;
                    break;

                case 3:
                    iUnitClass = 121;
                    break;

                case 4:
                    iUnitClass = 152;
                    break;

                case 6:
                    iUnitClass = 151;
                    break;

                default:
                    iUnitClass = -1;
                    break;
            }

            // スロットのユニット名を取得。
            if (dwCode != 0 && "" == szName)
            {
                // DWORD to String
                string szModuleCode = System.Convert.ToString((long)dwCode, 10);
                string szModuleExCode = "";

                // An extension code of 0 becomes an empty string, so the first pass matches only
                // profile entries whose extension code is empty. For code 1234 with extension 0,
                // the first pass looks for "1234" with "", and the second pass for "1234" with
                // "0".
                if (dwExCode != 0)
                {
                    szModuleExCode = System.Convert.ToString((long)dwExCode, 10);
                }

                // The first matching entry in list order wins. If several entries share a code,
                // their order in m_stProfileList decides the name.
                foreach (ST_PARAM_PROFILE_UNIT_INFO item in m_stProfileList)
                {
                    if ( -1 == iUnitClass || item.iSeries == iUnitClass )
                    {
                        if (szModuleCode == item.szUnitCode &&
                            szModuleExCode == item.szUnitExCode)
                        {
                            szName = item.szTypeName;
                            break;
                        }
                    }
                }

                // この場合は拡張コードを最優先で取得する仕様のため、拡張コードで再度検索を行う。					
                if ("" == szName)
                {
                    foreach (ST_PARAM_PROFILE_UNIT_INFO item in m_stProfileList)
                    {
                        if ( -1 == iUnitClass || item.iSeries == iUnitClass)
                        {
                            if (szModuleCode == item.szUnitCode &&
                                "0" == item.szUnitExCode)
                            {
                                szName = item.szTypeName;

                                break;
                            }
                        }
                    }
                }
            }
        }

       
        /// <summary>
        /// Writes the edited base list, slot list and empty-slot value to the I/O assignment node,
        /// then rewrites the per-slot CPU error modes, the CPU-slot mode and the own CPU number on
        /// the CpuOtherSettings element. It relies on LoadIOAssignmentData having created both
        /// accessors.
        /// </summary>
        public bool RegistIOAssignmentData()
        {
            //編集中ならば親ノードをチェックアウトする
            if ( !EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                return false;
            }

            List<ST_PARAM_BASEINFO> blockData = new List<ST_PARAM_BASEINFO>();

            m_IOAssignmentBaseData.GetParameterAllData(ref blockData);

            if (0 != m_EntityAccessor.SetEditingValue_BaseInfoList(NID_IO_BaseInfoList, ref blockData))
            {
                return false;
            }

            List<ST_PARAM_SLOTINFO> slotData = new List<ST_PARAM_SLOTINFO>();

            // This write path uses GetParameterRealData, whereas RegistIOAssignmentData_Fxv,
            // UpdateMultiCpuInfo and RegistSlotInfoList use GetParameterAllData.
            m_IOAssignmentSlotData.GetParameterRealData(ref slotData);

            // Grid　->　Array
            if (0 != m_EntityAccessor.SetEditingValue_SlotInfoList(NID_IO_SlotInfoList, ref slotData))
            {
                return false;
            }

            uint uiEmptySlotNum = 0;
            m_IOAssignmentEmptySlotData.GetParameterData(ref uiEmptySlotNum);

            // 不要I/O設定値
            if (0 != m_EntityAccessor.SetEditingValue_UInteger(NID_IO_EmptySlotNum, ref uiEmptySlotNum))
            {
                return false;
            }

            //編集中ならば親ノードを登録する
            if (!EntityAccessor.OperateElement(1, m_llElementID, "", false))
            {
                return false;
            }

            //編集中ならば親ノードをチェックアウトする
            if (false == EntityAccessor.OperateElement(0, m_llElementIDForCPU, "CpuOtherSettings", false))
            {
                return false;
            }

            // Every per-slot error mode is first reset to 0, so slots missing from slotData end up
            // with 0 instead of keeping an old value.
            for (int i = 0; i < MaxSlotNum; i++)
            {
                uint uiErrValue = 0;
                m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot01 + (uint)i, ref uiErrValue);
            }

            // Slot n's error mode goes to Slot01 + (n - 1). For example, slot 3 writes ID 3904.
            // The CPU slot (slot number 0) is skipped here, and the first failed write ends the
            // loop.
            foreach (ST_PARAM_SLOTINFO pstParamItemInfo in slotData)
            {
                if (0 != pstParamItemInfo.dwSlotNo)
                {
                    if (0 != m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot01 + (pstParamItemInfo.dwSlotNo - 1), ref pstParamItemInfo.dwCpuErrorMode))
                    {
                        break;
                    }
                }
            }
           
            uint errValue = m_IOAssignmentSlotData.GetCpuSlotErrorCpuMode();
            // The own CPU number is written only when the CPU-slot mode write succeeds, and
            // neither result changes the return value.
            if (0 == m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot00, ref errValue))
            {
                uint uiMultiCPUNO = 0;
                uiMultiCPUNO = m_IOAssignmentSlotData.GetMultiCpuNo();
                m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_MulchC_CpuSelfSetting_No, ref uiMultiCPUNO);
            }
            //編集中ならば親ノードを登録する
            if (!EntityAccessor.OperateElement(1, m_llElementIDForCPU, "CpuOtherSettings", false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the slot list and the system config to the I/O node, then the CPU error modes. It
        /// compares the I/O accessible counts before and after the update, and shows a message when
        /// the maximum has shrunk. It ends by running the unit-config check.
        /// </summary>
        public bool RegistIOAssignmentData_Fxv()
        {
            //編集中ならば親ノードをチェックアウトする
            if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                return false;
            }

            List<ST_PARAM_SLOTINFO> slotData = new List<ST_PARAM_SLOTINFO>();

            m_IOAssignmentSlotData.GetParameterAllData(ref slotData);

            ServiceProvider sp = new ServiceProvider();
            IDataOperation iDataOp = null;
            sp.ProvideService(out iDataOp);
            bool bResult = false;
            ulong ulActiveSize = 0;
            ulong ulMaxSize = 0;
            ulong ulAppointSize = 0;
            // The first call records ulMaxSize from the second out parameter, and that value is
            // the baseline for the comparison after the update.
            bResult = iDataOp.GetNumOfIOAccessibleInfo(out ulActiveSize, out ulMaxSize, out ulAppointSize);
            if (false == bResult)
            {
                return false;
            }

            if (0 != m_EntityAccessor.SetEditingValue_SlotInfoList(NID_IO_SlotInfoList, ref slotData))
            {
                return false;
            }

            // The system config comes from the editor, which received it from LoadIOAssignmentData
            // when m_iSIPattern is 1.
            int systemConfigType = m_IOAssignmentEditor.GetSystemConfig();

            if (0 != m_EntityAccessor.SetEditingValue_Integer(NID_IO_SystemConfig, ref systemConfigType))
            {
                return false;
            }

            //編集中ならば親ノードを登録する
            if (!EntityAccessor.OperateElement(1, m_llElementID, "", false))
            {
                return false;
            }

            //編集中ならば親ノードをチェックアウトする
            if (false == EntityAccessor.OperateElement(0, m_llElementIDForCPU, "CpuOtherSettings", false))
            {
                return false;
            }

            foreach (ST_PARAM_SLOTINFO pstParamItemInfo in slotData)
            {
                // Slot number 0 updates both the in-memory CPU-slot mode and the Slot00 value.
                // Other slots write Slot01 + (n - 1), except those on base 1, which are skipped.
                // The first failed write ends the loop.
                if (0 == pstParamItemInfo.dwSlotNo)
                {
                    m_IOAssignmentSlotData.SetCpuSlotErrorCpuMode(pstParamItemInfo.dwCpuErrorMode);
                    if (0 != m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot00, ref pstParamItemInfo.dwCpuErrorMode))
                    {
                        break;
                    }
                }
                else
                {
                    if (1 != pstParamItemInfo.dwBaseNo)
                    {
                        if (0 != m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot01 + (pstParamItemInfo.dwSlotNo - 1), ref pstParamItemInfo.dwCpuErrorMode))
                        {
                            break;
                        }
                    }
                }
            }

            //編集中ならば親ノードを登録する
            if (!EntityAccessor.OperateElement(1, m_llElementIDForCPU, "CpuOtherSettings", false))
            {
                return false;
            }
            ulong ulTmpActiveSize = 0;
            // The second out parameter receives the maximum again under a different name. If the
            // earlier maximum was 8 and the new one is 6, the message is shown.
            bResult = iDataOp.GetNumOfIOAccessibleInfo(out ulActiveSize, out ulTmpActiveSize, out ulAppointSize);
            if (false == bResult)
            {
                return false;
            }
            if (ulMaxSize > ulTmpActiveSize)
            {
                System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Param_IO_Message_Message_REDUNDANT_SET),
                    SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

            // The unit-config check runs only when a checker service is available, and its result
            // does not affect the return value.
            ICheckerController icontroller = null;
            sp.ProvideService(out icontroller);
            if (null != icontroller)
            {
                icontroller.CheckUnitConfig();
            }

            return true;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// システムモニタ情報をLoadします。
        /// </summary>
        /// <param name="szOpenCpuName"></param>
        /// <returns>成否</returns>
        //---------------------------------------------------------------------
        public int LoadSystemMonitorData(ref SystemParameterDialogImpl systemParameterDialogImpl, string szOpenCpuName)
        {
            // Returns 0-style error codes from the monitor controller or string-table IDs, and
            // COMMON_OK when done. On success the base and slot data hold the equipped bases and
            // units read from the connected controller instead of the project's data.
            int errCode = 0;

            long iRet = 0;
            // The slot counter is global across all equipped bases: every I/O slot position
            // advances it, equipped or not. With base 0 reporting 5 slot positions, the first I/O
            // slot of the next equipped base gets number 6.
            int iSlotNo = 1;// START_SLOT_NO;
            uint uiBaseNo = 0;
            // The CPU counter starts at 1 for the base CPU slot and grows for each additional CPU
            // unit found. It also becomes the multi-CPU count at the end.
            uint uiCpuNo = 1;// START_CPU_NO;

            new ServiceProvider().ProvideService(out m_SystemMonitorController);
            m_SystemMonitorController.Initialize(out errCode);

            if (errCode != 0)
            {
                return errCode;
            }

            //マルチＣＰＵとAnyCpu のチェック
            if (!systemParameterDialogImpl.CheckCPUTypeAndExecMode())
            {
                // The mismatch check runs before the monitor dialog is opened, so nothing is read
                // when it fails.
                return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SysmonitoringCpuMismatch;
            }

            STSYSMONITORDATA pstSysMonitorData = new STSYSMONITORDATA();

            iRet = m_SystemMonitorController.OpenSystemMonitorDialog(out errCode);

            if (iRet != 0)
            {
                return (int)iRet;
            }

            // One timer tick follows the start so that a single monitoring cycle has been fetched
            // before the data is read.
            if (!m_SystemMonitorController.StartMonitor())
            {
                return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.sysdataUnfetched;
            }

            if (!m_SystemMonitorController.TimerEventHandler())
            {
                return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.sysdataUnfetched;
            }

            if ( !m_SystemMonitorController.GetSystemMonitorData(pstSysMonitorData, out errCode) )
            {
                return errCode;
            }

            m_SystemMonitorController.StopMonitor();


            //シーケンサの型名とCPUの型名のチェック
            if ((szOpenCpuName != pstSysMonitorData.BaseDetailArray[0].stCpuSlotDetail.szUnitName) && (2 == m_iSIPattern))
            {
                // The model check applies only to support-info pattern 2 and compares with the CPU
                // slot of base 0. A mismatch shows a message and returns without touching the
                // dialog data.
                System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Param_IO_Message_Message_CPU_MODEL_NUM),
                    SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                
                return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.SysmonitoringCpuMismatch;
            }

            // From here the existing dialog data is replaced. Own CPU number and CPU count start
            // at 1 and are raised by the loop below.
            m_IOAssignmentBaseData.Clear();
            m_IOAssignmentSlotData.Clear();

            m_IOAssignmentSlotData.SetMultiCpuNo(1);
            m_IOAssignmentSlotData.SetMultiCpuCount(1);

            //初期化処理
            uint uiIOBaseCount = 0;
            bool bMaxOverFlag = false;

            List<uint> CPUSlotNoList = new List<uint>();

            // Only bases with bBaseEquip set produce data. The base number is the array index, so
            // an unequipped base leaves a gap in the numbering.
            for (int i = 0; i < pstSysMonitorData.BaseDetailArray.Count; ++i)
            {
                if (pstSysMonitorData.BaseDetailArray[i].bBaseEquip)//Trueときは
                {
                    ST_PARAM_BASEINFO blockData = new ST_PARAM_BASEINFO();

                    blockData.dwBaseNo = (uint)i;
                    blockData.dwSlotNum = (uint)pstSysMonitorData.BaseDetailArray[i].usBaseSlot;//ベース上のスロット数

                    // The warning is shown at most once per import, and the import continues past
                    // it. With a MaxSlotNum of 8 and bases of 5 and 5 slots, it appears when the
                    // running total reaches 10.
                    uiIOBaseCount += blockData.dwSlotNum;//実際ベース上のスロット数累計
                    if ((bMaxOverFlag == false) && ((uint)MaxSlotNum < uiIOBaseCount))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(
                            StringResource.Instance.GetString(
                              Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Param_IO_Message_Message_THERE_ARE_MAX_SLOT_SETTING),
                             MaxSlotNum),
                          SystemParameterStatic.GXW3_TITLE,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Asterisk,
                          MessageBoxDefaultButton.Button1);
                        bMaxOverFlag = true;
                    }

                    blockData.szBaseName = pstSysMonitorData.BaseDetailArray[i].szBaseName;

                    // Codes are filled from the profile only when the monitor reports a name, and
                    // an empty name leaves the codes at their defaults.
                    if ("" != blockData.szBaseName)
                    {
                        ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

                        m_IOAssignmentEditor.GetUnitInfoFromProfile(blockData.szBaseName, ref stUnitName);
                        blockData.dwBaseCode = stUnitName.uiCode;
                        blockData.dwBaseCodeKind = stUnitName.uiCodePCSeries;
                        blockData.dwBasePCSeries = stUnitName.uiPCSeries;
                    }

                    blockData.szPowerName = pstSysMonitorData.BaseDetailArray[i].stPowerInfo.szPowerName;

                    // A power unit whose series value is 2 loses its name, so no profile lookup is
                    // done and its codes stay unset.
                    if (2 == pstSysMonitorData.BaseDetailArray[i].stPowerInfo.wUnitSeries)//2 == IoAssignment00.bas-STE_PARAM_OTHER_QPAMCPU	
                    {
                        blockData.szPowerName = "";
                    }

                    if ("" != blockData.szPowerName)
                    {
                        ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

                        m_IOAssignmentEditor.GetUnitInfoFromProfile(blockData.szPowerName, ref stUnitName);
                        blockData.dwPowerCode = stUnitName.uiCode;
                        blockData.dwPowerCodeKind = stUnitName.uiCodePCSeries;
                        blockData.dwPowerPCSeries = stUnitName.uiPCSeries;
                    }

                    blockData.szPower2Name = pstSysMonitorData.BaseDetailArray[i].stPower2Info.szPowerName;

                    if (2 == pstSysMonitorData.BaseDetailArray[i].stPower2Info.wUnitSeries)
                    {
                        blockData.szPower2Name = "";
                    }

                    if ("" != blockData.szPower2Name)
                    {
                        ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

                        m_IOAssignmentEditor.GetUnitInfoFromProfile(blockData.szPower2Name, ref stUnitName);
                        blockData.dwPower2Code = stUnitName.uiCode;
                        blockData.dwPower2CodeKind = stUnitName.uiCodePCSeries;
                        blockData.dwPower2PCSeries = stUnitName.uiPCSeries;
                    }

                    //CPU確認
                    if (pstSysMonitorData.BaseDetailArray[i].stCpuSlotDetail.bUnitEquip)
                    {
                        // The base CPU slot always gets slot number 0 and a fixed XY number. Its
                        // occupied-slot count is raised to 1 when the profile reports 0.
                        ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

                        m_IOAssignmentEditor.GetUnitInfoFromProfile((int)SystemParameterStatic.ConvertParamPCSeriesToProfilePCSeries(pstSysMonitorData.BaseDetailArray[i].stCpuSlotDetail.wUnitSeries),
                            (uint)pstSysMonitorData.BaseDetailArray[i].stCpuSlotDetail.wUnitCode, (uint)pstSysMonitorData.BaseDetailArray[i].stCpuSlotDetail.wExUnitCode, ref stUnitName);

                        ST_PARAM_SLOTINFO slotInfo = new ST_PARAM_SLOTINFO();

                        slotInfo.dwSlotNo = 0; //CPU配置番号
                        slotInfo.szUnitName = stUnitName.szName;
                        slotInfo.dwUnitCode = stUnitName.uiCode;
                        slotInfo.dwUnitKind = stUnitName.uiUnitKind;
                        slotInfo.dwUnitPCSeries = stUnitName.uiPCSeries;
                        slotInfo.dwIONum = 1;//CPU占有点数
                        slotInfo.dwXYNo = 0x3E00;
                        uint uiTmpSlotInfoOSN = stUnitName.uiOccupationSlotNum;
                        if (0 >= uiTmpSlotInfoOSN)
                        {
                            uiTmpSlotInfoOSN = 1;
                        }
                        slotInfo.dwOccupationSlotNum = uiTmpSlotInfoOSN;
                        slotInfo.dwOccupationUnitNum = stUnitName.uiOccupationUnitNum;

                        // Recording slot number 0 here lets the final own-CPU pass consider the
                        // base CPU slot as well.
                        CPUSlotNoList.Add(slotInfo.dwSlotNo);

                        // CPUスロットのベース番号を保持する
                        uiBaseNo = (uint)i;
                        // In pattern 2 the connection value is forced to 1, so the base CPU is
                        // always marked as the own CPU.
                        if ( 2 == m_iSIPattern)
                        {
                            // CPU 取得では infoCpuListNum が常に 1 に設定される( CSystemMonitorHelper::GetCpuInfo )
                            pstSysMonitorData.usMuttiCpuConct = 1;
                        }

                        if ((1 == pstSysMonitorData.usMuttiCpuConct) ||
                            (2 == m_iSIPattern) )
                        {
                            slotInfo.bOwnCpu = true;
                            m_IOAssignmentSlotData.SetMultiCpuNo(1);
                        }
                        else
                        {
                            slotInfo.bOwnCpu = false;
                        }

                        slotInfo.dwCpuNo = uiCpuNo;
                        // An own CPU whose monitored name differs from the CPU open in the editor
                        // takes on the open CPU's profile data through UpdateOwnCpu.
                        if ((true == slotInfo.bOwnCpu) &&
                             (m_IOAssignmentEditor.GetOpenCpuName() != slotInfo.szUnitName))
                        {
                            UpdateOwnCpu(ref slotInfo);
                        }
                        m_IOAssignmentSlotData.SetParameterData(i, (int)slotInfo.dwSlotNo, slotInfo);
                    }

                    blockData.szExtensionName = "";

                    // The base entry is stored after its CPU slot, under the same base index i.
                    m_IOAssignmentBaseData.SetParameterData(i, blockData); //ベースごとの情報を設定

                    //I/O確認
                    for (int j = 0; j < pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray.Count; ++j)
                    {
                        // Unequipped positions only advance the slot counter in the else branch,
                        // so later slots keep their physical position numbers.
                        if (pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].bUnitEquip)
                        {
                            ST_PARAM_SLOTINFO slotInfo = new ST_PARAM_SLOTINFO();

                            slotInfo.dwSlotNo = (uint)iSlotNo;

                            iSlotNo += 1;

                            slotInfo.dwBaseNo = (uint)i;
                            slotInfo.dwBaseSlotNo = (uint)j;
                            slotInfo.szUnitName = pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].szUnitName;

                            ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();
                            // A slot whose profile lookup by series and code fails is dropped,
                            // although its slot number is already used.
                            if (m_IOAssignmentEditor.GetUnitInfoFromProfile((int)SystemParameterStatic.ConvertParamPCSeriesToProfilePCSeries(pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].wUnitSeries),
                                (uint)pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].wUnitCode, (uint)pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].wExUnitCode, ref stUnitName))
                            {
                                //CodeCheck
                                uint unitKindDetText = 0xFF;

                                // The unit kind and detail kind are packed as kind << 4 | detail,
                                // so kind 2 with detail 3 gives 0x23. A slot with both codes 0
                                // keeps 0xFF.
                                if ((0 != stUnitName.uiCode) || (0 != stUnitName.uiExCode))
                                {
                                    unitKindDetText = (stUnitName.uiUnitKind << 4) | stUnitName.uiDetailKind;
                                }

                                slotInfo.dwUnitKind = SystemParameterStatic.ConvertProfileModuleTypeToParamUnitKind(unitKindDetText);

                                // I/O numbers above 0x0FF0 are stored as 0.
                                if (0x0FF0 < (uint)pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].lIONo)
                                {
                                    slotInfo.dwXYNo = 0;
                                }
                                else
                                {
                                    slotInfo.dwXYNo = (uint)pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].lIONo;
                                }

                                slotInfo.dwIONum = (uint)SystemParameterStatic.ConvertSystemMonPointToParamPoint(stUnitName.uiIONum);

                                //CPU
                                if (9 == slotInfo.dwUnitKind)
                                {
                                    // A CPU-kind unit in an I/O slot is kept only when its base
                                    // also has a CPU in the CPU slot.
                                    if (!pstSysMonitorData.BaseDetailArray[i].stCpuSlotDetail.bUnitEquip)
                                    {
                                        continue;
                                    }

                                    slotInfo.dwIONum = 1;

                                    //CPUを増やすとき、慎重に!!!
                                    if ((4 <= uiCpuNo) ||
                                        ((2 == SystemParameterForm.m_iPattern) && (1 <= uiCpuNo)) ||
                                        ((1 == SystemParameterForm.m_iPattern) && (2 <= uiCpuNo)))
                                    {
                                        break;
                                    }

                                    CPUSlotNoList.Add(slotInfo.dwSlotNo);

                                    // CPUスロットのベース番号を保持する
                                    uiBaseNo = (uint)i;

                                    // Extra CPUs are numbered from 2 up. Their XY numbers step by
                                    // 16, so CPU 2 gets 0x3E10 and CPU 3 gets 0x3E20.
                                    uiCpuNo++;

                                    slotInfo.dwCpuNo = uiCpuNo;
                                    slotInfo.dwXYNo = 0x3E00 + ((uiCpuNo - 1) * 16);

                                    // The CPU whose number equals the reported connection value
                                    // becomes the own CPU. This may be replaced by the final pass
                                    // below when the pattern is not 2.
                                    if ((long)uiCpuNo == pstSysMonitorData.usMuttiCpuConct)
                                    {
                                        slotInfo.bOwnCpu = true;
                                        m_IOAssignmentSlotData.SetMultiCpuNo(uiCpuNo);
                                    }
                                    else
                                    {
                                        slotInfo.bOwnCpu = false;
                                    }
                                }

                                slotInfo.dwUnitPCSeries = pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].wUnitSeries;
                                // The managing CPU is stored one lower than the monitored value,
                                // so a monitored 1 is stored as 0.
                                slotInfo.dwMasterCpu = (uint)(pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].usManagementCpu - 1);

                                // Code kind is set only for series 3 and 2. Other series keep the
                                // default of the new slot object.
                                if (3 == slotInfo.dwUnitPCSeries)
                                {
                                    slotInfo.dwCodeKind = 0;
                                }
                                else if (2 == slotInfo.dwUnitPCSeries)
                                {
                                    slotInfo.dwCodeKind = 1;
                                }

                                slotInfo.dwCpuErrorMode = 0;
                                slotInfo.dwUnitCode = pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].wUnitCode;
                                slotInfo.dwExUnitCode = pstSysMonitorData.BaseDetailArray[i].IoSlotDetailArray[j].wExUnitCode;
                                ST_UNIT_NAME tmpStName = new ST_UNIT_NAME();
                                // A monitored name wins: the codes, kinds, series and name are
                                // replaced from the profile entry for that name. Without a name, a
                                // non-zero code is resolved by code, using profile series 122 for
                                // series 2 and 121 otherwise.
                                if (!string.IsNullOrEmpty(slotInfo.szUnitName))
                                {
                                    m_IOAssignmentEditor.GetUnitInfoFromProfile(slotInfo.szUnitName, ref tmpStName);
                                    slotInfo.dwUnitCode = tmpStName.uiCode;
                                    slotInfo.dwExUnitCode = tmpStName.uiExCode;
                                    slotInfo.dwUnitKindDetail = tmpStName.uiDetailKind;
                                    slotInfo.dwUnitPCSeries = tmpStName.uiPCSeries;
                                    slotInfo.dwUnitKind = tmpStName.uiUnitKind;
                                    slotInfo.szUnitName = tmpStName.szName;
                                }
                                else if (0 != slotInfo.dwUnitCode)
                                {
                                    int iPcSeries = 121;

                                    if (3 == slotInfo.dwUnitPCSeries)
                                    {
                                        iPcSeries = 121;
                                    }
                                    else if (2 == slotInfo.dwUnitPCSeries)
                                    {
                                        iPcSeries = 122;
                                    }

                                    m_IOAssignmentEditor.GetUnitInfoFromProfile(iPcSeries, slotInfo.dwUnitCode, slotInfo.dwExUnitCode, ref tmpStName);
                                    slotInfo.dwUnitKindDetail = tmpStName.uiDetailKind;
                                    slotInfo.dwUnitPCSeries = tmpStName.uiPCSeries;
                                    slotInfo.dwUnitKind = tmpStName.uiUnitKind;
                                    slotInfo.szUnitName = tmpStName.szName;
                                }

                                //ユニット占有情報の取得
                                slotInfo.dwOccupationSlotNum = stUnitName.uiOccupationSlotNum;
                                slotInfo.dwOccupationUnitNum = stUnitName.uiOccupationUnitNum;
                                //ユニット名
                                string tmpSlotInfoozUnitName = slotInfo.szUnitName;
                                tmpSlotInfoozUnitName = tmpSlotInfoozUnitName.Trim();
                                // Only units whose name is non-empty after trimming are stored.
                                // Blank results leave no entry, although the slot number was
                                // consumed.
                                if (0 < tmpSlotInfoozUnitName.Length)
                                {
                                    m_IOAssignmentSlotData.SetParameterData(i, (int)slotInfo.dwSlotNo, slotInfo); //Slot設定->SetIOInfoListFromVariableList
                                }
                            }
                        }
                        else
                        {
                            iSlotNo += 1;
                        }
                    }
                }
            }

            // Outside pattern 2, the own CPU is decided again from the slot number reported by the
            // connected controller. Each recorded CPU slot is read back using uiBaseNo, the last
            // base that held a CPU.
            if (2 != m_iSIPattern)
            {
                bool bOwnCpuset = false;
                int iCpuSlotNo = GetConctCpuSlotNo();

                foreach (uint uiCpuSlotNo in CPUSlotNoList)
                {
                    ST_PARAM_SLOTINFO tmpSlotInfo = new ST_PARAM_SLOTINFO();
                    if (m_IOAssignmentSlotData.GetParameterData((int)uiBaseNo, (int)uiCpuSlotNo, ref tmpSlotInfo))
                    {
                        // The recorded slot number is compared with the controller's answer. When
                        // GetConctCpuSlotNo fails it returns 0, which matches the base CPU slot,
                        // so that slot becomes the own CPU.
                        if (iCpuSlotNo == uiCpuSlotNo)
                        {
                            tmpSlotInfo.bOwnCpu = true;
                        }
                        else
                        {
                            tmpSlotInfo.bOwnCpu = false;
                        }
                        if (tmpSlotInfo.bOwnCpu)
                        {
                            bOwnCpuset = true;
                            m_IOAssignmentSlotData.SetMultiCpuNo(tmpSlotInfo.dwCpuNo);
                            //システムモニタを行った場合、自CPUのスロットにユニット設定を行う
                            if (m_IOAssignmentEditor.GetOpenCpuName() != tmpSlotInfo.szUnitName)
                            {
                                UpdateOwnCpu(ref tmpSlotInfo);
                            }
                        }

                        m_IOAssignmentSlotData.SetParameterData((int)uiBaseNo, (int)uiCpuSlotNo, tmpSlotInfo);
                    }
                }

                // If no recorded slot matched or could be read, the slot stored at base 0, slot 0
                // is marked as own. Its own CPU number is left unchanged.
                if (false == bOwnCpuset)
                {
                    ST_PARAM_SLOTINFO tmpSlotInfo = new ST_PARAM_SLOTINFO();
                    if (m_IOAssignmentSlotData.GetParameterData(0, 0, ref tmpSlotInfo))
                    {
                        tmpSlotInfo.bOwnCpu = true;
                        m_IOAssignmentSlotData.SetParameterData(0, 0, tmpSlotInfo);
                        bOwnCpuset = true;
                    }
                }
            }

            // The count is the number of CPUs found, including the base CPU. One base CPU plus two
            // extra CPUs gives 3.
            m_IOAssignmentSlotData.SetMultiCpuCount(uiCpuNo);

            return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_OK;
        }

        /// <summary>
        /// Opens a temporary connection on the first free network number, starting at station 50
        /// and network 50. It reads system information block 513 and returns the slot number
        /// indexed by the top four bits of its first word. Any failure returns 0.
        /// </summary>
        private int GetConctCpuSlotNo()
        {
            bool bPassFlag = true;
            int iCount = 0;
            //D NAVI ID　数値制限
            int iStationNo = 50;
            int iNetWorkNo = 50;

            IDNaviServerLiteProxy IDNaviServerLiteProxy = null;
            IDNaviLiteProxy IDNaviLiteProxy = null;
            ICommunicationServiceProxy IcommunicationServiceProxy = null;

            using (PlatformProviderProxy prxProxy = new PlatformProviderProxy())
            {
                IcommunicationServiceProxy = prxProxy.GetCommunicationService();
            }
            IDNaviServerLiteProxy = IcommunicationServiceProxy.GetDNaviServer();

            // The network number rises by one for each existing connection. If 50 and 51 exist,
            // the new connection uses 52.
            while (bPassFlag)
            {
                bPassFlag = IcommunicationServiceProxy.IsExistDNavi(iStationNo, iNetWorkNo + iCount);
                if (true == bPassFlag)
                {
                    iCount++;
                }
            }
            IDNaviLiteProxy = IcommunicationServiceProxy.CreateDNavi(iStationNo, iNetWorkNo + iCount);

            if ((null == IDNaviLiteProxy) || (null == IDNaviServerLiteProxy))
            {
                return 0;
            }

            //PC高速操作
            IDNavi_PcHighSpeedOperationLiteProxy pcHighSpeedOperation = null;
            pcHighSpeedOperation = IDNaviLiteProxy.GetDNavi_PcHighSpeedOperationProxy();

            //Cpu number
            int iSize = 0;
            int iResult = 0;
            ushort[] torData = null;
            //システムインフォメーション
            iResult = pcHighSpeedOperation.GetSystemInformationData(513, ref iSize, ref torData);

            // The first call only reports the size in bytes. The second call fills an array of
            // iSize / 2 ushort words, so 8 bytes give 4 words.
            if (0 == iResult)
            {
                torData = new ushort[iSize / 0x02];
                iResult = pcHighSpeedOperation.GetSystemInformationData(513, ref iSize, ref torData);
            }

            // The high-speed operation is released and the temporary connection is deleted before
            // the result is checked.
            pcHighSpeedOperation.ReleasePCHighSpeedOperation();
            IcommunicationServiceProxy.DeleteDNavi(iStationNo, iNetWorkNo + iCount);

            //CPU番号
            if ((0 != iResult) || (null == torData) || (0 == torData.Length))
            {
                return 0;
            }
            // The top four bits of word 0 select the word holding the slot number. For example,
            // 0x2005 >> 12 is 2, so torData[2] is returned. An index beyond the array gives 0.
            int iCpuNo = torData[0] >> 0x0C;
            if (iCpuNo >= torData.Length)
            {
                return 0;
            }
            int iCpuSlotNo = torData[iCpuNo];

            return iCpuSlotNo;
        }

        /// <summary>
        /// Replaces the name, kinds, series, codes and occupation counts with those of the CPU open
        /// in the editor. Slot number, base, XY number, CPU number and the own flag are left as
        /// they are.
        /// </summary>
        public void UpdateOwnCpu(ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            ST_UNIT_NAME stUnitName = new ST_UNIT_NAME();

            m_IOAssignmentEditor.GetUnitInfoFromProfile(m_IOAssignmentEditor.GetOpenCpuName(), ref stUnitName);

            stSlotInfo.szUnitName = m_IOAssignmentEditor.GetOpenCpuName();
            stSlotInfo.dwUnitKindDetail = stUnitName.uiDetailKind;
            stSlotInfo.dwUnitKind = stUnitName.uiUnitKind;
            stSlotInfo.dwUnitPCSeries = stUnitName.uiPCSeries;
            stSlotInfo.dwUnitCode = stUnitName.uiCode;
            stSlotInfo.dwExUnitCode = stUnitName.uiExCode;
            stSlotInfo.dwOccupationSlotNum = stUnitName.uiOccupationSlotNum;
            stSlotInfo.dwOccupationUnitNum = stUnitName.uiOccupationUnitNum;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// プロファイルのユニット情報を取得する
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        /// <param name="lpProfileUnitInfo">プロファイルから取得した情報格納先</param>
        /// <returns>int エラーコード</returns>
        //---------------------------------------------------------------------
        public int GetProfileUnitInfo(ref SystemParameterDialogImpl systemParameterDialogImpl, string szUnitName, ref ST_PARAM_PROFILE_UNIT_INFO lpProfileUnitInfo)
        {
            // This and GetProfileUnitInfoByCode pass their arguments straight to the native
            // methods and return the native error code unchanged.
            return NativeMethods.GetProfileUnitInfo(ref systemParameterDialogImpl, szUnitName, ref lpProfileUnitInfo);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// プロファイルのユニット情報を取得する
        /// </summary>
        /// <param name="szCode">ユニットコード</param>
        /// <param name="lpProfileUnitInfo">プロファイルから取得した情報格納先</param>
        /// <returns>int エラーコード</returns>
        //---------------------------------------------------------------------
        public int GetProfileUnitInfoByCode(string szCode, ref ST_PARAM_PROFILE_UNIT_INFO lpProfileUnitInfo)
        {
            return NativeMethods.GetProfileUnitInfoByCode(szCode, ref lpProfileUnitInfo);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// インテリジェントユニットパラメータを更新します
        /// </summary>
        /// <param name="bEntity">生Entity初期化を行うか</param>
        /// <param name="bIsCalledByCancel">キャンセル時の呼び出しか</param>
        /// <returns>int エラーコード</returns>
        //---------------------------------------------------------------------
        public int UpdateIntelliUnitData(bool bEntity, bool bIsCalledByCancel, SortedDictionary<int, SortedDictionary<ulong, ST_PARAM_SLOTINFO>> parameterElements, SortedDictionary<int, ulong> slotNoElementIdMap)
        {
            // Packs the current slots (except the CPU slot 0) and all bases into the generator's
            // intermediate lists and hands them to the native intelligent-unit update. When
            // bEntity is true, the data is first reloaded from the entity, which discards unsaved
            // grid edits.
            CGCParam_IntermediateParam_SlotInfoList stCGParam_IntermediateParam_SlotInfoList;
            List<ST_PARAM_SLOTINFO> slotList = new List<ST_PARAM_SLOTINFO>();

            stCGParam_IntermediateParam_SlotInfoList = new CGCParam_IntermediateParam_SlotInfoList();
            
            //生Entity初期化
            if (bEntity)
            {
                //生Entity初期化はチェックアウトした場合
                //データ退避用データにScreenを表示しているインスタンスのパラメータ値を取得する
                if (false == LoadIOAssignmentData())
                {
                    return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_ENTITY_ACCESS_ERROR;
                }
            }

            //初期化同意しない
            m_IOAssignmentSlotData.GetParameterAllData(ref slotList);

            // 元パラメータをジェネレータ中間パラメータ形式に詰め替え
            for (int i = 0; i < slotList.Count; i++)
            {
                // Slot 0 is the base CPU slot and is left out of the intermediate list.
                if (0 != slotList[i].dwSlotNo)
                {
                    stCGParam_IntermediateParam_SlotInfoList.AddSlotInfo(slotList[i]);
                }
            }
            //ジェネレータ中間パラメータ設定値格納構造体の実体を作成
            CGCParam_IntermediateParam_BaseInfoList stCGParam_IntermediateParam_BaseInfoList = new CGCParam_IntermediateParam_BaseInfoList();
            List<ST_PARAM_BASEINFO> baseInfoData = new List<ST_PARAM_BASEINFO>();
            m_IOAssignmentBaseData.GetParameterAllData(ref baseInfoData);
            for (int i = 0; i < baseInfoData.Count; i++)
            {
                stCGParam_IntermediateParam_BaseInfoList.AddBaseInfo(baseInfoData[i]);
            }

            // The value from m_IOAssignmentEmptySlotData is what goes into the native call's count
            // argument. m_stCpuUnitList is passed by reference, so the native update can replace
            // the list this controller holds.
            uint multiCpuCount = 0;
            m_IOAssignmentEmptySlotData.GetParameterData(ref multiCpuCount);
            //接合済みジェネレータへの登録処理。表示中のグリッドの編集後のままの情報で接合済みジェネレータへ登録する。
            if (false == NativeMethods.UpdateIntelliData(stCGParam_IntermediateParam_BaseInfoList, stCGParam_IntermediateParam_SlotInfoList, multiCpuCount, bIsCalledByCancel, parameterElements, slotNoElementIdMap, ref m_stCpuUnitList))
            {
                return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_ENTITY_ACCESS_ERROR;
            }
            
            //生Entity初期化はチェックアウトした場合
            //退避用データから表示中データを再度集めて生Entityへ書き戻す
            if (!bEntity)
            {
                // The start-I/O search runs only when the entity was not reloaded first. A missing
                // action service is reported as an entity access error.
                ServiceProvider sp = new ServiceProvider();
                IStartIOAction iStartAction = null;
                sp.ProvideService(out iStartAction);
                if (null == iStartAction)
                {
                    return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_ENTITY_ACCESS_ERROR;
                }
                iStartAction.Search();
            }
            return (int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_OK;        
        }

        /// <summary>
        /// Builds the same intermediate slot list as UpdateIntelliUnitData, without slot 0, and
        /// lets the native check decide for the current own CPU number.
        /// </summary>
        public bool CheckDeleteUnitParameter()
        {
            CGCParam_IntermediateParam_SlotInfoList stCGParam_IntermediateParam_SlotInfoList;
            List<ST_PARAM_SLOTINFO> slotList = new List<ST_PARAM_SLOTINFO>();

            stCGParam_IntermediateParam_SlotInfoList = new CGCParam_IntermediateParam_SlotInfoList();
            
            //初期化不要
            m_IOAssignmentSlotData.GetParameterAllData(ref slotList);

            // 入参パラメータをジェネレータ中間パラメータ形式に詰め替え
            for (int i = 0; i < slotList.Count; i++)
            {
                if (0 != slotList[i].dwSlotNo)
                {
                    stCGParam_IntermediateParam_SlotInfoList.AddSlotInfo(slotList[i]);
                }
            }

            return NativeMethods.CheckDeleteUnitParameter(m_IOAssignmentSlotData.GetMultiCpuNo(), stCGParam_IntermediateParam_SlotInfoList);
        }

        //---------------------------------------------------------------------
        /// <summary>  
        /// 指定した型名がI/nn両立ユニットのものかを確認します。
        /// </summary>
        /// <param name="szUnitName">ユニット型名称</param>
        /// <returns>I/nn両立ユニットのものである場合は true、でない場合は false を返します。</returns>
        //---------------------------------------------------------------------
        public bool IsIOBothUnit(string szUnitName)
        {
            // This and the IsGeneric* methods below ask the parameter data service bound in
            // Initialize, so they require a successful Initialize.
            return m_iParameterData.IsIOBothUnit(szUnitName);
        }

        //---------------------------------------------------------------------
        /// <summary>  
        /// ユニットコードに対しGU登録ユニットかをどうかの判定を行います。
        /// </summary>
        /// <param name="uiUnitCode">ユニットコード</param>
        /// <returns>GU登録ユニットである場合は true、でない場合は false を返します。</returns>
        //---------------------------------------------------------------------
        public bool IsGenericUnit(uint uiUnitCode)
        {
            return m_iParameterData.IsGenericUnit( uiUnitCode );
        }

        //---------------------------------------------------------------------
        /// <summary>  
        /// ユニット型名称に対しGU登録CPUユニットかをどうかの判定を行います。
        /// </summary>
        /// <param name="uiUnitCode">ユニットコード</param>
        /// <returns>GU登録CPUユニットのものである場合は true、でない場合は false を返します。</returns>
        //---------------------------------------------------------------------
        public bool IsGenericCpuUnit(uint uiUnitCode)
        {
            return m_iParameterData.IsGenericCPUUnit(uiUnitCode);
        }

        //---------------------------------------------------------------------
        /// <summary>  
        /// ユニット型名称に対しGU登録IOユニットかをどうかの判定を行います。
        /// </summary>
        /// <param name="uiUnitCode">ユニットコード</param>
        /// <returns>GU登録IOユニットのものである場合は true、でない場合は false を返します。</returns>
        //---------------------------------------------------------------------
        public bool IsGenericIOUnit(uint uiUnitCode)
        {
            return m_iParameterData.IsGenericIOUnit(uiUnitCode);
        }

        //---------------------------------------------------------------------
        /// <summary>  
        /// ユニット型名称に対しGUInteligentユニットかどうかの判定を行います。
        /// </summary>
        /// <param name="uiUnitCode">ユニットコード</param>
        /// <returns>GUInteligentユニットである場合は true、でない場合は false を返します。</returns>
        //---------------------------------------------------------------------
        public bool IsGenericIntelliUnit(uint uiUnitCode)
        {
            return m_iParameterData.IsGenericIntelliUnit(uiUnitCode);
        }

        public void GetCpuInfoList(ref List<ST_CPUUNIT_INFO> stCpuUnitList)
        {
            // The caller receives a reference to the internal list, not a copy, so later Clear and
            // Add calls in LoadIOAssignmentData or ResetCpuInfo change what the caller sees.
            stCpuUnitList = m_stCpuUnitList;
        }

        //---------------------------------------------------------------------
        // マルチCPU自局設定値更新
        //---------------------------------------------------------------------
        public bool UpdateMultiCpuInfo(uint cpuNo)
        {
            //編集中ならば親ノードをチェックアウトする
            if (!EntityAccessor.OperateElement(0, m_llElementID, "", false))
            {
                return false;
            }

            // Writes the whole slot list and then the given own CPU number, each inside its own
            // checkout and registration. The slot write is registered even if the CPU part fails
            // afterwards.
            List<ST_PARAM_SLOTINFO> slotData = new List<ST_PARAM_SLOTINFO>();

            m_IOAssignmentSlotData.GetParameterAllData(ref slotData);

            // Grid　->　Array
            if (0 != m_EntityAccessor.SetEditingValue_SlotInfoList(NID_IO_SlotInfoList, ref slotData))
            {
                return false;
            }

            //編集中ならば親ノードを登録する
            if (!EntityAccessor.OperateElement(1, m_llElementID, "", false))
            {
                return false;
            }

            //CPU
            //編集中ならば親ノードをチェックアウトする
            if (false == EntityAccessor.OperateElement(0, m_llElementIDForCPU, "CpuOtherSettings", false))
            {
                return false;
            }

            if (0 != m_EntityAccessorForCpu.SetEditingValue_UInteger(NID_MulchC_CpuSelfSetting_No, ref cpuNo))
            {
                return false;
            }

            //編集中ならば親ノードを登録する
            if (!EntityAccessor.OperateElement(1, m_llElementIDForCPU, "CpuOtherSettings", false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// I/O割り当て CheckOut処理
        /// </summary>
        /// <returns>処理結果 成功 or 失敗</returns>
        public bool IOAssignmentCheckOut()
        {
            // These two methods check out or revert only the I/O assignment node. The
            // CpuOtherSettings element is not touched.
            return EntityAccessor.OperateElement((int)NodeOperation.Checkout, m_llElementID, "", false);
        }

        /// <summary>
        /// I/O割り当て CheckOut Cancel処理
        /// </summary>
        /// <returns>処理結果 成功 or 失敗</returns>
        public bool IOAssignmentCheckOutCancel()
        {
            return EntityAccessor.OperateElement((int)NodeOperation.Revert, m_llElementID, "", false);
        }

        /// <summary>
        /// Writes the slot list without any checkout or registration of its own, so committing the
        /// change is left to the caller, for example around IOAssignmentCheckOut.
        /// </summary>
        public bool RegistSlotInfoList()
        {
            List<ST_PARAM_SLOTINFO> slotData = new List<ST_PARAM_SLOTINFO>();

            m_IOAssignmentSlotData.GetParameterAllData(ref slotData);

            // Grid　->　Array
            if (0 != m_EntityAccessor.SetEditingValue_SlotInfoList(NID_IO_SlotInfoList, ref slotData))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the CPU list from the current slot data, taking the XY numbers as they stand
        /// now. This differs from LoadIOAssignmentData, which records the values read from storage.
        /// </summary>
        public void ResetCpuInfo()
        {
            m_stCpuUnitList.Clear();
            List<ST_PARAM_SLOTINFO> slotData = new List<ST_PARAM_SLOTINFO>();
            m_IOAssignmentSlotData.GetParameterAllData(ref slotData);
            //For CPU
            foreach (ST_PARAM_SLOTINFO slotInfo in slotData)
            {
                //CPUの場合、CPU No設定
                if (9 == slotInfo.dwUnitKind)//CPU
                {
                    ST_CPUUNIT_INFO cpuUnitInfo = new ST_CPUUNIT_INFO();
                    cpuUnitInfo.dwCpuNo = slotInfo.dwCpuNo;
                    cpuUnitInfo.dwBeforeXYNo = slotInfo.dwXYNo;
                    m_stCpuUnitList.Add(cpuUnitInfo);
                }
            }
        }

        public bool GetErrCpuOperationMode(uint uiSlotNo, ref uint uiValue)
        {
            // uiSlotNo is added directly to the Slot01 ID, so 0 reads slot 1's value at 3902 and 2
            // reads 3904. Callers holding a 1-based slot number must subtract 1.
            if (0 != m_EntityAccessorForCpu.GetEditingValue_UInteger(NID_IOAlloc_ErrCPUOperationMode_Slot01 + uiSlotNo, ref uiValue))
            {
                return false;
            }
            return true;
        }


        public bool CanSetMultiCpuSettings()
        {
            // Patterns 1 and 2 always allow the setting. Otherwise the answer comes from the
            // multi-CPU accessor created in LoadIOAssignmentData, which must therefore have run.
            if ( 1 == m_iSIPattern || 2 == m_iSIPattern)
            {
                return true;
            }
            else if (m_EntityAccessorForMulti.IsNodeValidity(NID.MCpu))
            {
                return true;
            }
            return false;
        }
        

        /// <summary>
        /// Set only by Initialize_RedundantGroup. It keeps the default false when that method is
        /// skipped for pattern 1, which turns every redundant-group method into a no-op or false.
        /// </summary>
        public bool RedundantGroupSettingEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// Hardware info used to decide which units may join a redundant group. It is connected in
        /// Initialize_RedundantGroup.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.HWInfoAccessor m_HWInfo = new Mileria.GXW3.WorkWindow.Parameter.Common.HWInfoAccessor();
        /// <summary>
        /// Its dwMaxBaseNo limits the bases allowed for group setting. It is filled only when
        /// redundant groups are enabled.
        /// </summary>
        private ST_PARAM_WNDINFO_REDUNDANTGROUPSETTING_ITEM m_WndInfo;

        private bool Initialize_RedundantGroup(IOAssignmentRedundantGroupData pIOAssignmentRedundantGroupData)
        {
            m_IOAssignmentRedundantGroupData = pIOAssignmentRedundantGroupData;

            m_HWInfo.ConnectHWInfo();

            m_EntityAccessor = new EntityAccessor();
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // The window info is fetched only when the redundant-group node is valid. A disabled
            // feature still counts as a successful initialization.
            RedundantGroupSettingEnabled = m_EntityAccessor.IsNodeValidity(NID.IO_RedundantGroupInfoList);
            if (!RedundantGroupSettingEnabled)
            {
                return true;
            }

            return m_iParameterData.GetWndInfo_RedundantGroupSetting(out m_WndInfo);
        }

        /// <summary>
        /// Does nothing when redundant groups are disabled, so the group data object is never
        /// touched in that case.
        /// </summary>
        public void ClearIOAssignmentData_RedundantGroup()
        {
            if (!RedundantGroupSettingEnabled)
            {
                return;
            }

            m_IOAssignmentRedundantGroupData.Clear();
        }

        public void SyncIOAssignmentData_RedundantGroup()
        {
            // The groupable slots are keyed by XY number. If two groupable slots share an XY
            // number, nothing is synced at all.
            SortedDictionary<uint, ST_PARAM_SLOTINFO> groupingSlotInfoList;
            if (!GetGroupingUnitList(out groupingSlotInfoList))
            {
                return;
            }

            foreach (var slotInfo in groupingSlotInfoList.Values)
            {
                // Each groupable slot is registered in turn, and the first rejection ends the
                // loop. DeleteData still runs afterwards with the full list.
                if (!m_IOAssignmentRedundantGroupData.SetParameterData(slotInfo))
                {
                    break;
                }
            }

            m_IOAssignmentRedundantGroupData.DeleteData(groupingSlotInfoList);
        }

        private bool GetGroupingUnitList(out SortedDictionary<uint, ST_PARAM_SLOTINFO> groupingSlotInfoList)
        {
            // Returns false on the first duplicate XY number. The dictionary then holds only the
            // entries added before it.
            groupingSlotInfoList = new SortedDictionary<uint, ST_PARAM_SLOTINFO>();

            List<ST_PARAM_SLOTINFO> slotInfoList = new List<ST_PARAM_SLOTINFO>();
            m_IOAssignmentSlotData.GetParameterAllData(ref slotInfoList);
            foreach (var slotInfo in slotInfoList)
            {
                if (CanSetGroupSetting(slotInfo))
                {
                    if (groupingSlotInfoList.ContainsKey(slotInfo.dwXYNo))
                    {
                        return false;
                    }

                    groupingSlotInfoList.Add(slotInfo.dwXYNo, slotInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// The order of steps matters: clear, then sync with the slots already loaded, then apply
        /// the stored list. Without the sync, stored group values would be applied to an empty
        /// group set.
        /// </summary>
        private bool LoadIOAssignmentData_RedundantGroup()
        {
            if (!RedundantGroupSettingEnabled)
            {
                return true;
            }

            List<uint> data;
            if (m_EntityAccessor.GetEditingValue_UIntegerList(NID.IO_RedundantGroupInfoList, out data) != 0)
            {
                return false;
            }

            // A missing list counts as a failure, which makes LoadIOAssignmentData return false.
            if (data == null)
            {
                return false;
            }

            ClearIOAssignmentData_RedundantGroup();

            SyncIOAssignmentData_RedundantGroup();

            return m_IOAssignmentRedundantGroupData.SetParameterAllData(data);
        }

        /// <summary>
        /// Checks out the I/O node, writes the redundant groups, then registers on success or
        /// reverts on failure. The finally block runs on every path out of the try.
        /// </summary>
        public bool RegistIOAssignmentData_AfterUpdateUnitData()
        {
            if (!EntityAccessor.OperateElement((uint)NodeOperation.Checkout, m_llElementID, "", false))
            {
                return false;
            }

            bool result = false;
            // Revert is the default, so an early return or an exception inside the try undoes the
            // checkout. Only a completed write switches the operation to Checkin.
            NodeOperation operation = NodeOperation.Revert;
            try
            {
                if (!RegistIOAssignmentData_RedundantGroup())
                {
                    return false;
                }

                operation = NodeOperation.Checkin;
            }
            finally
            {
                result = EntityAccessor.OperateElement((uint)operation, m_llElementID, "", false);
            }

            // Success needs both the write and the registration. A successful revert still returns
            // false.
            return operation == NodeOperation.Checkin && result;
        }

        /// <summary>
        /// Writes through m_EntityAccessor with no checkout of its own.
        /// RegistIOAssignmentData_AfterUpdateUnitData is the caller that supplies one.
        /// </summary>
        public bool RegistIOAssignmentData_RedundantGroup()
        {
            if (!RedundantGroupSettingEnabled)
            {
                return true;
            }

            List<uint> data = m_IOAssignmentRedundantGroupData.GetParameterAllData().ToList();

            if (data == null)
            {
                return false;
            }

            if (m_EntityAccessor.SetEditingValue_UIntegerList(NID.IO_RedundantGroupInfoList, ref data) != 0)
            {
                return false;
            }

            return true;
        }

        public void RestoreDefaultValue_RedundantGroup(uint xyNo, out EdittingData edittingData)
        {
            // edittingData stays null when groups are disabled, when the XY number cannot be
            // edited, or when it already holds its default value.
            edittingData = null;

            if (!RedundantGroupSettingEnabled)
            {
                return;
            }

            if (!CanEditGroupSetting(xyNo))
            {
                return;
            }

            if (m_IOAssignmentRedundantGroupData.IsDefaultValue(xyNo))
            {
                return;
            }

            m_IOAssignmentRedundantGroupData.RestoreDefaultValue(xyNo, out edittingData);
        }

        public bool CanEditGroupSetting(uint xyNo)
        {
            if (!RedundantGroupSettingEnabled)
            {
                return false;
            }

            // The checker returns 0 when editing is allowed, and any other code means it is not.
            return IOAssignmentChecker.CanEditGroupSetting(xyNo, m_IOAssignmentRedundantGroupData) == 0;
        }

        public bool CanSetGroupSetting(ST_PARAM_SLOTINFO slotInfo)
        {
            if (!RedundantGroupSettingEnabled)
            {
                return false;
            }

            // Both tests must pass. With a dwMaxBaseNo of 3, units on bases 0 to 3 qualify and a
            // unit on base 4 does not.
            return m_HWInfo.CanSetIORedundantGroupSetting(slotInfo.szUnitName)
                && m_WndInfo.dwMaxBaseNo >= slotInfo.dwBaseNo;
        }
    }
}
