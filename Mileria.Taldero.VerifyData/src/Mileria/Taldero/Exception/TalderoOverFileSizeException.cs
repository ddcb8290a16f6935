using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// データ切替関数の入力比較元または入力比較先のデータ容量がを超えた場合に発生する例外
    /// </summary>
    class TalderoOverFileSizeException : TalderoBaseException
    {
        /// <summary>
        /// メッセージに使う共有データ名
        /// </summary>
        public string DataName { get; private set; }

        /// <summary>
        /// プロパティ[エラーコード] 
        /// エラー内容を区別する。
        /// </summary>
        public override ErrorCodes ErrorCode
        {
            // This is a fixed code. DataName identifies which data exceeded the size limit.
            get { return ErrorCodes.OverFileSize; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataName">データ名</param>
        public TalderoOverFileSizeException(string dataName)
        {
            // The name is stored for use in the message text.
            DataName = dataName;
        }
    }
}
