/*
 * Represents one chassis in the Unit extension parameters together with the modules in its slots.
 * ReadUEPFile and WriteUEPFile move the chassis header fields, then a one-byte module count, then
 * the module records through the owned MILALIAUnitExParamModuleList, then the product name. The
 * module list therefore sits in the middle of the chassis record. GetCatalogLinkData looks up a
 * module by slot and hands back its vendor, type, product code and major revision.
 */
using System;
using System.IO;
using System.Net;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能  名： Unit拡張パラメータ構成情報(シャーシ単位の情報)クラス
    //*クラス説明： Unit拡張パラメータ構成情報(シャーシ単位の情報)のクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamChassisInfo : MILALIAUnitExParamBase {
        /// <summary>スロット数</summary>
        private UInt16 m_usConnectSlotNum = 0;

        /// <summary>登録数</summary>
        private Byte m_ucUseSlot = 0;

        /// <summary>モジュールリストジュール情報</summary>
        private MILALIAUnitExParamModuleList m_cModuleList = null;

        #region プロパティ定義
        /// <summary>
        /// ブロックサイズ
        /// </summary>
        public UInt32 PrmBlkSize {
            // Adds 8 for the chassis fields to the module list's own size and the product name's
            // character count. ProductName must be non-null, which its setter ensures for assigned
            // values. For example, an empty module list and a five-character name give 8 + 0 + 5 =
            // 13.
            get { return 8 + m_cModuleList.PrmBlkSize + (UInt32)ProductName.Length; }
        }
        /// <summary>
        /// IPAddress
        /// </summary>
        public IPAddress IPAddress {
            // A new IPAddress is made on every get, so the list lookups compare with Equals.
            get { return new IPAddress(m_uiIPAddr); }
            set { m_uiIPAddr = CnvAddrToUINT(value); }
        }
        /// <summary>
        /// スロット数
        /// </summary>
        public UInt16 ConnectSlotNum {
            get { return m_usConnectSlotNum; }
            set { m_usConnectSlotNum = value; }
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
        /// モジュール情報リスト
        /// </summary>
        public MILALIAUnitExParamModuleList ModuleList {
            // The list is created once in the constructor and filled by ReadUEPFile, so callers
            // change its contents rather than replace it.
            get { return m_cModuleList; }
        }
        /// <summary>
        /// プロダクト名
        /// </summary>
        public String ProductName {
            get { return m_szProductName; }
            // Null is stored as an empty string so PrmBlkSize can read Length.
            set { m_szProductName = (value == null ? "" : value); }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">(itm)Unit拡張パラメータ群管理クラス</param>
        public MILALIAUnitExParamChassisInfo(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) {
            
            //モジュールリストジュール情報
            m_cModuleList = new MILALIAUnitExParamModuleList(cUEPData);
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
            // Each field is read only if all earlier ones succeeded, with iPos threaded through by
            // reference. The first failure skips the rest, including the module list, and is
            // returned.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_uiIPAddr, ref iPos);             // IP Address(4byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usConnectSlotNum, ref iPos);     // スロット数(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usVenderCode, ref iPos);         // ベンダーコード(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usProductType, ref iPos);        // 機器種別(2byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_usProductCode, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = ReadValue(ref reader, ref m_ucMajorRevision, ref iPos);         //メジャーバージョン
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {                                                         //モジュール情報リストサイズ
                // This byte is the number of module records that follow, so at most 255 modules
                // can be stored per chassis.
                uiRet = ReadValue(ref reader, ref m_ucUseSlot, ref iPos);
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                //モジュール情報リストの設定
                m_cModuleList.Capacity = (Int32)m_ucUseSlot;
                // Capacity is set to that count before the list reads that many module records. If
                // a module fails, the list stops early and returns its error, which then skips the
                // product name.
                uiRet = (m_cModuleList.ReadUEPFile(ref reader, m_ucUseSlot, ref iPos));
            }

            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // The product name follows the module list, so it is reached only when every
                // module record read cleanly.
                uiRet = ReadValue(ref reader, ref m_szProductName, ref iPos);     // プロダクト名(string型)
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
            // Writes in the same order ReadUEPFile reads: header fields, module count, module
            // records, product name. Keep both methods in step when changing the layout.
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_uiIPAddr);  // IPAddress(4byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_usConnectSlotNum);  // スロット数(2byte)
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
                // The cast keeps only the low eight bits of Count, so the list must hold at most
                // 255 modules for the stored count to match the records written after it. For
                // example, 256 modules would write a count of 0.
                uiRet = WriteValue(ref writer, (Byte)m_cModuleList.Count); // モジュール情報リストサイズ(1byte)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                // Each module writes its own record through the list; a failure there stops the
                // product name from being written.
                uiRet = m_cModuleList.WriteUEPFile(ref writer);   // モジュール情報リスト(可変長)
            }
            if (SOLNORIARet.SUCCESS == uiRet)
            {
                uiRet = WriteValue(ref writer, m_szProductName);  // プロダクト名
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion

        /// <summary>
        /// カタログ情報を取得
        /// </summary>
        /// <param name="usSlotNo">取得対象のスロット番号</param>
        /// <param name="usVerderCode">ベンダーコード</param>
        /// <param name="usProductType">機器種別</param>
        /// <param name="usProductCode">プロダクトコード</param>
        /// <param name="ucMajorRevision">メジャーバージョン</param>
        /// <returns></returns>
        public UInt32 GetCatalogLinkData(UInt16 usSlotNo, ref UInt16 usVerderCode, ref UInt16 usProductType, ref UInt16 usProductCode, ref Byte ucMajorRevision)
        {
            // Looks up the module by slot number among this chassis's modules. When none has that
            // slot, UNITEXPARAM_FORMAT_ERROR is returned and the four ref outputs keep the
            // caller's values.
            UInt32 iRet = SOLNORIARet.SUCCESS;
            MILALIAUnitExParamModuleInfo cItem = m_cModuleList.Find(x => x.SlotNo == usSlotNo);
            if (cItem == null)
            {
                iRet = SOLNORIARet.UNITEXPARAM_FORMAT_ERROR;
            }

            if (SOLNORIARet.SUCCESS == iRet)
            {
                // Only the four catalog key values are copied; the module's names and flags are
                // not returned.
                usVerderCode = cItem.VenderCode;
                usProductType = cItem.ProductType;
                usProductCode = cItem.ProductCode;
                ucMajorRevision = cItem.MajorRevision;
            }

            return iRet;
        }
            

    }
}
