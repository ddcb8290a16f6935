/*
 * Holds every setting of one connection entry in a scan list: its identity (scan list type, owning
 * station, entry number), transport parameters for both directions, and device check flags. The
 * scan list type is fixed at construction and overrides the stored class for adapter and tag
 * lists. That class in turn drives the choice of enabled parameter settings and the PPS figure.
 * Two copy methods give shallow clones; the clipboard copy also snapshots the owner's device
 * identity into the readout properties and then detaches the owner. The Fix…Target/Fix…Correct
 * pairs let a caller test and then repair check flags, and both tests need bCheckMode on.
 * Instances are serializable but the owner station is excluded, so it is null after
 * deserialization.
 */
using System;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    ///  ステーションエンジンの接続情報を扱うクラス
    /// </summary>
    [Serializable]
    internal class MILALIAConnectionData
    {
        #region メンバー変数

        // 呼び出し後、変更不可
        /// <summary>接続情報が所属するstationを取得する</summary>
        [NonSerialized]
        private IMNCEIPStationAdapterForConnectionSetting m_cOwnerStation;

        /// <summary>所属するスキャンリストの種類を取得する</summary>
        private MILALIAScanListType m_eScanListType;

        // 呼び出し後、変更可能
        /// <summary>接続情報の番号を取得・設定する</summary>
        private int m_iConnectionEntryNo;

        // スキャンリストで保持しない情報
        /// <summary>Connection番号</summary>
        private ushort m_usConnectionNo;
        /// <summary>Link Address</summary>
        private byte m_byteLinkAddress;
        /// <summary>数量</summary>
        private ushort m_usDataSize;
        /// <summary>サイズ</summary>
        private ushort m_usSize;
        /// <summary>RPI</summary>
        private uint m_uiRPI;
        /// <summary>Inhibit Timeの方式</summary>
        private MILALIAInhibitTimeMode m_eInhibitTimeMode;
        /// <summary>Inhibit Time</summary>
        private ushort m_usInhibitTime;
        /// <summary>Configuration Instance</summary>
        private ushort m_usConfigurationInstance;
        /// <summary>Class ID</summary>
        private ushort m_usClassID;
        /// <summary>Instance ID</summary>
        private ushort m_usInstanceID;
        /// <summary>Attribute ID</summary>
        private ushort m_usAttributeID;
        /// <summary>O→T Data Size</summary>
        private ushort m_usTO_DataSize;
        /// <summary>O→T RPI</summary>
        private uint m_uiTO_RPI;
        /// <summary>O→T Instance ID</summary>
        private ushort m_usTO_InstanceID;
        /// <summary>T→O Data Size</summary>
        private ushort m_usOT_DataSize;
        /// <summary>T→O RPI</summary>
        private uint m_uiOT_RPI;
        /// <summary>T→O Instance ID</summary>
        private ushort m_usOT_InstanceID;

        /// <summary>"Check Mode" enable flag</summary>
        private bool m_bCheckMode;
        /// <summary>Check "Vendor Code" flag</summary>
        private bool m_bCheckVendorCode;
        /// <summary>Check "Product Type" flag</summary>
        private bool m_bCheckProdType;
        /// <summary>Check "Product Code" flag</summary>
        private bool m_bCheckProdCode;
        /// <summary>Check "Major Revision" flag</summary>
        private bool m_bCheckMajorRevision;
        /// <summary>Check "Minor Revision" flag</summary>
        private bool m_bCheckMinorRevision;

        /// <summary>Configuration Data</summary>
        private byte[] m_byteConfiguration;

        #endregion

        #region プロパティ

        /// <summary>接続情報が所属するstationを取得する</summary>
        public IMNCEIPStationAdapterForConnectionSetting cOwnerStation
        {
            // Returns the reference last stored, which is null after CopyForClipboard or
            // deserialization; cEnableParamSetting (scanner class 3 tag case), CopyForClipboard
            // and FixCheckModeTarget all dereference it.
            get { return m_cOwnerStation; }
            // CopyForClipboard clears the owner through this setter, and after construction this
            // setter is the only way to attach a station again.
            set { m_cOwnerStation = value; }
        }

        /// <summary>所属するスキャンリストの種類を取得する</summary>
        public MILALIAScanListType eScanListType { get { return m_eScanListType; } }

        /// <summary>接続情報の番号を取得・設定する</summary>
        public int iConnectionEntryNo
        {
            get { return m_iConnectionEntryNo; }
            // Unlike the scan list type, the entry number may change after construction; it is
            // stored with no range or uniqueness check.
            set { m_iConnectionEntryNo = value; }
        }

        /// <summary>参照・編集で有効とするパラメータ設定を返す</summary>
        internal MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting
        {
            // Picks the settings object from the scan list type, the class as reported by
            // byteClass, and the communication method. For a scanner entry with class 3 and TAG,
            // the owner station's bIsModule also decides, so the owner must be set in that case.
            // Example: a SCANNER entry with stored class CLASS1 and method TAG yields
            // ScannerClass1Tag.
            get
            {
                MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting;
                // In the scanner branch byteClass returns the stored class, so any class other
                // than CLASS1 or CLASS3, including the initial NONE, falls through to Empty.
                if (MILALIAScanListType.SCANNER == eScanListType)
                {
                    // 既存（スキャナ通信専用）
                    if (MILALIATransportClassType.CLASS1 == byteClass && MILALIACommunicationMethod.INSTANCE == byteCommunicationMethod)
                    {
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass1Instance;
                    }
                    else if (MILALIATransportClassType.CLASS1 == byteClass && MILALIACommunicationMethod.TAG == byteCommunicationMethod)
                    {
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass1Tag;
                    }
                    else if (MILALIATransportClassType.CLASS3 == byteClass && MILALIACommunicationMethod.INSTANCE == byteCommunicationMethod)
                    {
                        // CLASS3 with INSTANCE maps to the message settings, not to an
                        // instance-named setting.
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass3Message;
                    }
                    else if (MILALIATransportClassType.CLASS3 == byteClass && MILALIACommunicationMethod.TAG == byteCommunicationMethod)
                    {
                        // モジュールかどうかによって設定画面を分ける
                        if (cOwnerStation.bIsModule)
                        {
                            // Chosen when the owner station reports bIsModule; otherwise the plain
                            // ScannerClass3Tag below is used.
                            cEnableParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass3TagWithModule;
                        }
                        else
                        {
                            cEnableParamSetting = MILALIAConnectionEnableParamSettings.ScannerClass3Tag;
                        }
                    }
                    else
                    {
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                    }
                }
                else if (MILALIAScanListType.ADAPTER == eScanListType)
                {
                    // Adapter
                    if (MILALIACommunicationMethod.INSTANCE == byteCommunicationMethod)
                    {
                        // Class is not consulted for adapter lists, since byteClass always reports
                        // CLASS1 there; only the communication method matters.
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.AdapterInstance;
                    }
                    else if (MILALIACommunicationMethod.TAG == byteCommunicationMethod)
                    {
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.AdapterTag;
                    }
                    else
                    {
                        // Reached when the method is neither INSTANCE nor TAG.
                        cEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                    }
                }
                else if (MILALIAScanListType.TAG == eScanListType)
                {
                    // Tag
                    cEnableParamSetting = MILALIAConnectionEnableParamSettings.Tag;
                }
                else
                {
                    // 省略
                    cEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                }
                // Every path assigns exactly one of the settings defined on
                // MILALIAConnectionEnableParamSettings, with Empty as the fallback for unmatched
                // combinations.
                return cEnableParamSetting;
            }
        }

        /// <summary>ツリーで表示する候補の型を返す</summary>
        public ConnectionTreeNodeType eConnectionTreeNodeType
        {
            get
            {
                // Constant: every connection entry is shown as a CONNECTION node whatever its
                // settings.
                return ConnectionTreeNodeType.CONNECTION;
            }
        }

        #region パラメータ情報

        /// <summary>Transport/Trigger の class</summary>
        private byte m_byteClass = MILALIATransportClassType.NONE;
        /// <summary>Transport/Trigger の class</summary>
        public byte byteClass
        {
            // The scan list type overrides the stored value: ADAPTER always reads as CLASS1 and
            // TAG as CLASS3. Example: setting CLASS3 on an ADAPTER entry still reads back CLASS1.
            get
            {
                if (MILALIAScanListType.ADAPTER == eScanListType)
                {
                    return MILALIATransportClassType.CLASS1;
                }
                else if (MILALIAScanListType.TAG == eScanListType)
                {
                    return MILALIATransportClassType.CLASS3;
                }
                else
                {
                    // Scanner lists, and any list type not named above, report the stored class,
                    // which starts as NONE.
                    return m_byteClass;
                }
            }
            set
            {
                // Stores the value for every list type, so a class written to an adapter or tag
                // entry is kept in the field but never returned by the getter for those types.
                m_byteClass = value;
            }
        }

        /// <summary>"Vendor Code" 読出し時の値を取得・設定する</summary>
        public ushort? usVendCodeReadout { get; private set; }
        /// <summary>"Product Type" 読出し時の値を取得・設定する</summary>
        public ushort? usProdTypeReadout { get; private set; }
        /// <summary>"Product Code" 読出し時の値を取得・設定する</summary>
        public ushort? usProdCodeReadout { get; private set; }
        /// <summary>"Major Revision" 読出し時の値を取得・設定する</summary>
        public byte? byteMajRevReadout { get; private set; }

        #region EIP Bridgeのパフォーマンス指標の計算

        /// <summary>[EIP Bridge用] パフォーマンス指標 PPS を計算して返す</summary>
        public decimal dPPS
        {
            // Sums the two directional rates 1e6/uiTO_RPI + 1e6/uiOT_RPI, and only for scanner
            // class 1 entries; other entries report zero. Example: uiTO_RPI 10000 and uiOT_RPI
            // 20000 give 100 + 50 = 150.
            get
            {
                // decimal(10000000, 0, 0, false, 1) is the integer 10000000 with scale 1, that is
                // 1000000.0.
                decimal dBaseUnit = new decimal(10000000, 0, 0, false, 1);  // 1e6
                if (MILALIAScanListType.SCANNER == eScanListType && MILALIATransportClassType.CLASS1 == byteClass)
                {
                    // Both RPI fields start at 0, so a scanner entry set to class 1 throws
                    // DivideByZeroException here until both directional RPIs are assigned nonzero
                    // values.
                    if (0 == uiTO_RPI || 0 == uiOT_RPI) { throw new DivideByZeroException(); }
                    // Decimal division keeps fractions; for example, an RPI of 3000 contributes
                    // 333.333… rather than 333.
                    return ((dBaseUnit / uiTO_RPI) + (dBaseUnit / uiOT_RPI));
                }
                else
                {
                    return decimal.Zero;
                }
            }
        }

        #endregion

        /// <summary>Application Type を取得・設定する</summary>
        public byte byteApplicationType
        {
            get { return m_byteApplicationType; }
            set { m_byteApplicationType = value; }
        }
        /// <summary>Connection番号を取得・設定する</summary>
        public ushort usConnectionNo
        {
            get { return m_usConnectionNo; }
            set { m_usConnectionNo = value; }
        }
        /// <summary>Port を取得・設定する</summary>
        public byte bytePort
        {
            get { return m_bytePort; }
            set { m_bytePort = value; }
        }
        /// <summary>Link Address を取得・設定する</summary>
        public byte byteLinkAddress
        {
            get { return m_byteLinkAddress; }
            set { m_byteLinkAddress = value; }
        }
        /// <summary>Communication Methodを取得・設定する</summary>
        public byte byteCommunicationMethod
        {
            get { return m_byteCommunicationMethod; }
            // Starts as INSTANCE; cEnableParamSetting branches on it for scanner and adapter lists
            // but ignores it for tag lists.
            set { m_byteCommunicationMethod = value; }
        }
        /// <summary>Service を取得・設定する</summary>
        public ushort usService
        {
            get { return m_usService; }
            set { m_usService = value; }
        }
        /// <summary>Datatype を取得・設定する</summary>
        public ushort usDatatype
        {
            get { return m_usDatatype; }
            set { m_usDatatype = value; }
        }
        /// <summary>TAG を取得・設定する</summary>
        public string strTag
        {
            get { return m_strTag; }
            set { m_strTag = value; }
        }
        /// <summary>数量を取得・設定する</summary>
        public ushort usDataSize
        {
            get { return m_usDataSize; }
            set { m_usDataSize = value; }
        }
        /// <summary>サイズを取得・設定する</summary>
        public ushort usSize
        {
            get { return m_usSize; }
            set { m_usSize = value; }
        }
        /// <summary>Large Forward Openを取得・設定する</summary>
        public ushort usLargeForwardOpen
        {
            get { return m_usLargeForwardOpen; }
            set { m_usLargeForwardOpen = value; }
        }
        /// <summary>Comment を取得・設定する</summary>
        public string strComment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }
        /// <summary>Trigger type を取得・設定する</summary>
        public ushort usTriggerType
        {
            get { return m_usTriggerType; }
            set { m_usTriggerType = value; }
        }

        /// <summary>RPIを取得・設定する</summary>
        public uint uiRPI
        {
            // This single RPI is separate from uiTO_RPI and uiOT_RPI; dPPS reads only the two
            // directional ones.
            get { return m_uiRPI; }
            set { m_uiRPI = value; }
        }
        /// <summary>Inhibit Time Modeを取得・設定する</summary>
        public MILALIAInhibitTimeMode eInhibitTimeMode
        {
            get { return m_eInhibitTimeMode; }
            set { m_eInhibitTimeMode = value; }
        }
        /// <summary>Inhibit Time を取得・設定する</summary>
        public ushort usInhibitTime
        {
            get { return m_usInhibitTime; }
            set { m_usInhibitTime = value; }
        }
        /// <summary>Timeout Multiplierを取得・設定する</summary>
        public ushort usTimeOutMultiplier
        {
            get { return m_usTimeOutMultiplier; }
            set { m_usTimeOutMultiplier = value; }
        }

        /// <summary>Configuration Instance を取得・設定する</summary>
        public ushort usConfigurationInstance
        {
            get { return m_usConfigurationInstance; }
            set { m_usConfigurationInstance = value; }
        }
        /// <summary>Class ID を取得・設定する</summary>
        public ushort usClassID
        {
            get { return m_usClassID; }
            set { m_usClassID = value; }
        }
        /// <summary>Instance ID を取得・設定する</summary>
        public ushort usInstanceID
        {
            get { return m_usInstanceID; }
            set { m_usInstanceID = value; }
        }
        /// <summary>Attribute ID を取得・設定する</summary>
        public ushort usAttributeID
        {
            get { return m_usAttributeID; }
            set { m_usAttributeID = value; }
        }

        /// <summary>O→T Connection type を取得・設定する</summary>
        public byte byteTO_ConnectionType
        {
            get { return m_byteTO_ConnectionType; }
            set { m_byteTO_ConnectionType = value; }
        }
        /// <summary>O→T Realtime format を取得・設定する</summary>
        public byte byteTO_RealtimeFormat
        {
            get { return m_byteTO_RealtimeFormat; }
            set { m_byteTO_RealtimeFormat = value; }
        }
        /// <summary>O→T 数量を取得・設定する</summary>
        public ushort usTO_DataSize
        {
            get { return m_usTO_DataSize; }
            set { m_usTO_DataSize = value; }
        }
        /// <summary>O→T 優先度を取得・設定する</summary>
        public ushort usTO_Priority
        {
            get { return m_usTO_Priority; }
            set { m_usTO_Priority = value; }
        }
        /// <summary>O→T RPI を取得・設定する</summary>
        public uint uiTO_RPI
        {
            // One of the two divisors in dPPS; zero here makes dPPS throw for scanner class 1
            // entries.
            get { return m_uiTO_RPI; }
            set { m_uiTO_RPI = value; }
        }
        /// <summary>O→T Instance ID を取得・設定する</summary>
        public ushort usTO_InstanceID
        {
            get { return m_usTO_InstanceID; }
            set { m_usTO_InstanceID = value; }
        }

        /// <summary>T→O Connection type を取得・設定する</summary>
        public byte byteOT_ConnectionType
        {
            get { return m_byteOT_ConnectionType; }
            set { m_byteOT_ConnectionType = value; }
        }
        /// <summary>T→O Realtime format を取得・設定する</summary>
        public byte byteOT_RealtimeFormat
        {
            get { return m_byteOT_RealtimeFormat; }
            set { m_byteOT_RealtimeFormat = value; }
        }
        /// <summary>T→O 数量を取得・設定する</summary>
        public ushort usOT_DataSize
        {
            get { return m_usOT_DataSize; }
            set { m_usOT_DataSize = value; }
        }
        /// <summary>T→O 優先度を取得・設定する</summary>
        public ushort usOT_Priority
        {
            get { return m_usOT_Priority; }
            set { m_usOT_Priority = value; }
        }
        /// <summary>T→O RPI を取得・設定する</summary>
        public uint uiOT_RPI
        {
            // The other dPPS divisor, with the same zero rule as uiTO_RPI.
            get { return m_uiOT_RPI; }
            set { m_uiOT_RPI = value; }
        }
        /// <summary>T→O Instance ID を取得・設定する</summary>
        public ushort usOT_InstanceID
        {
            get { return m_usOT_InstanceID; }
            set { m_usOT_InstanceID = value; }
        }

        /// <summary>"Check Mode" enable flagを取得・設定する</summary>
        public bool bCheckMode
        {
            // While this is off, both FixCheckTarget and FixCheckModeTarget return false;
            // FixCheckModeCorrect is what clears it.
            get { return m_bCheckMode; }
            set { m_bCheckMode = value; }
        }
        /// <summary>Check "Vendor Code" flag を取得・設定する</summary>
        public bool bCheckVendorCode
        {
            get { return m_bCheckVendorCode; }
            set { m_bCheckVendorCode = value; }
        }
        /// <summary>Check "Product Type" flag を取得・設定する</summary>
        public bool bCheckProdType
        {
            get { return m_bCheckProdType; }
            set { m_bCheckProdType = value; }
        }
        /// <summary>Check "Product Code" flag を取得・設定する</summary>
        public bool bCheckProdCode
        {
            get { return m_bCheckProdCode; }
            set { m_bCheckProdCode = value; }
        }
        /// <summary>Check "Major Revision" flag を取得・設定する</summary>
        public bool bCheckMajorRevision
        {
            get { return m_bCheckMajorRevision; }
            set { m_bCheckMajorRevision = value; }
        }
        /// <summary>Check "Minor Revision" flag を取得・設定する</summary>
        public bool bCheckMinorRevision
        {
            get { return m_bCheckMinorRevision; }
            set { m_bCheckMinorRevision = value; }
        }

        /// <summary>Configuration Data を取得・設定する</summary>
        public byte[] byteConfiguration
        {
            // Returns the array reference itself; both copy methods clone shallowly, so a copy and
            // its source share one array and element changes show in both.
            get { return m_byteConfiguration; }
            set { m_byteConfiguration = value; }
        }


        /// <summary>Application Type</summary>
        private byte m_byteApplicationType = MILALIAApplicationType.LISTEN_ONLY;
        /// <summary>接続のポート</summary>
        private byte m_bytePort = MILALIAPort.UNUSE;
        /// <summary>Communication Method</summary>
        private byte m_byteCommunicationMethod = MILALIACommunicationMethod.INSTANCE;
        /// <summary>Service</summary>
        private ushort m_usService = MILALIAService.NONE;
        /// <summary>Datatype</summary>
        private ushort m_usDatatype = MILALIADatatype.NONE;
        /// <summary>TAG</summary>
        private string m_strTag = string.Empty;
        /// <summary>Large Forward Open の値</summary>
        private ushort m_usLargeForwardOpen = MILALIALargeForwardOpen.AUTO_USE;
        /// <summary>Comment string</summary>
        private string m_strComment = string.Empty;
        /// <summary>Trigger type</summary>
        private ushort m_usTriggerType = MILALIATriggerType.CYCLIC;
        /// <summary>Time out multiplier</summary>
        private ushort m_usTimeOutMultiplier = MILALIATimeOutMultiplier.X_4;
        /// <summary>O→T Connection Type</summary>
        private byte m_byteTO_ConnectionType = MILALIAConnectionType.MULTICAST;
        /// <summary>O→T Connection parameter Realtime Format</summary>
        private byte m_byteTO_RealtimeFormat = MILALIARealtimeFormat.MODELESS;
        /// <summary>O→T Connection parameter Priority</summary>
        private ushort m_usTO_Priority = MILALIAPriority.LOW;
        /// <summary>T→O Connection Type</summary>
        private byte m_byteOT_ConnectionType = MILALIAConnectionType.MULTICAST;
        /// <summary>T→O Connection parameter Realtime Format</summary>
        private byte m_byteOT_RealtimeFormat = MILALIARealtimeFormat.MODELESS;
        /// <summary>T→O Connection parameter Priority</summary>
        private ushort m_usOT_Priority = MILALIAPriority.LOW;

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 指定した引数を用いて初期化する
        /// </summary>
        /// <param name="in_eScanListType">【入力】スキャンリストの種類</param>
        /// <param name="in_cOwnerStation">【入力】stationクラス</param>
        /// <param name="in_iConnectionEntryNo">【入力】Connection番号</param>
        public MILALIAConnectionData(MILALIAScanListType in_eScanListType, IMNCEIPStationAdapterForConnectionSetting in_cOwnerStation, int in_iConnectionEntryNo)
        {
            // The scan list type is assigned only here and has no setter, so it is fixed for the
            // instance; byteClass, cEnableParamSetting, dPPS and both Fix tests depend on it.
            m_eScanListType = in_eScanListType;
            // The owner is stored without a null check. Fields not set here keep their declared
            // initial values, such as LISTEN_ONLY application type, CYCLIC trigger and X_4 timeout
            // multiplier.
            m_cOwnerStation = in_cOwnerStation;
            m_iConnectionEntryNo = in_iConnectionEntryNo;
        }

        #endregion

        #region パブリック関数（ディープコピー）

        /// <summary>
        /// 内容をコピーした新しいインスタンスを取得する（編集モード）
        /// </summary>
        /// <param name="cCopyData">[o] コピーデータ</param>
        public uint CopyForEdit(out MILALIAConnectionData cCopyData)
        {
            // Assigned first so the out parameter is set on every return path.
            cCopyData = null;
            try
            {
                // MemberwiseClone is a shallow copy: value fields are duplicated, while strings,
                // the owner station and the configuration byte array are shared with the source by
                // reference.
                cCopyData = (MILALIAConnectionData)this.MemberwiseClone();
            }
            catch
            {
                cCopyData = null;
                // On any exception the caller receives null together with SYSTEM_ERROR, never a
                // partial copy.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// 内容をコピーした新しいインスタンスを取得する（クリップボードモード）
        /// </summary>
        /// <param name="cCopyData">[o] コピーデータ</param>
        public uint CopyForClipboard(out MILALIAConnectionData cCopyData)
        {
            // Makes the same shallow clone as CopyForEdit, then snapshots device identity from the
            // owner's catalog into the copy and detaches the owner.
            cCopyData = null;
            try
            {
                // インスタンス複写
                cCopyData = (MILALIAConnectionData)this.MemberwiseClone();
                if (null != cCopyData)
                {
                    // "Vendor Code"読出し時の値を保存
                    cCopyData.usVendCodeReadout = cCopyData.cOwnerStation.cUnitCatalogData.DeviceInfo.VendCode;
                    // "Product Type"読出し時の値を保存
                    cCopyData.usProdTypeReadout = cCopyData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdType;
                    // "Product Code"読出し時の値を保存
                    cCopyData.usProdCodeReadout = cCopyData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdCode;
                    // "Major Revision"読出し時の値を保存
                    cCopyData.byteMajRevReadout = cCopyData.cOwnerStation.cUnitCatalogData.DeviceInfo.MajRev;

                    // シリアライズ対象外だが、接続ステーション情報を含まないようにするため。
                    cCopyData.cOwnerStation = null;
                }
                else
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                // A null owner station, catalog or device info makes the readout assignments
                // throw, which lands here and yields null with SYSTEM_ERROR. The readouts have to
                // be taken before the owner is cleared.
                cCopyData = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            // On success the copy holds the four readout values and a null owner, while the source
            // keeps its owner and its own readouts unchanged.
            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion

        #region パブリック関数

        #region 補正

        /// <summary>
        /// "Check target" 補正の対象かチェックする
        /// </summary>
        /// <returns>true:[対象(FALSE)・不正値(TRUE)] / false:その他</returns>
        public bool FixCheckTarget()
        {
            // Needs all three conditions: a scanner list, class 1 as reported by byteClass, and
            // check mode on; otherwise no check-target repair applies.
            if (MILALIAScanListType.SCANNER == eScanListType
             && MILALIATransportClassType.CLASS1 == byteClass
             && true == bCheckMode)
            {
                // Any one of the five check flags being off is enough. Example: only
                // bCheckMinorRevision false gives true; after FixCheckCorrect sets all five, this
                // returns false.
                if ((false == bCheckVendorCode)
                    || (false == bCheckProdType)
                    || (false == bCheckProdCode)
                    || (false == bCheckMajorRevision)
                    || (false == bCheckMinorRevision))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// "Check target" 補正を行う
        /// </summary>
        public void FixCheckCorrect()
        {
            // Sets all five flags with no recheck of scan list type, class or check mode, so
            // calling it on an entry that FixCheckTarget rejects still changes the flags.
            bCheckVendorCode = true;
            bCheckProdType = true;
            bCheckProdCode = true;
            bCheckMajorRevision = true;
            bCheckMinorRevision = true;
        }

        /// <summary>
        /// "Check Mode" 補正の対象かチェックする
        /// </summary>
        /// <returns>true:[対象(TRUE)・不正値(TRUE)] / false:その他</returns>
        public bool FixCheckModeTarget()
        {
            // 空きスロットは対象外
            if (cOwnerStation.isEmptySlot)
            {
                // An empty slot is treated as a precondition failure and signalled by exception,
                // not by a false result; a null owner would throw NullReferenceException at the
                // line above instead.
                throw new MILALIAConnectionDataException("false != isEmptySlot");
            }
            // Vendor and product codes come from the live owner station, not from the clipboard
            // readout properties.
            ushort usVendCode = cOwnerStation.usVendCode;
            ushort usProdCode = cOwnerStation.usProdCode;
            // 汎用デバイスで、カタログ情報を持たない場合に補正の対象とする
            if (MILALIAScanListType.SCANNER == eScanListType
             && MILALIATransportClassType.CLASS1 == byteClass
             && true == bCheckMode
             && false == MILALIAUnitCatalogDataCtrl.IsGenericNotEmpty(usVendCode, usProdCode)
             && ProdTypeConstant.GenericDevice == cOwnerStation.usProdType)
            {
                // True only when the entry is scanner class 1 with check mode on, the owner's
                // product type is the generic device type, and IsGenericNotEmpty reports false for
                // its vendor and product codes.
                return true;
            }
            return false;
        }
        /// <summary>
        /// "Check Mode" 補正を行う
        /// </summary>
        public void FixCheckModeCorrect()
        {
            // With check mode off, FixCheckTarget and FixCheckModeTarget both return false for
            // this entry, so neither repair is reported as needed afterwards.
            bCheckMode = false;
        }

        #endregion

        #endregion

    }
}
