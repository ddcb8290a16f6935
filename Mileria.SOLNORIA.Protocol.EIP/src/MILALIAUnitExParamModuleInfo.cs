/*
 * Represents one module in a chassis slot within the Unit extension parameters. It holds the slot
 * number, an empty-slot flag, the vendor, device type, product code and major revision that key
 * its catalog entry, two bytes with no property, and a product name and custom device name.
 * ReadUEPFile and WriteUEPFile move these ten fields in the same fixed order, and the chassis
 * record reads and writes its modules through MILALIAUnitExParamModuleList. Chassis lookups find a
 * module by SlotNo, and IsEmptySlot is passed to the catalog lookup.
 */
using System;
using System.IO;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能  名： Unit拡張パラメータモジュール情報(EIP接続単位の情報として記入)クラス
    //*クラス説明： Unit拡張パラメータモジュール情報(EIP接続単位の情報として記入)のクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamModuleInfo : MILALIAUnitExParamBase {
        /// <summary>スロット位置</summary>
        private UInt16 m_usSlotNo           = 0;
        /// <summary>空きスロット設定</summary>
        private Byte m_ucEmptySlot          = 0;
        /// <summary>隣通訳スロットの占有数</summary>
        private Byte m_ucOccupationSlotCnt  = 0;
        /// <summary>予備</summary>
        private Byte m_ucReserve            = 0;

        #region プロパティ定義
        /// <summary>
        /// スロット位置
        /// </summary>
        public UInt16 SlotNo {
            // MILALIAUnitExParamChassisInfo.GetCatalogLinkData finds modules by this value.
            get { return m_usSlotNo; }
            set { m_usSlotNo = value; }
        }
        /// <summary>
        /// 空きスロット設定
        /// </summary>
        public Boolean IsEmptySlot {
            get {
                // Any nonzero stored byte means an empty slot; for example, a file value of 2
                // reads as true. The setter stores only 0 or 1, while WriteUEPFile writes back
                // whatever byte is held.
                if (m_ucEmptySlot != 0) {
                    return true;
                }
                return false;
            }
            set { m_ucEmptySlot = ((value == false) ? (Byte)0 : (Byte)1); }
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
        /// プロダクト名
        /// </summary>
        public String ProductName {
            get { return m_szProductName; }
            // Null is stored as an empty string, which the module list's PrmBlkSize needs when it
            // reads Length.
            set { m_szProductName = (value == null ? "" : value); }
        }
        /// <summary>
        /// カスタムネーム(コメント)
        /// </summary>
        public String CustomDeviceName {
            get { return m_szDevName; }
            set { m_szDevName = (value == null ? "" : value); }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">(itm)Unit拡張パラメータ群管理クラス</param>
        public MILALIAUnitExParamModuleInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) {

        }

        #region UrtParamファイルから読込みを行う
        /// <summary>
        /// UrtParamファイルから読込みを行うメソッド
        /// </summary>
        /// <param name="reader">読込みファイル</param>
        /// <param name="iPos">データブロック先頭からの現在のオフセット(データ領域から読込みを行ったバイト数)</param>
        /// <returns>処理結果：0：正常 0以外：異常</returns>
        public override UInt32 ReadUEPFile(ref FileStream reader, ref int iPos)
        {
            // Reads the fields one after another, each only if the earlier reads succeeded, with
            // iPos carried by reference. The first failure skips the rest and is returned, and the
            // list then drops this module.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usSlotNo, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_ucEmptySlot, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // m_ucOccupationSlotCnt and, later, m_ucReserve have no property. They are carried
                // only from this read to WriteUEPFile, so their bytes survive a load and save.
                uiRet = ReadValue(ref reader, ref m_ucOccupationSlotCnt, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // The vendor, type, code and revision read next are the values that
                // GetCatalogLinkData returns and that the chassis list passes to the catalog
                // lookup.
                uiRet = ReadValue(ref reader, ref m_usVenderCode, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usProductType, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usProductCode, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_ucMajorRevision, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_ucReserve, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // The two names come last, and their order must stay product name then device name
                // to match WriteUEPFile.
                uiRet = ReadValue(ref reader, ref m_szProductName, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_szDevName, ref iPos);
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion

        #region UEPファイルへ書込みを行う
        /// <summary>
        /// UEPファイルへ書込みを行うメソッド
        /// </summary>
        /// <param name="writer">書込むファイル</param>
        /// <returns>処理結果：0：正常 0以外：異常</returns>
        public override UInt32 WriteUEPFile(ref FileStream writer)
        {
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            // Writes the fields in exactly the order ReadUEPFile reads them, stopping at the first
            // failing write and returning its code. A layout change must be made in both methods.
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usSlotNo);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // The raw byte is written as held, so a value other than 0 or 1 from the file is
                // kept unless IsEmptySlot was set.
                uiRet = WriteValue(ref writer, m_ucEmptySlot);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_ucOccupationSlotCnt);// 隣通訳スロットの占有数
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usVenderCode);  // ベンダーコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usProductType); // 機器種別(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usProductCode); // プロダクトコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_ucMajorRevision); // メジャーバージョン(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_ucReserve); // 予約
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_szProductName);  // プロダクト名
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_szDevName);      // デバイス名
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion



    }
}
