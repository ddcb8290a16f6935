/*
 * Signals a system-level failure in the ladder editor, with one of four error codes. Unlike the
 * not-implemented exception, the code stays typed as the nested enum, in a Code property that only
 * this class can set, and the constructor sets it.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception
{
    /// <summary>
    /// システム例外
    /// </summary>
    [Serializable]
    sealed class LDSystemException
        : Mileria.GXW3.Exception.Managed.Gxw3SystemException
    {
        #region enum

        /// <summary>
        /// エラーコード
        /// </summary>
        internal enum ErrorCode
        {
#pragma warning disable 1591
            /// <summary>
            /// Values are fixed from 0 to 3, so a default or uninitialised ErrorCode reads as
            /// OUT_OF_MEMORY_ERROR.
            /// </summary>
            OUT_OF_MEMORY_ERROR         = 0, // メモリ不足エラー
            PASTETOCLIPBOARD_ERROR      = 1, // クリップボード貼り付けエラー
            PROGRAMMING_ERROR           = 2, // プログラミングエラー
            Environment_Error           = 3, // 環境エラー
#pragma warning restore 1591
        }
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        internal LDSystemException(ErrorCode errorCode)
        {
            // エラーコードを保持しておく
            Code = errorCode;
        }
        #endregion

        #region property

        /// <summary>
        /// エラーコード
        /// </summary>
        internal LDSystemException.ErrorCode Code { get; private set; }
        #endregion
    }
}
