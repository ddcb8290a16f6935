/*
 * Holds one scan-setting entry of the UEP connection detail file and moves it between three forms:
 * the UEP stream (ReadUEPFile and WriteUEPFile walk the same fields in the same order), a
 * MILALIAConnectionData record (the Save and Restore methods), and auto-refresh connection data.
 * An entry is either a plain connection or, when SaveEIPDataEx has shifted its number up by
 * ShiftCnctNumber (256), the O→T side of another connection. IsAdapterO2T tells these apart from
 * the number alone, and InOutType, CnctPoint and GetAutoRefreshConnectionData all depend on it.
 * The enable flag, in/out type and connection point read from the file are dropped and recomputed
 * on write.
 */
using System.IO;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /********************************************************************/
    /* Mileria Network Commmunicator Class other library by EIP           */
    /* 　コネクション詳細設定ファイルのスキャン設定情報情報点単位のクラス  */
    /********************************************************************/
    internal class MILALIAUnitExParamAdapterScanInfo : MILALIAUnitExParamBase
    {
        #region メンバ変数

        /// <summary>
        /// 予約フラグ
        /// </summary>
        private byte m_ucReserveFlag;

        /// <summary>
        /// オフセット変数
        /// </summary>
        static readonly ushort OffsetCnctPoint = MILALIAConnectionDetailRangeDefine.INSTANCE_ID_4_OFFSET;
        /// <summary>
        /// スキャン先送信コネクション開始No
        /// </summary>
        static readonly ushort ShiftCnctNumber = 256;

        /// <summary>
        /// 通信有効フラグ
        /// Unit取込では通信有効として扱います。
        /// </summary>
        static byte m_ucEnableFlag = 1;

        /// <summary>
        /// タグ名情報
        /// </summary>
        private MILALIAUnitExParamTagNameInfo m_cTagName;

        /// <summary>
        /// CNC通信方式
        /// </summary>
        private byte m_ucCnctMethod;

        /// <summary>
        /// 対象機種
        /// </summary>
        private byte m_ucAppType;

        /// <summary>
        /// 上位1個用
        /// </summary>
        private byte m_ucRealTimeFormat;

        /// <summary>
        /// 送受信時のデータサイズ
        /// </summary>
        private ushort m_usDataSize;

        #endregion

        #region プロパティ

        /// <summary>
        /// タグ名情報設定
        /// </summary>
        public MILALIAUnitExParamTagNameInfo TagName
        {
            // The getter is protected, so outside code can assign a tag but only this class and
            // classes derived from it can read it back; RestoreEIPData reads it to fill strTag.
            protected get
            {
                return m_cTagName;
            }

            set
            {
                m_cTagName = value;
            }
        }

        /// <summary>
        /// コネクション番号を設定
        /// </summary>
        public ushort ConnectionNumber
        {
            // Backed by the inherited field m_usCnctNo, so ReadUEPFile and this property share one
            // value; it holds either the plain number or the number plus 256 for an O→T entry.
            get
            {
                return m_usCnctNo;
            }

            set
            {
                m_usCnctNo = value;
            }
        }

        /// <summary>
        /// 送受信種別
        /// </summary>
        public byte InOutType
        {
            get
            {
                // Derived entirely from the connection number: 259 gives 0, while 3 or 256 give 1.
                // WriteUEPFile writes this value in place of the one read from the file.
                if (true == this.IsAdapterO2T)
                    return 0;
                else
                    return 1;
            }
        }

        /// <summary>
        /// CNC通信方式を設定
        /// </summary>
        public byte CommunicationMethod
        {
            get
            {
                return m_ucCnctMethod;
            }

            set
            {
                m_ucCnctMethod = value;
            }
        }

        /// <summary>
        /// 対象機種を設定
        /// </summary>
        public byte ApplicationType
        {
            get
            {
                return m_ucAppType;
            }

            set
            {
                m_ucAppType = value;
            }
        }

        /// <summary>
        /// 上位1個用を設定
        /// </summary>
        public byte RealTimeFormat
        {
            // Set-only; ReadUEPFile fills the field directly and both Save methods force it to 0.
            // Only WriteUEPFile reads it.
            set
            {
                m_ucRealTimeFormat = value;
            }
        }

        /// <summary>
        /// 送受信データサイズを設定
        /// </summary>
        public ushort DataSize
        {
            get
            {
                return m_usDataSize;
            }

            set
            {
                m_usDataSize = value;
            }
        }

        /// <summary>
        /// パラメータ値　コネクションポイント
        /// </summary>
        public ushort CnctPoint
        {
            get
            {
                // Counts from OffsetCnctPoint with connection 1 at the offset itself, so
                // connection 5 gives OffsetCnctPoint + 4; for a shifted O→T entry numbered 259 it
                // gives OffsetCnctPoint + 258. The ushort cast keeps only the low 16 bits of the
                // sum.
                return (ushort)(OffsetCnctPoint + ConnectionNumber - 1);
            }
        }

        /// <summary>
        /// スキャン先送信コネクションフラグ
        /// </summary>
        public bool IsAdapterO2T
        {
            get
            {
                // Strictly greater than 256, so 256 itself counts as a plain connection, while
                // every number that SaveEIPDataEx builds from a source number of 1 or more lands
                // at 257 or above.
                if (ConnectionNumber > MILALIAUnitExParamAdapterScanInfo.ShiftCnctNumber)
                    return true;
                else
                    return false;
            }
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">UEPファイルのデータ情報</param>
        public MILALIAUnitExParamAdapterScanInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }

        /// <summary>
        /// UEPファイルからのパラメータ値コピー
        /// </summary>
        /// <param name="reader">UEPパラメータファイルの読込みストリーム</param>
        /// <param name="iPos">UEPパラメータファイルの読込み位置</param>
        /// <returns>インポート結果</returns>
        public override uint ReadUEPFile(ref FileStream reader, ref int iPos)
        {
            // スキャン設定
            // 予約フラグ
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            // Each field is read only while all earlier reads succeeded, so the first failure
            // stops the chain and leaves later fields at their previous values.
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.ReadValue(ref reader, ref m_ucReserveFlag, ref iPos);
            }

            // 通信有効フラグ
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                byte byteEnableFlag = 0;
                // Read into a local only to advance the stream and iPos; the entry never keeps it,
                // and WriteUEPFile always writes the static value 1 instead.
                uiRet = this.ReadValue(ref reader, ref byteEnableFlag, ref iPos);
            }

            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Reads straight into the inherited field behind ConnectionNumber, so IsAdapterO2T
                // and CnctPoint change with it.
                uiRet = this.ReadValue(ref reader, ref m_usCnctNo, ref iPos);
            }

            // CNC通信方式
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.ReadValue(ref reader, ref m_ucCnctMethod, ref iPos);
            }

            // 送受信種別(送受信種別はUEPを参照しない)
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                byte byteInOutType = 0;
                // Discarded after reading; InOutType recomputes the value from the connection
                // number when writing.
                uiRet = this.ReadValue(ref reader, ref byteInOutType, ref iPos);
            }

            // 上位1個用
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.ReadValue(ref reader, ref m_ucRealTimeFormat, ref iPos);
            }

            // 対象機種
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.ReadValue(ref reader, ref m_ucAppType, ref iPos);
            }

            // 送受信データサイズ
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.ReadValue(ref reader, ref m_usDataSize, ref iPos);
            }

            // パラメータ値　コネクションポイント(Unit取込では利用しません)
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Consumed only to keep the stream position aligned with the following data;
                // CnctPoint is recomputed on write.
                ushort usTmpCnctPoint = 0;
                // 本メソッドではファイルを読み飛ばす
                uiRet = this.ReadValue(ref reader, ref usTmpCnctPoint, ref iPos);
            }
            // Returns SUCCESS or the code of the first read that failed; iPos has advanced only
            // through the reads that ran.
            return uiRet;
        }

        /// <summary>
        /// UEPファイルへのパラメータ値の書込み
        /// </summary>
        /// <param name="writer">UEPパラメータファイルの書込みストリーム</param>
        /// <returns>エクスポート結果</returns>
        public override uint WriteUEPFile(ref FileStream writer)
        {
            // スキャン設定
            // 予約フラグ
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // The write order must match the read order in ReadUEPFile field for field, or a
                // file written here cannot be read back.
                uiRet = this.WriteValue(ref writer, m_ucReserveFlag);
            }

            // 通信有効フラグ
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Always writes m_ucEnableFlag, which starts at 1 and is shared by every instance
                // because it is static.
                uiRet = this.WriteValue(ref writer, m_ucEnableFlag);
            }

            // コネクション番号
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.WriteValue(ref writer, m_usCnctNo);
            }

            // CNC通信方式
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.WriteValue(ref writer, m_ucCnctMethod);
            }

            // 送受信種別(在席データの送受信種別の値はUEPには存在しない：在席O→Tの場合には0、それ以外の場合には1をUEPに出力する。送受信種別自体を画面上で設定することはない。)
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Writes 0 for a shifted O→T entry and 1 for any other entry, whatever value was
                // read from the file.
                uiRet = this.WriteValue(ref writer, this.InOutType);
            }

            // 上位1個用
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.WriteValue(ref writer, m_ucRealTimeFormat);
            }

            // 対象機種
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.WriteValue(ref writer, m_ucAppType);
            }

            // 送受信データサイズ
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = this.WriteValue(ref writer, m_usDataSize);
            }

            // パラメータ値　コネクションポイント(Unit取込では利用しません)
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Writes the value computed from the current connection number, not the one
                // skipped during reading.
                uiRet = this.WriteValue(ref writer, this.CnctPoint);
            }
            return uiRet;
        }

        /// <summary>
        /// EIPコネクション情報を復元
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション情報</param>
        /// <returns>結果</returns>
        public override uint RestoreEIPData(ref MILALIAConnectionData cEIPCnctData)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Copies the connection number as stored, so an O→T entry yields its shifted value
                // (for example 259); RealTimeFormat is not copied.
                cEIPCnctData.byteApplicationType = this.ApplicationType;
                cEIPCnctData.usConnectionNo = this.ConnectionNumber;
                cEIPCnctData.byteCommunicationMethod = this.CommunicationMethod;
                cEIPCnctData.usDataSize = this.DataSize;
            }
            // With no tag assigned, strTag keeps whatever value the record already held.
            if (SOLNORIAReturnCode.SUCCESS == uiRet && TagName != null)
            {
                cEIPCnctData.strTag = TagName.TagName;
            }

            return uiRet;
        }

        /// <summary>
        /// EIPコネクション詳細情報をパラメータクラスに保存
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション詳細情報</param>
        /// <returns>結果</returns>
        public uint SaveEIPData(MILALIAConnectionData cEIPCnctData)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // Stores the number unshifted, so an entry saved here reads as a plain connection for
            // record numbers up to 256.
            ConnectionNumber = cEIPCnctData.usConnectionNo;

            this.CommunicationMethod = cEIPCnctData.byteCommunicationMethod;

            this.ApplicationType = cEIPCnctData.byteApplicationType;

            // The format is not taken from the record; saving always resets it to 0.
            this.RealTimeFormat = 0;

            this.DataSize = cEIPCnctData.usDataSize;

            return uiRet;
        }

        /// <summary>
        /// EIPコネクション情報(在席O→T)を復元
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション情報</param>
        /// <returns>結果</returns>
        public uint RestoreEIPDataEx(ref MILALIAConnectionData cEIPCnctData)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Fills only the O→T size and instance ID of the record; the instance ID is the
                // computed CnctPoint, so it follows the shifted connection number.
                cEIPCnctData.usOT_DataSize = this.DataSize;
                cEIPCnctData.usOT_InstanceID = this.CnctPoint;
            }
            return uiRet;
        }

        /// <summary>
        /// EIPコネクション詳細情報をパラメータクラスに保存(在席O→T)
        /// </summary>
        /// <param name="cEIPCnctData">EIPコネクション詳細情報</param>
        /// <returns>結果</returns>
        public uint SaveEIPDataEx(MILALIAConnectionData cEIPCnctData)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // Shifts the number into the O→T range: record number 3 becomes 259. The sum is cut to
            // 16 bits, so record numbers above 65279 wrap to small values.
            ConnectionNumber = (ushort)(cEIPCnctData.usConnectionNo + MILALIAUnitExParamAdapterScanInfo.ShiftCnctNumber);

            this.CommunicationMethod = cEIPCnctData.byteCommunicationMethod;

            this.ApplicationType = cEIPCnctData.byteApplicationType;

            this.RealTimeFormat = 0;

            // Takes the O→T data size, not usDataSize as SaveEIPData does.
            this.DataSize = cEIPCnctData.usOT_DataSize;

            return uiRet;
        }

        /// <summary>
        /// 同一の在席情報かどうかを判定
        /// </summary>
        /// <param name="usCnctNumber">コネクション番号</param>
        /// <returns>同一の在席情報であるかどうか</returns>
        public bool IsSameAdapterO2T(ushort usCnctNumber)
        {
            // The sum is computed as an int, so it never wraps: 3 matches an entry numbered 259,
            // and any argument above 65279 can never match.
            if ((usCnctNumber + ShiftCnctNumber) == ConnectionNumber)
            {
                return true;
            }
            return false;
        }
    #region IMNCEIPUnitExParamComInfoInterface メンバ

        public override uint GetAutoRefreshConnectionData(out MILALIAAutoRefreshConnectionData cAutoRefreshConnectionDataO2T, out MILALIAAutoRefreshConnectionData cAutoRefreshConnectionDataT2O)
        {
            // Both outputs start as null, so on every return path, including a caught exception,
            // at most one of them is filled.
            cAutoRefreshConnectionDataO2T = null;
            cAutoRefreshConnectionDataT2O = null;
            try
            {
                // A plain entry fills only the O→T output, using its own connection number.
                if (false == this.IsAdapterO2T)
                {
                    // O→T または ListenOnly
                    if (0 < this.DataSize)
                    {
                        cAutoRefreshConnectionDataO2T = new MILALIAAutoRefreshConnectionData(
                            this.ConnectionNumber,
                            this.DataSize);
                    }
                }
                else
                {
                    // T→O
                    ushort usCnctNo = (ushort)(this.ConnectionNumber - MILALIAUnitExParamAdapterScanInfo.ShiftCnctNumber);
                    // A data size of 0 creates no object in either branch, and the method still
                    // returns SUCCESS with both outputs null.
                    if (0 < this.DataSize)
                    {
                        cAutoRefreshConnectionDataT2O = new MILALIAAutoRefreshConnectionData(
                            usCnctNo,
                            this.DataSize);
                    }
                }
                // Only an exception thrown while building the output object makes the method
                // return SYSTEM_ERROR instead.
                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        #endregion
        #endregion
    }

}
