/*
 * Keeps an editable copy of the device-assignment settings of one external-reference parameter
 * element, read from and written back through EntityAccessor under the "DeviceSettings" and
 * "ProgramSettings" child elements. Callers must first pass the device list to SetDeviceInfo and
 * then call InitializeItemInfo. That call builds one AttributeDevicePassData per device, indexes
 * the devices by code and by node ID, and buffers the local device range list, the Z and LZ index
 * register values and the program setting list. Parameter-edit events then refresh the buffers
 * through the Update* methods, and CalcGlobalDevSize sizes a global range against the device code
 * map. RegistEditValue writes the per-device values back, and RegistNodeForCalcSize writes the
 * buffers back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;

/// <summary>
/// 外部参照設定ブロック部品パラメータ用クラス
/// </summary>
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 外部参照アイテムを扱うクラス
    /// </summary>
    public class ExternalRefItemInfo
    {
        #region メンバ変数定義
        /// <summary>イベント転送</summary>
        private EventTransfer m_EventTransferInstance;
        /// <summary>エントリID</summary>
        private ulong m_llElementID;
        /// <summary>モジュール情報</summary>
        private List<ST_PARAM_TRACKINGDEV_INFO> m_stDevInfo;
        /// <summary>デバイス割当リスト</summary>
        private List<AttributeDevicePassData> m_DevSettingList;
        /// <summary>内部パラメータ一時退避情報:ローカルデバイス</summary>
        private Dictionary<uint, CGCParam_IntermediateParam_DevRange> m_InterParamLocalDevice;
        /// <summary>内部パラメータ一時退避情報:プログラム設定情報</summary>
        private CGCParam_IntermediateParam_ProgramSetting m_InterParamProgramSetting;
        /// <summary>デバイス情報マップ[デバイスコードで管理]</summary>
        private Dictionary<uint, ST_PARAM_TRACKINGDEV_INFO> m_DeviceCodeMap;
        /// <summary>デバイス情報マップ[ノードIDで管理]</summary>
        private Dictionary<ulong, ST_PARAM_TRACKINGDEV_INFO> m_DeviceNodeIDMap;
        /// <summary>デバイスセッティングエレメント名</summary>
        private const string m_szDeviceSettingElementName = "DeviceSettings";
        /// <summary>プログラム設定エレメント名</summary>
        private const string m_szProgramSettingElementName = "ProgramSettings";

        #region デバイス割当一覧のサイズ計算における退避グループの追加対応
        /// <summary>内部パラメータ一時退避情報:ローカルデバイス　特殊レジスタ</summary>
        private Dictionary<uint, CGCParam_IntermediateParam_UInteger> m_InterParamLocalIndexReg;
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント転送クラスインスタンス</param>
        public ExternalRefItemInfo(EventTransfer EventTransferInstance)
        {
            // Only the event transfer is stored here; every list and map stays null until
            // SetDeviceInfo and InitializeItemInfo have run.
            m_EventTransferInstance = EventTransferInstance;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// デバイス設定一覧を評価テストに渡す
        /// </summary>
        public List<AttributeDevicePassData> DeviceSettingList
        {
            // Returns the live list rather than a copy, so changes made through it are what
            // RegistEditValue later writes; each DevicePoint is held already multiplied by its
            // PointUnit.
            get {return m_DevSettingList;}
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// パラメータのエントリーポイントを取得する。　アイテムデータ読み込み
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">子エレメント名称</param>
        /// <returns>取得の成否</returns>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            // The element ID must be stored before InitializeItem runs, because every Load and
            // Regist helper connects its EntityAccessor through it.
            m_llElementID = llElementID;
            // Calling this again rebuilds every list, map and buffer from the stored nodes, which
            // discards any values gathered by the Update methods.
            return this.InitializeItem();
        }

        /// <summary>
        /// ネットワークアイテム> セパレータブロック: 各機器に設定された情報
        /// </summary>
        /// <param name="stDevInfo">各機器に設定された情報</param>
        public void SetDeviceInfo(List<ST_PARAM_TRACKINGDEV_INFO> stDevInfo)
        {
            // The entries are copied into a new list, so later adds or removes on the caller's
            // list have no effect here; this must run before InitializeItemInfo, whose loop
            // enumerates this list.
            m_stDevInfo = new List<ST_PARAM_TRACKINGDEV_INFO>(stDevInfo);
        }

        /// <summary>
        /// バイト数計算
        /// </summary>
        /// <param name="intrData">グローバルデバイスの範囲</param>
        /// <returns>ビットデバイス推定必要数</returns>
        public ulong CalcGlobalDevSize(ST_PARAM_TRACKINGDEVRANGE_EX intrData)
        {
            // Bit-device points are summed on their own and turned into words only once at the
            // end, so partial words from several devices share the rounding.
            uint dwBitSize = 0;
            ulong llWordSize = 0;

            // Example: a device with wLotPoint 32, bHaveBitDevice set and a range of 10 points
            // adds 10 × 2 = 20 words and 10 × 2 = 20 bits; the result is 20 + Ceiling(20 / 16 =
            // 1.25, 0).
            foreach (ST_PARAM_DEVRANGE rangeInfo in intrData.stUseGlobalDevice)
            {
                // The indexer throws KeyNotFoundException when a range carries a device code that
                // was not in the device info given at initialization.
                if (1 == m_DeviceCodeMap[rangeInfo.dwDevCode].wLotPoint)
                {
                    dwBitSize += rangeInfo.dwDevRangePoint;
                }
                else
                {
                    // This is integer division, so wLotPoint 32 gives 2 and 48 gives 3; any value
                    // under 16 other than 1 gives 0 and adds no words.
                    uint devRate = (uint)(m_DeviceCodeMap[rangeInfo.dwDevCode].wLotPoint / 16);                // ビットをワードに転換する係数を作る

                    llWordSize += rangeInfo.dwDevRangePoint * devRate;                                          // ワードデバイス数を定義する
                    // This runs in addition to the word count, so a word device with a bit view is
                    // counted both ways.
                    if (m_DeviceCodeMap[rangeInfo.dwDevCode].bHaveBitDevice) dwBitSize += rangeInfo.dwDevRangePoint * 2;  // ビットデバイスの定義にはデバイスレンジの２倍が必要
                }
            }

            // 全デバイス定義点数により所用データサイズを計算する
            return (llWordSize + (uint)CommonFunction.Ceiling((dwBitSize / 16d) ,0));
        }

        /// <summary>
        /// バイト数計算のためにこちら側にある退避領域を最新化する（パラメータ編集のイベントを受けて必要な退避領域の内容更新を行う）
        /// （Global設定からの退避領域の更新）
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="args">パラメータイベント引数</param>
        public void UpdateDeviceRange(ulong nodeID, ParamEventArgs args)
        {
            // Events that carry any other parameter type leave the list unchanged.
            CGCParam_IntermediateParam_DevRange interParm = args.IntParam as CGCParam_IntermediateParam_DevRange;
            if (null != interParm)
            {
                ST_PARAM_DEVRANGE devRange = new ST_PARAM_DEVRANGE();
                interParm.GetDevRange(ref devRange);

                // The entry is matched by device code, and the range is stored in the same scaled
                // form that GetDeviceSetting produces.
                AttributeDevicePassData localDevInfo = m_DevSettingList.Find(delegate(AttributeDevicePassData dt) { return dt.DeviceCode == devRange.dwDevCode; });
                // Example: 10 points with unit 1024 are stored as 10240, and RegistEditValue
                // divides by PointUnit to write back 10.
                localDevInfo.DevicePoint = devRange.dwDevRangePoint * devRange.dwDevRangePointUnit;
                localDevInfo.PointUnit = (ushort)devRange.dwDevRangePointUnit;
            }
        }

        /// <summary>
        /// バイト数計算のためにこちら側にある退避領域を最新化する（パラメータ編集のイベントを受けて必要な退避領域の内容更新を行う）
        /// （ローカルデバイスの個点指定からの退避領域の更新）
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="args">パラメータイベント引数</param>
        public void UpdateUInteger(ulong nodeID, ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger interParm = args.IntParam as CGCParam_IntermediateParam_UInteger;

            // The node map indexer throws when nodeID was not among the devices loaded at
            // initialization.
            AttributeDevicePassData localDevInfo = m_DevSettingList.Find(delegate(AttributeDevicePassData dt) { return dt.DeviceCode == m_DeviceNodeIDMap[nodeID].dwDevCode; });
            uint value = 0;
            interParm.GetUInteger(ref value);

            // Only the RDCapa node is scaled: a value of 8 is stored as 8192, and every other node
            // keeps the raw value.
            if (NID.PCDev_RefMemInfo_RDCapa == nodeID)
            {
                localDevInfo.DevicePoint = value * 1024;
            }
            else
            {
                localDevInfo.DevicePoint = value;
            }
        }

        /// <summary>
        /// バイト数計算のためにこちら側にある退避領域を最新化する（パラメータ編集のイベントを受けて必要な退避領域の内容更新を行う）
        /// （ローカルデバイス設定からの退避領域の更新）
        /// </summary>
        /// <param name="args">パラメータイベント引数</param>
        public void UpdateLocalDeviceSetting(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_DevRange interParm = args.IntParam as CGCParam_IntermediateParam_DevRange;

            ST_PARAM_DEVRANGE devRange = new ST_PARAM_DEVRANGE();
            interParm.GetDevRange(ref devRange);

            // The buffer is keyed by device code, so a later event for the same code replaces the
            // earlier range. Nothing is written to the nodes here; that happens only in
            // RegistLocalDeviceSetting.
            if (m_InterParamLocalDevice.ContainsKey(devRange.dwDevCode))
            {
                m_InterParamLocalDevice[devRange.dwDevCode] = interParm;
            }
            else
            {
                m_InterParamLocalDevice.Add(devRange.dwDevCode, interParm);
            }
        }

        /// <summary>
        /// バイト数計算のためにこちら側にある退避領域を最新化する（パラメータ編集のイベントを受けて必要な退避領域の内容更新を行う）
        /// （プログラム設定からの退避領域の更新）
        /// </summary>
        /// <param name="args">パラメータイベント引数</param>
        public void UpdateProgramSetting(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_ProgramSetting interParm = args.IntParam as CGCParam_IntermediateParam_ProgramSetting;
            // This replaces the whole buffer that LoadProgramSetting filled, and
            // RegistProgramSetting writes from whatever object is held here.
            m_InterParamProgramSetting = interParm;
        }

        /// <summary>
        /// アイテム情報を登録する（デバイスセッティング、プログラムセッティング画面での反映）
        /// </summary>
        /// <returns>登録の成否</returns>
        public bool RegistEditValue()
        {
            // The loop stops at the first failure, and devices written before that point keep
            // their new values.
            foreach (AttributeDevicePassData interParamDevInfo in m_DevSettingList)
            {
                // For devices handled by the default branch of GetDeviceSetting, DeviceCode comes
                // from the stored range. A code that is not in the map therefore fails the whole
                // registration.
                if (!m_DeviceCodeMap.ContainsKey(interParamDevInfo.DeviceCode))
                {
                    return false;
                }
                if (!this.RegistEditValue(interParamDevInfo)) return false;
            }
            return true;
        }

        /// <summary>
        /// バイト数計算のためのノード登録のみを行えるようにする(ダイアログ表示後にローカルデバイス設定保存を誤って起こさないように)
        /// </summary>
        /// <returns>登録の成否</returns>
        public bool RegistNodeForCalcSize()
        {
            // ローカルデバイスの退避領域を書き込む
            if (!this.RegistLocalDeviceSetting()) return false;

            // プログラムセッティングの退避領域を書き込む
            if (!this.RegistProgramSetting()) return false;

            // Uint32情報を書き込む
            if (!RegistUIntegerSetting()) return false;

            // This is reached only when all three writes succeed; a failure in a later step leaves
            // the earlier writes in place.
            return true;
        }


        /// <summary>
        /// (セッティング設定 ローカルデバイスでの使用個点指定の退避領域の更新)
        /// 正規のノードへの書き込みは行わない
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="args">パラメータイベント引数</param>
        public void UpdateLocalDevUInteger(ulong nodeID, ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger interParm = args.IntParam as CGCParam_IntermediateParam_UInteger;

            uint value = 0;
            // A failed cast leaves interParm null, and the call then throws
            // NullReferenceException.
            interParm.GetUInteger(ref value);

            // リストボタンのあるデバイスコードはひとつずれて設定値が格納されているので調整する。
            AttributeDevicePassData localDevInfo = m_DevSettingList.Find(delegate(AttributeDevicePassData dt) { return dt.DeviceCode == m_DeviceNodeIDMap[nodeID - 1].dwDevCode; });

            // The Find above has already run, so nodeID - 1 must be in the node map even for the
            // index register nodes. Those nodes replace the buffered objects that
            // RegistUIntegerSetting writes; every other node sets DevicePoint directly, without
            // scaling by PointUnit.
            if (NID.DevIndexReg_LZ_LocalRange == nodeID || NID.DevIndexReg_Z_LocalRange == nodeID)
            {
                m_InterParamLocalIndexReg[(uint)nodeID] = interParm;
            }
            else
            {
                localDevInfo.DevicePoint = value;
            }
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ネットワークアイテム情報を設定する
        /// </summary>
        /// <returns>取得の成否</returns>
        private bool InitializeItem()
        {
            // ret starts false, so an empty device list makes initialization return false and
            // skips loading the local buffers.
            bool ret = false;

            // Every container is recreated here, so a repeated initialization keeps no entries
            // from the previous one.
            m_DevSettingList = new List<AttributeDevicePassData>();                     // 一括デバイスの情報を初期化
            m_DeviceCodeMap = new Dictionary<uint, ST_PARAM_TRACKINGDEV_INFO>();        // デバイス情報マップ[デバイスコードで管理]
            m_DeviceNodeIDMap = new Dictionary<ulong, ST_PARAM_TRACKINGDEV_INFO>();     // デバイス情報マップ[ノードIDで管理]

            // 予備バッファの初期化
            m_InterParamLocalDevice = new Dictionary<uint, CGCParam_IntermediateParam_DevRange>();

            // プログラム設定を初期化
            m_InterParamProgramSetting = new CGCParam_IntermediateParam_ProgramSetting();

            // 特殊レジスタを初期化する
            m_InterParamLocalIndexReg = new Dictionary<uint, CGCParam_IntermediateParam_UInteger>();

            //----非イベント型領域のノードの読み取り----

            foreach (ST_PARAM_TRACKINGDEV_INFO tempDevInfo in m_stDevInfo)
            {
                AttributeDevicePassData tempDevSetting;
                // On a failed read the loop breaks with ret false; entries added before that point
                // remain in the list and maps.
                ret = this.GetDeviceSetting(tempDevInfo, out tempDevSetting);   // デバイスセッティング情報の読み込み
                if (!ret) break;

                m_DevSettingList.Add(tempDevSetting);
                // Dictionary.Add throws ArgumentException if two devices share a device code or a
                // node ID.
                m_DeviceCodeMap.Add(tempDevInfo.dwDevCode, tempDevInfo);
                m_DeviceNodeIDMap.Add((ulong)tempDevInfo.dwNodeID, tempDevInfo);
            }

            // The local device and program setting buffers are loaded only when every device
            // setting was read.
            if (ret)
            {
                // ローカルデバイスの計算（全デバイス数の計算）に必要な退避領域を作る
                ret = this.LoadForLocalDeviceSize();
            }

            return ret;
        }

        /// <summary>
        /// ローカルデバイスの計算（全デバイス数の計算）に必要な退避領域を作る
        /// </summary>
        /// <returns>読み込み成否</returns>
        private bool LoadForLocalDeviceSize()
        {
            // Both loads must succeed; if the local device read fails, the program settings are
            // not read.
            if (!this.LoadLocalDeviceSetting()) return false;   // ローカルデバイスセッティング情報(エントリ数)の読み込み
            if (!this.LoadProgramSetting()) return false;       // プログラムセッティング情報(エントリ数)の読み込み
            return true;
        }

        /// <summary>
        /// デバイス設定情報の読み込み
        /// </summary>
        /// <param name="devInfo">デバイス情報</param>
        /// <param name="devSetting">デバイス割当リスト</param>
        /// <returns>取得の成否</returns>
        private bool GetDeviceSetting(ST_PARAM_TRACKINGDEV_INFO devInfo, out AttributeDevicePassData devSetting)
        {
            devSetting = new AttributeDevicePassData();

            uint device = 0;
            uint topNo = 0;
            uint devPoint = 0;
            uint pointUnit = 0;

            // The branch picks which node type is read and which unit the points are scaled by.
            switch (devInfo.dwDevCode)
            {
                // ローカルデバイスの場合
                case 40:
                    // Code 40 reads no node and is entered with 0 points and unit 1.
                    device = devInfo.dwDevCode;
                    topNo = 0;
                    devPoint = 0;
                    pointUnit = 1;
                    break;
                // デバイスレンジを２倍にする必要のあるデバイスの場合
                case 96:
                case 98:
                    // Codes 96 and 98 read a single unsigned value from the device's node and keep
                    // unit 1.
                    if (!this.LoadUInteger(devInfo.dwNodeID, ref devPoint)) return false;
                    device = devInfo.dwDevCode;
                    topNo = 0;
                    pointUnit = 1;
                    break;
                // デバイスレンジを1024(KW)にする必要のあるデバイスの場合
                case 44:
                    if (!this.LoadUInteger(devInfo.dwNodeID, ref devPoint)) return false;
                    device = devInfo.dwDevCode;
                    topNo = 0;
                    // Code 44 reads the same kind of value but scales it by 1024.
                    pointUnit = 1024;
                    break;
                // FROM命令デバイス
                default:
                    // Here the device code, points and unit all come from the stored range. The
                    // stored code, not devInfo.dwDevCode, becomes DeviceCode.
                    if (!this.LoadDeviceRange(devInfo.dwNodeID, ref device, ref topNo, ref devPoint, ref pointUnit)) return false;
                    break;
            }
            // Example: code 44 with a stored value of 8 gives DevicePoint 8192 and PointUnit 1024.
            devPoint *= pointUnit;

            // デバイスレンジ情報の反映
            devSetting.DeviceCode = device;
            devSetting.IsFileRegister = devInfo.bFileRegister;
            devSetting.IsReflectDevice = devInfo.bReflectDevice;
            devSetting.HaveBitDevice = devInfo.bHaveBitDevice;
            devSetting.Radix = devInfo.wRadix;
            devSetting.LotPoint = devInfo.wLotPoint;
            devSetting.Unit = devInfo.wInputUnit;

            devSetting.PointUnit = (ushort)pointUnit;
            devSetting.DevicePoint = devPoint;

            return true;
        }

        /// <summary>
        /// 反映するためにデバイスモジュール登録を行う
        /// </summary>
        /// <param name="devSetting">デバイス割当リスト</param>
        /// <returns>取得の成否</returns>
        private bool RegistEditValue(AttributeDevicePassData devSetting)
        {
            bool ret = false;
            // This reverses the multiplication done in GetDeviceSetting, so 8192 with unit 1024
            // writes 8. A zero unit writes 0 instead of dividing.
            uint devPoint = devSetting.PointUnit == 0 ? 0 : devSetting.DevicePoint / devSetting.PointUnit;

            switch (devSetting.DeviceCode)
            {
                // ローカルデバイスの場合
                case 40:
                    // Code 40 writes nothing and always succeeds.
                    ret = true;
                    break;
                // デバイスレンジを２倍にする必要のあるデバイスの場合
                // デバイスレンジを1024(KW)にする必要のあるデバイスの場合
                case 96:
                case 98:
                case 44:
                    // The device's node is found through the code map, and the unscaled count is
                    // written as an unsigned value.
                    ret = this.RegistUInteger(m_DeviceCodeMap[devSetting.DeviceCode].dwNodeID, devPoint);
                    break;
                // FROM命令デバイス
                default:
                    // The top number is always written as 0, together with the unscaled count and
                    // the held unit.
                    ret = this.RegistDeviceRange(m_DeviceCodeMap[devSetting.DeviceCode].dwNodeID,
                                                     devSetting.DeviceCode,
                                                     (uint)0,
                                                     devPoint, 
                                                     devSetting.PointUnit);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// デバイスレンジ取得
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="dwDevTopNo">デバイス先頭番号</param>
        /// <param name="dwDevPoint">デバイスレンジの点数</param>
        /// <param name="dwPointUnit">点数の単位値</param>
        /// <returns>読み込み成否</returns>
        private bool LoadDeviceRange(ulong nodeID, ref uint dwDevCode, ref uint dwDevTopNo, ref uint dwDevPoint, ref uint dwPointUnit)
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            // Each helper opens a fresh accessor on the element. A failed connection, or any
            // non-zero status from the get or set call, counts as failure.
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            if (entityAccessor.GetEditingValue_DevRange((uint)nodeID, 
                                                             ref dwDevCode, 
                                                             ref dwDevTopNo, 
                                                             ref dwDevPoint, 
                                                             ref dwPointUnit) != 0) return false;
            return true;
        }

        /// <summary>
        /// デバイスレンジ書き込み
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="dwDevTopNo">デバイス先頭番号</param>
        /// <param name="dwDevPoint">デバイスレンジの点数</param>
        /// <param name="dwPointUnit">点数の単位値</param>
        /// <returns>読み込み成否</returns>
        private bool RegistDeviceRange(ulong nodeID, uint dwDevCode, uint dwDevTopNo, uint dwDevPoint, uint dwPointUnit)
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            if (entityAccessor.SetEditingValue_DevRange((uint)nodeID, ref dwDevCode, ref dwDevTopNo, ref dwDevPoint, ref dwPointUnit) != 0) return false;

            return true;
        }

        /// <summary>
        /// UInteger32データ取得
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="dwDevPoint">デバイスレンジの点数</param>
        /// <returns>読み込み成否</returns>
        private bool LoadUInteger(ulong nodeID, ref uint dwDevPoint)
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            if (entityAccessor.GetEditingValue_UInteger((uint)nodeID, ref dwDevPoint) != 0) return false;

            return true;
        }

        /// <summary>
        /// UInteger32データ書き込み
        /// </summary>
        /// <param name="nodeID">ノードID</param>
        /// <param name="dwDevPoint">書き込み値</param>
        /// <returns>読み込み成否</returns>
        private bool RegistUInteger(ulong nodeID, uint dwDevPoint)
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            if (entityAccessor.SetEditingValue_UInteger((uint)nodeID, ref dwDevPoint) != 0) return false;

            return true;
        }

        /// <summary>
        /// ローカルデバイスセッティング情報(エントリ数)の読み込み
        /// </summary>
        /// <returns>読み込み成否</returns>
        private bool LoadLocalDeviceSetting()
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            List<ST_PARAM_DEVRANGE> devRangeList = new List<ST_PARAM_DEVRANGE>();
            // The whole local range list is read from a single node.
            if (entityAccessor.GetEditingValue_DevRangeList(NID.LocalDev_RangeList, ref devRangeList) != 0) return false;

            foreach (ST_PARAM_DEVRANGE devRange in devRangeList)
            {
                CGCParam_IntermediateParam_DevRange intpara = new CGCParam_IntermediateParam_DevRange();
                intpara.SetDevRange(devRange);
                // Each range is wrapped in an intermediate object so UpdateLocalDeviceSetting can
                // swap it out by device code; a duplicate code in the stored list makes Add throw.
                m_InterParamLocalDevice.Add(devRange.dwDevCode, intpara);
            }

            #region デバイス割当一覧のサイズ計算における退避グループの追加対応
            uint value = 0;
            // The Z and LZ index register values are buffered under their node IDs.
            // UpdateLocalDevUInteger replaces these entries, and RegistUIntegerSetting writes them
            // back.
            if (entityAccessor.GetEditingValue_UInteger(NID.DevIndexReg_Z_LocalRange, ref value) != 0) return false;
            CGCParam_IntermediateParam_UInteger intpara1 = new CGCParam_IntermediateParam_UInteger();
            intpara1.SetUInteger(value);
            m_InterParamLocalIndexReg.Add(NID.DevIndexReg_Z_LocalRange, intpara1);

            uint value2 = 0;
            if (entityAccessor.GetEditingValue_UInteger(NID.DevIndexReg_LZ_LocalRange, ref value2) != 0) return false;
            CGCParam_IntermediateParam_UInteger intpara2 = new CGCParam_IntermediateParam_UInteger();
            intpara2.SetUInteger(value2);
            m_InterParamLocalIndexReg.Add(NID.DevIndexReg_LZ_LocalRange, intpara2);
            #endregion

            return true;
        }

        /// <summary>
        /// ローカルデバイスセッティング情報(エントリ数)の書込み
        /// </summary>
        /// <returns>読み込み成否</returns>
        private bool RegistLocalDeviceSetting()
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            List<ST_PARAM_DEVRANGE> devRangeList = new List<ST_PARAM_DEVRANGE>();

            foreach (CGCParam_IntermediateParam_DevRange intpara in m_InterParamLocalDevice.Values)
            {
                ST_PARAM_DEVRANGE devRange = new ST_PARAM_DEVRANGE();
                intpara.GetDevRange(ref devRange);
                // Ranges with zero points are left out, so setting a device's range to 0 removes
                // it from the stored list.
                if (devRange.dwDevRangePoint != 0)
                {
                    devRangeList.Add(devRange);
                }
            }
            // The list is written in dictionary enumeration order, and only a status of 0 counts
            // as success.
            return entityAccessor.SetEditingValue_DevRangeList(NID.LocalDev_RangeList, ref devRangeList) == 0;
        }

        /// <summary>
        /// プログラムセッティング情報(エントリ数)の読み込み
        /// </summary>
        /// <returns>読み込み成否</returns>
        private bool LoadProgramSetting()
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            // Program settings live under the "ProgramSettings" child element, not
            // "DeviceSettings".
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szProgramSettingElementName)) return false;

            List<ST_PARAM_PROGRAMSETTING> programSettingList = new List<ST_PARAM_PROGRAMSETTING>();
            if (entityAccessor.GetEditingValue_ProgramSetting(NID.ProgramSetting_List, ref programSettingList) != 0) return false;

            foreach (ST_PARAM_PROGRAMSETTING programSetting in programSettingList)
            {
                // Entries are appended to the buffer that InitializeItem created empty.
                m_InterParamProgramSetting.AddData(programSetting);
            }

            return true;
        }

        /// <summary>
        /// プログラムセッティング情報(エントリ数)の書込み
        /// </summary>
        /// <returns>読み込み成否</returns>
        private bool RegistProgramSetting()
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szProgramSettingElementName)) return false;

            List<ST_PARAM_PROGRAMSETTING> programSettingList = new List<ST_PARAM_PROGRAMSETTING>();
            uint iListSize = 0;
            m_InterParamProgramSetting.GetListSize(ref iListSize);
            // The buffer is read back by index over the reported size.
            for (uint i = 0; i < iListSize; i++)
            {
                ST_PARAM_PROGRAMSETTING programSetting = new ST_PARAM_PROGRAMSETTING();
                m_InterParamProgramSetting.GetAtData(i, ref programSetting);
                // Entries whose program name is empty are not written.
                if (!programSetting.szProgramName.Equals(string.Empty))
                {
                    programSettingList.Add(programSetting);
                }
            }

            return entityAccessor.SetEditingValue_ProgramSetting(NID.ProgramSetting_List, ref programSettingList) == 0;
        }

        /// <summary>
        /// 予備帯バッファに登録されている uint32_t 情報をノードへ書き込む
        /// </summary>
        /// <remarks>この処理を行わないと、予備帯バッファの指定により最大値が拡張されている状態がダイアログ表示の際のバイト数計算に反映されてしまい、
        /// ユーザが編集していないノードの値を保存したときに、指定より大きな帯域が確保されてしまう</remarks>
        /// <returns>書き込み成否</returns>
        private bool RegistUIntegerSetting()
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szDeviceSettingElementName)) return false;

            uint value = 0;

            // Each buffered value is written back to the node ID used as its key, whether it was
            // loaded at initialization or replaced by an event.
            foreach (KeyValuePair<uint, CGCParam_IntermediateParam_UInteger> pair in m_InterParamLocalIndexReg)
            {
                // value is reused across iterations and overwritten by each GetUInteger call.
                pair.Value.GetUInteger(ref value);
                if (entityAccessor.SetEditingValue_UInteger(pair.Key, ref value) != 0) return false;
            }
            return true;
        }

        #endregion

    }
}
