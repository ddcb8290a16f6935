/*
 * Exception with the fixed code ErrorCodes.VerifyUnsupportedDataKind and no further data.
 */
using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// データベースKindがSupportKind外の場合に発生する例外
    /// </summary>
    internal class VerifyUnsupportedDataKind : TalderoBaseException
    {
        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public override ErrorCodes ErrorCode
        {
            // The base ToString appends this overridden value, so the code appears in the
            // exception text.
            get { return ErrorCodes.VerifyUnsupportedDataKind; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VerifyUnsupportedDataKind()
        {
        }
    }
}
