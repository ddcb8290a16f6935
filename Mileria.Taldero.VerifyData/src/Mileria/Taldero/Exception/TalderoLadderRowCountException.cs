using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// ラダー行数異常例外
    /// </summary>
    class TalderoLadderRowCountException : TalderoBaseException
    {
        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public override ErrorCodes ErrorCode
        {
            // This is a fixed code for an invalid ladder row count.
            get { return ErrorCodes.VerifyLadderRowCountError; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TalderoLadderRowCountException()
        {
        }
    }
}
