/*
 * Holds the module records of one chassis and rebuilds them from the UEP file.
 * MILALIAUnitExParamChassisInfo owns one instance, sets its Capacity and passes it the module
 * count read from the chassis record.
 */
using System;
using System.IO;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能  名： Unit拡張パラメータモジュール情報リストクラス
    //*クラス説明： Unit拡張パラメータモジュール情報のリストクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamModuleList : MILALIAUnitExParamListBase<MILALIAUnitExParamModuleInfo> {
        #region プロパティ
        /// <summary>
        /// Unit拡張パラメータ構成情報のデータブロックサイズ(リストサイズ)
        /// </summary>
        public UInt32 PrmBlkSize {
            get {
                // Adds 8 per module plus the character counts of its product name and custom
                // device name. For example, names of 4 and 2 characters give 14. Both names must
                // be non-null.
                UInt32 uiSize = 0;
                foreach (MILALIAUnitExParamModuleInfo cItem in this) {
                    uiSize += 8;
                    uiSize += ((UInt32)cItem.ProductName.Length);
                    uiSize += ((UInt32)cItem.CustomDeviceName.Length);
                }

                return uiSize;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">(itm)Unit拡張パラメータ群管理クラス</param>
        public MILALIAUnitExParamModuleList(MILALIAUnitExParamData cUEPData)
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

            // Reads modules until Count reaches usRegistCnt. A module that fails to read is not
            // added, the loop stops, and that error is returned to the chassis, which then skips
            // its product name.
            while (usRegistCnt > Count)
            {
                MILALIAUnitExParamModuleInfo cModuleInfo = new MILALIAUnitExParamModuleInfo(UEPData);
                uiRet = cModuleInfo.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIARet.SUCCESS != uiRet)
                {
                    break;
                }
                Add(cModuleInfo);
            }

            return uiRet;
        }
        #endregion        
    }
}
