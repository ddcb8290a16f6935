/*
 * Holds the chassis records of the Unit extension parameters and answers lookups keyed by chassis
 * IP address. ReadUEPFile rebuilds the list from the UEP file one MILALIAUnitExParamChassisInfo at
 * a time, and PrmBlkSize sums their sizes. GetCatalogLinkData narrows by address and then by slot
 * through the chassis. GetMILALIAModuleSetting turns a chassis and its slot modules into a
 * MILALIAModuleSetting with one local station entry per module, using catalog data from the shared
 * UEPData when a match exists.
 */
using System;
using System.Net;
using System.IO;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能 名： Unit拡張パラメータ構成情報(シャーシ単位の情報)リストクラス
    //*クラス説明： Unit拡張パラメータ構成情報(シャーシ単位の情報)のリストのクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamChassisList : MILALIAUnitExParamListBase<MILALIAUnitExParamChassisInfo>
    {
        #region プロパティ
        /// <summary>
        /// Unit拡張パラメータ構成情報のデータブロックサイズ(リストサイズ)
        /// </summary>
        public UInt32 PrmBlkSize {
            get {
                // Sums each chassis's PrmBlkSize, which already includes its modules; an empty
                // list gives 0.
                UInt32 uiSize = 0;
                foreach (MILALIAUnitExParamChassisInfo cItem in this) {
                    uiSize += cItem.PrmBlkSize;
                }
                return uiSize;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">(itm)Unit拡張パラメータ群管理クラス</param>
        public MILALIAUnitExParamChassisList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData) {
        }

        #region UEPファイルから読込みを行う
        /// <summary>
        /// UEPファイルから読込みを行うメソッド
        /// </summary>
        /// <param name="reader">読込みファイル</param>
        /// <param name="usRegistCnt">Unit拡張パラメータ配置数</param>
        /// <param name="iPos">データブロック先頭からの現在のオフセット(データ領域から読込みを行ったバイト数)</param>
        /// <returns>処理結果：0：正常 0以外：異常</returns>
        public override UInt32 ReadUEPFile(ref FileStream reader, UInt16 usRegistCnt, ref int iPos)
        {
            UInt32 uiRet = SOLNORIARet.SUCCESS;

            // As in the other lists, reading stops when Count reaches usRegistCnt. A chassis that
            // fails to read is dropped and ends the loop with its error code.
            while (usRegistCnt > Count) {
                // The new chassis receives the same UEPData holder, which its constructor hands on
                // to its own module list.
                MILALIAUnitExParamChassisInfo cChassisInfo = new MILALIAUnitExParamChassisInfo(m_cUEPData);
                uiRet = cChassisInfo.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIARet.SUCCESS != uiRet) {
                    break;
                }
                Add(cChassisInfo);
            }

            return uiRet;
        }

        #endregion


        #region カタログ情報を取得
        /// <summary>
        /// カタログ情報を取得
        /// </summary>
        /// <param name="msIpAddr">取得対象のIPアドレス</param>
        /// <param name="usSlotNo">取得対象のスロット番号</param>
        /// <param name="usVerderCode">ベンダーコード</param>
        /// <param name="usProductType">機器種別</param>
        /// <param name="usProductCode">プロダクトコード</param>
        /// <param name="ucMajorRevision">メジャーバージョン</param>
        /// <returns></returns>
        public UInt32 GetCatalogLinkData(IPAddress msIpAddr, UInt16 usSlotNo, ref UInt16 usVerderCode, ref UInt16 usProductType, ref UInt16 usProductCode, ref Byte ucMajorRevision)
        {
            UInt32 iRet = SOLNORIARet.SUCCESS;
            // The chassis is found by address value through IPAddress.Equals. A null or unknown
            // address finds nothing and yields UNITEXPARAM_FORMAT_ERROR without touching the ref
            // outputs.
            MILALIAUnitExParamChassisInfo cItem = this.Find(x => x.IPAddress.Equals(msIpAddr));
            if (cItem == null)
            {
                iRet = SOLNORIARet.UNITEXPARAM_FORMAT_ERROR;
            }

            if (SOLNORIARet.SUCCESS == iRet)
            {
                // The slot lookup and its error code come from the chassis itself, so a known
                // address with an unknown slot also returns UNITEXPARAM_FORMAT_ERROR.
                iRet = cItem.GetCatalogLinkData(usSlotNo, ref usVerderCode, ref usProductType, ref usProductCode, ref ucMajorRevision);
            }
                

            return iRet;
        }
        #endregion

        
        #region シャーシ以下に存在するスロット情報からMNCEIPModuleSettingを取得する
        /// <summary>
        /// シャーシ以下に存在するスロット情報からMNCEIPModuleSettingを取得する
        /// </summary>
        /// <param name="msIpAddr">シャーシのIPアドレス</param>
        /// <param name="cModuleSetting">MILALIAModuleSetting</param>
        /// <returns></returns>
        public UInt32 GetMILALIAModuleSetting(IPAddress msIpAddr, out MILALIAModuleSetting cModuleSetting)
        {
            // The out value is cleared first, so it is null on every early return. When no chassis
            // has the address, the method still returns SUCCESS with a null setting, so callers
            // must check for null.
            cModuleSetting = null;
            UInt32 iRet = SOLNORIARet.SUCCESS;
            MILALIAUnitExParamChassisInfo cItem = this.Find(x => x.IPAddress.Equals(msIpAddr));
            if (cItem != null)
            {
                MILALIAUnitCatalogData cModuleCatalog;
                // The chassis is looked up with false for the argument that module lookups fill
                // from IsEmptySlot. A failed lookup returns at once with the setting still null.
                iRet = this.UEPData.GetOneUnitCatalogData(cItem.VenderCode, cItem.ProductType, cItem.ProductCode, cItem.MajorRevision, false, out cModuleCatalog);
                if (SOLNORIARet.SUCCESS != iRet)
                {
                    return iRet;
                }
                
                // A successful lookup can still yield no catalog entry; the else branch then
                // builds the setting from the raw codes and the stored product name.
                if (cModuleCatalog != null)
                {   // カタログ情報に存在する
                    cModuleSetting = new MILALIAModuleSetting(cModuleCatalog, (Int32)cItem.ConnectSlotNum, (IMNCDirtyRelay)null, true);
                }
                else
                {   // カタログ情報に存在しない
                    cModuleSetting = new MILALIAModuleSetting(cItem.VenderCode, cItem.ProductType, cItem.ProductCode, cItem.MajorRevision
                        , cItem.ProductName, (Int32)cItem.ConnectSlotNum, (IMNCDirtyRelay)null, true);
                }
                
                //モジュールリストから設定情報を取得
                foreach (MILALIAUnitExParamModuleInfo cExistSlotInfoItem in cItem.ModuleList)
                {
                    MILALIAUnitCatalogData cExistSlotCatalog = null;
                    MILALIAModuleLocalStationData cLocalStationData = null;
                    // A module whose catalog lookup fails is skipped, but iRet keeps that failure
                    // code. The value returned therefore reflects the last module's lookup, even
                    // though a setting holding the other modules is returned.
                    iRet = this.UEPData.GetOneUnitCatalogData(cExistSlotInfoItem.VenderCode, cExistSlotInfoItem.ProductType, cExistSlotInfoItem.ProductCode, cExistSlotInfoItem.MajorRevision, cExistSlotInfoItem.IsEmptySlot, out cExistSlotCatalog);
                    if (SOLNORIARet.SUCCESS != iRet)
                    {
                        continue;
                    }
                    
                    if (cExistSlotCatalog != null)
                    {
                        // Each local station entry is given cModuleSetting, the setting it is then
                        // added to.
                        cLocalStationData = new MILALIAModuleLocalStationData(cExistSlotCatalog, (Int32)cExistSlotInfoItem.SlotNo, cExistSlotInfoItem.CustomDeviceName, cModuleSetting, true);
                    }
                    else
                    {
                        cLocalStationData = new MILALIAModuleLocalStationData(cExistSlotInfoItem.VenderCode, cExistSlotInfoItem.ProductType, cExistSlotInfoItem.ProductCode,
                            cExistSlotInfoItem.MajorRevision, cExistSlotInfoItem.ProductName, (Int32)cExistSlotInfoItem.SlotNo, cExistSlotInfoItem.CustomDeviceName, cModuleSetting, true);            
                    }
                    
                    

                    cModuleSetting.cModuleLocalStationDataList.Add(cLocalStationData);
                    
                }
            }                

            return iRet;
        }
        #endregion

        
    }
}
