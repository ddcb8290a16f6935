/*
 * Records, after a PLC write, whether source information was written, both as one combined flag
 * and per target.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// PLC書き込み実行後の情報
    /// </summary>
    public class _stPLCWriteResult
    {
        /// <summary>
        /// ソース情報フラグ（CPU本体と拡張ファイルレジスタ一緒）
        /// </summary>
        public bool bWriteSourceInfo;

        /// <summary>
        /// ソース情報フラグ（[0]：CPU本体、[1]：拡張ファイルレジスタ）
        /// </summary>
        public bool[] bWriteSourceInfoList;

        public _stPLCWriteResult()
        {
            this.bWriteSourceInfo = false;
            // The array always has exactly two entries, both false: index 0 for the CPU body and
            // index 1 for the extended file register.
            this.bWriteSourceInfoList = new bool[2];
        }
    }
}
