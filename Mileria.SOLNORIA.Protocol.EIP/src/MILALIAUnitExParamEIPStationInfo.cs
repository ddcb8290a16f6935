/*
 * Represents one EtherNet/IP station in the Unit extension parameters. It holds the station's IP
 * address, the vendor, device type, product code and major revision that identify its catalog
 * entry, a reserve-station flag, a product name and a custom device name. ReadUEPFile and
 * WriteUEPFile move these fields in one fixed order, with the two names last. The properties map
 * the stored raw values to IPAddress, bool and non-null strings, and the station list looks
 * entries up by address.
 */
using System;
using System.Net;
using System.IO;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能  名： Unit拡張パラメータEIPステーション情報クラス
    //*クラス説明： Unit拡張パラメータEIPステーション情報のクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamEIPStationInfo : MILALIAUnitExParamBase {
        /// <summary>予備構成設定</summary>
        private Byte m_ucReserveSta		= 0;

        #region プロパティ定義
        /// <summary>
        /// IPAddress
        /// </summary>
        public IPAddress IPAddress {
            // Each get returns a fresh IPAddress built from the stored 32-bit value, which is why
            // lookups use Equals.
            get { return new IPAddress(m_uiIPAddr); }
            set { m_uiIPAddr = CnvAddrToUINT(value); }
        }
        /// <summary>
        /// ベンダーコード
        /// </summary>
        public UInt16 VenderCode {
            get { return m_usVenderCode; }
            set { m_usVenderCode = value; }
        }
        /// <summary>
        /// 機器種別
        /// </summary>
        public UInt16 ProductType {
            get { return m_usProductType; }
            set { m_usProductType = value; }
        }
        /// <summary>
        /// プロダクトコード
        /// </summary>
        public UInt16 ProductCode {
            get { return m_usProductCode; }
            set { m_usProductCode = value; }
        }
        /// <summary>
        /// メジャーバージョン
        /// </summary>
        public Byte MajorRevision {
            get { return m_ucMajorRevision; }
            set { m_ucMajorRevision = value; }
        }
        /// <summary>
        /// 予備局か否か
        /// </summary>
        public bool IsReserveStation {
            get { 
                // Any nonzero byte counts as a reserve station: a file value of 5 reads as true.
                // It is written back as 5 unless the property is set, since the setter stores only
                // 1 or 0.
                if (0 >= m_ucReserveSta) {
                    return false;
                }
                return true;
            }
            set { m_ucReserveSta = ((value == true) ? (Byte)1 : (Byte)0); }
        }
        /// <summary>
        /// プロダクト名
        /// </summary>
        public String ProductName {
            get { return m_szProductName; }
            // Null becomes an empty string, which the list's PrmBlkSize relies on when it reads
            // Length.
            set { m_szProductName = (value == null ? "" : value); }
        }
        /// <summary>
        /// カスタムネーム(コメント)
        /// </summary>
        public String CustomDeviceName {
            get { return m_szDevName; }
            // Uses the same null handling as ProductName, for the same size calculation.
            set { m_szDevName = (value == null ? "" : value); }
        }
        #endregion

        //******************************************************************************************
        //*機  能  名： コンストラクタ
        //*引    数  1.cUEPData：Unit拡張パラメータ管理クラスのインスタンスのポインタ
        //*処 理 説 明 ： １．基本クラスの設定、
        //******************************************************************************************
        public MILALIAUnitExParamEIPStationInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) {
        }

        //******************************************************************************************
        //*機  能  名： UEPファイルから読込みを行う
        //*引    数  ref FileStream reader：読込みファイル
        //*      ： int  iPos             ：データブロック先頭からの現在のオフセット(データ領域から読込みを行ったバイト数)
        //*戻 り 値 ：０（正常）、０以外（異常）
        //*処 理 説 明 ： １．Unit拡張パラメータのUrtParamファイルから情報の設定を読込む
        //******************************************************************************************
        #region UrtParamファイルから読込みを行う
        public override UInt32 ReadUEPFile(ref FileStream reader, ref int iPos) {
            // Reads the eight fields in order, each only after the earlier ones succeeded, with
            // iPos passed by reference through all of them. On a failure the rest are skipped,
            // later fields stay unchanged and that code is returned.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_uiIPAddr, ref iPos);             // IP Address(4byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_usVenderCode, ref iPos);         // ベンダーコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_usProductType, ref iPos);        // 機器種別(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_usProductCode, ref iPos);        // プロダクトコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_ucMajorRevision, ref iPos);      // メジャーバージョン(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                // The flag is read as a raw byte; IsReserveStation interprets it.
                uiRet = ReadValue(ref reader, ref m_ucReserveSta, ref iPos);         // 予約局の有無
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                // The two strings are read last, so a failure in them leaves every numeric field
                // already filled.
                uiRet = ReadValue(ref reader, ref m_szProductName, ref iPos);        // プロダクト名(string型)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = ReadValue(ref reader, ref m_szDevName, ref iPos);            // EIPDeviceName(string型)
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }

        #endregion

        //******************************************************************************************
        //*機  能  名： UEPファイルへ書込みを行う
        //*引    数  ref FileStream  writer：書込むファイル
        //*戻 り 値 """０（正常）、０以外（異常）
        //*処 理 説 明 ： １．パラメータ管理クラスに保持した情報からUEPファイルへ書込みを行う
        //******************************************************************************************
        #region UrtParamファイルへ書込みを行う
        public override UInt32 WriteUEPFile(ref FileStream writer) {
            // Must write the same fields in the same order and sizes as ReadUEPFile reads, or
            // files saved here will not read back. The first failing write ends the chain.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_uiIPAddr);          // IPAddress(4byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_usVenderCode);      // ベンダーコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_usProductType);     // 機器種別(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_usProductCode);     // プロダクトコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_ucMajorRevision);   // メジャーバージョン(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // The reserve byte goes out exactly as stored, not normalised to 0 or 1.
                uiRet = WriteValue(ref writer, m_ucReserveSta);      // 予約局の有無
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_szProductName);     // プロダクト名(string型)
            }
            if (SOLNORIARet.SUCCESS == uiRet) {
                uiRet = WriteValue(ref writer, m_szDevName);         // EIPDeviceName(string型)
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion


    }
}
