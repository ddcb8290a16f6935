using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// 範囲指定指定例外
    /// </summary>
    class TalderoRangeSpecifiedException : TalderoBaseException
    {
        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        /// <history>
        /// Rev.1.0.3.9 2015/02/17 Process 範囲指定が不正な場合の例外に紐づくエラーはVIEW依存であるため VerifyEngineViewError に変更。
        /// </history>
        public override ErrorCodes ErrorCode
        {
            // This always reports VerifyEngineViewError, whatever the context of the range error.
            get { return ErrorCodes.VerifyEngineViewError; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TalderoRangeSpecifiedException()
        {
        }
    }
}
