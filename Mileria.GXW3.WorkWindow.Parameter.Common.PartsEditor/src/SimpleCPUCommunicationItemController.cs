/*
 * Keeps the rows of a communication-target settings table as a list and moves their values between
 * the element's stored entity data and the editor. Initialize creates the accessors, resets every
 * field and connects the checker; BuildItemInfoArray must run next, because it picks the type code
 * from the module name, loads the window info and device maps, reads the host, standby and
 * control-unit addresses with fallback defaults, and creates one row per registration slot. The
 * Update methods take values from editor events into fields, and several of them read the radix of
 * row 0, so the rows must already exist. CheckAllEditValue opens the element and writes those
 * fields back. It then gathers each row's data through RegistNodeEdittingValue, runs the checker,
 * releases the element, and maps the check results back onto rows through ChangeErrorStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Project.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    // Item(SimpleCPUモジュール通信先設定行）を管理するクラス。
    // SimpleCPU固有の実装のためクラスを分けた。MagicEpをコピーして使用。
    class SimpleCPUCommunicationItemController : List<SimpleCPUCommunicationItemInfo>
    {
        // エントリアクセサ
        ulong m_llElementID;
        /// <summary>
        /// Passed together with the element ID whenever the entity is connected, opened or checked,
        /// so the two always name the same target.
        /// </summary>
        string m_szChildElementName;
        EntityAccessor m_EntityAccessor;

        // チェッカアクセサ
        CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// Filled by BuildItemInfoArray and handed to every row; supplies the node ID used for
        /// reading, saving and error matching, the row count and the wait-time range.
        /// </summary>
        ST_PARAM_WNDINFO_SIMPLECPUCOMM m_stWndInfo;

        // Logic CPU情報
        ushort m_wAssignMethod;
        /// <summary>
        /// Read together with the row settings in BuildItemInfoArray, changed only through
        /// CheckAndSetCommStartWaitTime, and saved with the rows in RegistNodeEdittingValue;
        /// IsDefaultValue treats 0 as the default.
        /// </summary>
        uint m_dwCommStartWaitTime;
        /// <summary>
        /// Set only when a new wait time differs from the current one and cleared by
        /// ApplyEditValue; IsModified reports it.
        /// </summary>
        bool m_bCommStartWaitTimeModified;
        /// <summary>
        /// Host address, either read from the entity or taken from a fallback default;
        /// UpdateOwnNodeIpAddress replaces it and pushes it to every row, and CheckAllEditValue
        /// writes it back.
        /// </summary>
        uint m_dwHostIPAddress;
        /// <summary>
        /// Standby address, loaded and written only when IsNoRedundantSetting returns false.
        /// </summary>
        uint m_dwIPAddressSystemB;
        /// <summary>
        /// When false, neither this flag nor the control-unit address is written back by
        /// CheckAllEditValue.
        /// </summary>
        bool m_bControlUnitIPAddressSetting;
        /// <summary>
        /// Read only when the flag above was true at load time; otherwise it keeps the 0 set by
        /// Initialize until an update event changes it.
        /// </summary>
        uint m_dwControlUnitIPAddress;
        /// <summary>
        /// 0, 1 or 2, chosen from the module name in BuildItemInfoArray; type 1 alone loads and
        /// saves the connection-setting list and uses port-dependent default addresses.
        /// </summary>
        uint m_dwSimpleCPUType;
        /// <summary>
        /// All ones when the unit is not mounted in the system; otherwise the IO number of the unit
        /// or, for port 2, of the first unit-info element under its parent.
        /// </summary>
        uint m_dwIONo;
        /// <summary>
        /// Port number from the unit info; with type 1, a port other than 1 or 2 leaves no default
        /// address, so an empty address causes a failure or is ignored.
        /// </summary>
        uint m_dwPortNo;

        /// <summary>
        /// Result of the hardware support query in Initialize; when 1, another set of default host
        /// addresses is used and the IO and port numbers are read again before row data is built or
        /// errors are mapped.
        /// </summary>
        int m_iPattern;
        /// <summary>
        /// Used only when the type code is 1; UpdateConnectionSetting replaces its entries as a
        /// whole.
        /// </summary>
        List<ST_PARAM_CONNECTION_SETTING> m_ConnectionSettingList;

        // 初回接続設定
        bool m_bFirstCommSettingModified;
        /// <summary>
        /// Read together with the row settings; IsDefaultValue takes its default to be true for
        /// some CPU and type combinations and false for the rest.
        /// </summary>
        bool m_bFirstCommSetting; 

        // イベント転送クラス
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// The three device maps and the port range map start empty and are replaced by the out
        /// parameters in BuildItemInfoArray; every row gets a reference to the same dictionary
        /// objects.
        /// </summary>
        private Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST> m_stDigitDevInfoMap = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST>();
        private Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST> m_stTopShiftDevInfoMap = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST>();
        private Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST> m_stBlockAddressDevInfoMap = new Dictionary<uint, ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST>();
        private Dictionary<uint, List<Tuple<uint, uint>>> m_CommTargetPortRange = new Dictionary<uint, List<Tuple<uint, uint>>>();

        // コンストラクタ
        public SimpleCPUCommunicationItemController(EventTransfer EventTransferInstance)
        {
            // Used by ChangeErrorItems to raise the error event for this element.
            m_EventTransferInstance = EventTransferInstance;
        }

        // 初期化
        public bool Initialize(ulong llElementID, string szChildElementName, ushort wCategoryID)
        {
            // entry/parameterDataアクセサ初期化
            m_llElementID = llElementID;
            // Only the accessor objects are created here; the entity itself is connected later in
            // BuildItemInfoArray.
            m_szChildElementName = szChildElementName;
            m_EntityAccessor = new EntityAccessor();
            m_CheckerAccessor = new CheckerAccessor();

            // MagicEpの未実装部分、Logic固有データ初期化
            m_stWndInfo = new ST_PARAM_WNDINFO_SIMPLECPUCOMM();
            // Cleared so that the description and other window values have defined contents even
            // before BuildItemInfoArray loads them.
            m_stWndInfo.Clear();

            IHWInfoProvider HWInfoProvider;
            // Obtains the hardware info provider from the service provider; the query result with
            // arguments 1 and 11400 is kept as the pattern that later selects default addresses.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out HWInfoProvider);
            m_iPattern = HWInfoProvider.GetSupportInfo(1, 11400);
            // Starts at 1; rows built later are not given this value by BuildItemInfoArray, only
            // by the AssignMethod setter.
            m_wAssignMethod = 1;
            m_dwCommStartWaitTime = 0;
            m_bCommStartWaitTimeModified = false;
            m_dwIPAddressSystemB = 0;
            m_bControlUnitIPAddressSetting = false;
            m_dwControlUnitIPAddress = 0;
            m_dwSimpleCPUType = 0;
            m_dwIONo = 0;
            m_dwPortNo = 0;
            m_bFirstCommSettingModified = false;
            m_bFirstCommSetting = false;
            // Starts empty so that an element that is not type 1 keeps an empty list through
            // loading and saving.
            m_ConnectionSettingList = new List<ST_PARAM_CONNECTION_SETTING>();

            // Every field has already been reset, so a failed checker connection still leaves the
            // object in its initial state; false tells the caller not to continue.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 0 for an EthernetPort module, 2 for RM2EthernetPort, 1 for the other accepted module
        /// names.
        /// </summary>
        public UInt32 SimCPUType
        {
            get
            {
                return m_dwSimpleCPUType;
            }
        }
        //------------------------------------------------------
        public UInt32 IONo
        {
            get
            {
                return m_dwIONo;
            }
        }
        //------------------------------------------------------
        public string CommStartWaitTimeDescription
        {
            get
            {
                // Comes from the window info, so it holds cleared text until BuildItemInfoArray
                // has run.
                return m_stWndInfo.szCommStartWaitTimeDescription;
            }
        }
        public uint CommStartWaitTimeValue
        {
            get
            {
                return m_dwCommStartWaitTime;
            }
        }

        public UInt16 AssignMethod
        {
            get
            {
                return m_wAssignMethod;
            }
            set
            {
                // Stored first and then copied into every row that exists now, so the controller
                // and its rows agree.
                m_wAssignMethod = value;

                // データ全行に伝播
                foreach (SimpleCPUCommunicationItemInfo Item in this)
                {
                    Item.AssignMethod = value;
                }
            }
        }
        public int Pattern
        {
            get
            {
                return m_iPattern;
            }
        }

        public bool FirstCommSettingValue
        {
            get
            {
                return m_bFirstCommSetting;
            }
            set
            {
                // Unlike UpdateFirstCommSetting, this setter leaves the modified flag alone, so
                // IsModified does not report a change made through it.
                m_bFirstCommSetting = value;
            }
        }
        // パラメータ情報、エントリ情報の取得
        public bool BuildItemInfoArray()
        {
            // エントリ接続
            if (!m_EntityAccessor.ConnectEntity(
                                        m_llElementID,
                                        m_szChildElementName))
            {
                // Nothing has been changed yet, so the object keeps its previous rows when the
                // entity cannot be connected.
                return false;
            }
            string strName = string.Empty;
            string strKind = string.Empty;
            // Only the name is used afterwards; it selects both the type code and the window data
            // to load.
            if (!EntityAccessor.GetModuleKindStr(this.m_llElementID, ref strName, ref strKind))
            {
                return false;
            }
            // Read before the type is chosen because the port number picks the default addresses
            // below.
            if (!GetIONoPortNoFromEntity(ref m_dwIONo, ref m_dwPortNo))
            {
                return false;
            }
            // Any module name not listed ends the build with false, before any parameter data is
            // read.
            if (strName == "EthernetPort")
            {
                m_dwSimpleCPUType = 0;
            }
            else if (strName == "RM2EthernetPort")
            {
                m_dwSimpleCPUType = 2;
            }
            else if (strName == "RJ71EN71" || strName == "EthernetBasic" || strName == "EthernetIP" || strName == "ENCPUEther")
            {
                m_dwSimpleCPUType = 1;
            }
            else
            {
                // simpleCPUではない
                return false;
            }

            // DataAccessor接続
            ParameterDataAccessor Accessor = new ParameterDataAccessor();
            // A local accessor used only for this build; each of the five loads below overwrites
            // its field through an out parameter, so a failure part way leaves the earlier fields
            // already replaced.
            if (!Accessor.ConnectParameterData(
                                        m_llElementID))
            {
                return false;
            }
            
            // ---ウインドウ情報の取得 ---
            if (!Accessor.GetWndInfo_SimpleCPUCommunication(
                                        strName,
                                        out m_stWndInfo))
            {
                return false;
            }
            // The map is keyed by an unsigned number and is shared with each row as loaded.
            if (!Accessor.GetSimpleCPUDigitDevInfoList(
                strName,
                out m_stDigitDevInfoMap))
            {
                return false;
            }
            if (!Accessor.GetSimpleCPUTopShiftDevInfoList(
                strName,
                out m_stTopShiftDevInfoMap))
            {
                return false;
            }
            if (!Accessor.GetSimpleCPUBlockAddressDevInfoList(
                strName,
                out m_stBlockAddressDevInfoMap))
            {
                return false;
            }
            if (!Accessor.GetSimpleCPUPortNoRangeList(
                strName,
                out m_CommTargetPortRange))
            {
                return false;
            }
            // ---行データの取得 ---
            Clear();


            // A nonzero return code from the read is a failure, while a value of 0 means that no
            // address is stored.
            UInt32 uLocalIPAddress = 0;
            if (m_EntityAccessor.GetEditingValue_UInteger(NID.ENET_OwnNode_IpAddress, ref uLocalIPAddress) != 0)
            {
                return false;
            }
            if (uLocalIPAddress == 0)
            {
                if (m_iPattern == 1)
                {
                    switch (m_dwSimpleCPUType)
                    {
                        case 1:
                            // The default text is converted with BaseNumber.Hex, the same call
                            // used for the defaults in UpdateOwnNodeIpAddress.
                            uLocalIPAddress = IPAddress.ToValue("192 . 168 . 3 . 251", BaseNumber.Hex);
                            break;
                        default:
                            uLocalIPAddress = IPAddress.ToValue("192 . 168 . 3 . 250", BaseNumber.Hex);
                            break;
                    }
                }
                else if(m_dwSimpleCPUType == 1)
                {
                    switch (m_dwPortNo)
                    {
                        case 1:
                            uLocalIPAddress = IPAddress.ToValue("192 . 168 . 3 . 40", BaseNumber.Hex);
                            break;
                        case 2:
                            uLocalIPAddress = IPAddress.ToValue("192 . 168 . 4 . 40", BaseNumber.Hex);
                            break;
                        default:
                            return false;
                    }
                }
                else
                {
                    uLocalIPAddress = IPAddress.ToValue("192 . 168 . 3 . 39", BaseNumber.Hex);
                }
            }
            // Kept in the field as well as handed to each row, so CheckAllEditValue can write the
            // same value back.
            m_dwHostIPAddress = uLocalIPAddress;
            // Standby and control-unit values are loaded only for a redundant-mode unit that the
            // hardware info does not mark as having no redundant setting, and are written back
            // only under the same condition.
            if (!IsNoRedundantSetting())
            {
                UInt32 uSystemBIPAddress = 0;
                if (m_EntityAccessor.GetEditingValue_UInteger(NID.ENET_SystemB_IpAddress, ref uSystemBIPAddress) != 0)
                {
                    return false;
                }
                if (uSystemBIPAddress == 0)
                {
                    if (m_dwSimpleCPUType == 1)
                    {
                        switch (m_dwPortNo)
                        {
                            case 1:
                                uSystemBIPAddress = IPAddress.ToValue("192 . 168 . 3 . 42", BaseNumber.Hex);
                                break;
                            case 2:
                                uSystemBIPAddress = IPAddress.ToValue("192 . 168 . 4 . 42", BaseNumber.Hex);
                                break;
                            default:
                                return false;
                        }
                    }
                    else
                    {
                        uSystemBIPAddress = IPAddress.ToValue("192 . 168 . 3 . 41", BaseNumber.Hex);
                    }
                }
                m_dwIPAddressSystemB = uSystemBIPAddress;
                Boolean bControlUnitIPAddressSettingEnable = false;
                // The control-unit address is read only when this flag is set; otherwise the field
                // keeps its earlier value.
                if (m_EntityAccessor.GetEditingValue_Boolean(NID.ENET_ControlUnit_IpAddress_Setting, ref bControlUnitIPAddressSettingEnable) != 0)
                {
                    return false;
                }
                m_bControlUnitIPAddressSetting = bControlUnitIPAddressSettingEnable;

                if (bControlUnitIPAddressSettingEnable)
                {
                    UInt32 uControlUnitIPAddress = 0;
                    if (m_EntityAccessor.GetEditingValue_UInteger(NID.ENET_ControlUnit_IpAddress, ref uControlUnitIPAddress) != 0)
                    {
                        return false;
                    }
                    m_dwControlUnitIPAddress = uControlUnitIPAddress;
                }
            }

            // --- ネットワーク構成情報設定
            if (m_dwSimpleCPUType == 1 /* PATTERN_CPU_ETHERNET */)
            {
                // Fills the list in place by reference; only type 1 reads it, matching the save
                // path.
                if (m_EntityAccessor.GetEditingValue_ConnectionSetting(NID.ENET_ConnectionSetting, ref m_ConnectionSettingList) != 0)
                {
                    return false;
                }
            }

            List<ST_PARAM_SIM_CPU_COMM_SETTING> stSettingList = new List<ST_PARAM_SIM_CPU_COMM_SETTING>();
            // One call returns the stored rows of this node together with the wait time and the
            // first-connection flag, all written straight into the fields.
            if (m_EntityAccessor.GetEditingValue_SimpleCPUCommunication(
                                        m_stWndInfo.dwNodeID,
                                        ref stSettingList,
                                        ref m_dwCommStartWaitTime,
                                        ref m_bFirstCommSetting) != 0)
            {
                return false;
            }
            // Empties the list so that only the rows created below remain, even when this method
            // runs again.
            Clear();

            // 行の作成
            ST_PARAM_SIM_CPU_COMM_SETTING stSetting = null;
            // Cursor into the stored list: stored entries carry 1-based setting numbers and must
            // come in ascending order for each one to land on its row. With entries numbered 2 and
            // 5, row 1 takes the first, row 4 takes the second, and the other rows get null.
            uint uiCount = 0;

            for (uint i = 0; i < m_stWndInfo.dwRegistMaxCount; i++)
            {
                SimpleCPUCommunicationItemInfo NewItem = new SimpleCPUCommunicationItemInfo();

                // Every row refers to the same window info and maps rather than to its own copy.
                NewItem.WndInfo = m_stWndInfo;
                NewItem.DigitDevInfoMap = m_stDigitDevInfoMap;
                NewItem.TopShiftDevInfoMap = m_stTopShiftDevInfoMap;
                NewItem.BlockAddressDevInfoMap = m_stBlockAddressDevInfoMap;
                NewItem.CommTargetPortRange = m_CommTargetPortRange;
                NewItem.DataIndex = i;
                NewItem.SetHostIPAddress(uLocalIPAddress);

                stSetting = null;

                // The count test keeps the cursor inside the list once every stored entry has been
                // used.
                if (stSettingList.Count > uiCount)
                {
                    if (i == (stSettingList[(int)uiCount].dwSettingNo - 1))
                    {
                        stSetting = stSettingList[(int)uiCount];
                        uiCount++;
                    }
                }

                // A row with no matching stored entry gets null, and its index is passed again as
                // the row number.
                NewItem.InitializeItem(stSetting, (UInt32)i);

                Add(NewItem);
            }
            // On success the list holds exactly dwRegistMaxCount rows, indexed from 0 by
            // DataIndex.
            return true;
        }


        /// <summary>
        /// IOとポート番号を取得
        /// </summary>
        /// <param name="dwIOLAddress">IOのアドレス</param>
        /// <param name="dwPortNo">ポート番号</param>
        private bool GetIONoPortNoFromEntity(ref uint dwIOLAddress, ref uint dwPortNo)
        {
            // The provider is disposed when the block ends, including on the early returns.
            using (EntityProvider Provider = new EntityProvider())
            {
                IElement Element = Provider.FindElement(m_llElementID);
                // When the element is missing or lacks the unit-info interface, both ref arguments
                // are left unchanged and false is returned.
                if (null == Element)
                    return false;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo IParameterMELSECNETUnitInfo = Element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                if (null == IParameterMELSECNETUnitInfo)
                    return false;
                // The port is always written, even though the IO number depends on the mounting
                // check that follows.
                dwPortNo = IParameterMELSECNETUnitInfo.GetPortNo();
                // リモートモジュール対応
                if (!IParameterMELSECNETUnitInfo.GetSystemMounting())
                {
                    // Not mounted in the system: the IO number becomes all ones and the port
                    // number stays as read.
                    dwIOLAddress = 0xFFFFFFFF;
                }
                else
                {
                    // Port 2 takes its IO number from the first unit-info element under the
                    // parent, so the parent must have at least one; any other port uses the
                    // element's own IO number.
                    if (dwPortNo == 2)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo Upper_Elem =
                            Element.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo)[0] as
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                        if (null == Upper_Elem)
                            return false;
                        dwIOLAddress = Upper_Elem.GetIONo();
                    }
                    else
                    {
                        dwIOLAddress = IParameterMELSECNETUnitInfo.GetIONo();
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 冗長系無しの設定を返す
        /// </summary>
        /// <returns></returns>
        private bool IsNoRedundantSetting()
        {
            using (EntityProvider Provider = new EntityProvider())
            {
                // A missing element or one lacking the interface counts as having no redundant
                // setting, so the standby and control-unit values are skipped.
                IElement Element = Provider.FindElement(m_llElementID);
                if (null == Element)
                    return true;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo IParameterMELSECNETUnitInfo = Element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                if (null == IParameterMELSECNETUnitInfo)
                    return true;
                // そもそも冗長系Enetでなければ、冗長系無しの設定はおきない
                String unitName = IParameterMELSECNETUnitInfo.GetUnitName();
                // Name and kind are needed only by the hardware query at the end.
                String unitKind = IParameterMELSECNETUnitInfo.GetModuleKindStr();

                var cpuInfo = IParameterMELSECNETUnitInfo.GetOpenCpuInfo();
                // Any execution mode other than redundant returns true without asking the hardware
                // info.
                if (ST_PARAM_CPU_INFO.ExecMode.Redundant != cpuInfo.iExecMode)
                    return true;
                IHWInfoProvider HWInfoProvider;
                new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out HWInfoProvider);
                // For redundant mode the hardware info decides from the CPU type, cut down to 16
                // bits, together with the unit name and kind.
                return HWInfoProvider.IsNoRedundantSetting((UInt16)cpuInfo.iCpuType, unitName, unitKind);
            }
        }

        /// <summary>
        /// パラメータがデフォルト値か検査
        /// </summary>
        /// <returns>0：デフォルト値から変更なし、1：設定ありの変更あり、2：エラー変更あり</returns>
        public UInt16 CheckDataStatus()
        {
            // Rows are scanned in order: a non-default row sets one flag, and the first row in
            // error stops the scan. If row 0 is non-default and row 3 has an error, the result is
            // 2; unlike IsDefaultValue, the wait time and first-connection flag are not
            // considered.
            Boolean NonDefaultFlag = false;
            Boolean ErrorFlag = false;
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                if (!Item.IsDefaultValue(-1))
                {
                    NonDefaultFlag = true;
                }
                if (Item.IsError(-1))
                {
                    ErrorFlag = true;
                    break;
                }
            }

            if (ErrorFlag == true)
            {
                return 2;
            }
            else if (NonDefaultFlag == true)
            {
                return 1;
            }

            return 0;
        }

        // 編集中の値をエンティティ、パラメータにセットしてからチェック
        public bool CheckAllEditValue()
        {
            // Clears earlier results so that only errors found by this check decide the outcome.
            m_CheckerAccessor.ClearResults();

            // エントリ接続
            if (!EntityAccessor.OperateElement(0,
                                                     m_llElementID,
                                                     m_szChildElementName,
                                                     false))
            {
                return false;
            }

            // After the element has been opened with 0, every exit below calls OperateElement with
            // 2 first so the element is not left open. The value written to ID 6933 is read back
            // by RegistNodeEdittingValue to decide whether rows are collected, so on this path
            // they always are.
            Boolean AutoScanFlag = true;
            if (m_EntityAccessor.SetEditingValue_Boolean(6933, ref AutoScanFlag) != 0)
            {
                // エントリ解放
                EntityAccessor.OperateElement(2,
                                                    m_llElementID,
                                                    m_szChildElementName,
                                                    false);
                return false;
            }
            Boolean AutoRefreshFlag = true;
            if (m_EntityAccessor.SetEditingValue_Boolean(6116, ref AutoRefreshFlag) != 0)
            {
                // エントリ解放
                EntityAccessor.OperateElement(2,
                                                    m_llElementID,
                                                    m_szChildElementName,
                                                    false);
                return false;
            }
            // Copied into a local because the setter takes the value by reference.
            UInt32 uLocalIPAddress = m_dwHostIPAddress;
            if (m_EntityAccessor.SetEditingValue_UInteger(6103, ref uLocalIPAddress) != 0)
            {
                // エントリ解放
                EntityAccessor.OperateElement(2,
                                                    m_llElementID,
                                                    m_szChildElementName,
                                                    false);
                return false;
            }

            // Same condition as in BuildItemInfoArray, so only values that were loaded are written
            // back.
            if (!IsNoRedundantSetting())
            {
                UInt32 uStandbyIPAddress = m_dwIPAddressSystemB;
                if (m_EntityAccessor.SetEditingValue_UInteger(6611, ref uStandbyIPAddress) != 0)
                {
                    // エントリ解放
                    EntityAccessor.OperateElement(2,
                                                        m_llElementID,
                                                        m_szChildElementName,
                                                        false);
                    return false;
                }
                // When the flag is false, neither the flag nor the address is written.
                if (m_bControlUnitIPAddressSetting)
                {
                    Boolean bControlUnitIPAddressSettingEnable = true;
                    if (m_EntityAccessor.SetEditingValue_Boolean(6660, ref bControlUnitIPAddressSettingEnable) != 0)
                    {
                        // エントリ解放
                        EntityAccessor.OperateElement(2,
                                                            m_llElementID,
                                                            m_szChildElementName,
                                                            false);
                        return false;
                    }
                    UInt32 uControlUnitIPAddress = m_dwControlUnitIPAddress;
                    if (m_EntityAccessor.SetEditingValue_UInteger(6631, ref m_dwControlUnitIPAddress) != 0)
                    {
                        // エントリ解放
                        EntityAccessor.OperateElement(2,
                                                            m_llElementID,
                                                            m_szChildElementName,
                                                            false);
                        return false;
                    }
                }
            }
            // Only type 1 writes the connection list, matching the read in BuildItemInfoArray.
            if (m_dwSimpleCPUType == 1 /* PATTERN_CPU_ETHERNET */)
            {
                // ネットワーク構成情報設定
                if (m_EntityAccessor.SetEditingValue_ConnectionSetting(NID.ENET_ConnectionSetting, ref m_ConnectionSettingList) != 0)
                {
                    // エントリ解放
                    EntityAccessor.OperateElement(2,
                                                        m_llElementID,
                                                        m_szChildElementName,
                                                        false);
                    return false;
                }
            }

            // 各行のエントリの編集値を設定
            if (!RegistNodeEdittingValue(m_CheckerAccessor))
            {
                // エントリ解放
                EntityAccessor.OperateElement(2,
                                                    m_llElementID,
                                                    m_szChildElementName,
                                                    false);
                return false;
            }

            // RegistNodeEdittingValue can record row errors in the checker and still return true;
            // IsError then skips the simple and combined checks, and the result is false.
            Boolean bChecked = true;

            if (m_CheckerAccessor.IsError())
            {
                bChecked = false;
            }
            else
            {
                // 単項目チェック
                if (!m_CheckerAccessor.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    bChecked = false;
                }
                // 相関チェック
                if (!m_CheckerAccessor.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
                {
                    // Both checks run even when the first fails, so the results of both are
                    // collected before the element is released.
                    bChecked = false;
                }
            }
            // エントリ解放
            EntityAccessor.OperateElement(2,
                                                m_llElementID,
                                                m_szChildElementName,
                                                false);

            // エラー情報に現在の行番号が変更された行の行番号が反映されたので、行番号を修正します。
            ChangeErrorItems();
            // Runs after the release, so the row error marks and the error event reflect the
            // finished check.
            return bChecked;
        }
        private void ChangeErrorItems()
        {
            // The results are first mapped onto rows, and then the first result is reported.
            List<ST_PARAM_CHECKRESULT> ErrorInfoList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref ErrorInfoList);
            ChangeErrorStatus(ErrorInfoList);
            // When the checker reports an error, the first entry of the list is read, so the list
            // must not be empty then; its node ID, sub info values and error code travel in the
            // event before the message is shown.
            if (m_CheckerAccessor.IsError() == true)
            {
                ParamEventArgs Args = new ParamEventArgs();
                Args.dwParam1 = ErrorInfoList[0].dwChkNodeID;
                Args.dwParam2 = ErrorInfoList[0].dwSubInfo;
                Args.dwParam3 = ErrorInfoList[0].dwSubInfo2;
                Args.bParam1 = true;
                Args.iParam1 = ErrorInfoList[0].iErrorCode;
                this.m_EventTransferInstance.FireEvent<ParamEventArgs>(this.m_llElementID, EventType.ErrorOccurred, Args);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        // 自IPアドレスの更新
        public void UpdateOwnNodeIpAddress(ParamEventArgs args)
        {
            // Starts at 0, so an argument that is not a text parameter sets the host address to 0
            // and pushes that to every row.
            uint dwIPAddress = 0;
            string szIPAddressText = null;
            CGCParam_IntermediateParam_Text paramIntermediateParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (paramIntermediateParam != null)
            {
                paramIntermediateParam.GetText(ref szIPAddressText);
                // Empty text gets the same default as BuildItemInfoArray; for type 1 with a
                // pattern other than 1 and a port other than 1 or 2, the method returns and
                // changes nothing.
                if (IPAddress.EmptyParse(szIPAddressText, 1) == true)
                {
                    if (m_iPattern == 1)
                    {
                        switch (m_dwSimpleCPUType)
                        {
                            case 1:
                                szIPAddressText = "192 . 168 . 3 . 251";
                                break;
                            default:
                                szIPAddressText = "192 . 168 . 3 . 250";
                                break;
                        }
                    }
                    else if (m_dwSimpleCPUType == 1)
                    {
                        switch (m_dwPortNo)
                        {
                            case 1:
                                szIPAddressText = "192 . 168 . 3 . 40";
                                break;
                            case 2:
                                szIPAddressText = "192 . 168 . 4 . 40";
                                break;
                            default:
                                return;
                        }
                    }
                    else
                    {
                        szIPAddressText = "192 . 168 . 3 . 39";
                    }
                    // Defaults are converted with BaseNumber.Hex, while typed text uses the radix
                    // of row 0, so at least one row must exist or the list indexer throws.
                    dwIPAddress = IPAddress.ToValue(szIPAddressText, BaseNumber.Hex);
                }
                else
                {
                    dwIPAddress = IPAddress.ToValue(szIPAddressText, base[0].IPAddressRadix);
                }
            }
            // Stored in the field and in every row, the same as during loading.
            m_dwHostIPAddress = dwIPAddress;

            // データ全行に伝播
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                Item.SetHostIPAddress(dwIPAddress);
            }

            // 呼出元で反映処理が必要な処理なし
        }
        // 待機系IPアドレスの更新
        public void UpdateOwnNodeIpAddressSystemB(ParamEventArgs args)
        {
            uint dwIPAddress = 0;
            string szIPAddressText = null;
            CGCParam_IntermediateParam_Text paramIntermediateParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (paramIntermediateParam != null)
            {
                paramIntermediateParam.GetText(ref szIPAddressText);
                // Empty text falls back to the same standby defaults as BuildItemInfoArray; for
                // type 1 with a port other than 1 or 2, nothing changes.
                if (IPAddress.EmptyParse(szIPAddressText, 1) == true)
                {
                    if (m_dwSimpleCPUType == 1)
                    {
                        switch (m_dwPortNo)
                        {
                            case 1:
                                szIPAddressText = "192 . 168 . 3 . 42";
                                break;
                            case 2:
                                szIPAddressText = "192 . 168 . 4 . 42";
                                break;
                            default:
                                return;
                        }
                    }
                    else
                    {
                        szIPAddressText = "192 . 168 . 3 . 41";
                    }
                    dwIPAddress = IPAddress.ToValue(szIPAddressText, BaseNumber.Hex);
                }
                else
                {
                    dwIPAddress = IPAddress.ToValue(szIPAddressText, base[0].IPAddressRadix);
                }
            }
            // Unlike the host address, this value is kept only here and not passed to the rows.
            m_dwIPAddressSystemB = dwIPAddress;
            // 呼出元で反映処理が必要な処理なし
        }
        // 通信先IPアドレス設定の更新
        public void UpdateControlUnitIpAddressSetting(ParamEventArgs args)
        {
            // An argument that is not a boolean parameter leaves the flag unchanged, while the
            // address updates reset to 0 in that case.
            CGCParam_IntermediateParam_Bool paramIntermediateParam = args.IntParam as CGCParam_IntermediateParam_Bool;
            if(paramIntermediateParam != null)
                paramIntermediateParam.GetCondition(ref m_bControlUnitIPAddressSetting);

            // 呼出元で反映処理が必要な処理なし
        }
        // 通信先IPアドレスの更新
        public void UpdateControlUnitIpAddress(ParamEventArgs args)
        {
            // No default exists for this address; text is always converted with the radix of row
            // 0, and an argument that is not a text parameter sets it to 0.
            uint dwIPAddress = 0;
            string szIPAddressText = null;
            CGCParam_IntermediateParam_Text paramIntermediateParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (paramIntermediateParam != null)
            {
                paramIntermediateParam.GetText(ref szIPAddressText);
                dwIPAddress = IPAddress.ToValue(szIPAddressText, base[0].IPAddressRadix);
            }
            m_dwControlUnitIPAddress = dwIPAddress;
            // 呼出元で反映処理が必要な処理なし
        }
        // 通信先口番号の更新
        public void UpdateConnectionSetting(ParamEventArgs args)
        {
            // Ignored unless the type code is 1, because only that type loads and saves the list.
            if (m_dwSimpleCPUType != 1)
            {
                return;
            }
            CGCParam_IntermediateParam_ConnectionSetting pConnectionSetting = args.IntParam as CGCParam_IntermediateParam_ConnectionSetting;
            if (pConnectionSetting != null)
            {
                // The whole list is replaced by the parameter's entries; an argument of another
                // type keeps the old list.
                m_ConnectionSettingList.Clear();
                UInt32 uiSize = 0;
                pConnectionSetting.GetListSize(ref uiSize);
                for (UInt32 i = 0; i < uiSize; i++)
                {
                    ST_PARAM_CONNECTION_SETTING stConnectionSetting = new ST_PARAM_CONNECTION_SETTING();
                    // A fresh structure is used for each entry so that the entries added to the
                    // list stay separate objects.
                    pConnectionSetting.GetAtData(i, ref stConnectionSetting);
                    m_ConnectionSettingList.Add(stConnectionSetting);
                }
            }
            // 呼出元で反映処理が必要な処理なし
        }

        // 文字列の入力チェック
        public bool CheckAndChangeInputString(int iRowID, int iCol, bool bMessage, ref string szInputString)
        {
            // Clears earlier results so that a UI error made below is the only one shown.
            m_CheckerAccessor.ClearResults();

            // The row at iRowID parses the text for the column and may rewrite szInputString
            // through the ref argument; any nonzero result is an error code that is recorded, and
            // shown only when bMessage is set.
            UInt32 uiResult = base[iRowID].TryParse(szInputString, iCol, bMessage, ref szInputString, m_dwSimpleCPUType);
            if (uiResult != 0)
            {
                m_CheckerAccessor.MakeUIError(uiResult, 0, 0, 0);
                if (bMessage == true)
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }
                return false;
            }
            return true;
        }

        // 相手先設定コピー＆ペーストの文字列分解
        public bool ConvertCommTargetPasteString(string szPasteString, int iRow
            , ref UInt32 dwUnitKind, ref UInt32 dwIpAddress, ref UInt32 dwProtocolType
            , ref UInt32 dwPortNo, ref UInt32 dwHostPortNo, ref UInt32 dwOption)
        {
            // The row is fetched before any parsing, so iRow must be a valid row index even for
            // text that is later rejected.
            SimpleCPUCommunicationItemInfo Item = base[iRow];

            // Exactly six semicolon-separated unsigned numbers are expected: unit kind, address as
            // one number, protocol, port, host port and option. "1;2;3;4;5;6" passes this step,
            // while five fields or an item such as "-1" return false; fields parsed before a
            // failure keep their values.
            string[] szItemList = szPasteString.Split(';');
            if (6 != szItemList.Length)
            {
                return false;
            }
            if (!UInt32.TryParse(szItemList[0], out dwUnitKind))
            {
                return false;
            }
            if (!UInt32.TryParse(szItemList[1], out dwIpAddress))
            {
                return false;
            }
            if (!UInt32.TryParse(szItemList[2], out dwProtocolType))
            {
                return false;
            }
            if (!UInt32.TryParse(szItemList[3], out dwPortNo))
            {
                return false;
            }
            if (!UInt32.TryParse(szItemList[4], out dwHostPortNo))
            {
                return false;
            }
            if (!UInt32.TryParse(szItemList[5], out dwOption))
            {
                return false;
            }

            // imgBuf上で値に矛盾がないかチェック
            if (!Item.CheckSettingValueCommTarget(dwUnitKind,
                                                  dwIpAddress,
                                                  ref dwProtocolType,
                                                  dwPortNo,
                                                  dwHostPortNo,
                                                  m_dwSimpleCPUType,
                                                  dwOption))
            {
                // The row checks the six values together with the type code and may adjust the
                // protocol through its ref argument.
                return false;
            }

            return true;
        }

        // 通信待ち時間の更新（ダイアログ）
        public bool CheckAndSetCommStartWaitTime(ref string szInputString)
        {
            uint uiValue;

            // Every rejection shows a message and resets the text to the current wait time, so the
            // field never keeps invalid input.
            if (String.IsNullOrEmpty(szInputString))
            {
                string szTitle = StringResource.Instance.GetString((GXW3StringID)10000);
                System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)32702),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                // 変換できなかった場合には元の表示に。
                szInputString = m_dwCommStartWaitTime.ToString();
                return false;
            }

            uiValue = 0;
            // Text that is not a plain unsigned 32-bit number, including negative and too-large
            // values, is rejected.
            if (!UInt32.TryParse(szInputString, out uiValue))
            {
                string szTitle = StringResource.Instance.GetString((GXW3StringID)10000);
                System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)20011),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);

                // 変換できなかった場合には元の表示に。
                szInputString = m_dwCommStartWaitTime.ToString();
                return false;
            }
            else
            {
                // 範囲チェック
                if ((uiValue > m_stWndInfo.dwCommStartWaitTimeMax) || (uiValue < m_stWndInfo.dwCommStartWaitTimeMin))
                {
                    string szTitle = StringResource.Instance.GetString((GXW3StringID)10000);
                    System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString((GXW3StringID)20011),
                        szTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    // 変換できなかった場合には元の表示に。
                    szInputString = m_dwCommStartWaitTime.ToString();
                    return false;
                }
                // Entering the current value again leaves the modified flag as it is.
                if (m_dwCommStartWaitTime != uiValue)
                {
                    m_bCommStartWaitTimeModified = true;
                }
                m_dwCommStartWaitTime = uiValue;
            }
            return true;
        }


        // デフォルト値に戻す
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // Columns 1 to 27 are restored in every row, and only the data each row reports as
            // still being edited goes into the operation; the wait time and first-connection flag
            // are not restored here.
            int iStartCol = 1;
            int iEndCol = 27;

            // データ全行に伝播
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                List<EdittingData> listData = Item.RestoreDefaultValue_Range(iStartCol, iEndCol);
                foreach (EdittingData data in listData)
                {
                    if (true == data.IsEditting())
                    {
                        operation.AddData(data);
                    }
                }
            }
        }

        // 編集中の値を保存
        public bool ApplyEditValue()
        {
            // 全行で編集中の値を保存
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                // Stops at the first row that fails; rows before it stay applied, and the
                // controller's own modified flags are cleared only when every row succeeds.
                if (Item.ApplyEditValue() == false)
                {
                    return false;
                }
            }
            m_bCommStartWaitTimeModified = false;
            m_bFirstCommSettingModified = false;
            return true;
        }


        // 編集中の値をエンティティにセットして返す
        public bool RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            // Reads ID 6933, which CheckAllEditValue sets to true first; when it is false no rows
            // are collected, and an empty list is saved if the checker holds no error.
            Boolean bSetting_Node = false;
            if (m_EntityAccessor.GetEditingValue_Boolean(6933, ref bSetting_Node) != 0)
            {
                return false;
            }

            // IO番号取得
            if (m_iPattern == 1)
            {
                // With pattern 1 the IO number is read again, because each row builds its data
                // with it.
                if (!GetIONoPortNoFromEntity(ref m_dwIONo, ref m_dwPortNo))
                {
                    return false;
                }
            }

            // 設定行ごとに設定配列に格納
            List<ST_PARAM_SIM_CPU_COMM_SETTING> stResistSettingList = new List<ST_PARAM_SIM_CPU_COMM_SETTING>();
            // A row whose data cannot be built records UI error 8 with the node ID, row index and
            // failing item; rows built successfully are saved only when set, so saved entries
            // follow row order without gaps. GetDispItemIndex reverses that numbering.
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                if (bSetting_Node)
                {
                    int iErrorParam = -1;
                                        ST_PARAM_SIM_CPU_COMM_SETTING stSetting = new ST_PARAM_SIM_CPU_COMM_SETTING();
                    // 自局と相手局のポート番号チェックのため。
                    if (!Item.CreateEntityData(ref stSetting, ref iErrorParam, m_dwIONo))
                    {
                        Checker.MakeUIError(8,
                            m_stWndInfo.dwNodeID,
                            Item.DataIndex,
                            (UInt32)iErrorParam);
                    }
                    else if (Item.IsSetting)
                    {
                        stResistSettingList.Add(stSetting);
                    }
                }
            }

            Boolean bResult = true;
            // IsError covers the whole checker, including errors recorded before this call; with
            // any error nothing is saved, the rows get their error marks, and the method still
            // returns true, so callers must check the checker too.
            if (!Checker.IsError())
            {
                // エントリごと一括で保存
                if (m_EntityAccessor.SetEditingValue_SimpleCPUCommunication(
                    m_stWndInfo.dwNodeID,
                    ref stResistSettingList,
                    m_dwCommStartWaitTime,
                    m_bFirstCommSetting) != 0)
                {
                    bResult = false;
                }
            }
            else
            {
                List<ST_PARAM_CHECKRESULT> ErrorInfoList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref ErrorInfoList);
                ChangeErrorStatus(ErrorInfoList);
            }

            return bResult;
        }

        // 各行のチェック
        public bool IsModified()
        {
            // 変更あり→必ずtrueを帰す
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                // Any modified row, a changed wait time or a first-connection change made through
                // UpdateFirstCommSetting counts as modified.
                if (Item.Modified)
                {
                    return true;
                }
            }
            if (m_bCommStartWaitTimeModified)
            {
                return true;
            }
            if (m_bFirstCommSettingModified)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// デフォルト値チェック
        /// </summary>
        /// <returns>true:デフォルト値 false:デフォルト値じゃない</returns>
        public Boolean IsDefaultValue()
        {
            // 初回接続設定の値も含めて判定する
            Boolean bReturn = true;

            // 全行を走査
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                // The first non-default row decides the row part, and the wait time and
                // first-connection flag are checked after it.
                if (!Item.IsDefaultValue(-1))
                {
                    bReturn = false;
                    break;
                }
            }
            // Any nonzero wait time is not default.
            if (m_dwCommStartWaitTime != 0)
            {
                bReturn = false;
            }

            // The first-connection default is true for a type-0 element of an RnP group CPU and
            // for type 2, and false otherwise; with type 1 and the flag set, the result is false.
            if (IsRnPCPUAndEthernet() || 2 == SimCPUType)
            {
                // デフォルト値は「する」 SimpleCPU(ethernet or CCIEF)


                        if (false == m_bFirstCommSetting)
                        {
                            bReturn = false;
                        }
            }
            else
            {
                if (true == m_bFirstCommSetting)
                {
                    bReturn = false;
                }
            }

            return bReturn;
        }
        // 編集中の値をエンティティ、パラメータにセットしてからチェック
        public bool CheckEditValue()
        {
            m_CheckerAccessor.ClearResults();

            // Runs the checks on the current results without writing the edited values into the
            // entity first.
            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }
        // 編集中の値をエンティティ、パラメータにセットしてからチェック
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            // Unlike CheckAllEditValue, this neither raises the error event nor shows a message;
            // it only marks rows and returns whether both checks passed.
            Boolean bChecked = true;

            // 単項目チェック
            if (!Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bChecked = false;
            }

            // 相関チェック
            if (!Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID, m_llElementID, m_szChildElementName))
            {
                bChecked = false;
            }

            // エラー情報に現在の行番号が変更された行の行番号が反映されたので、行番号を修正します。
            List<ST_PARAM_CHECKRESULT> ErrorInfoList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref ErrorInfoList);
            ChangeErrorStatus(ErrorInfoList);
            return bChecked;
        }
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // IO番号取得
            if (m_iPattern == 1)
            {
                // With pattern 1 the IO number is read again; if that read fails, the rows keep
                // their old error marks.
                if (!GetIONoPortNoFromEntity(ref m_dwIONo, ref m_dwPortNo))
                {
                    return;
                }
            }

            // One structure is reused for every row, and both the data built into it and the
            // returned status are discarded.
            ST_PARAM_SIM_CPU_COMM_SETTING stSetting = new ST_PARAM_SIM_CPU_COMM_SETTING();

            foreach (SimpleCPUCommunicationItemInfo item in this)
            {
                int iErrorParam = -1;
                // Every row's error mark is cleared first, so only the results in the list remain
                // marked.
                item.SetError(false, -1);
                // 自局と相手局のポート番号チェックのため。
                item.CreateEntityData(ref stSetting, ref iErrorParam, m_dwIONo);
            }

            foreach (ST_PARAM_CHECKRESULT CheckResult in CheckResultList)
            {
                // A result matches only when it belongs to this node and its code is not 0x12223.
                // Its sub info is taken directly as the row index for code 0x2042 or for sub info
                // 2 of 0x19; otherwise it counts set rows. With rows 0, 3 and 7 set, sub info 2
                // gives row 7.
                int iRowIndex = base.FindIndex(delegate(SimpleCPUCommunicationItemInfo ItemInfo)
                {
                    if (CheckResult.dwChkNodeID == this.m_stWndInfo.dwNodeID
                         && 0x12223 != CheckResult.iErrorCode)
                    {
                        uint dwDispItemIndex = CheckResult.dwSubInfo;
                        if (0x2042 != CheckResult.iErrorCode
                            && 0x000019 != CheckResult.dwSubInfo2)
                        {
                            dwDispItemIndex = this.GetDispItemIndex(CheckResult.dwSubInfo);
                        }
                        return dwDispItemIndex == ItemInfo.DataIndex;
                    }
                    return false;
                });
                if (-1 != iRowIndex)
                {
                    // Code 0x2042 uses sub info 2 directly as the column; other codes are
                    // converted by SimCPUCommDataErrorConvert.
                    int iErrorCol = (int)CheckResult.dwSubInfo2;
                    if (0x2042 != CheckResult.iErrorCode)
                    {
                        iErrorCol = SimCPUCommDataErrorConvert.GetErrorCol(CheckResult.iErrorCode, CheckResult.dwSubInfo2);
                    }
                    // Guards the index before marking, even though FindIndex only returns
                    // positions inside the list.
                    if (base.Count > iRowIndex)
                    {
                        base[iRowIndex].SetError(true, iErrorCol);
                    }
                }
            }
        }
        //---------------------------------------------
        // 初回接続設定への切り替え
        //---------------------------------------------
        public uint GetDispItemIndex(uint dwEntityDataIndex)
        {
            // Counts only set rows in list order and returns the DataIndex of the set row at the
            // given zero-based position; a position past the last set row gives 0, which points at
            // row 0.
            uint dispIndex = 0;

            // データ全行に伝播
            foreach (SimpleCPUCommunicationItemInfo Item in this)
            {
                if (Item.IsSetting)
                {
                    if (dwEntityDataIndex == dispIndex)
                    {
                        return Item.DataIndex;
                    }
                    dispIndex++;
                }
            }
            return 0;
        }

        //---------------------------------------------
        // 建付け情報パスの選択に対応
        //---------------------------------------------
        public Boolean IsIncludeNodeID(UInt32 dwNodeID)
        {
            // The table covers a single node, the one from the window info.
            if (dwNodeID == m_stWndInfo.dwNodeID)
            {
                return true;
            }
            return false;
        }
        
        //---------------------------------------------
        // 初回接続設定のコンテキストメニュー表示処理
        public void UpdateFirstCommSetting(Boolean bFirstCommSetting)
        {
            // Marks the value as modified even when it equals the current one.
            m_bFirstCommSettingModified = true;
            m_bFirstCommSetting = bFirstCommSetting;
        }
        /// <summary>
        /// SimpleCPU(ethernet) & Neo4Gen対応Basic CPU 判定
        /// </summary>
        /// <returns>true:SimpleCPU(ethernet) & Neo4Gen対応Basic CPU</returns>
        public Boolean IsRnPCPUAndEthernet()
        {
            // A new accessor is created for each call, and the CPU group is queried only when the
            // type code is 0, because the && skips the query otherwise.
            ParameterDataAccessor Accessor = new ParameterDataAccessor();
            if ((SimCPUType == 0) &&
                (Accessor.IsRnPGroupCPU(m_llElementID)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
