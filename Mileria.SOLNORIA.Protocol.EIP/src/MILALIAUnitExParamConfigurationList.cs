/*
 * Keeps the configuration entries of a parameter file in a list and works out how much room they
 * take. ReadUEPFile reads entries from the file one at a time through the shared UEPData until the
 * list holds the registered count. PrmByteSize totals the bytes, and PrmBlkSize rounds that total
 * up to 2-byte units.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System.IO;
    using System.Diagnostics.CodeAnalysis;

    using Mileria.SOLNORIA.Common;

    internal class MILALIAUnitExParamConfigurationList : MILALIAUnitExParamListBase<MILALIAUnitExParamConfigurationInfo>
    {
        public uint PrmByteSize
        {
            get
            {   
                uint u = 0;
                // パラメータサイズ
                foreach (MILALIAUnitExParamConfigurationInfo item in this)
                {
                    // 6 bytes per entry cover the connection number and the two sizes, as in
                    // SaveData. ProxyData and TargetData must not be null here.
                    u = u + 6;
                    u = u + (uint)item.ProxyData.Length;
                    u = u + (uint)item.TargetData.Length;
                }
                return u;
            }
        }

        /// <summary>
        /// UNITパラメータサイズ
        /// </summary>
        public uint PrmBlkSize
        {
            get
            {
                uint u = 0;
                u = PrmByteSize;
                // Rounds up to whole 2-byte units: 11 bytes give 5 + 1 = 6, and 10 bytes give 5.
                if (0 != u % 2)
                {
                    u = (u / 2) + 1;
                }
                else
                {
                    u = u / 2;
                }
                return u;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cUEPData">ユニットパラメータデータ</param>
        public MILALIAUnitExParamConfigurationList(MILALIAUnitExParamData cUEPData)
            : base(cUEPData)
        {
        }

        /// <summary>
        /// UNITパラメータ読み込み
        /// </summary>
        /// <param name="reader">ファイル読み込みインスタンス</param>
        /// <param name="usRegistCnt">登録数</param>
        /// <param name="iPos">読み込み位置</param>
        /// <returns>エラーコード</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public override uint ReadUEPFile(ref FileStream reader, ushort usRegistCnt, ref int iPos)
        {
            uint uiRet = SOLNORIAReturnCode.SUCCESS;        // エラーコード
            // UNITパラメータ情報
            while (usRegistCnt > Count)
            {
                MILALIAUnitExParamConfigurationInfo prmInfo = new MILALIAUnitExParamConfigurationInfo(UEPData);
                uiRet = prmInfo.ReadUEPFile(ref reader, ref iPos);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    break;
                }
                Add(prmInfo);
            }
            return uiRet;
        }
    }
}
