/*
 * Serves as the common base for unit parameter records that are read from and written to a
 * parameter file and turned back into connection data. The four virtual operations return
 * NOT_IMPLEMENTED here, so a record type overrides the ones it supports. Every protected read and
 * write helper forwards to the MILALIAUnitExParamData object given at construction, so records
 * built on the same object share its file format and position handling. The remaining helpers find
 * the station a connection is deployed to and pack its IP address into a uint, which is 0 when no
 * address is found.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System.IO;
    using System.Net;

    using Mileria.SOLNORIA.Common;

    internal class MILALIAUnitExParamBase
    {
        /// <summary> 接続番号 </summary>
        protected ushort m_usCnctNo;

        /// <summary> IPアドレス <br />※ネットワーク情報に含まれない場合は0固定(値未設定)とする</summary>
        protected uint m_uiIPAddr;

        /// <summary> ベンダーコード </summary>
        protected ushort m_usVenderCode;
        /// <summary> プロダクトタイプ </summary>
        protected ushort m_usProductType;
        /// <summary> プロダクトコード </summary>
        protected ushort m_usProductCode;
        /// <summary> メジャーリビジョン </summary>
        protected byte m_ucMajorRevision;
        /// <summary> プロダクト名 </summary>
        protected string m_szProductName = "";
        /// <summary> デバイス名 </summary>
        protected string m_szDevName = "";
        /// <summary> ユニットパラメータデータ </summary>
        private MILALIAUnitExParamData m_cUEPData;
        /// <summary> ユニットパラメータデータ </summary>
        public MILALIAUnitExParamData UEPData
        {
            get
            {
                return m_cUEPData;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">ユニットパラメータデータ</param> 
        public MILALIAUnitExParamBase(MILALIAUnitExParamData cUEPData)
        {
            // Stored without a null check. Every read and write helper dereferences it, so a
            // record built with null fails on its first file access.
            m_cUEPData = cUEPData;
        }

        /// <summary>
        /// UNITパラメータ読出し（ファイル）
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        public virtual uint ReadUEPFile(ref FileStream reader, ref int iPos)
        {
            // The base record has no fields of its own to read, so it reports NOT_IMPLEMENTED. An
            // override reads its fields in file order and passes iPos on to the read helpers
            // below.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// UNITパラメータ書込み（ファイル）
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <returns>エラーコード</returns>
        public virtual uint WriteUEPFile(ref FileStream writer)
        {
            // An override writes the same fields in the same order its ReadUEPFile reads them, so
            // that the file can be read back.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// 接続情報用ユニットパラメータから、接続情報に戻す
        /// </summary>
        /// <param name="cEIPCnctData">接続情報</param>
        /// <returns>エラーコード</returns>
        public virtual uint RestoreEIPData(ref MILALIAConnectionData cEIPCnctData)
        {
            // An override copies the record's stored fields back into the given connection data.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// Auto Refresh用接続情報取得
        /// </summary>
        /// <param name="cAutoRefreshConnectionDataO2T">Auto Refresh用接続情報O2T</param>
        /// <param name="cAutoRefreshConnectionDataT2O">Auto Refresh用接続情報T2O</param>
        /// <returns>エラーコード</returns>
        public virtual uint GetAutoRefreshConnectionData(out MILALIAAutoRefreshConnectionData cAutoRefreshConnectionDataO2T, out MILALIAAutoRefreshConnectionData cAutoRefreshConnectionDataT2O)
        {
            // C# requires out parameters to be assigned before the method returns, so both are set
            // to null here. Check the return code before using them.
            cAutoRefreshConnectionDataO2T = null;
            cAutoRefreshConnectionDataT2O = null;
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// IPアドレス型からIPアドレス(uint)に変換する
        /// </summary>
        /// <param name="Val">IPアドレス</param>
        /// <returns>IPアドレス(uint型)</returns>
        protected uint CnvAddrToUINT(IPAddress Val)
        {
            // Starts at 0, which is also the result when the address is null.
            uint uiRet = 0;
            if (null != Val)
            {
                byte[] btVal = Val.GetAddressBytes();
                for (int i = btVal.Length - 1; i >= 0; i--)
                {
                    // For a 16-byte IPv6 address, each shift pushes earlier-processed bytes out of
                    // the 32-bit value, so only address bytes 0 to 3 remain.
                    uiRet <<= 8;
                    uiRet += btVal[i];
                }
            }

            return uiRet;
        }

        // ファイルからの読み込み

        /// <summary>
        /// バイナリ読み込み
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="value">読み込み格納先</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        protected uint ReadValue(ref FileStream reader, ref byte value, ref int iPos)
        {
            // Each read helper forwards to the shared UEPData object, which decodes the value.
            // iPos is passed by reference so that object can update the running position.
            return UEPData.ReadValue(ref reader, ref value, ref iPos);
        }

        /// <summary>
        /// バイナリ読み込み
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="value">読み込み格納先</param>
        /// <param name="usSize">読み込みサイズ</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        protected uint ReadValue(ref FileStream reader, ref byte[] value, ushort usSize, ref int iPos)
        {
            return UEPData.ReadValue(ref reader, ref value, usSize, ref iPos);
        }

        /// <summary>
        /// バイナリ読み込み
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="value">読み込み格納先</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        protected uint ReadValue(ref FileStream reader, ref ushort value, ref int iPos)
        {
            return UEPData.ReadValue(ref reader, ref value, ref iPos);
        }

        /// <summary>
        /// バイナリ読み込み
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="value">読み込み格納先</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        protected uint ReadValue(ref FileStream reader, ref uint value, ref int iPos)
        {
            return UEPData.ReadValue(ref reader, ref value, ref iPos);
        }

        /// <summary>
        /// 文字列のバイナリ読み込み（Sjis or Unicode）
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="value">読み込み格納先</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        protected uint ReadValue(ref FileStream reader, ref string value, ref int iPos)
        {
            // The text encoding is chosen inside UEPData. ReadStringASCII is a separate path for
            // ASCII strings, so a field must be written with the matching WriteValue or
            // WriteStringASCII for it to read back correctly.
            return UEPData.ReadValue(ref reader, ref value, ref iPos);
        }

        /// <summary>
        /// 文字列のバイナリ読み込み（ASCIIコード文字列用）
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="value">読み込み格納先</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        protected uint ReadStringASCII(ref FileStream reader, ref string value, ref int iPos)
        {
            return UEPData.ReadStringASCII(ref reader, ref value, ref iPos);
        }

        // ファイルへの書き込み

        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <param name="value">値</param>
        /// <returns>エラーコード</returns>
        protected uint WriteValue(ref FileStream writer, byte value)
        {
            // The write helpers forward to UEPData in the same way, and no position is tracked on
            // this side.
            return UEPData.WriteValue(ref writer, value);
        }

        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <param name="value">値</param>
        /// <param name="usSize">書き込みサイズ</param>
        /// <returns>エラーコード</returns>
        protected uint WriteValue(ref FileStream writer, byte[] value, ushort usSize)
        {
            // usSize is passed separately from the array, so the caller decides how many bytes are
            // written. MILALIAUnitExParamConfigurationInfo passes the array's own length.
            return UEPData.WriteValue(ref writer, value, usSize);
        }

        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <param name="value">値</param>
        /// <returns>エラーコード</returns>
        protected uint WriteValue(ref FileStream writer, ushort value)
        {
            return UEPData.WriteValue(ref writer, value);
        }

        /// <summary>
        /// バイナリ書き込み
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <param name="value">値</param>
        /// <returns>エラーコード</returns>
        protected uint WriteValue(ref FileStream writer, uint value)
        {
            return UEPData.WriteValue(ref writer, value);
        }

        /// <summary>
        /// 文字列のバイナリ書き込み（Sjis or Unicode）
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <param name="value">値</param>
        /// <returns>エラーコード</returns>
        protected uint WriteValue(ref FileStream writer, string value)
        {
            return UEPData.WriteValue(ref writer, value);
        }

        /// <summary>
        /// 文字列のバイナリ書き込み（ASCIIコード文字列用）
        /// </summary>
        /// <param name="writer">ファイル書き込みインスタンス</param>
        /// <param name="value">値</param>
        /// <returns>エラーコード</returns>
        protected uint WriteStringASCII(ref FileStream writer, string value)
        {
            return UEPData.WriteStringASCII(ref writer, value);
        }

        /// <summary>
        /// 接続情報から保存先局情報を取得
        /// </summary>
        /// <param name="cEIPCnctData">局情報</param>
        /// <returns>局情報(ローカル局、モジュール局以外の場合はnull)</returns>
        protected MILALIALocalStationData GetDeployLocalStationData(MILALIAConnectionData cEIPCnctData)
        {
            // Stays null for a master station and whenever a cast in either chain fails, so
            // callers must handle a null result.
            MILALIALocalStationData eipLCStData = null;
            // cEIPCnctData and its cOwnerStation are dereferenced without checks, so both must be
            // non-null.
            if (false == cEIPCnctData.cOwnerStation.bIsMasterStation)
            {
                if (true == cEIPCnctData.cOwnerStation.bIsModule)
                {   // モジュールの場合
                    // A module owner resolves two levels up. Its binding adapter gives the module
                    // local station data, whose parent must be a MILALIAModuleSetting. That
                    // setting's parent must in turn be a MILALIALocalStationData.
                    var eipLCStBindData = cEIPCnctData.cOwnerStation as MILALIAModuleLocalStationBindingAdapter;
                    if (null != eipLCStBindData)
                    {
                        var eipModLCStData = eipLCStBindData.cStationData as MILALIAModuleLocalStationData;
                        if (null != eipModLCStData)
                        {
                            var eipModSetParent = eipModLCStData.cParent as MILALIAModuleSetting;
                            if (null != eipModSetParent)
                            {
                                var eipParentLCStData = eipModSetParent.cParent as MILALIALocalStationData;
                                if (null != eipParentLCStData)
                                {
                                    eipLCStData = eipParentLCStData;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A non-module owner maps directly to the station data held by its binding
                    // adapter.
                    var eipLCStBindData = cEIPCnctData.cOwnerStation as MILALIALocalStationBindingAdapter;
                    if (null != eipLCStBindData)
                    {
                        var eipBindLCStData = eipLCStBindData.cStationData as MILALIALocalStationData;
                        if (null != eipBindLCStData)
                        {
                            eipLCStData = eipBindLCStData;
                        }
                    }
                }
            }
            return eipLCStData;
        }


        /// <summary>
        /// 保存先局情報のＩＰアドレスを取得
        /// </summary>
        /// <param name="cEIPCnctData">局情報</param>
        /// <returns>IPアドレス</returns>
        protected IPAddress GetDeployStationIPAdrress(MILALIAConnectionData cEIPCnctData)
        {
            IPAddress ipAddr = null;
            // A master owner carries its own address. It skips GetDeployLocalStationData, which
            // returns null for masters.
            if (cEIPCnctData.cOwnerStation.bIsMasterStation)
            {   // 種別がマスタの場合
                ipAddr = cEIPCnctData.cOwnerStation.cIPAddress;
            }
            else
            {
                MILALIALocalStationData eipLCStData = GetDeployLocalStationData(cEIPCnctData);
                if (null != eipLCStData)
                {   // ローカル局データ
                    ipAddr = eipLCStData.cIPAddress;
                }
            }
            // Null when no station or address is found, and passing null to CnvAddrToUINT yields
            // 0.
            return ipAddr;
        }
    }
}
