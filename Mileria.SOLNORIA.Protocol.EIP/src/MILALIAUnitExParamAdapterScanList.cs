/*
 * Reads a counted run of scan-setting entries from the UEP stream into a typed list, creating each
 * MILALIAUnitExParamAdapterScanInfo with the same UEP data and adding it only after it has read
 * successfully. PrmBlkSize reports the list's block size from the current item count.
 */
using System;
using System.Linq;
using System.IO;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /********************************************************************/
    /* Mileria Network Commmunicator Class other library by EIP           */
    /* 　コネクション詳細設定ファイルのスキャン設定情報管理クラス          */
    /********************************************************************/
    internal class MILALIAUnitExParamAdapterScanList : MILALIAUnitExParamListBase<MILALIAUnitExParamAdapterScanInfo>
    {
        #region プロパティ
        /// <summary>
        /// 所属リストのデータサイズ参照用プロパティ
        /// </summary>
        public uint PrmBlkSize
        {
            get
            {
                // Six per item: a list of 4 entries reports 24. The uint cast applies to the
                // product.
                return (uint)(this.Count * 6);
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">UEPファイルのデータ情報</param>
        public MILALIAUnitExParamAdapterScanList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }

        /// <summary>
        /// UEPファイルからのパラメータ値コピー
        /// </summary>
        /// <param name="reader">UEPパラメータファイルの読込みストリーム</param>
        /// <param name="usRegistCnt">リストのアイテム数</param>
        /// <param name="iPos">UEPパラメータファイルの読込み位置</param>
        /// <returns>インポート結果</returns>
        public override uint ReadUEPFile(ref FileStream reader, ushort usRegistCnt, ref int iPos)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;
            // The loop counts items already in the list, so a list holding 2 entries with
            // usRegistCnt 5 reads only 3 more. A count at or below the current size reads nothing
            // and returns SUCCESS. If a read fails, the loop stops and returns that code; entries
            // added before it stay in the list and the failed one is dropped.
            while (usRegistCnt > this.Count)
            {
                MILALIAUnitExParamAdapterScanInfo cElem = new MILALIAUnitExParamAdapterScanInfo(this.UEPData);
                uiRet = cElem.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    break;
                this.Add(cElem);
            }
            return uiRet;
        }
    }
}
