/*
 * Keeps the editable list of external-device setting rows for the simple device communication
 * screen, one SimpleDevCommExtDevItemInfo per row, and moves data between those rows, the entity
 * layer and a checksummed byte format for export and import. Initialize must run first to create
 * the accessors and reset state; BuildItemInfoArray then reads the node's IP addresses,
 * availability flag, resource setting, window info and stored device records and builds the rows
 * from them. While the screen is open, the Update* handlers copy values edited on other screens
 * into the fields, and CheckInputString and CheckAndSetLatencyTime check single inputs.
 * CheckAllEditValue writes the current values into the entity between OperateElement calls with 0
 * and 2, runs the checker and marks error rows through ChangeErrorStatus. GetByteArrayData writes
 * a range of rows behind a 16-byte MD5 checksum; GetFileInfo verifies that checksum and the
 * version, and SetByteArrayData loads the records into rows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.ServiceBus.Managed;
using System.Security.Cryptography;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The rows are the list's own elements, so every foreach over this walks them in display
    /// order; BuildItemInfoArray and AddItemInfoForResourceSettingChange give each row a DataIndex
    /// equal to its position, and SetByteArrayData, GetDispItemIndex and ChangeErrorStatus rely on
    /// that match.
    /// </summary>
    class SimpleDevCommExtDevItemController : List<SimpleDevCommExtDevItemInfo>
    {
        #region メンバ変数

        /// <summary>
        /// ExportファイルのChecksum用Hash値
        /// </summary>
        private const string m_szHashCode = "HASH_SALT_PLACEHOLDER";
        /// <summary>エレメントID</summary>
        private ulong m_llElementID;
        /// <summary>子エレメント名</summary>
        private string m_szChildElementName;
        /// <summary>エントリアクセサ</summary>
        private EntityAccessor m_EntityAccessor;
        /// <summary>カルチャー名（"ja-JP"や"en-US"など)</summary>
        private string m_szCultureName;
        /// <summary>チェッカーアクセサ</summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>ワークウィンドウ情報</summary>
        private ST_PARAM_WNDINFO_SIMPLE_DEV_COMM m_stWndInfo;
        /// <summary>IPアドレスのフォーマット</summary>
        private BaseNumber m_BaseNumber;
        /// <summary>応答潜時監視時間</summary>
        private UInt32 m_dwLatencyTime;
        /// <summary>応答潜時監視時間設定変更フラグ</summary>
        private Boolean m_bLatencyTimeModified;
        /// <summary>シンプル通信機能使用有無</summary>
        private bool m_bSimpleDevCommAvailability;
        /// <summary>リソース設定</summary>
        private UInt32 m_dwResourceSetting;
        /// <summary>設定の件数変更</summary>
        private Boolean m_bItemCountModified;
        /// <summary>FTREthernetのIPアドレス</summary>
        private UInt32 m_dwHostIPAddress;
        /// <summary>FTRBのFTREthernetのIPアドレス</summary>
        private UInt32 m_dwIPAddressSystemB;
        /// <summary>CPUユニットのIPアドレスを個別に設定する</summary>
        private Boolean m_bControlUnitIPAddressSetting;
        /// <summary>CPUユニットのFTREthernetのIPアドレス</summary>
        private UInt32 m_dwControlUnitIPAddress;
        /// <summary>ポート番号</summary>
        private UInt32 m_dwPortNo = 0;
        /// <summary>シンプルデバイス通信情報ライブラリ</summary>
        private Dictionary<string, Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>> m_stLibraryInfo;
        /// <summary>エクスポートファイルのバージョン</summary>
        private int m_ExPortFileVersion = 3;
        /// <summary>
        /// イベント送出部品
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>シンプルデバイス通信機能G鍵用情報</summary>
        private SimpleDevCommFunction m_SimpleDevCommFunctionData;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferクラスインスタンス</param>
        public SimpleDevCommExtDevItemController(EventTransfer EventTransferInstance)
            : base()
        {
            // Only the event sender is stored here; all other fields get their values in
            // Initialize, which has to run before the other members are used.
            m_EventTransferInstance = EventTransferInstance;
        }

        /// <summary>
        /// 判定器コネクト
        /// </summary>
        /// <returns>判定器コネクト結果</returns>
        public bool Initialize(ulong llElementID, string szChildElementName, UInt16 wCategoryID, string szCultureName)
        {
            // Every field except the row list is reset here; the rows themselves are cleared and
            // rebuilt only by BuildItemInfoArray.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            
            m_szCultureName = szCultureName;

            // The accessors are only created here; the entity connection is made later in
            // BuildItemInfoArray, and the checker connection at the end of this method.
            m_EntityAccessor = new EntityAccessor();
            m_CheckerAccessor = new CheckerAccessor();

            m_stWndInfo = new ST_PARAM_WNDINFO_SIMPLE_DEV_COMM();
            // Cleared so that property reads such as LatencyTimeDescription have a defined value
            // before BuildItemInfoArray replaces the window info.
            m_stWndInfo.Clear();

            // Decimal is the format until BaseNumberIPAddress is set; it is also the format in
            // which the entered IP text is parsed by the Update* handlers.
            m_BaseNumber = BaseNumber.Decimal;
            m_dwLatencyTime = 0;
            m_bLatencyTimeModified = false;
            m_bItemCountModified = false;
            m_bSimpleDevCommAvailability = false;
            m_dwResourceSetting = 0;
            m_dwHostIPAddress = 0;
            m_dwIPAddressSystemB = 0;
            m_bControlUnitIPAddressSetting = false;
            m_dwControlUnitIPAddress = 0;
            m_dwPortNo = 0;
            // A new helper bound to this element ID replaces any earlier one;
            // GetExternalDevDataList uses it to convert imported device data.
            m_SimpleDevCommFunctionData = new SimpleDevCommFunction(llElementID);
            m_stLibraryInfo = new Dictionary<string, Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>>();

            // All fields are already reset before the connection is tried, so a false result
            // reports only that the checker could not be connected.
            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 応答潜時監視時間の説明
        /// </summary>
        public String LatencyTimeDescription
        {
            get
            {
                // Taken from the window info, so it is only meaningful after BuildItemInfoArray
                // has loaded that info.
                return m_stWndInfo.szLatencyTimeDescription;
            }
        }

        /// <summary>
        /// 応答潜時監視時間の値
        /// </summary>
        public UInt32 LatencyTimeValue
        {
            get
            {
                // Set from the entity in BuildItemInfoArray and replaced by CheckAndSetLatencyTime
                // only after the input passes every check.
                return m_dwLatencyTime;
            }
        }

        /// <summary>
        /// リソース設定
        /// </summary>
        public UInt32 ResourceSetting
        {
            get
            {
                // 0 selects the normal registration maximum and 1 the expanded one, as used by
                // BuildItemInfoArray and UpdateResourceSetting.
                return m_dwResourceSetting;
            }
        }

        /// <summary>
        /// IPアドレスのフォーマット
        /// </summary>
        public BaseNumber BaseNumberIPAddress
        {
            set
            {
                // Only rows already in the list receive the new format; rows created later by
                // BuildItemInfoArray or AddItemInfoForResourceSettingChange are not given it by
                // this setter.
                m_BaseNumber = value;
                foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
                {
                    ItemInfo.IPAddressBaseNumber = m_BaseNumber;
                }
            }
            get
            {
                return m_BaseNumber;
            }
        }

        /// <summary>
        /// 画面表示データを作成する
        /// </summary>
        /// <returns>作成結果</returns>
        public bool BuildItemInfoArray()
        {
            // Every read below returns false on its first failure, and all of them come before
            // Clear, so a failed build leaves the existing rows untouched.
            if (!m_EntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
                return false;

            string szModuleKindStr = string.Empty;
            string szFirmVersionStr = string.Empty;
            // The module kind string chosen here is what selects the window info read further
            // down.
            if (!EntityAccessor.GetModuleKindStr(m_llElementID, ref szModuleKindStr, ref szFirmVersionStr))
                return false;

            uint dwIOLNo = 0;
            // Only the port number is kept in a field; it has to be known before
            // GetOwnNodeIPAddress, which picks default addresses by port, and dwIOLNo is not read
            // again in this method.
            if (!GetIONoPortNoFromEntity(ref dwIOLNo, ref m_dwPortNo))
                return false;

            if (!GetOwnNodeIPAddress())
                return false;

            if (m_EntityAccessor.GetEditingValue_Boolean(
                                    NID.ENET_SimpleDevComm_Availability,
                                    ref m_bSimpleDevCommAvailability) != ParamErr.Success)
            {
                return false;
            }
            if (m_EntityAccessor.GetEditingValue_UInteger(
                                    NID.ENET_SimpleDevComm_ResourceSetting,
                                    ref m_dwResourceSetting) != ParamErr.Success)
            {
                return false;
            }

            ParameterDataAccessor ParameterDataAccessor = new ParameterDataAccessor();
            if (!ParameterDataAccessor.ConnectParameterData(m_llElementID))
                return false;

            // The out parameter replaces the window info that Initialize cleared, including the
            // node ID, registration maximums and latency ranges used by every row.
            if (!ParameterDataAccessor.GetWndInfo_SimpleDevComm(szModuleKindStr, out m_stWndInfo))
                return false;

            // The library is loaded only when the function is enabled; otherwise the dictionary
            // stays empty until UpdateSimpleDevCommAvailability sees the flag turn on.
            if (m_bSimpleDevCommAvailability)
            {
                GetWndInfoLibraryData(ref m_stLibraryInfo);
            }

            UInt32 dwRegistMax = 0;
            // Resource setting 0 uses dwRegistMaxNormal and 1 uses dwRegistMaxExpansionOne; any
            // other value ends the build with false before the rows are cleared.
            if (m_dwResourceSetting == 0)
            {
                dwRegistMax = m_stWndInfo.dwRegistMaxNormal;
            }
            else if (m_dwResourceSetting == 1)
            {
                dwRegistMax = m_stWndInfo.dwRegistMaxExpansionOne;
            }
            else
            {
                return false;
            }
            List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> stExternalDevice = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();

            // Reads the stored device records for this node and the latency time in one call; the
            // records arrive as a list that may be shorter than the row count.
            if (m_EntityAccessor.GetEditingValue_SimpleDevCommExtDev(m_stWndInfo.dwNodeID,
                                    ref stExternalDevice,
                                    ref m_dwLatencyTime) 
                != ParamErr.Success)
            {
                return false;
            }

            // From here on the build cannot fail, so the old rows are dropped only when new ones
            // are certain to be created.
            Clear();

            ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDeviceData = null;
            UInt32 dwDataCnt = 0;
            // Stored records are matched to rows by their 1-based wSettingNumber with one forward
            // cursor, dwDataCnt, so they are taken in list order; with records numbered 2 and 5,
            // row 0 gets an empty record, row 1 takes record 2, rows 2 and 3 get empty records,
            // row 4 takes record 5 and the remaining rows stay empty.
            for (UInt32 i = 0; i < dwRegistMax; i++)
            {
                SimpleDevCommExtDevItemInfo ItemInfo = new SimpleDevCommExtDevItemInfo();

                ItemInfo.WndInfo = m_stWndInfo;

                ItemInfo.DataIndex = i;
            
                ItemInfo.LibraryInfo = m_stLibraryInfo;

                // A fresh empty record per row is the default; it is replaced only when the
                // cursor's record belongs to this row.
                stExternalDeviceData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

                if (stExternalDevice.Count > dwDataCnt)
                {
                    // A record that is out of order, or numbered beyond the row count, is never
                    // matched, and the cursor stays on it, so every record after it is also left
                    // unmatched.
                    if (i == stExternalDevice[(int)dwDataCnt].wSettingNumber - 1)
                    {
                        stExternalDeviceData = stExternalDevice[(int)dwDataCnt];
                        dwDataCnt++;
                    }
                }

                // The row gets its data and its index together; rows without a stored record are
                // initialized from the empty record.
                ItemInfo.InitializeItem(stExternalDeviceData, i);

                Add(ItemInfo);
            }

            return true;
        }

        /// <summary>
        /// シンプルデバイス通信のライブラリ情報を取得する
        /// </summary>
        /// <param name="stLibraryInfo">ライブラリ情報</param>
        private void GetWndInfoLibraryData(ref Dictionary<string, Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>> stLibraryInfo)
        {
            // The library controller comes from the service provider; if registration or the list
            // read fails, the method returns without changing the dictionary.
            ISDCLController sdclController;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<ISDCLController>(out sdclController);

            //指定のカルチャーデータファイルを参照先に登録します
            if (!sdclController.RegistLibraryAutomaticary())
            {
                return;
            }

            // The tuple items are used as follows: Item1 is the outer key, Item2 the inner key,
            // Item3 the product name, Item4 the remote port, Item5 the transport protocol byte and
            // Item6 the product ID.
            List<Tuple<String,String,String,UInt16,Byte,string>> allSimpleDevCommList = new List<Tuple<String,String,String,UInt16,Byte,string>>();

            if(!sdclController.GetSimpleDevCommList(m_szCultureName,ref allSimpleDevCommList))
            {
                return;
            }

            for (int i = 0; i < allSimpleDevCommList.Count; i++)
            {
                Tuple<String, String, String, UInt16, Byte, string> simpleDevCommInfo = allSimpleDevCommList[i];

                //パース
                ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO stSimpleDevCommInfo = 
                    new ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO();
                // Only the name, ID, remote port and protocol are copied from the tuple; the two
                // keys are used solely to place the entry.
                stSimpleDevCommInfo.szProductName = simpleDevCommInfo.Item3;
                stSimpleDevCommInfo.szProductID = simpleDevCommInfo.Item6;
                stSimpleDevCommInfo.wRemotePortNumber = simpleDevCommInfo.Item4;
                stSimpleDevCommInfo.byteTransportProtocol = simpleDevCommInfo.Item5;

                //IFの辞書リスト確認
                Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>> stProductInfoDic = null;
                // Creates the inner dictionary on first sight of an outer key and reuses it
                // afterwards, so entries from many tuples collect under one key.
                if (!stLibraryInfo.ContainsKey(simpleDevCommInfo.Item1))
                {
                    stProductInfoDic = new Dictionary<string, List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>>();

                    stLibraryInfo[simpleDevCommInfo.Item1] = stProductInfoDic;
                }
                else
                {
                    stProductInfoDic = stLibraryInfo[simpleDevCommInfo.Item1];
                }

                //プロトコルのリスト確認
                List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO> stProductInfoList = null;
                // Same create-or-reuse step for the product list under the inner key.
                if (!stProductInfoDic.ContainsKey(simpleDevCommInfo.Item2))
                {
                    stProductInfoList = new List<ST_PARAM_WNDINFO_SIM_DEV_COMM_PRODUCT_INFO>();
                    stProductInfoDic[simpleDevCommInfo.Item2] = stProductInfoList;
                }
                else
                {
                    stProductInfoList = stProductInfoDic[simpleDevCommInfo.Item2];
                }

                //接続機器名の重複チェック
                if (!stProductInfoList.Contains(stSimpleDevCommInfo))
                {
                    stProductInfoList.Add(stSimpleDevCommInfo);
                }
            }
        }

        /// <summary>
        /// 自ノードのIPアドレス取得
        /// </summary>
        /// <returns>取得結果</returns>
        public bool GetOwnNodeIPAddress()
        {
            UInt32 dwEntityData = 0;

            if (m_EntityAccessor.GetEditingValue_UInteger(NID.ENET_OwnNode_IpAddress, ref dwEntityData) != ParamErr.Success)
            {
                return false;
            }
            if (dwEntityData == 0)
            {
                if (m_dwPortNo == 1)
                {
                    // The default text is parsed as decimal whatever the current display format
                    // is.
                    dwEntityData = IPAddress.ToValue("192 . 168 . 3 . 40", BaseNumber.Decimal);
                }
                else if (m_dwPortNo == 2)
                {
                    dwEntityData = IPAddress.ToValue("192 . 168 . 4 . 40", BaseNumber.Decimal);
                }
                else
                {
                    return false;
                }
            }
            m_dwHostIPAddress = dwEntityData;

            // The system-B and control-unit addresses are read only in a redundant setting;
            // otherwise they keep the zero and false values Initialize gave them.
            if (IsNoRedundantSetting() == false)
            {
                dwEntityData = 0;

                if (m_EntityAccessor.GetEditingValue_UInteger(NID.ENET_SystemB_IpAddress, ref dwEntityData) != ParamErr.Success)
                {
                    return false;
                }
                // The system-B address follows the same zero-means-default rule, with .42 instead
                // of .40 as the last part.
                if (dwEntityData == 0)
                {
                    if (m_dwPortNo == 1)
                    {
                        dwEntityData = IPAddress.ToValue("192 . 168 . 3 . 42", BaseNumber.Decimal);
                    }
                    else if (m_dwPortNo == 2)
                    {
                        dwEntityData = IPAddress.ToValue("192 . 168 . 4 . 42", BaseNumber.Decimal);
                    }
                    else
                    {
                        return false;
                    }
                }
                // Stored only after the default substitution, so the field is never zero when this
                // branch succeeds.
                m_dwIPAddressSystemB = dwEntityData;

                Boolean bIpAddressSetting = false;
                if (m_EntityAccessor.GetEditingValue_Boolean(NID.ENET_ControlUnit_IpAddress_Setting, ref bIpAddressSetting) != ParamErr.Success)
                {
                    return false;
                }
                // The flag is kept even when it is false so that CheckInIPAddressSetting and
                // UpdateControlUnitIpAddressSetting work from the same value.
                m_bControlUnitIPAddressSetting = bIpAddressSetting;

                // The control-unit address is read only when the individual setting is on; no
                // default is substituted for it, so zero stays zero.
                if (bIpAddressSetting)
                {
                    dwEntityData = 0;

                    if (m_EntityAccessor.GetEditingValue_UInteger(NID.ENET_ControlUnit_IpAddress, ref dwEntityData) != ParamErr.Success)
                    {
                        return false;
                    }
                    m_dwControlUnitIPAddress = dwEntityData;
                }
            }

            return true;
        }

        /// <summary>
        /// エントリからI/Oアドレスとポート番号を取得する
        /// </summary>
        /// <returns>取得可否</returns>
        /// <remarks>
        /// 取得失敗時にはfalse、取得成功時にはtrueを戻します。
        /// システム構成設定で未構成の場合はI/Oアドレスを無効値としてtrueを戻します。
        /// </remarks>
        private bool GetIONoPortNoFromEntity(ref uint dwIOLAddress, ref uint dwPortNo)
        {
            // The provider is disposed when the using block ends, on every return path.
            using (EntityProvider provider = new EntityProvider())
            {
                IElement pElement = provider.FindElement(m_llElementID);
                if (null == pElement)
                {
                    return false;
                }
                // The element must expose the unit-info interface; an element without it makes the
                // method fail.
                IParameterMELSECNETUnitInfo pParam_MELSECNET_Info = pElement as IParameterMELSECNETUnitInfo;
                if (null == pParam_MELSECNET_Info)
                {
                    return false;
                }
                // The port number is assigned before the mounting check, so the caller gets it
                // even when the unit is not mounted.
                dwPortNo = pParam_MELSECNET_Info.GetPortNo();

                // An unmounted unit is not an error: the I/O address is set to UInt32.MaxValue as
                // a marker and the method reports success.
                if (!pParam_MELSECNET_Info.GetSystemMounting())
                {
                    // システム構成設定で未構成の場合はI/Oアドレスを無効値とする
                    dwIOLAddress = UInt32.MaxValue;

                    return true;
                }
                // For port 2 the I/O number is taken from the first unit-info element found under
                // the parent, not from this element.
                if (2 == dwPortNo)
                {
                    IParameterMELSECNETUnitInfo pMELSECNETUnitInfo =
                        pParam_MELSECNET_Info.Parent.FindDescendants(
                            Types.ParameterMELSECNETUnitInfo)[0] as IParameterMELSECNETUnitInfo;
                    if (null == pMELSECNETUnitInfo)
                    {
                        return false;
                    }

                    dwIOLAddress = pMELSECNETUnitInfo.GetIONo();
                }
                else
                {
                    dwIOLAddress = pParam_MELSECNET_Info.GetIONo();
                }
            }
            return true;
        }

        /// <summary>
        /// 冗長構成でない設定かを取得する
        /// </summary>
        /// <returns>取得結果</returns>
        /// <remarks>
        /// 冗長構成でない設定の場合にはtrue、冗長構成の設定の場合にはfalseを戻します。
        /// </remarks>
        private bool IsNoRedundantSetting()
        {
            // Returns true, meaning not redundant, when the element is missing, lacks the
            // unit-info interface, or runs in a mode other than Redundant; only a redundant CPU
            // reaches the hardware-info query.
            using (EntityProvider provider = new EntityProvider())
            {
                IElement pElement = provider.FindElement(m_llElementID);
                if (null == pElement)
                {
                    // 冗長構成を有するユニットではない場合、冗長構成でない判定にする
                    return true;
                }
                IParameterMELSECNETUnitInfo pParam_MELSECNET_Info = pElement as IParameterMELSECNETUnitInfo;
                if (null == pParam_MELSECNET_Info)
                {
                    // 冗長構成を有するユニットではない場合、冗長構成でない判定にする
                    return true;
                }

                // The unit name and module kind are read before the mode check although only the
                // hardware-info query below uses them.
                string szUnitName = pParam_MELSECNET_Info.GetUnitName();
                string szModuleKindStr = pParam_MELSECNET_Info.GetModuleKindStr();

                ST_PARAM_CPU_INFO stCpuInfo = pParam_MELSECNET_Info.GetOpenCpuInfo();
                if (ST_PARAM_CPU_INFO.ExecMode.Redundant != stCpuInfo.iExecMode)
                {
                    return true;
                }

                IHWInfoProvider hwInfoProvider;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
                // The CPU type is narrowed to UInt16 for the query, which makes the final decision
                // from CPU type, unit name and module kind together.
                return hwInfoProvider.IsNoRedundantSetting((UInt16)stCpuInfo.iCpuType, szUnitName, szModuleKindStr);
            }
        }

        /// <summary>
        /// 変更に対する結果値取得
        /// </summary>
        /// <returns>0(未変更) 1(変更) 2(エラー)</returns>
        public UInt16 CheckDataStatus()
        {
            // 行データにエラーが存在するかどうか
            bool bAirthError = false;
            // 編集用データが変更されているかどうか
            bool bEdit = false;
            
            // Each row is checked with -1 as the column argument; an error row stops the scan at
            // once and takes priority over edits, so the result is 2 for any error, else 1 for any
            // non-default row, else 0. The latency time and row count are not part of this result.
            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                if (!ItemInfo.IsDefaultValue(-1))
                {
                    bEdit = true;
                }
                if (ItemInfo.IsError(-1))
                {
                    bAirthError = true;
                    break;
                }
            }       
 
            // エラーが発生した場合
            if (bAirthError)
            {
                return 2;
            }
            if (bEdit)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>OK/NG</returns>
        public bool CheckAllEditValue()
        {
            // Old results are cleared so that IsError below reflects only this run.
            m_CheckerAccessor.ClearResults();

            // OperateElement is called with 0 before any write; every return after it succeeds
            // calls it again with 2 first, so the edits written below are always followed by that
            // second call.
            if (!EntityAccessor.OperateElement(0, m_llElementID, m_szChildElementName, false))
            {
                return false;
            }

            bool bValue = true;
            // The availability flag is written as true regardless of m_bSimpleDevCommAvailability,
            // so RegistNodeEdittingValue, which reads it back, always collects the rows here.
            if (m_EntityAccessor.SetEditingValue_Boolean(NID.ENET_SimpleDevComm_Availability, ref bValue) != ParamErr.Success)
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // Copied into a local because the setter takes the value by reference.
            UInt32 dwValue = m_dwResourceSetting;
            if (m_EntityAccessor.SetEditingValue_UInteger(NID.ENET_SimpleDevComm_ResourceSetting, ref dwValue) != ParamErr.Success)
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            if (!CheckInIPAddressSetting())
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }

            // RegistNodeEdittingValue adds its row conversion errors to this same checker, which
            // is why IsError is tested before the parameter checks.
            if (!RegistNodeEdittingValue(m_CheckerAccessor))
            {
                EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                return false;
            }
        
            bool bCheck = true;
            if (m_CheckerAccessor.IsError())
            {
                bCheck = false;
            }
            // Both checks run even if the first fails, so results from both are collected before
            // the rows are marked.
            if (bCheck)
            {
                if (!m_CheckerAccessor.CheckSimpleParameter(
                    m_stWndInfo.dwNodeID,
                    m_llElementID,
                    m_szChildElementName))
                {
                    bCheck = false;
                }

                if (!m_CheckerAccessor.CheckMultipleParameter(
                    m_stWndInfo.dwNodeID,
                    m_llElementID,
                    m_szChildElementName))
                {
                    bCheck = false;
                }
            }
            // Closes the OperateElement bracket on the success path before any row state or dialog
            // is touched.
            EntityAccessor.OperateElement(2, m_llElementID, m_szChildElementName, false);
                

            // Runs after the bracket is closed; it marks error rows, fires the jump event and
            // shows the message when errors exist.
            ChangeErrorItems();

            return bCheck;
        }

        /// <summary>
        /// IPアドレスに機器状況判断に係るパラメータを設定する
        /// </summary>
        /// <returns>設定結果</returns>
        public bool CheckInIPAddressSetting()
        {
            // Each value is written under a numeric entity ID, each address preceded by a boolean
            // write; the first failing write returns false and leaves the earlier writes in place
            // for CheckAllEditValue to close out.
            bool bDemandChange = true;
            if (m_EntityAccessor.SetEditingValue_Boolean(6116, ref bDemandChange) != ParamErr.Success)
            {
                return false;
            }

            UInt32 dwValue = m_dwHostIPAddress;
            if (m_EntityAccessor.SetEditingValue_UInteger(6103, ref dwValue) != ParamErr.Success)
            {
                return false;
            }

            // Uses the same redundancy test as GetOwnNodeIPAddress, so the system-B and
            // control-unit addresses are written only when they were read.
            if (IsNoRedundantSetting() == false)
            {
                dwValue = m_dwIPAddressSystemB;
                if (m_EntityAccessor.SetEditingValue_UInteger(6611, ref dwValue) != ParamErr.Success)
                {
                    return false;
                }
                if (m_bControlUnitIPAddressSetting)
                {
                    bool bDemandChangeCpuIPAddress = true;
                    if (m_EntityAccessor.SetEditingValue_Boolean(6660, ref bDemandChangeCpuIPAddress) != ParamErr.Success)
                    {
                        return false;
                    }

                    dwValue = m_dwControlUnitIPAddress;
                    if (m_EntityAccessor.SetEditingValue_UInteger(6631, ref m_dwControlUnitIPAddress) != ParamErr.Success)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 判定結果に基づき、エラー行情報を変更する
        /// </summary>
        private void ChangeErrorItems()
        {
            // The error list is read before the rows are marked, and the same list drives both the
            // row marks and the jump event.
            List<ST_PARAM_CHECKRESULT> CheckResultInfoList = new List<ST_PARAM_CHECKRESULT>();
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultInfoList);

            // Row error marks are updated whether or not the checker reports an error, which
            // clears marks left by an earlier run.
            ChangeErrorStatus(CheckResultInfoList);

            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs param = new ParamEventArgs();

                // The first result in the list decides the target of the JumpCell event: its node
                // ID, both sub-information values and its error code are passed on.
                param.dwParam1 = CheckResultInfoList[0].dwChkNodeID;
                param.dwParam2 = CheckResultInfoList[0].dwSubInfo;
                param.dwParam3 = CheckResultInfoList[0].dwSubInfo2;
                param.bParam1 = true;
                param.iParam1 = CheckResultInfoList[0].iErrorCode;

                m_EventTransferInstance.FireEvent(m_llElementID, EventType.JumpCell, param);

                // The message is shown after the jump event is fired, so the cell is selected when
                // the dialog appears.
                m_CheckerAccessor.ShowErrorMessage();
            }

            return;
        }

        /// <summary>
        /// 入力文字列判定および数値に変更
        /// </summary>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>判定結果</returns>
        public bool CheckInputString(int iRowID, int iCol, bool bMessage, ref string szInputString, bool bPaste)
        {
            // Cleared so that the UI error made below is the only result the message shows.
            m_CheckerAccessor.ClearResults();

            // The row is looked up by position, so iRowID must be between 0 and Count - 1;
            // TryParse receives the input and may rewrite the same string through the ref
            // argument.
            UInt32 dwErrorCode = this[iRowID].TryParse(szInputString, iCol, ref szInputString, bPaste);
            if (dwErrorCode != (UInt32)CheckErrorCode.OK)
            {
                // The error code is recorded with zeros for node, row and column, so this path
                // produces a message but no row mark.
                m_CheckerAccessor.MakeUIError(dwErrorCode, 0, 0, 0);

                // With bMessage false the failure is only returned, letting the caller decide
                // whether to show it.
                if (bMessage == true)
                {
                    m_CheckerAccessor.ShowErrorMessage();
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 応答潜時監視時間の判定および再設定
        /// </summary>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>判定結果</returns>
        public bool CheckAndSetLatencyTime(ref string szInputString)
        {
            // On each of the three failures below a message is shown and the input is reset to the
            // current latency time, so the cell returns to its last accepted value.
            if (string.IsNullOrEmpty(szInputString))
            {
                string szTitle = StringResource.Instance.GetString(GXW3StringID.ERROR_DIALOG_TITLE);

                MessageBox.Show
                (
                    StringResource.Instance.GetString(GXW3StringID.ERR_A_FTR_WIF_SET_060),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );

                szInputString = m_dwLatencyTime.ToString();
                return false;
            }

            UInt32 dwValue = 0;
            // Text that is not an unsigned 32-bit integer fails here and gets the same message as
            // an out-of-range value.
            if (!UInt32.TryParse(szInputString, out dwValue))
            {
                string szTitle = StringResource.Instance.GetString(GXW3StringID.ERROR_DIALOG_TITLE);

                MessageBox.Show
                (
                    StringResource.Instance.GetString(GXW3StringID.ERR_PRM_WIFI_SDCM_007),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );

                szInputString = m_dwLatencyTime.ToString();
                return false;
            }

            bool bCheckResult = false;

            // A value is accepted if it lies inside any one of the ranges, bounds included; with
            // ranges 0–0 and 10–500, the values 0 and 250 pass and 5 fails. With no ranges defined
            // every value fails.
            foreach (ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE rangeInfo in m_stWndInfo.stLatencyTimeRange)
            {
                if (rangeInfo.dwMaxValue >= dwValue && rangeInfo.dwMinValue <= dwValue)
                {
                    bCheckResult = true;
                }
            }

            if (!bCheckResult)
            {
                string szTitle = StringResource.Instance.GetString(GXW3StringID.ERROR_DIALOG_TITLE);

                MessageBox.Show
                (
                    StringResource.Instance.GetString(GXW3StringID.ERR_PRM_WIFI_SDCM_007),
                    szTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk
                );

                szInputString = m_dwLatencyTime.ToString();
                return false;
            }

            // The flag is set only when the value actually changes, and re-entering the old value
            // later does not clear it; only ApplyEditValue resets it.
            if (m_dwLatencyTime != dwValue)
            {
                m_bLatencyTimeModified = true;
            }
            m_dwLatencyTime = dwValue;
            return true;
        }

        /// <summary>
        /// 既定値リストア処理
        /// </summary>
        /// <param name="operation">undo/redo用データ保存リスト</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // undo/redo用
            foreach (SimpleDevCommExtDevItemInfo itemInfo in this)
            {
                // Each row restores its values for the range 0 to 11, and only entries that report
                // IsEditting are added to the undo/redo data, so unchanged cells create no undo
                // steps.
                foreach (EdittingData odEdit in itemInfo.RestoreDefaultValue_Range(0,
                                                                                 11,
                                                                                 true))
                {
                    if (odEdit.IsEditting())
                    {
                        operation.AddData(odEdit);
                    }
                }
            }
        }

        /// <summary>
        /// 入力値適用
        /// </summary>
        /// <returns>OK/NG</returns>
        public bool ApplyEditValue()
        {
            // Stops at the first row that fails, leaving earlier rows applied and both modified
            // flags set.
            foreach (SimpleDevCommExtDevItemInfo Item in this)
            {
                if (!Item.ApplyEditValue())
                    return false;
            }
            // The latency and row-count flags are reset only after every row has applied
            // successfully.
            m_bLatencyTimeModified = false;
            m_bItemCountModified = false;

            return true;
        }

        /// <summary>
        /// ノードの編集中データ書き込み
        /// </summary>
        /// <param name="Checker">チェックアクセサ</param>
        /// <returns>判定結果</returns>
        public bool RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            // The flag is read back from the entity rather than from the field; CheckAllEditValue
            // writes true just before calling this, and when it is false no rows are collected and
            // an empty list is written.
            bool bflag = false;
            if (m_EntityAccessor.GetEditingValue_Boolean(
                                NID.ENET_SimpleDevComm_Availability,
                                ref bflag) != ParamErr.Success)
            {
                return false;
            }

            List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> stExternalDevDataList = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();

            foreach (SimpleDevCommExtDevItemInfo itemInfo in this)
            {
                if (bflag)
                {
                    int iErrorCol = -1;
                    ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDevData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

                    // A row that cannot be converted becomes UI error 8 with the node ID, the
                    // row's DataIndex and the failing column, and is left out of the list.
                    if (!itemInfo.CreateEntityData(ref stExternalDevData, ref iErrorCol))
                    {
                        Checker.MakeUIError(8,
                                             m_stWndInfo.dwNodeID,
                                             itemInfo.DataIndex,
                                             (uint)iErrorCol);
                    }
                    else
                    {
                        // Only rows marked IsSetting are written, so the entity list contains the
                        // set rows in display order without gaps.
                        if(itemInfo.IsSetting)
                        {
                            stExternalDevDataList.Add(stExternalDevData);
                        }
                    }
                }
            }

            bool bRet = true;
            // The write happens only when the checker holds no errors, counting errors from
            // earlier steps as well as from this method.
            if (Checker.IsError() == false)
            {
                if (m_EntityAccessor.SetEditingValue_SimpleDevCommExtDev(m_stWndInfo.dwNodeID,
                                                                       ref stExternalDevDataList,
                                                                       m_dwLatencyTime)
                    != ParamErr.Success)
                {
                    bRet = false;
                }
            }
            else
            {
                // On errors the rows are marked instead of writing; the method still returns true,
                // since bRet is false only when the entity write fails.
                List<ST_PARAM_CHECKRESULT> CheckResultInfoList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref CheckResultInfoList);

                ChangeErrorStatus(CheckResultInfoList);
            }

            return bRet;
        }

        #region 変更状態判定メソッド

        /// <summary>
        /// 何らかの変更がされていればtrue
        /// </summary>
        public bool IsModified()
        {
            // Row changes are checked first, then the latency flag, then the row-count flag; any
            // one of them makes the result true.
            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                if (ItemInfo.Modified)
                {
                    return true;
                }
            }
            if (m_bLatencyTimeModified == true)
            {
                return true;
            }
            if (m_bItemCountModified == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 設定一覧と応答潜時監視時間が既定値の場合true
        /// </summary>
        public bool IsDefaultValue()
        {
            // A latency time of zero is the default, so the result is true only when every row is
            // at its defaults and the latency is 0.
            bool bRet = true;

            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                if (false == ItemInfo.IsDefaultValue(-1))
                {
                    bRet = false;
                    break;
                }
            }

            if (m_dwLatencyTime != 0)
            {
                bRet = false;
            }

            return bRet;
        }
        #endregion

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>OK/NG</returns>
        public bool CheckEditValue()
        {
            // チェッカーアクセサのエラー判定結果をクリアしておく
            m_CheckerAccessor.ClearResults();

            // すべての入力値チェック
            return CheckOnlyAllEditValue(m_CheckerAccessor);
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>OK/NG</returns>
        public bool CheckOnlyAllEditValue(CheckerAccessor Checker)
        {
            // Unlike CheckAllEditValue, nothing is written to the entity first, so the checks see
            // whatever values the entity already holds; both checks run before the rows are
            // marked.
            bool bCheck = true;

            if (!Checker.CheckSimpleParameter(m_stWndInfo.dwNodeID,
                                              m_llElementID,
                                              m_szChildElementName))
            {
                bCheck = false;
            }
            if (!Checker.CheckMultipleParameter(m_stWndInfo.dwNodeID,
                                                m_llElementID,
                                                m_szChildElementName))
            {
                bCheck = false;
            }

            List<ST_PARAM_CHECKRESULT> CheckResultInfoList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultInfoList);

            // The rows are marked, but no jump event is fired and no message is shown here.
            ChangeErrorStatus(CheckResultInfoList);

            return bCheck;
        }

        /// <summary>
        /// 判定結果に基づき、エラー行情報を変更する。
        /// </summary>
        /// <param name="CheckResultList">判定結果リスト</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // One scratch record is reused for every row in the first pass below.
            ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDevData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                int iErrorCol = -1;
                // Every row's error mark is cleared first, so only the results in this list leave
                // marks.
                ItemInfo.SetError(false, iErrorCol);

                ItemInfo.CreateEntityData(ref stExternalDevData, ref iErrorCol);
            }

            // エラー情報がある場合は、行情報のエラー状態を変更する。
            foreach (ST_PARAM_CHECKRESULT CheckResult in CheckResultList)
            {
                // A result matches a row only if it is for this node and its code is not 74328;
                // its dwSubInfo is taken as a DataIndex directly for code 8258 or sub-information
                // 2 equal to 20, and otherwise as a position among set rows that GetDispItemIndex
                // converts.
                int index = this.FindIndex (
                    delegate (SimpleDevCommExtDevItemInfo ItemInfo)
                    {
                        if ( CheckResult.dwChkNodeID == m_stWndInfo.dwNodeID &&
                             74328 != CheckResult.iErrorCode )
                        {
                            UInt32 nSubInfo = CheckResult.dwSubInfo;
                            if( 8258 != CheckResult.iErrorCode &&
                                20 /* 本パラメータ用の固有エラーでかつそのエラーのサブ情報2の場合は、行情報判定はDataIndex値であるべき */ != CheckResult.dwSubInfo2 ) 
                            {
                                // For example, with only rows 0 and 3 set, sub-information 1 is
                                // converted to DataIndex 3.
                                nSubInfo = GetDispItemIndex(CheckResult.dwSubInfo);
                            }

                            if (nSubInfo == ItemInfo.DataIndex)
                            {
                                return true;
                            }
                        }

                        return false;
                    }
                );

                // 該当エラー行あり
                if (-1 != index)
                {
                    // For code 8258 the second sub-information value is the column itself; for
                    // other codes it is mapped through ExternalDevDataErrorConvert.
                    int iCol = (int)CheckResult.dwSubInfo2;
                    if (8258 != CheckResult.iErrorCode)
                    {
                        iCol = ExternalDevDataErrorConvert.GetErrorCol(CheckResult.iErrorCode, CheckResult.dwSubInfo2);
                    }
                    // The found index comes from this list, and the check keeps the SetError call
                    // within the row count.
                    if (Count > index)
                    {
                        this[index].SetError(true, iCol);
                    }
                }
            }
        }

        /// <summary>
        /// エンティティのデータIndexから表示上のDataIndexを取得する。
        /// </summary>
        public uint GetDispItemIndex(uint dwEntityDataIndex)
        {
            // Counts only rows marked IsSetting, so an entity record position maps to the display
            // row; with rows 1, 4 and 7 set, position 2 returns DataIndex 7.
            uint index = 0;
            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                if (ItemInfo.IsSetting)
                {
                    if (dwEntityDataIndex == index)
                    {
                        return ItemInfo.DataIndex;
                    }
                    else
                    {
                        ++index;
                    }
                }
            }
            // A position past the last set row returns 0, the same value as a match on row 0.
            return 0;
        }

        /// <summary>
        /// ノード管理ID判定
        /// </summary>
        /// <param name="dwNodeID">ノード管理ID</param>
        /// <returns>判定結果</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            // True only for the node ID taken from the window info loaded by BuildItemInfoArray.
            return (m_stWndInfo.dwNodeID == dwNodeID);
        }

        #region === GXW3イベント処理 ============================================================

        /// <summary>
        /// 自ノードのIPアドレスの更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateOwnNodeIpAddress(ParamEventArgs args)
        {
            uint dwValue = 0;
            String strValue = null;

            // When the event does not carry text, dwValue stays 0 and the host address becomes 0.
            CGCParam_IntermediateParam_Text IntParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (IntParam != null)
            {
                IntParam.GetText(ref strValue);

                if (IPAddress.EmptyParse(strValue, 1))
                {

                    if (m_dwPortNo == 1)
                    {
                        strValue = "192 . 168 . 3 . 40";
                    }
                    else if (m_dwPortNo == 2)
                    {
                        strValue = "192 . 168 . 4 . 40";
                    }
                    else
                    {
                        return;
                    }

                    dwValue = IPAddress.ToValue(strValue, BaseNumber.Decimal);
                }
                else
                {
                    // Entered text is parsed with the current display format, so the same text can
                    // give different values in decimal and hexadecimal mode.
                    dwValue = IPAddress.ToValue(strValue, m_BaseNumber);
                }
            }

            m_dwHostIPAddress = dwValue;
        }

        /// <summary>
        /// 自ノードのIPアドレス(系切替)の更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateOwnNodeIpAddressSystemB(ParamEventArgs args)
        {
            uint dwValue = 0;
            String strValue = null;

            // Same rules as the host-address handler, with .42 as the last part of each default; a
            // non-text event sets the address to 0.
            CGCParam_IntermediateParam_Text IntParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (IntParam != null)
            {
                IntParam.GetText(ref strValue);

                if (IPAddress.EmptyParse(strValue, 1))
                {

                    if (m_dwPortNo == 1)
                    {
                        strValue = "192 . 168 . 3 . 42";
                    }
                    else if (m_dwPortNo == 2)
                    {
                        strValue = "192 . 168 . 4 . 42";
                    }
                    else
                    {
                        return;
                    }

                    dwValue = IPAddress.ToValue(strValue, BaseNumber.Decimal);
                }
                else
                {
                    dwValue = IPAddress.ToValue(strValue, m_BaseNumber);
                }
            }

            m_dwIPAddressSystemB = dwValue;
        }

        /// <summary>
        /// CPUユニット個別IPアドレス設定の有無の更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateControlUnitIpAddressSetting(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool IntParam = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (IntParam != null)
            {
                // When the event does not carry a boolean the flag keeps its old value.
                IntParam.GetCondition(ref m_bControlUnitIPAddressSetting);
            }
        }

        /// <summary>
        /// CPUユニットのIPアドレスの更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateControlUnitIpAddress(ParamEventArgs args)
        {
            uint dwValue = 0;
            String strValue = null;

            // No default is substituted here: empty text is passed straight to ToValue, and a
            // non-text event sets the address to 0.
            CGCParam_IntermediateParam_Text IntParam = args.IntParam as CGCParam_IntermediateParam_Text;
            if (IntParam != null)
            {
                IntParam.GetText(ref strValue);
                dwValue = IPAddress.ToValue(strValue, m_BaseNumber);
            }

            m_dwControlUnitIPAddress = dwValue;
        }

        /// <summary>
        /// シンプルデバイス通信機能設定の有無の更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateSimpleDevCommAvailability(ParamEventArgs args)
        {
            // The old value is kept so that the library is reloaded only when the function changes
            // from off to on.
            bool bSimpleDevCommAvailability = m_bSimpleDevCommAvailability;
            Boolean bFlag = false;

            // When the event does not carry a boolean, the field is unchanged and bFlag stays
            // false, so no reload happens.
            CGCParam_IntermediateParam_Bool IntParam = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (IntParam != null)
            {
                IntParam.GetCondition(ref bFlag);
                m_bSimpleDevCommAvailability = bFlag;
            }

            if (!bSimpleDevCommAvailability)
            {
                if (bFlag)
                {
                    // The dictionary is emptied and refilled in place, then assigned again to
                    // every row.
                    if(m_stLibraryInfo != null)
                    {
                        m_stLibraryInfo.Clear();
                    }

                    GetWndInfoLibraryData(ref m_stLibraryInfo);

                    foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
                    {
                        ItemInfo.LibraryInfo = m_stLibraryInfo;
                    }

                }
            }
        }

        /// <summary>
        /// リソース設定の更新
        /// </summary>
        /// <param name="args">イベント引数</param>
        public bool UpdateResourceSetting(ParamEventArgs args)
        {
            bool bexpansion = false;
            UInt32 dwResourceSetting = 0;

            // When the event does not carry an unsigned integer the setting becomes 0.
            CGCParam_IntermediateParam_UInteger IntParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (IntParam != null)
            {
                IntParam.GetUInteger(ref dwResourceSetting);
            }

            m_dwResourceSetting = dwResourceSetting;

            // Rows change only when the current count equals the maximum of the other setting, so
            // repeating the same setting does nothing.
            if (m_dwResourceSetting == 0 &&
                m_stWndInfo.dwRegistMaxExpansionOne == this.Count)
            {
                // Removes the 16 rows starting at index 16; for example a list of 32 rows drops
                // back to rows 0 to 15.
                RemoveRange(16, 16);
                bexpansion = true;
            }
            else if(m_dwResourceSetting == 1 &&
                m_stWndInfo.dwRegistMaxNormal == this.Count)
            {
                // Adds rows from index 16 up to the expanded maximum, reversing the removal above.
                AddItemInfoForResourceSettingChange();
                bexpansion = true;
            }

            // Only an actual change in row count marks the list as modified, and the return value
            // tells the caller whether the rows changed.
            if (bexpansion)
            {
                m_bItemCountModified = true;
            }

            return bexpansion;
        }

        /// <summary>
        /// リソース拡張変更時の設定追加
        /// </summary>
        private void AddItemInfoForResourceSettingChange()
        {
            // One empty record is shared as the source for every new row.
            ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDeviceData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

            // Starts at index 16, the first row that RemoveRange strips off, and runs to
            // dwRegistMaxExpansionOne - 1, keeping DataIndex equal to position.
            for (UInt32 i = 16; i < m_stWndInfo.dwRegistMaxExpansionOne; i++)
            {
                SimpleDevCommExtDevItemInfo newItemInfo = new SimpleDevCommExtDevItemInfo();

                newItemInfo.WndInfo = m_stWndInfo;

                newItemInfo.DataIndex = i;

                newItemInfo.LibraryInfo = m_stLibraryInfo;

                newItemInfo.InitializeItem(stExternalDeviceData, i);

                Add(newItemInfo);
            }
        }

        /// <summary>
        /// 他画面に連携する編集中データを通知する
        /// </summary>
        public void NotifyChange()
        {
            // Nothing is sent unless another screen has registered for this element and node.
            if (m_EventTransferInstance.IsRegistNode(m_llElementID, m_stWndInfo.dwNodeID))
            {
                ParamEventArgs args = new ParamEventArgs();
                // 設定一覧情報チェック結果
                bool bRetResult = true; 

                // シンプル通信パラメータ
                CGCParam_IntermediateParam_SimpleDevComm intParam = new CGCParam_IntermediateParam_SimpleDevComm();

                foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
                {
                    ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDevData;
                    stExternalDevData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

                    // 設定一覧項目情報をシンプル通信パラメータに組み込む
                    if (ItemInfo.TransToEntityData(ref stExternalDevData))
                    {
                        intParam.AddData(stExternalDevData);
                    }
                    else
                    {
                        bRetResult = false;
                    }
                }

                args.bParam1 = bRetResult;
                args.IntParam = intParam;

                m_EventTransferInstance.FireNotify(m_llElementID, m_stWndInfo.dwNodeID, args);
            }
        }

        #endregion

        /// <summary>
        /// 指定設定以外のプロトコル情報の合計を計算する。
        /// </summary>
        /// <param name="dwDataIndex">対象外とするデータIndex</param>
        /// <param name="usElseProtocolNum">プロトコル数</param>
        /// <param name="usElsePacketNum">パケット数</param>
        /// <param name="uiElsePacketDataByteSize">パケットデータのバイトサイズ</param>
        public void CalcElseProtocolTotal(uint dwDataIndex, out UInt16 usElseProtocolNum, out UInt16 usElsePacketNum, out UInt32 uiElsePacketDataByteSize)
        {
            // Sums the protocols, packets and packet bytes of every row except the one whose
            // DataIndex is given.
            usElseProtocolNum = 0;
            usElsePacketNum = 0;
            uiElsePacketDataByteSize = 0;

            foreach (SimpleDevCommExtDevItemInfo itemInfo in this)
            {
                if (dwDataIndex != itemInfo.DataIndex)
                {
                    List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ProtocolDataList = itemInfo.GetProtocolSetting;

                    foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocolData in ProtocolDataList)
                    {
                        // Communication type 0 counts one send packet, type 1 counts its receive
                        // packets and any other type counts both; a type-2 protocol with 3 receive
                        // packets adds 4 packets.
                        usElseProtocolNum++;

                        // 送信データの場合
                        if (1 != stProtocolData.byteCommunicationType)
                        {
                            usElsePacketNum++;
                        }

                        // 受信の場合
                        if (0 != stProtocolData.byteCommunicationType)
                        {
                            usElsePacketNum += (UInt16)(stProtocolData.stReceivePacketArray.Count);

                        }

                        // 送信データの場合
                        if (1 != stProtocolData.byteCommunicationType)
                        {
                            // Bytes are the data lengths of the send packet's elements for
                            // non-receive types plus those of every receive packet's elements for
                            // non-send types.
                            foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketData in stProtocolData.stSendPacket.stElementArray)
                            {
                                uiElsePacketDataByteSize += (UInt32)stPacketData.byteDataArray.Count;
                            }
                        }

                        // 受信の場合
                        if (0 != stProtocolData.byteCommunicationType)
                        {
                            // 受信通信リスト
                            for (int i = 0; i < stProtocolData.stReceivePacketArray.Count; i++)
                            {
                                foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketData in stProtocolData.stReceivePacketArray[i].stElementArray)
                                {
                                    uiElsePacketDataByteSize += (UInt32)stPacketData.byteDataArray.Count;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// KEY/エクスポートファイルのデータバイト配列を取得する
        /// </summary>
        /// <param name="iStartSettingNo">開始設定番号</param>
        /// <param name="iEndSettingNo">終了設定番号</param>
        /// <param name="byteData">バイト配列データ</param>
        public void GetByteArrayData(int iStartSettingNo, int iEndSettingNo, out byte[] byteData)
        {
            // The output stays an empty array when no row falls in the range; otherwise the layout
            // is the 16-byte hash, then version, row count, the three count lists and the device
            // records.
            byteData = new byte[]{};
            List<Byte> byteFileDataList = new List<Byte>();
            List<Byte> byteExtDevDataList = new List<Byte>();
            List<Byte> byteFileDataWithHashCodeList = new List<Byte>();
            List<Byte> byteFileDataAddList = new List<Byte>();
            byte[] byteHashCode = new byte[]{};

            // ハッシュHash値以外のファイルデータ部のデータ件数
            Int32 iDataCount = 0;

            // 前Hash値以外のファイルデータ部へ追加実施
            // 設定一覧データ件数合計　
            List<int> iProtocolCountList = new List<int>();
            List<int> iPacketCountList = new List<int>();
            List<int> iPacketElementCountList = new List<int>();

            // 設定一覧データ件数合計
            int iSumCount = 0;

            // The version is the first value after the hash and is part of the hashed data.
            byteFileDataAddList.AddRange(ByteConverter.ConvertToBytes(m_ExPortFileVersion,ref iSumCount));

            // 設定一覧のエクスポートパラメータ取得
            int iPCount = 0;
            int iPCCount = 0;
            int iPNCount = 0;

            // 一時的に保持するGデバイス種類
            int iCachedGMaxDeviceType = 0;

            // 設定一覧のエクスポートパラメータ取得
            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                // パラメータの設定番号範囲で処理を行う
                if ((iStartSettingNo - 1) <= ItemInfo.DataIndex
                    && (iEndSettingNo - 1) >= ItemInfo.DataIndex)
                {
                    iPCount = 0;
                    iPCCount = 0;
                    iPNCount = 0;

                    ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDeviceData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

                    // When conversion fails the record is still serialized, but its protocol,
                    // packet and element counts are written as 0.
                    if (ItemInfo.TransToEntityData(ref stExternalDeviceData))
                    {
                        // 事前にG鍵のデバイス種類およびデバイス番号情報をバイト変換
                        byteExtDevDataList.AddRange(ByteConverter.ConvertToBytes(stExternalDeviceData,
                                                                                 ref iCachedGMaxDeviceType,
                                                                                 ref iPCount,
                                                                                 ref iPCCount,
                                                                                 ref iPNCount));

                        // プロトコル件数、パケット件数、パケットエレメント件数を配列リスト格納
                        iProtocolCountList.Add((Int32)iPCount);
                        iPacketCountList.Add((Int32)iPCCount);
                        iPacketElementCountList.Add((Int32)iPNCount);
                    }
                    else
                    {
                        // 事前にG鍵のデバイス種類およびデバイス番号情報をバイト変換
                        byteExtDevDataList.AddRange(ByteConverter.ConvertToBytes(stExternalDeviceData,
                                                                                 ref iCachedGMaxDeviceType,
                                                                                 ref iPCount,
                                                                                 ref iPCCount,
                                                                                 ref iPNCount));
                        // プロトコル件数、パケット件数、パケットエレメント件数を配列リスト格納
                        iProtocolCountList.Add(0);
                        iPacketCountList.Add(0);
                        iPacketElementCountList.Add(0);
                    }

                    // Counts selected rows, including failed ones, so it matches the number of
                    // entries in each count list.
                    iDataCount += 1;
                }
            }

            // 設定データ件数  
            if (0 < iDataCount)
            {
                // ハッシュ値以外を追加
                byteFileDataAddList.AddRange(ByteConverter.ConvertToBytes(iDataCount, ref iSumCount));              
                // The three count lists follow the row count in the same order GetFileInfo and
                // SetByteArrayData read them.
                byteFileDataAddList.AddRange(ByteConverter.ConvertToBytes(iProtocolCountList, ref iSumCount));             
                byteFileDataAddList.AddRange(ByteConverter.ConvertToBytes(iPacketCountList, ref iSumCount));                 
                byteFileDataAddList.AddRange(ByteConverter.ConvertToBytes(iPacketElementCountList, ref iSumCount));                
                byteFileDataAddList.AddRange(byteExtDevDataList);

                byteFileDataList.AddRange(byteFileDataAddList);

                //  MD5でハッシュ値を算出（データにハッシュコード情報は含めない)
                GetHashCode(byteFileDataList.ToArray(), out byteHashCode);

                // データ部の構造
                byteFileDataWithHashCodeList.AddRange(byteHashCode);
                byteFileDataWithHashCodeList.AddRange(byteFileDataAddList);

                byteData = byteFileDataWithHashCodeList.ToArray();
            }
        }

        /// <summary>
        ///  KEY/エクスポートファイルデータのバイト配列からデータを設定する
        /// </summary>
        /// <param name="byteData">バイト配列データ</param>
        /// <param name="iStartSettingNo">開始設定番号</param>
        /// <param name="iDataCount">設定するデータ件数</param>
        public void SetByteArrayData(byte[] byteData,
                                            int iStartSettingNo,
                                            int iDataCount)
        {
            // The checksum is not verified here; GetFileInfo is the call that checks it before
            // import.
            List<int> iProtocolCountList = new List<int>();
            List<int> iPacketCountList = new List<int>();
            List<int> iPacketElementCountList = new List<int>();

            int iOffset = 0;

            int iDataCountInFile = 0;
            int iFileVersion = 0;

            // ハッシュ値以外のファイルデータ部の先頭
            iOffset = 16;
            ByteConverter.ConvertFromBytes(byteData,
                                           ref iOffset,
                                           out iFileVersion);

            // ファイルデータ部のデータ件数
            ByteConverter.ConvertFromBytes(byteData,
                                           ref iOffset,
                                           out iDataCountInFile);

            // The count lists are read to move the offset to the first record, even though the
            // records below carry their own contents.
            ByteConverter.ConvertFromBytes(byteData,
                                           iDataCountInFile,
                                           ref iOffset,
                                           out iProtocolCountList);
            ByteConverter.ConvertFromBytes(byteData,
                                           iDataCountInFile,
                                           ref iOffset,
                                           out iPacketCountList);
            ByteConverter.ConvertFromBytes(byteData,
                                           iDataCountInFile,
                                           ref iOffset,
                                           out iPacketElementCountList);

            List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> stExternalDevDataList = new List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE>();

            // バイト配列から設定一覧データを作る
            GetExternalDevDataList(iDataCount,
                                   iStartSettingNo,
                                   byteData,
                                   ref iOffset,
                                   ref stExternalDevDataList);

            // 開始設定番号から順にデータを設定する
            int iIndex = (int)iStartSettingNo - 1;
            int iCount = 0;
            UInt32 dwItemIndex = 0;

            foreach (SimpleDevCommExtDevItemInfo ItemInfo in this)
            {
                if (iIndex == dwItemIndex)
                {
                    ItemInfo.WndInfo = m_stWndInfo;
                    ItemInfo.DataIndex = dwItemIndex;
                    ItemInfo.LibraryInfo = m_stLibraryInfo;

                    iIndex += 1;

                    ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

                    stData = stExternalDevDataList[iCount];
                    // iIndex was already advanced, so it equals the row's 1-based setting number.
                    stData.wSettingNumber = (UInt16)(iIndex);

                    iCount++;

                    ItemInfo.InitializeItem(stData, dwItemIndex);

                    // Imported rows are marked modified so that IsModified reports the import.
                    ItemInfo.Modified = true;
                }

                dwItemIndex++;
                // The loop ends as soon as the requested number of records has been placed.
                if (iCount == iDataCount)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 設定一覧のデータ部取得
        /// </summary>
        /// <param name="iDataCount">データ件数</param>
        /// <param name="iStartSettingNo">開始設定番号</param>
        /// <param name="byteData">バイト配列データ</param>
        /// <param name="iOffset">読み込み位置</param>
        /// <param name="stExternalDevDataList">設定一覧データリスト</param>
        private void GetExternalDevDataList(int iDataCount, 
                                            int iStartSettingNo,
                                            byte[] byteData,
                                            ref int iOffset,
                                            ref List<ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE> stExternalDevDataList)
        {
            for (int i = 0; i < iDataCount; i++)
            {
                ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE stExternalDeviceData = new ST_PARAM_SIM_DEV_COMM_EXTERNAL_DEVICE();

                ByteConverter.ConvertFromBytes(byteData,
                                           ref iOffset,
                                           out stExternalDeviceData);

                // 機器概要：ファイルからG鍵上使用領域へコピー.デバイス番号およびデバイス種類の登録データを取得する
                for (int j = 0; j < stExternalDeviceData.stProtocolArray.Count; j++)
                {
                    // The receive comparison result of each protocol is converted in place with
                    // the port number before the packets are handled.
                    m_SimpleDevCommFunctionData.ChangeGDeviceForImportRecCompResult(m_dwPortNo,
                        ref stExternalDeviceData.stProtocolArray[j].stReceiveComparisonResult);

                    ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocol =
                        stExternalDeviceData.stProtocolArray[j];

                    // 送信、送受信の場合
                    if (1 != stProtocol.byteCommunicationType)
                    {
                        // 送信通信
                        // 送信パケットエレメント取得
                        for (int k = 0; k < stProtocol.stSendPacket.stElementArray.Count; k++)
                        {
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketData = stProtocol.stSendPacket.stElementArray[k];

                            // Each element is read into a local, converted by reference and
                            // written back to its slot, so the converted value ends up in the
                            // list.
                            m_SimpleDevCommFunctionData.ChangeGDeviceForImportPacketElement(m_dwPortNo, ref stPacketData);

                            stExternalDeviceData.stProtocolArray[j].stSendPacket.stElementArray[k] = stPacketData;
                        }
                    }

                    // 受信、送受信の場合
                    if (0 != stProtocol.byteCommunicationType)
                    {
                        // 受信通信リスト
                        for (int l = 0; l < stProtocol.stReceivePacketArray.Count; l++)
                        {
                            // Receive packets are walked for receive and send-receive types,
                            // mirroring the type rules in CalcElseProtocolTotal.
                            ST_PARAM_SIM_DEV_COMM_PACKET stReceivePacketData = stProtocol.stReceivePacketArray[l];

                            // 受信パケットエレメント取得
                            for (int k = 0; k < stReceivePacketData.stElementArray.Count; k++)
                            {
                                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketData = stReceivePacketData.stElementArray[k];
                                m_SimpleDevCommFunctionData.ChangeGDeviceForImportPacketElement(m_dwPortNo, ref stPacketData);

                                stExternalDeviceData.stProtocolArray[j].stReceivePacketArray[l].stElementArray[k] = stPacketData; 
                            }
                        }
                    }
                }

                stExternalDevDataList.Add(stExternalDeviceData);
            }
        }

        /// <summary>
        /// KEY/エクスポートファイルのファイル情報を取得する
        /// </summary>
        /// <param name="byteData">バイト配列データ</param>
        /// <param name="iCount">データ件数</param>
        /// <param name="iProtocolCountList">プロトコル件数リスト</param>
        /// <param name="iPacketCountList">パケット件数リスト</param>
        /// <param name="iPacketElementCountList">パケットエレメント件数リスト</param>
        /// <returns>0(正常) -2(異常)</returns>
        public int GetFileInfo(byte[] byteData, 
                               ref int iCount,
                               ref List<int> iProtocolCountList,
                               ref List<int> iPacketCountList,
                               ref List<int> iPacketElementCountList)
        {
            // Returns 0 with the count and three lists filled, or -2 when the checksum or version
            // check fails.
            int iOffset = 0;

            // ファイルのデータ件数を初期化
            iCount = 0;
            iProtocolCountList = new List<int>();
            iPacketCountList = new List<int>();
            iPacketElementCountList = new List<int>();

            // ハッシュ値
            byte[] byteHashCode = new byte[]{};

            // バージョンのオフセットサイズ
            iOffset = 16;
            //バイト配列から、ファイルの情報算出
            byte[] byteHashCodeAdd = byteData.Take<byte>(iOffset).ToArray();
            // The first 16 bytes are the stored hash and the rest is the data that
            // GetByteArrayData hashed.
            byte[] byteFileData = byteData.Skip<byte>(iOffset).Take<byte>(byteData.Length - iOffset).ToArray<byte>();

            //  MD5でハッシュ値を算出（データにハッシュコード情報は含めない)
            GetHashCode(byteFileData, out byteHashCode);

            // ハッシュ値比較
            // 格納順に依存するため前方から数値取得
            UInt64 uiHashRead = BitConverter.ToUInt64(Enumerable.Reverse(byteHashCodeAdd).ToArray(), 0);
            // Each 16-byte hash is reversed and its first 8 bytes read as a UInt64, so the
            // comparison covers the last 8 bytes of the stored and the computed hash; input
            // shorter than 8 bytes makes BitConverter throw.
            UInt64 uiHashActual = BitConverter.ToUInt64(Enumerable.Reverse(byteHashCode).ToArray(), 0);

            if (uiHashRead != uiHashActual)
            {
                return -2;
            }

            // バージョン位置へのオフセット
            int iFileVersion = 0;
            // 変換のためのオフセット移動が不要のため、再びファイルの情報算出
            ByteConverter.ConvertFromBytes(byteData, ref iOffset, out iFileVersion);

            // Files from a newer format are rejected; older or equal versions are read with the
            // current layout.
            if (iFileVersion > m_ExPortFileVersion)
            {
                return -2;
            }

            // ハッシュ値比較が成功の場合には情報取得
            ByteConverter.ConvertFromBytes(byteData, ref iOffset, out iCount);

            ByteConverter.ConvertFromBytes(byteData,
                                           iCount,
                                           ref iOffset,
                                           out iProtocolCountList);
            ByteConverter.ConvertFromBytes(byteData,
                                           iCount,
                                           ref iOffset,
                                           out iPacketCountList);
            ByteConverter.ConvertFromBytes(byteData,
                                           iCount,
                                           ref iOffset,
                                           out iPacketElementCountList);                        

            return 0;
        }

        /// <summary>
        ///  Checksum(ハッシュ値算出)
        /// </summary>
        /// <param name="byteFileDataWithHashCode">ハッシュ対象データ</param>
        /// <param name="byteHashCode">ハッシュ値</param>
        private void GetHashCode(byte[] byteFileDataWithHashCode,
                                 out byte[] byteHashCode)
        {
            // The constant is converted and appended after the data, so the MD5 hash covers both;
            // the result is always 16 bytes.
            List<byte> byteHashCodeDataList = new List<byte>();

            int iOffset = 0;

            byteHashCodeDataList.AddRange(byteFileDataWithHashCode);
            byteHashCodeDataList.AddRange(ByteConverter.ConvertToBytes(m_szHashCode,ref iOffset));

            // MD5インスタンス生成 
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            byteHashCode = md5.ComputeHash(byteHashCodeDataList.ToArray());
        }

        /// <summary>
        /// 指定設定のプロトコル情報の合計を計算する。
        /// </summary>
        /// <param name="dwDataIndex">対象のデータIndex</param>
        /// <param name="usElseProtocolNum">プロトコル数</param>
        /// <param name="usElsePacketNum">パケット数</param>
        /// <param name="uiElsePacketDataByteSize">パケットデータのバイトサイズ</param>
        public void CalcProtocolTotal(uint dwDataIndex, out UInt16 usElseProtocolNum, out UInt16 usElsePacketNum, out UInt32 uiElsePacketDataByteSize)
        {
            // Same counting rules as CalcElseProtocolTotal, but only for the row whose DataIndex
            // is given; the out parameters keep the same names.
            usElseProtocolNum = 0;
            usElsePacketNum = 0;
            uiElsePacketDataByteSize = 0;

            foreach (SimpleDevCommExtDevItemInfo itemInfo in this)
            {
                if (dwDataIndex == itemInfo.DataIndex)
                {
                    List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ProtocolDataList = itemInfo.GetProtocolSetting;

                    foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocolData in ProtocolDataList)
                    {
                        usElseProtocolNum++;

                        // 送信データの場合
                        if (1 != stProtocolData.byteCommunicationType)
                        {
                            // Types other than 1 count one send packet, and types other than 0 add
                            // their receive packet count.
                            usElsePacketNum++;
                        }

                        // 受信の場合
                        if (0 != stProtocolData.byteCommunicationType)
                        {
                            usElsePacketNum += (UInt16)(stProtocolData.stReceivePacketArray.Count);

                        }

                        // 送信データの場合
                        if (1 != stProtocolData.byteCommunicationType)
                        {
                            foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketData in stProtocolData.stSendPacket.stElementArray)
                            {
                                // Send element bytes count for types other than 1, receive element
                                // bytes for types other than 0.
                                uiElsePacketDataByteSize += (UInt32)stPacketData.byteDataArray.Count;
                            }
                        }

                        // 受信の場合
                        if (0 != stProtocolData.byteCommunicationType)
                        {
                            // 受信通信リスト
                            for (int i = 0; i < stProtocolData.stReceivePacketArray.Count; i++)
                            {
                                foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stPacketData in stProtocolData.stReceivePacketArray[i].stElementArray)
                                {
                                    uiElsePacketDataByteSize += (UInt32)stPacketData.byteDataArray.Count;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
