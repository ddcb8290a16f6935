/*
 * Holds the EtherNet/IP station records of the Unit extension parameters, rebuilds them from the
 * UEP file and answers catalog lookups by IP address. ReadUEPFile creates one
 * MILALIAUnitExParamEIPStationInfo per stored record, and PrmBlkSize sums a per-record size over
 * the items held. GetCatalogLinkData returns the vendor, type, product code and major revision of
 * the station with a given address.
 */
using System;
using System.Net;
using System.IO;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能名： Unit拡張パラメータ構成情報(EIPステーション単位の情報)リストクラス
    //*クラス説明： Unit拡張パラメータ構成情報(EIPステーション単位の情報)リストのクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamEIPStationList : MILALIAUnitExParamListBase<MILALIAUnitExParamEIPStationInfo>
    {
        #region プロパティ定義
        /// <summary>
        /// Unit拡張パラメータ構成情報のデータブロックサイズ(リストサイズ)
        /// </summary>
        public UInt32 PrmBlkSize {
            get {
                // Adds 8 per station plus the character counts of its product name and custom
                // device name. For example, names of 3 and 0 characters give 11. Both names must
                // be non-null, which their setters ensure.
                UInt32 uiSize = 0;
                foreach (MILALIAUnitExParamEIPStationInfo cItem in this) {
                    uiSize += 8;
                    uiSize += ((UInt32)cItem.ProductName.Length);
                    uiSize += ((UInt32)cItem.CustomDeviceName.Length);
                }

                return uiSize;
            }
        }
        #endregion

        //******************************************************************************************
        //*機  能  名： コンストラクタ
        //*引    数  1.cUEPData：Unit拡張パラメータ管理クラスのインスタンスのポインタ
        //*処 理 説 明 ： １．基本クラスの設定、
        //******************************************************************************************
        public MILALIAUnitExParamEIPStationList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) {
        }

        #region UEPファイルから読込みを行う
        /// <summary>
        /// UEPファイルから読込みを行う
        /// </summary>
        /// <param name="reader">読込みファイル</param>
        /// <param name="usRegistCnt">Unit拡張パラメータ配置数</param>
        /// <param name="iPos">データブロック先頭からの現在のオフセット(データ領域から読込みを行ったバイト数)</param>
        /// <returns></returns>
        public override UInt32 ReadUEPFile(ref FileStream reader, UInt16 usRegistCnt, ref int iPos)
        {
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            // Stops once Count reaches usRegistCnt, so entries already present count toward that
            // total. A station that fails to read is not added, and its error is returned.
            while (usRegistCnt > Count) {
                MILALIAUnitExParamEIPStationInfo cUnitInfo = new MILALIAUnitExParamEIPStationInfo(UEPData);
                uiRet = cUnitInfo.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIARet.SUCCESS != uiRet) {
                    break;
                }
                Add(cUnitInfo);
            }

            return uiRet;
        }

        #endregion

        #region カタログ情報を取得
        /// <summary>
        /// カタログ情報を取得
        /// </summary>
        /// <param name="msIpAddr">ConfigStationDataを一位に特定できるIP Address</param>
        /// <param name="usVerderCode">ベンダーコード</param>
        /// <param name="usProductType">機器種別</param>
        /// <param name="usProductCode">プロダクトコード</param>
        /// <param name="ucMajorRevision">メジャーバージョン</param>
        /// <returns></returns>
        public UInt32 GetCatalogLinkData(IPAddress msIpAddr, ref UInt16 usVerderCode, ref UInt16 usProductType, ref UInt16 usProductCode, ref Byte ucMajorRevision)
        {
            UInt32 iRet = SOLNORIARet.SUCCESS;
            // Matches by address value through IPAddress.Equals. With no match or a null address,
            // UNITEXPARAM_FORMAT_ERROR is returned and the ref outputs keep the caller's values.
            MILALIAUnitExParamEIPStationInfo cItem = this.Find(x => x.IPAddress.Equals(msIpAddr));
            if (cItem == null) {
                iRet = SOLNORIARet.UNITEXPARAM_FORMAT_ERROR;
            }

            if (SOLNORIARet.SUCCESS == iRet) {
                // Only the four catalog key values are copied out; the reserve flag and names stay
                // in the record.
                usVerderCode = cItem.VenderCode;
                usProductType = cItem.ProductType;
                usProductCode = cItem.ProductCode;
                ucMajorRevision = cItem.MajorRevision;
            }

            return iRet;
        }
        #endregion


    }
}
