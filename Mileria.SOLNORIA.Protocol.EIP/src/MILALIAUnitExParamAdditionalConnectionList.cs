/*
 * Keeps the additional-connection records of the Unit extension parameters as a list and rebuilds
 * them from the UEP file. ReadUEPFile creates one MILALIAUnitExParamAdditionalConnectionInfo per
 * stored record and lets each record read its own fields, while PrmBlkSize sums a per-record size
 * over the items already held.
 */
using System;
using System.IO;
using Mileria.SOLNORIA.Common;
using SOLNORIARet = Mileria.SOLNORIA.Common.SOLNORIAReturnCode;

namespace Mileria.SOLNORIA.Protocol.EIP {
    //******************************************************************************************
    //*機  能  名： Unit拡張パラメータ追加接続情報リストクラス
    //*クラス説明： Unit拡張パラメータ追加接続情報のリストクラス
    //******************************************************************************************
    internal class MILALIAUnitExParamAdditionalConnectionList : MILALIAUnitExParamListBase<MILALIAUnitExParamAdditionalConnectionInfo>
    {
        #region プロパティ定義
        /// <summary>
        /// Unit拡張パラメータ追加接続情報のデータブロックサイズ(リストサイズ)
        /// </summary>
        public UInt32 PrmBlkSize {
            get {
                // Adds 9 for each record plus its comment's character count. For example, two
                // records with comments of 4 and 0 characters give 9+4+9+0 = 22; an empty list
                // gives 0.
                UInt32 uiSize = 0;
                foreach (MILALIAUnitExParamAdditionalConnectionInfo cItem in this) {
                    uiSize += 9;
                    uiSize += (UInt32)(cItem).Comment.Length;
                }

                return uiSize;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">(itm)Unit拡張パラメータ群管理クラス</param>
        public MILALIAUnitExParamAdditionalConnectionList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }

        #region UEPファイルから読込みを行う
        /// <summary>
        /// UEPファイルから読込みを行うメソッド
        /// </summary>
        /// <param name="reader">読込みファイル</param>
        /// <param name="usRegistCnt">追加仕様登録件数</param>
        /// <param name="iPos">データブロック先頭からの現在のオフセット(データ領域から読込みを行ったバイト数)</param>
        /// <returns>処理結果：0：正常 0以外：異常</returns>
        public override UInt32 ReadUEPFile(ref FileStream reader, UInt16 usRegistCnt, ref int iPos)
        {
            UInt32 uiRet = SOLNORIARet.SUCCESS;
            
            // Reading stops once Count reaches usRegistCnt, so records already in the list count
            // toward that total. If the list already holds that many, nothing is read and SUCCESS
            // is returned.
            while (usRegistCnt > Count)
            {
                //****************
                //*情報を設定
                //****************
                MILALIAUnitExParamAdditionalConnectionInfo cAdditionalConnectionInfo = new MILALIAUnitExParamAdditionalConnectionInfo(UEPData);
                uiRet = cAdditionalConnectionInfo.ReadUEPFile(ref reader, ref iPos);      // 追加接続情報
                // A record that failed to read is dropped rather than added. The loop ends and the
                // failure code is returned, with the earlier records kept in the list.
                if (SOLNORIARet.SUCCESS != uiRet)
                {
                    break;
                }
                Add(cAdditionalConnectionInfo);
            }

            //****************
            //*返却
            //****************
            return uiRet;
        }
        #endregion
    }
}
