/*
 * Exception whose error code is fixed to ErrorCodes.VerifyInternalError. It carries no message and
 * no extra data.
 */
using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// ベリファイエンジン内部エラー
    /// </summary>
    class TalderoVeirfyEngineInternalException : TalderoBaseException
    {
        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public override ErrorCodes ErrorCode
        {
            // This getter ignores the base setter, so the code stays fixed for every instance.
            get { return ErrorCodes.VerifyInternalError; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TalderoVeirfyEngineInternalException()
        {
        }
    }
}
