using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// シングル列のみの挿入、削除が可能な場合に発生する例外
    /// </summary>
    internal class TalderoOnlySingleRow : TalderoBaseException
    {
        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public override ErrorCodes ErrorCode
        {
            // This is a fixed code for an insert or delete that is limited to a single row.
            get { return ErrorCodes.OnlySingleRow; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TalderoOnlySingleRow()
        {
        }
    }
}
