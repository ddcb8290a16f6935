/*
 * Holds one configuration entry of a connection: a connection number and two length-prefixed byte
 * blocks, the proxy data and the target data. ReadUEPFile and WriteUEPFile move the entry to and
 * from the parameter file in this order: connection number, both sizes, then both blocks.
 * SaveEIPData parses a connection's byteConfiguration into the fields, and RestoreEIPData rebuilds
 * that array from them through ImportData. Both byte arrays must be set, by one of these methods
 * or the setters, before ImportData, SaveData or WriteUEPFile is used.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;

    using Mileria.SOLNORIA.Common;

    internal class MILALIAUnitExParamConfigurationInfo : MILALIAUnitExParamBase
    {
        /// <summary> コンフィグレーションアプリケーションパスサイズ </summary>
        private UInt16 m_usProxySize;
        /// <summary> コンフィグレーションインスタンスパスサイズ </summary>
        private UInt16 m_usTargetSize;
        /// <summary> コンフィグレーションアプリケーションパス情報 </summary>
        private byte[] m_byteProxyData;
        /// <summary> コンフィグレーションインスタンスパス情報 </summary>
        private byte[] m_byteTargetData;

        /// <summary> 接続番号 </summary>
        public ushort ConnectionNumber
        {
            get
            {
                return m_usCnctNo;
            }
            set
            {
                m_usCnctNo = value;
            }
        }
        /// <summary> コンフィグレーションアプリケーションパスサイズ </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public ushort ProxySize
        {
            get
            {
                return m_usProxySize;
            }
            set
            {
                // The size setters do not resize the arrays. WriteUEPFile writes this size field
                // but writes the data using the array's own length, so the two must agree for the
                // file to read back.
                m_usProxySize = value;
            }
        }
        /// <summary> コンフィグレーションインスタンスパスサイズ </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public ushort TargetSize
        {
            get
            {
                return m_usTargetSize;
            }
            set
            {
                m_usTargetSize = value;
            }
        }
        /// <summary> コンフィグレーションアプリケーションパス情報 </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public byte[] ProxyData
        {
            get
            {
                return m_byteProxyData;
            }
            set
            {
                m_byteProxyData = value;
            }
        }
        /// <summary> コンフィグレーションインスタンスパス情報 </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public byte[] TargetData
        {
            get
            {
                return m_byteTargetData;
            }
            set
            {
                m_byteTargetData = value;
            }
        }
        /// <summary> 読み込み用データ </summary>
        public byte[] ImportData
        {
            get
            {
                // The layout is proxy size, target size, proxy bytes, then target bytes, with the
                // sizes in the machine's byte order from BitConverter. Example: 2 proxy bytes and
                // 3 target bytes give 2+2+2+3 = 9 bytes.
                return
                    BitConverter.GetBytes(m_usProxySize).Concat(
                    BitConverter.GetBytes(m_usTargetSize).Concat(
                    m_byteProxyData.Concat(
                    m_byteTargetData))).ToArray();
            }
        }
        /// <summary> 保存用データ </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public byte[] SaveData
        {
            get
            {
                // Prepends the 2-byte connection number, so the example above becomes 11 bytes, in
                // the same field order that WriteUEPFile uses.
                return BitConverter.GetBytes(ConnectionNumber).Concat(ImportData).ToArray();
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">ユニットパラメータデータ</param> 
        public MILALIAUnitExParamConfigurationInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }

        /// <summary>
        /// UNITパラメータ読出し（ファイル）
        /// </summary>
        /// <param name="reader">ファイル読み込みストリーム</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        public override uint ReadUEPFile(ref FileStream reader, ref int iPos)
        {
            // Each step runs only while uiRet is SUCCESS, so the first failing read stops the rest
            // and its code is returned, while the fields read before it stay updated.
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // 接続番号
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usCnctNo, ref iPos);
            }

            // アプリケーションパスサイズ
            if (SOLNORIAReturnCode.SUCCESS == uiRet) 
            {
                uiRet = ReadValue(ref reader, ref m_usProxySize, ref iPos);
            }

            // インスタンスパスサイズ
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usTargetSize, ref iPos);
            }

            // アプリケーションパス
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Allocated even for size 0 so the array is never null afterwards, because
                // ImportData and WriteUEPFile dereference it. The read itself is skipped for 0
                // bytes.
                m_byteProxyData = new byte[m_usProxySize];
                if (0 < m_usProxySize)
                {
                    uiRet = ReadValue(ref reader, ref m_byteProxyData, m_usProxySize, ref iPos);
                }
            }
            // インスタンスパス
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // Same rule as for the proxy block. The target bytes follow the proxy bytes
                // directly in the file.
                m_byteTargetData = new byte[m_usTargetSize];
                if (0 < m_usTargetSize)
                {
                    uiRet = ReadValue(ref reader, ref m_byteTargetData, m_usTargetSize, ref iPos);
                }
            }
            return uiRet;
        }

        /// <summary>
        /// UNITパラメータ書込み（ファイル）
        /// </summary>
        /// <param name="writer">ファイル書き込みストリーム</param>
        /// <returns>エラーコード</returns>
        public override uint WriteUEPFile(ref FileStream writer)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // 接続番号
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usCnctNo);
            }

            // アプリケーションパスサイズ
            if (SOLNORIAReturnCode.SUCCESS == uiRet) 
            {
                uiRet = WriteValue(ref writer, m_usProxySize);
            }

            // インスタンスパスサイズ
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usTargetSize);
            }

            // アプリケーションパス
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                // The (ushort) cast keeps the length within the range that the 16-bit size fields
                // can describe.
                uiRet = WriteValue(ref writer, m_byteProxyData, (ushort)m_byteProxyData.Length);
            }
            // インスタンスパス
            if (SOLNORIAReturnCode.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_byteTargetData, (ushort)m_byteTargetData.Length);
            }
            return uiRet;
        }

        /// <summary>
        /// 接続情報用ユニットパラメータから、接続情報に戻す
        /// </summary>
        /// <param name="cEIPCnctData">接続情報</param>
        /// <returns>エラーコード</returns>
        public override uint RestoreEIPData(ref MILALIAConnectionData cEIPCnctData)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            // Replaces byteConfiguration with a new array built from the current fields. If either
            // array is null, ImportData throws out of this method instead of returning a code.
            cEIPCnctData.byteConfiguration = ImportData;
            return uiRet;
        }

        /// <summary>
        /// Configuration情報を含む接続情報ユニットパラメータから情報を保存
        /// </summary>
        /// <param name="cEIPCnctData">接続情報</param>
        /// <returns>エラーコード</returns>
        public uint SaveEIPData(MILALIAConnectionData cEIPCnctData)
        {
            try
            {
                // The connection number is copied before the null check, so it is updated even
                // when INVALID_ARGS is returned.
                ConnectionNumber = cEIPCnctData.usConnectionNo;
                if (cEIPCnctData.byteConfiguration == null) { return SOLNORIAReturnCode.INVALID_ARGS; }
                var i = 0;
                // Offsets run 0, 2, 4 and then past the proxy block. With sizes 2 and 3, the proxy
                // bytes come from offsets 4 to 5 and the target bytes from 6 to 8. Any bytes after
                // that are not kept.
                m_usProxySize = BitConverter.ToUInt16(cEIPCnctData.byteConfiguration, i); i = 2;
                m_usTargetSize = BitConverter.ToUInt16(cEIPCnctData.byteConfiguration, i); i += 2;
                m_byteProxyData = new byte[m_usProxySize];
                // If byteConfiguration is shorter than the sizes claim, Array.Copy throws. The
                // catch turns that into SYSTEM_ERROR, with the fields partly updated.
                Array.Copy(cEIPCnctData.byteConfiguration, i, m_byteProxyData, 0, m_byteProxyData.Length); i += m_byteProxyData.Length;
                m_byteTargetData = new byte[m_usTargetSize];
                Array.Copy(cEIPCnctData.byteConfiguration, i, m_byteTargetData, 0, m_byteTargetData.Length);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
