using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// 無効なMCIファイル例外
    /// </summary>
    internal class TalderoFileInvalidException : TalderoBaseException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <history>
        /// Rev.1.0.3.9 2015/02/17 Process コンストラクタを新規で作りErrorCodeを外部から受け取れるようにする。
        /// </history> 
        public TalderoFileInvalidException(ErrorCodes errorCode)
        {
            // Only this exception type takes its code from the caller, through the protected
            // setter of the base class.
            ErrorCode = errorCode;
        }
    }
}
