using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// MVET独自の例外スーパークラス
    /// </summary>
    class TalderoBaseException : System.Exception
    {
        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public virtual ErrorCodes ErrorCode { get; protected set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TalderoBaseException()
        {
        }

        /// <summary>
        /// エラー内容の文字列化
        /// </summary>
        /// <returns>エラー内容</returns>
        public override string ToString()
        {
            // The sequence "\\r\\n" produces a literal backslash-r-backslash-n text, not a line
            // break. "{0,8:X}" formats the code in hex, right-aligned to 8 characters.
            return base.ToString() + string.Format ("\\r\\n ErrorCode: 0x{0,8:X}", ErrorCode);
        }
    }
}
