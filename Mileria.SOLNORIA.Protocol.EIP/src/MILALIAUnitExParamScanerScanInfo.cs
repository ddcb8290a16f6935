/*
 * Keeps the per-connection records of a parameter file: scanner scan entries, tag-name entries and
 * tag scan entries, each with a list type that reads a given count of them in sequence. Every
 * entry reads and writes its fields one after another on a FileStream in a fixed order, with iPos
 * advanced on each read, and the read and write orders must stay identical for a file to
 * round-trip. Scanner and tag scan entries also convert to and from MILALIAConnectionData. A
 * scanner entry hands its 15-word connection path to a path object chosen from its transport class
 * and communication method. Scanner and tag scan entries hold a tag-name entry in TagName and read
 * it when restoring connection data.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Common;


namespace Mileria.SOLNORIA.Protocol.EIP
{
    #region MILALIAUnitExParamScanerScanInfo

    /// <summary>
    /// [Function Summary]   スキャナ情報クラス
    /// </summary>
    internal class MILALIAUnitExParamScanerScanInfo : MILALIAUnitExParamBase
    {

        /// <summary>
        /// Tag-name entry tied to this scan entry; it may stay null, in which case RestoreEIPData
        /// leaves the connection's tag string untouched. Its getter is protected, so outside code
        /// can assign it but not read it back.
        /// </summary>
        private MILALIAUnitExParamTagNameInfo m_cTagName = null;
        /// <summary>TAG名リストクラスインスタンス</summary>
        public MILALIAUnitExParamTagNameInfo TagName { protected get { return m_cTagName; } set { m_cTagName = value; } }
        /// <summary>予約ステーションフラグ</summary>
        private byte m_ucReserveFlag = (byte)0x0;
        /// <summary>予約ステーションフラグ</summary>
        public bool ReserveFlag { set { m_ucReserveFlag = (value == true) ? (byte)0x1 : (byte)0x0; } }
        /// <summary>コネクション番号</summary>
        public ushort ConnectionNumber { get { return m_usCnctNo; } set { m_usCnctNo = value; } }
        /// <summary>IPアドレス</summary>
        public System.Net.IPAddress IPAddr { set { m_uiIPAddr = CnvAddrToUINT(value); } }
        /// <summary>シャーシ設定</summary>
        private byte m_ucPort = (byte)0x0;
        /// <summary>シャーシ設定</summary>
        public bool IsChassisSet { get { return (byte)0x0 < m_ucPort; } set { m_ucPort = (value == true) ? (byte)0x1 : (byte)0x0; } }
        /// <summary>リンクアドレス</summary>
        private byte m_ucLinkAddr = (byte)0x0;
        /// <summary>リンクアドレス</summary>
        public byte LinkAddress { get { return m_ucLinkAddr; } set { m_ucLinkAddr = value; } }
        /// <summary>ベンダコード</summary>
        public ushort VenderCode { get { return m_usVenderCode; } set { m_usVenderCode = value; } }
        /// <summary>プロダクトタイプ</summary>
        public ushort ProductType { get { return m_usProductType; } set { m_usProductType = value; } }
        /// <summary>プロダクトコード</summary>
        public ushort ProductCode { get { return m_usProductCode; } set { m_usProductCode = value; } }
        /// <summary>リビジョン</summary>
        private ushort m_usRevision = (ushort)0x0;
        /// <summary>マイナーリビジョン</summary>
        public byte MinorRevision { get { return (byte)(m_usRevision & 0x00FF); } set { ushort usWork; usWork = (ushort)(m_usRevision & 0xFF00); usWork += (ushort)value; m_usRevision = usWork; } }
        /// <summary>メジャーリビジョン</summary>
        public byte MajorRevision { get { return (byte)((m_usRevision & 0x7F00) >> 8); } set { ushort usWork; usWork = (ushort)((ushort)(value << 9) >> 1); usWork += (ushort)(m_usRevision & 0x80FF); m_usRevision = usWork; } }
        /// <summary>リビジョン確認</summary>
        public bool CheckMode
        {
            // m_usRevision packs three values: bit 15 is this check flag, bits 8 to 14 hold the
            // major revision (MajorRevision masks with 0x7F00) and bits 0 to 7 the minor revision,
            // so ReadUEPFile and WriteUEPFile move all three as one word.
            get { return (0 < (m_usRevision & 0x8000)); }
            // Shifting left under a ushort cast drops bit 15 and shifting back restores the rest,
            // which clears only the flag before it is set again; for 0x8312 set to false, 0x8312
            // << 1 is 0x10624, cast to 0x0624, shifted back to 0x0312, while true gives 0x8312
            // again.
            set { m_usRevision = (ushort)(m_usRevision << 1); m_usRevision = (ushort)(m_usRevision >> 1); if (value) { m_usRevision = (ushort)(m_usRevision | 0x8000); } }
        }
        /// <summary>トリガ種別</summary>
        private ushort m_usTrigger = (ushort)0x0;
        /// <summary>トリガ種別</summary>
        public ushort Trigger { get { return m_usTrigger; } set { m_usTrigger = value; } }
        /// <summary>インヒビットタイム</summary>
        private ushort m_usInhibitTime = (ushort)0x0;
        /// <summary>インヒビットタイム</summary>
        public ushort InhibitTime { get { return m_usInhibitTime; } set { m_usInhibitTime = value; } }
        /// <summary>タイムアウト倍率</summary>
        private ushort m_usTimeoutMultiPlier = (ushort)0x0;
        /// <summary>タイムアウト倍率</summary>
        public ushort TimeoutMultiPlier { get { return m_usTimeoutMultiPlier; } set { m_usTimeoutMultiPlier = value; } }
        /// <summary>トランスポートクラスNo</summary>
        private byte m_ucClass = MILALIATransportClassType.CLASS1;
        /// <summary>トランスポートクラスNo</summary>
        [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
        public byte AssignClass { get { return m_ucClass; } set { if (MILALIATransportClassType.NONE == value || MILALIATransportClassType.UCMM == value) { throw new System.ArgumentOutOfRangeException(); } m_ucClass = value; } }
        /// <summary>通信方式</summary>
        private byte m_ucCnctMethod = (byte)0x0;
        /// <summary>通信方式</summary>
        public byte CommunicationMethod { get { return m_ucCnctMethod; } set { m_ucCnctMethod = value; } }
        /// <summary>予約1</summary>
        private byte m_ucReserve = (byte)0x0;
        /// <summary>接続パス</summary>
        private ushort[] m_CnctPath = new ushort[15];

        /// <summary>終端フラグ</summary>
        private static byte m_ucEnableFlag = (byte)0x1;
        /// <summary>初期化用）short型0</summary>
        private static readonly ushort usInitVal_Zero = (ushort)0x0;
        /// <summary>初期化用）byte型0</summary>
        private static readonly byte ucInitVal_Zero = (byte)0x0;

        /// <summary>
        /// Only CLASS3 returns true; SaveEIPData uses it to decide whether the device identity,
        /// revision, inhibit time and application type come from the connection data or are zeroed.
        /// </summary>
        public bool IsClass3( byte ucClass )
        {
            return MILALIATransportClassType.CLASS3 == ucClass;
        }

        /// <summary>コネクションタイプ</summary>
        public enum ClassCnctType { _Unknown = -1, Class1Ins, Class1Tag, Class3Msg, Class3Tag }

        /// <summary>コネクションクラス取得</summary>
        public ClassCnctType ClassCnctMethod
        {
            // Maps the pair of AssignClass and CommunicationMethod to one of four connection
            // kinds, e.g. CLASS3 with TAG gives Class3Tag; any other pair, including CLASS1 or
            // CLASS3 with a method other than INSTANCE or TAG, yields _Unknown. The path object
            // and the auto-refresh sizes both depend on this result, so it should be read only
            // after both fields hold their final values.
            get
            {
                ClassCnctType eCCT = ClassCnctType._Unknown;

                if ((MILALIATransportClassType.CLASS1 == this.AssignClass) && (MILALIACommunicationMethod.INSTANCE == this.CommunicationMethod)) { eCCT = ClassCnctType.Class1Ins; }
                else if ((MILALIATransportClassType.CLASS1 == this.AssignClass) && (MILALIACommunicationMethod.TAG == this.CommunicationMethod)) { eCCT = ClassCnctType.Class1Tag; }
                else if ((MILALIATransportClassType.CLASS3 == this.AssignClass) && (MILALIACommunicationMethod.INSTANCE == this.CommunicationMethod)) { eCCT = ClassCnctType.Class3Msg; }
                else if ((MILALIATransportClassType.CLASS3 == this.AssignClass) && (MILALIACommunicationMethod.TAG == this.CommunicationMethod)) { eCCT = ClassCnctType.Class3Tag; }
                return eCCT;
            }
        }
        /// <summary>アプリケーションタイプ</summary>
        private byte m_ucAppType = (byte)0x0;
        /// <summary>アプリケーションタイプ</summary>
        public byte ApplicationType { get { return m_ucAppType; } set { m_ucAppType = value; } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(MILALIAUnitExParamScanerScanInfo)
        /// </summary>
        public MILALIAUnitExParamScanerScanInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
            // The path always holds 15 words, all zero until ReadUEPFile or SaveEIPData fills it;
            // ReadCnctPath and WriteCnctPath index exactly 15 entries.
            System.Array.Clear(this.m_CnctPath, 0, 15);
        }
        #endregion

        #region ファイル入出力メソッド群
        /// <summary>
        /// UEPファイル読み込み
        /// </summary>
        /// <param name="reader">[I] 読みFileStream</param>
        /// <param name="iPos">[I/O] ファイルリードパス</param>
        public override uint ReadUEPFile(ref System.IO.FileStream reader, ref int iPos)
        {
            // Each field read runs only while ret is still SUCCESS, so the first failed read
            // leaves the later fields at their previous values and its code is returned. The order
            // here is the file layout and must match WriteUEPFile field for field; the terminator
            // byte is read into a local and discarded.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            // スレーブ予約ステーションフラグ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucReserveFlag, ref iPos); }
            // 終端フラグ
            if (SOLNORIAReturnCode.SUCCESS == ret) { byte ucWork = 0x0; ret = ReadValue(ref reader, ref ucWork, ref iPos); }
            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usCnctNo, ref iPos); }
            // IPアドレス
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_uiIPAddr, ref iPos); }
            // リンクアドレス
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucLinkAddr, ref iPos); }
            // ポート番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucPort, ref iPos); }
            // ベンダコード
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usVenderCode, ref iPos); }
            // プロダクトタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usProductType, ref iPos); }
            // プロダクトコード
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usProductCode, ref iPos); }
            // リビジョン
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usRevision, ref iPos); }
            // トリガ種別
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usTrigger, ref iPos); }
            // インヒビットタイム
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usInhibitTime, ref iPos); }
            // タイムアウト倍率
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_usTimeoutMultiPlier, ref iPos); }
            // 通信方式
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucCnctMethod, ref iPos); }
            // Class
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucClass, ref iPos); }
            // 予約1
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucReserve, ref iPos); }
            // アプリケーションタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = ReadValue(ref reader, ref this.m_ucAppType, ref iPos); }
            // 接続パス
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadCnctPath(ref reader, ref this.m_CnctPath, ref iPos); }

            // Fields such as m_ucClass and m_ucPort are stored raw from the file, so the
            // AssignClass range check does not run on them and any nonzero port byte makes
            // IsChassisSet true.
            return ret;
        }
        /// <summary>
        /// UEPファイル書き込み
        /// </summary>
        /// <param name="writer">[I] 書込みFileStream</param>
        public override uint WriteUEPFile(ref System.IO.FileStream writer)
        {
            // Writes the same sequence ReadUEPFile expects, stopping at the first non-SUCCESS
            // code; the terminator slot always receives the static m_ucEnableFlag value 1,
            // whatever byte was read earlier, and the 30-byte connection path closes the record.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            // スレーブ予約ステーションフラグ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucReserveFlag); }
            // 終端フラグ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, m_ucEnableFlag); }
            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usCnctNo); }
            // IPアドレス
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_uiIPAddr); }
            // リンクアドレス
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucLinkAddr); }
            // ポート番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucPort); }
            // ベンダコード
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usVenderCode); }
            // プロダクトタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usProductType); }
            // プロダクトコード
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usProductCode); }
            // リビジョン
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usRevision); }
            // トリガ種別
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usTrigger); }
            // インヒビットタイム
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usInhibitTime); }
            // タイムアウト倍率
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_usTimeoutMultiPlier); }
            // 通信方式
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucCnctMethod); }
            // Class
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucClass); }
            // 予約1
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucReserve); }
            // アプリケーションタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = WriteValue(ref writer, this.m_ucAppType); }
            // 接続パス
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteCnctPath(ref writer, this.m_CnctPath); }

            return ret;
        }
        /// <summary>
        /// バイナリ→EIPデータ変換
        /// </summary>
        /// <param name="cEIPCnctData">[O] 機器登録データ情報</param>
        /// <param name="AdditionalCnct">[I] 追加コネクション情報</param>
        public uint RestoreEIPData(ref MILALIAConnectionData cEIPCnctData, MILALIAUnitExParamAdditionalConnectionInfo AdditionalCnct)
        {
            // Copies the stored fields into cEIPCnctData in three steps, each gated on ret; only
            // the path conversion can change ret, and its failure skips the tag copy.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            if (SOLNORIAReturnCode.SUCCESS == ret)
            {
                cEIPCnctData.usConnectionNo = this.ConnectionNumber;
                // When the additional-connection target is the chassis frame, port and link
                // address are forced to 0 regardless of the stored values; otherwise IsChassisSet
                // becomes port 1 or 0 and the stored link address is used.
                if (MILALIAUnitExParamAdditionalConnectionInfo.FrameType.Chassis == AdditionalCnct.Target)
                {
                    cEIPCnctData.bytePort = 0x0;
                    cEIPCnctData.byteLinkAddress = 0x0;
                }
                else
                {
                    cEIPCnctData.bytePort = this.IsChassisSet ? (byte)1 : (byte)0;
                    cEIPCnctData.byteLinkAddress = this.LinkAddress;
                }
                // Vendor code, product fields and revision numbers are not copied here; of the
                // revision word only the check flag is.
                cEIPCnctData.bCheckMode = this.CheckMode;
                cEIPCnctData.usTriggerType = this.Trigger;
                cEIPCnctData.usInhibitTime = this.InhibitTime;
                cEIPCnctData.usTimeOutMultiplier = this.TimeoutMultiPlier;
                cEIPCnctData.byteClass = this.AssignClass;
                cEIPCnctData.byteCommunicationMethod = this.CommunicationMethod;
                cEIPCnctData.byteApplicationType = this.ApplicationType;
            }
            if (SOLNORIAReturnCode.SUCCESS == ret)
            {
                // The path object is built from m_CnctPath and the current ClassCnctMethod, so
                // AssignClass and CommunicationMethod must already be set; it receives
                // cEIPCnctData by reference and its return code becomes ret.
                ret = MILALIAUnitExParamCnctPathBase.GetCnctPathInstance(ref this.m_CnctPath, this.ClassCnctMethod).CnvEIPCnctData(ref cEIPCnctData);
            }
            if (SOLNORIAReturnCode.SUCCESS == ret)
            {
                // A null TagName leaves strTag as the caller set it.
                if (null != this.TagName) { cEIPCnctData.strTag = this.TagName.TagName; }
            }

            return ret;
        }
        /// <summary>
        /// EIPデータ→バイナリ変換
        /// </summary>
        /// <param name="cEIPCnctData">[I] 機器登録データ情報</param>
        public uint SaveEIPData(MILALIAConnectionData cEIPCnctData)
        {
            // Fills this entry from cEIPCnctData; ret stays SUCCESS until the path conversion at
            // the end, but a class of NONE or UCMM makes the AssignClass setter throw
            // ArgumentOutOfRangeException, leaving the method with the earlier fields already
            // changed.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            this.ReserveFlag = GetReserveStaFlag(cEIPCnctData);
            this.ConnectionNumber = cEIPCnctData.usConnectionNo;
            this.IPAddr = this.GetDeployStationIPAdrress(cEIPCnctData);
            this.Trigger = cEIPCnctData.usTriggerType;
            this.TimeoutMultiPlier = cEIPCnctData.usTimeOutMultiplier;
            // AssignClass and CommunicationMethod are set before the IsClass3 test and before
            // ClassCnctMethod is read for the path object, both of which depend on them.
            this.AssignClass = cEIPCnctData.byteClass;
            this.CommunicationMethod = cEIPCnctData.byteCommunicationMethod;
            // For a module owner the entry always marks the chassis as set and derives the link
            // address from the station's slot; otherwise it copies port and link address from the
            // connection data.
            if (cEIPCnctData.cOwnerStation.bIsModule)
            {
                MILALIAModuleLocalStationData cWork = (MILALIAModuleLocalStationData)(cEIPCnctData.cOwnerStation.cStationData);
                this.IsChassisSet = true;
                // Slot number plus the catalog's connected slot number, e.g. slot 3 and connected
                // slot 1 give link address 4; the sum is cast to byte, so values above 255 wrap.
                this.LinkAddress = (byte)(cWork.iSlotNo + cWork.cUnitCatalogData.DeviceInfo.ConnectedSlotNo);
            }
            else
            {
                // Evaluates to true exactly when bytePort is greater than 0, e.g. port 2 stores 1
                // in m_ucPort.
                this.IsChassisSet = ((byte)0 < cEIPCnctData.bytePort ? 1 : 0) == 1 ? true : false;
                this.LinkAddress = cEIPCnctData.byteLinkAddress;
            }
            if (IsClass3(AssignClass))
            {//バイト長が０となるよう０を出力する項目
                // For class 3 every identity and timing field listed here is zeroed no matter what
                // the connection data holds.
                this.VenderCode = usInitVal_Zero;
                this.ProductType = usInitVal_Zero;
                this.ProductCode = usInitVal_Zero;
                this.MajorRevision = ucInitVal_Zero;
                this.MinorRevision = ucInitVal_Zero;
                this.CheckMode = false;
                this.InhibitTime = usInitVal_Zero;
                this.ApplicationType = ucInitVal_Zero;
            }
            else
            {
                // Each identity field comes from the owner station's catalog device info only when
                // its matching bCheck flag is set, otherwise 0.
                this.VenderCode = cEIPCnctData.bCheckVendorCode ? cEIPCnctData.cOwnerStation.cUnitCatalogData.DeviceInfo.VendCode : usInitVal_Zero;
                this.ProductType = cEIPCnctData.bCheckProdType ? cEIPCnctData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdType : usInitVal_Zero;
                this.ProductCode = cEIPCnctData.bCheckProdCode ? cEIPCnctData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdCode : usInitVal_Zero;
                // The MajorRevision setter keeps only the low 7 bits: 0x85 << 9 is 0x10A00, cast
                // to ushort 0x0A00, shifted right to 0x0500, so major reads back as 5. Minor,
                // major and check mode each preserve the other bits of the revision word, so their
                // order here does not matter.
                this.MajorRevision = cEIPCnctData.bCheckMajorRevision ? cEIPCnctData.cOwnerStation.cUnitCatalogData.DeviceInfo.MajRev : ucInitVal_Zero;
                this.MinorRevision = cEIPCnctData.bCheckMinorRevision ? cEIPCnctData.cOwnerStation.cUnitCatalogData.DeviceInfo.MinRev : ucInitVal_Zero;
                this.CheckMode = cEIPCnctData.bCheckMode;
                this.InhibitTime = cEIPCnctData.usInhibitTime;
                this.ApplicationType = cEIPCnctData.byteApplicationType;
            }
            if (SOLNORIAReturnCode.SUCCESS == ret)
            {
                // The path object converts cEIPCnctData into m_CnctPath, held by reference, for
                // the connection kind just set; its return code is the method's result.
                ret = MILALIAUnitExParamCnctPathBase.GetCnctPathInstance(ref this.m_CnctPath, this.ClassCnctMethod).CnvCnctPath(cEIPCnctData);
            }

            return ret;
        }
        #endregion

        #region 自動更新用データ抽出
        /// <summary>
        /// リフレッシュコネクションデータ取得
        /// </summary>
        /// <param name="cAutoRefreshConnectionDataO2T">[O] リフレッシュコネクションデータO->T</param>
        /// <param name="cAutoRefreshConnectionDataT2O">[O] リフレッシュコネクションデータT->O</param>
        public override uint GetAutoRefreshConnectionData(out MILALIAAutoRefreshConnectionData cAutoRefreshConnectionDataO2T, out MILALIAAutoRefreshConnectionData cAutoRefreshConnectionDataT2O)
        {
            // Both outputs start as null, and a direction whose data size is 0 stays null, so
            // callers must test each for null even on SUCCESS.
            cAutoRefreshConnectionDataO2T = null;
            cAutoRefreshConnectionDataT2O = null;

            try
            {
                ushort ushDataSizeO2T = (ushort)0;
                ushort ushDataSizeT2O = (ushort)0;
                // Class1Ins gives sizes for both directions, Class1Tag only for
                // target-to-originator; every other connection kind leaves both sizes 0 and so
                // returns SUCCESS with two nulls.
                if (ClassCnctType.Class1Ins == ClassCnctMethod)
                {
                    MILALIAUnitExParamClass1Instance cWork = new MILALIAUnitExParamClass1Instance(ref this.m_CnctPath);
                    // The sizes come from a path view built over this entry's m_CnctPath.
                    ushDataSizeO2T = cWork.DataSizeO2T;
                    ushDataSizeT2O = cWork.DataSizeT2O;
                }
                else if (ClassCnctType.Class1Tag == ClassCnctMethod)
                {
                    MILALIAUnitExParamClass1Tag cWork = new MILALIAUnitExParamClass1Tag(ref this.m_CnctPath);
                    ushDataSizeT2O = cWork.DataSizeT2O;
                }
                if ((ushort)0 < ushDataSizeO2T)
                {
                    // Each record carries this entry's connection number together with the size
                    // for its direction.
                    cAutoRefreshConnectionDataO2T = new MILALIAAutoRefreshConnectionData(this.ConnectionNumber, ushDataSizeO2T);
                }
                if ((ushort)0 < ushDataSizeT2O)
                {
                    cAutoRefreshConnectionDataT2O = new MILALIAAutoRefreshConnectionData(this.ConnectionNumber, ushDataSizeT2O);
                }
            }
            catch
            {
                // Any exception while building the path views or refresh records is turned into
                // SYSTEM_ERROR rather than thrown.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        /// <summary>
        /// Delegates to the path object for the current connection kind, passing ApplicationType;
        /// the answer therefore changes if AssignClass, CommunicationMethod or the path are changed
        /// first.
        /// </summary>
        public bool IsMinVer2Setting()
        {
            return MILALIAUnitExParamCnctPathBase.GetCnctPathInstance(ref this.m_CnctPath, this.ClassCnctMethod).IsMinVer2Setting(this.ApplicationType);
        }


        #region パスデータ変換
        /// <summary>
        /// 読込パスデータ変換
        /// </summary>
        /// <param name="reader">[I] 読込Fileストリーム</param>
        /// <param name="CnctPath">[O] コネクションパスデータ</param>
        /// <param name="iPos">[I/O] 読み込みパス</param>
        private uint ReadCnctPath(ref System.IO.FileStream reader, ref ushort[] CnctPath, ref int iPos)
        {
            // Always returns SUCCESS; iPos grows by the number of bytes the stream actually
            // returned, which can be fewer than 30 at end of file, and any bytes not filled stay
            // zero in the buffer.
            uint unRet = SOLNORIAReturnCode.SUCCESS;

            // オフセット
            System.Byte[] ucwork = new System.Byte[15 * sizeof(ushort)];
            iPos += reader.Read(ucwork, 0, 30);

            // byte[30] → ushort[15]
            for (int i = 0; i < 15; i++)
            {
                // BitConverter uses the machine's byte order, the same one WriteCnctPath uses, so
                // entry i is taken from bytes 2i and 2i+1; e.g. entry 3 comes from bytes 6 and 7.
                CnctPath[i] = BitConverter.ToUInt16(ucwork, i * sizeof(ushort));
            }

            return unRet;
        }

        /// <summary>
        /// 書込みパスデータ変換
        /// </summary>
        /// <param name="writer">[I] 書込Fileストリーム</param>
        /// <param name="CnctPath">[I] コネクションパスデータ</param>
        private uint WriteCnctPath(ref System.IO.FileStream writer, ushort[] CnctPath)
        {
            // Turns each of the 15 words into 2 bytes at offset 2i and writes all 30 bytes in one
            // call; CnctPath must have at least 15 entries, and stream errors surface as
            // exceptions from FileStream.Write rather than as a return code.
            uint unRet = SOLNORIAReturnCode.SUCCESS;
            byte[] ucwork = new System.Byte[15 * sizeof(ushort)];

            // ushort[15] → byte[30]
            for (int i = 0; i < 15; i++)
            {
                Array.Copy(BitConverter.GetBytes(CnctPath[i]), 0, ucwork, i * sizeof(ushort), sizeof(ushort));
            }

            writer.Write(ucwork, 0, 30);
            return unRet;
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// 予約ステーションフラグのの取得
        /// </summary>
        /// <param name="cEIPCnctData">[I] 機器登録データ情報</param>
        /// <returns>設定値</returns>
        private bool GetReserveStaFlag(MILALIAConnectionData cEIPCnctData)
        {
            // Returns true only when a deploying local station is found and its iReserveStation is
            // greater than 0; a null station gives false.
            bool bWork = false;

            MILALIALocalStationData cDepStaData = GetDeployLocalStationData(cEIPCnctData);
            if (null != cDepStaData)
            {
                bWork = 0 < cDepStaData.iReserveStation;
            }
            return bWork;
        }

        #endregion

    }
    #endregion

    #region MILALIAUnitExParamScanerScanList

    /// <summary>
    /// [Function Summary] ListBoxスキャナ情報リスト定義クラス
    /// </summary>
    internal class MILALIAUnitExParamScanerScanList : MILALIAUnitExParamListBase<MILALIAUnitExParamScanerScanInfo>
    {
        /// <summary>
        /// パラメタブロックサイズ(取得)
        /// </summary>
        public uint PrmBlkSize { get { return (uint)(this.Count * 29); } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(MILALIAUnitExParamScanerScanList)
        /// </summary>
        public MILALIAUnitExParamScanerScanList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }
        #endregion

        #region ファイル入出力メソッド群
        /// <summary>
        /// UEPファイル読み込み
        /// </summary>
        /// <param name="reader">[I] 読込Fileストリーム</param>
        /// <param name="usRegistCnt">[I] 登録数</param>
        /// <param name="iPos">[I/O] 読み込みパス</param>
        public override uint ReadUEPFile(ref System.IO.FileStream reader, System.UInt16 usRegistCnt, ref int iPos)
        {
            // Reads entries until Count reaches usRegistCnt, counting entries already in the list,
            // so a list that already holds that many reads nothing. An entry whose read fails is
            // not added and its code is returned. PrmBlkSize grows by 29 per entry, e.g. 3 entries
            // give 87.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            while (usRegistCnt > this.Count)
            {
                MILALIAUnitExParamScanerScanInfo cWork = new MILALIAUnitExParamScanerScanInfo(base.UEPData);
                ret = cWork.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIAReturnCode.SUCCESS != ret) { break; }
                this.Add(cWork);
            }
            return ret;
        }
        #endregion
    }
    #endregion

    #region MILALIAUnitExParamTagNameInfo

    /// <summary>
    /// [Function Summary]   タグ名情報クラス
    /// </summary>
    internal class MILALIAUnitExParamTagNameInfo : MILALIAUnitExParamBase
    {

        /// <summary>リストタイプ</summary>
        private ushort m_usListType = (ushort)0x0001;
        /// <summary>リストタイプ</summary>
        public MILALIAScanListType ListType
        {
            // Maps the stored word back to a list kind: 1 and 2 both give SCANNER, 3 ADAPTER, 4
            // TAG, and 0 or any other value falls back to SCANNER, so the transport class recorded
            // by SetListType cannot be read back through this property.
            get
            {
                MILALIAScanListType eListType = MILALIAScanListType.SCANNER;
                if ((ushort)0x0000 != m_usListType)
                {
                    if ((ushort)0x0001 == m_usListType) { eListType = MILALIAScanListType.SCANNER; }
                    else if ((ushort)0x0002 == m_usListType) { eListType = MILALIAScanListType.SCANNER; }
                    else if ((ushort)0x0003 == m_usListType) { eListType = MILALIAScanListType.ADAPTER; }
                    else if ((ushort)0x0004 == m_usListType) { eListType = MILALIAScanListType.TAG; }
                }
                return eListType;
            }
        }
        /// <summary>スキャンリスト設定</summary>
        public void SetListType(MILALIAScanListType eListType, Byte ucClass)
        {
            // ADAPTER and TAG ignore ucClass; SCANNER stores 1 for CLASS1 and 2 for CLASS3, and
            // for any other class, or any other list kind, the stored word keeps its previous
            // value, initially 1.
            if (MILALIAScanListType.ADAPTER == eListType)
            {
                m_usListType = (ushort)0x0003;
                return;
            }
            else if (MILALIAScanListType.TAG == eListType)
            {
                m_usListType = (ushort)0x0004;
                return;
            }
            else if (MILALIAScanListType.SCANNER == eListType)
            {
                if (MILALIATransportClassType.CLASS1 == ucClass) { m_usListType = (ushort)0x0001; return; }
                else if (MILALIATransportClassType.CLASS3 == ucClass) { m_usListType = (ushort)0x0002; }
            }
        }
        /// <summary>コネクション番号</summary>
        public ushort ConnectionNumber { get { return m_usCnctNo; } set { m_usCnctNo = value; } }
        /// <summary>タグ名</summary>
        private string m_szTagName = "";
        /// <summary>タグ名</summary>
        public string TagName { get { return m_szTagName; } set { m_szTagName = value; } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(MILALIAUnitExParamTagNameInfo)
        /// </summary>
        public MILALIAUnitExParamTagNameInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) { }
        #endregion

        #region ファイル入出力メソッド群
        /// <summary>
        /// UEPファイル読み込み
        /// </summary>
        /// <param name="reader">[I] 読込Fileストリーム</param>
        /// <param name="iPos">[I/O] 読み込みパス</param>
        public override uint ReadUEPFile(ref System.IO.FileStream reader, ref int iPos)
        {
            // Layout is list type word, connection number, then the tag name as an ASCII string
            // through the base reader; each step runs only after the previous one succeeded, and
            // WriteUEPFile must keep the same order.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            // リストタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadValue(ref reader, ref this.m_usListType, ref iPos); }
            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadValue(ref reader, ref this.m_usCnctNo, ref iPos); }
            // タグ名
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadStringASCII(ref reader, ref this.m_szTagName, ref iPos); }

            return ret;
        }
        /// <summary>
        /// UEPファイル書き込み
        /// </summary>
        /// <param name="writer">[I] 書込Fileストリーム</param>
        public override uint WriteUEPFile(ref System.IO.FileStream writer)
        {
            // Writes the three items in exactly the order ReadUEPFile reads them, stopping at the
            // first failure.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            // リストタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteValue(ref writer, this.m_usListType); }
            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteValue(ref writer, this.m_usCnctNo); }
            // タグ名
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteStringASCII(ref writer, this.m_szTagName); }

            return ret;
        }
        #endregion

    }
    #endregion

    #region MILALIAUnitExParamTagNameList

    /// <summary>
    /// [Function Summary] タグ名情報リスト定義クラス
    /// </summary>
    internal class MILALIAUnitExParamTagNameList : MILALIAUnitExParamListBase<MILALIAUnitExParamTagNameInfo>
    {
        /// <summary>
        /// パラメタブロックサイズ(取得)
        /// </summary>
        public uint PrmBlkSize { get { return (uint)(this.Count * 131); } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(MILALIAUnitExParamTagNameList)
        /// </summary>
        public MILALIAUnitExParamTagNameList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }
        #endregion

        #region ファイル入出力メソッド群
        /// <summary>
        /// UEPファイル読み込み
        /// </summary>
        /// <param name="reader">[I] 読込Fileストリーム</param>
        /// <param name="usRegistCnt">[I] 登録数</param>
        /// <param name="iPos">[I/O] 読み込みパス</param>
        public override uint ReadUEPFile(ref System.IO.FileStream reader, System.UInt16 usRegistCnt, ref int iPos)
        {
            // Each entry that reads successfully is added before SetRelationTagName is called, so
            // when that call fails the loop stops but the entry remains in the list. As with the
            // scanner list, entries already present count toward usRegistCnt, and PrmBlkSize
            // counts 131 per entry, e.g. 2 entries give 262.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            while (usRegistCnt > this.Count)
            {
                MILALIAUnitExParamTagNameInfo tagName = new MILALIAUnitExParamTagNameInfo(base.UEPData);
                ret = tagName.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIAReturnCode.SUCCESS != ret) { break; }
                this.Add(tagName);
                ret = this.UEPData.SetRelationTagName(tagName);
                if (SOLNORIAReturnCode.SUCCESS != ret) { break; }
            }

            return ret;
        }
        #endregion
    }
    #endregion

    #region MILALIAUnitExParamTagScanInfo

    /// <summary>
    /// [Function Summary]   タグスキャン情報クラス
    /// </summary>
    internal class MILALIAUnitExParamTagScanInfo : MILALIAUnitExParamBase
    {
        
        /// <summary>
        /// Tag-name entry tied to this tag scan; RestoreEIPData reads its TagName without a null
        /// test, so it must be assigned before that call.
        /// </summary>
        private MILALIAUnitExParamTagNameInfo m_cTagName = null;
        /// <summary>TAG名リストクラスインスタンス</summary>
        public MILALIAUnitExParamTagNameInfo TagName { protected get { return m_cTagName; } set { m_cTagName = value; } }
        /// <summary>コネクション番号</summary>
        public ushort ConnectionNumber { get { return m_usCnctNo; } set { m_usCnctNo = value; } }
        /// <summary>
        /// Reserved word read from the file and written back unchanged, so whatever the file held
        /// is kept; no property exposes it and SaveEIPData leaves it alone.
        /// </summary>
        private ushort m_usReserve = (ushort)0x0;
        /// <summary>データタイプ</summary>
        private ushort m_usDataType = (ushort)0x00C3;
        /// <summary>データタイプ</summary>
        public ushort DataType { get { return m_usDataType; } set { m_usDataType = value; } }
        /// <summary>データサイズ</summary>
        private ushort m_usDataSize = (ushort)0x0;
        /// <summary>データサイズ</summary>
        public ushort DataSize { get { return m_usDataSize; } set { m_usDataSize = value; } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(MILALIAUnitExParamTagScanInfo)
        /// </summary>
        public MILALIAUnitExParamTagScanInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) { }
        #endregion

        #region ファイル入出力メソッド群
        /// <summary>
        /// UEPファイル読み込み
        /// </summary>
        /// <param name="reader">[I] 読込Fileストリーム</param>
        /// <param name="iPos">[I/O] 読み込みパス</param>
        public override uint ReadUEPFile(ref System.IO.FileStream reader, ref int iPos)
        {
            // Reads four words in order: connection number, reserved word, data type, data size; a
            // failed read stops the rest and leaves later fields as they were.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadValue(ref reader, ref this.m_usCnctNo, ref iPos); }
            // 予約
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadValue(ref reader, ref this.m_usReserve, ref iPos); }
            // データタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadValue(ref reader, ref this.m_usDataType, ref iPos); }
            // データサイズ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.ReadValue(ref reader, ref this.m_usDataSize, ref iPos); }

            return ret;
        }
        /// <summary>
        /// UEPファイル書き込み
        /// </summary>
        /// <param name="writer">[I] 書込Fileストリーム</param>
        public override uint WriteUEPFile(ref System.IO.FileStream writer)
        {
            // Writes the same four words in the same order as ReadUEPFile, stopping at the first
            // failure.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteValue(ref writer, this.m_usCnctNo); }
            // 予約
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteValue(ref writer, this.m_usReserve); }
            // データタイプ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteValue(ref writer, this.m_usDataType); }
            // データサイズ
            if (SOLNORIAReturnCode.SUCCESS == ret) { ret = this.WriteValue(ref writer, this.m_usDataSize); }

            return ret;
        }
        #endregion

        /// <summary>
        /// バイナリ→EIPデータ変換
        /// </summary>
        /// <param name="cEIPCnctData">[O] 機器登録データ情報 </param>
        public override uint RestoreEIPData(ref MILALIAConnectionData cEIPCnctData)
        {
            // Copies connection number, data type and size, then the tag string from the linked
            // tag-name entry.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            if (SOLNORIAReturnCode.SUCCESS == ret)
            {
                cEIPCnctData.usConnectionNo = this.ConnectionNumber;
                cEIPCnctData.usDatatype = this.DataType;
                cEIPCnctData.usSize = this.DataSize;
            }
            if (SOLNORIAReturnCode.SUCCESS == ret)
            {
                cEIPCnctData.strTag = this.TagName.TagName;
            }

            return ret;
        }

        /// <summary>
        /// EIPデータ→バイナリ変換
        /// </summary>
        /// <param name="cEIPCnctData">[I] 機器登録データ情報</param>
        public uint SaveEIPData(MILALIAConnectionData cEIPCnctData)
        {
            // Copies only connection number, data type and size; the tag link and reserved word
            // are left as they are, and the result is always SUCCESS.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            this.ConnectionNumber = cEIPCnctData.usConnectionNo;
            this.DataType = cEIPCnctData.usDatatype;
            this.DataSize = cEIPCnctData.usSize;

            return ret;
        }
    }
    #endregion

    #region MILALIAUnitExParamTagScanList

    /// <summary>
    /// [Function Summary] タグスキャン情報リスト定義クラス
    /// </summary>
    internal class MILALIAUnitExParamTagScanList : MILALIAUnitExParamListBase<MILALIAUnitExParamTagScanInfo> 
    {
        /// <summary>
        /// パラメタブロックサイズ(取得)
        /// </summary>
        public uint PrmBlkSize { get { return (uint)(this.Count * 4); } }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ(MILALIAUnitExParamTagScanList)
        /// </summary>
        public MILALIAUnitExParamTagScanList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) { }
        #endregion

        #region メソッド群
        /// <summary>
        /// UEPファイル読み込み
        /// </summary>
        /// <param name="reader">[I] 読込Fileストリーム</param>
        /// <param name="usRegistCnt">[I] 登録数</param>
        /// <param name="iPos">[I/O] 読み込みパス</param>
        public override uint ReadUEPFile(ref System.IO.FileStream reader, System.UInt16 usRegistCnt, ref int iPos)
        {
            // Same loop as the other lists: reads until Count equals usRegistCnt and stops at the
            // first failure without adding that entry. PrmBlkSize counts 4 per entry, e.g. 5
            // entries give 20.
            uint ret = SOLNORIAReturnCode.SUCCESS;

            while (usRegistCnt > this.Count)
            {
                MILALIAUnitExParamTagScanInfo cWork = new MILALIAUnitExParamTagScanInfo(base.UEPData);
                ret = cWork.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIAReturnCode.SUCCESS != ret) { break; }
                this.Add(cWork);
            }
            return ret;
        }
        #endregion
    }
    #endregion

}
