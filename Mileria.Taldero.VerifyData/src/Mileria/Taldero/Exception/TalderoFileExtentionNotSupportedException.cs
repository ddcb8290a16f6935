using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// サポート対象外拡張子例外
    /// </summary>
    internal class TalderoFileExtentionNotSupportedException : TalderoBaseException
    {
        /// <summary>
        /// プロパティ[ファイルパス]
        /// 
        /// 通知メッセージで使用する。
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public override ErrorCodes ErrorCode
        {
            // This code is fixed for the type. FilePath carries the offending path for the
            // message.
            get { return ErrorCodes.VerifyExtentionNotSupported; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <history>
        /// Rev.1.0.3.3 2015/02/11 Process 課題No.30対応
        /// </history>
        public TalderoFileExtentionNotSupportedException(string filePath)
        {
            // The path is kept for the notification message and is not validated here.
            FilePath = filePath;
        }
    }
}
