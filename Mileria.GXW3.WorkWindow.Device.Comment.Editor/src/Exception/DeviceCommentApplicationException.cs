/*
 * Exception used by the device comment editor to report a failed comment jump: either the target
 * cell is hidden or its device or label was not found. The code is set only by the constructor and
 * is read back through AppErrCode.
 */
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor.Exception
{
    /// <summary>
    /// アプリケーションから発生させるエラーを格納する例外クラス
    /// </summary>
    [global::System.Serializable]
    sealed internal class DeviceCommentApplicationException : Gxw3ApplicationException
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        internal DeviceCommentApplicationException(AppErrorCode errorCode)
        {
            // Stores the code that callers check to tell the two jump failures apart.
            this.AppErrCode = errorCode;
        }

        #region エラーコード定義
        /// <summary>
        /// エラーコード
        /// </summary>
        internal enum AppErrorCode
        {
            /// <summary>
            /// 補助機器コメントジャンプ時に、このコードが返った場合はジャンプ先のセルが非表示であることを検出したとみす
            /// </summary>
            Jump_To_Hidden_Cell,
            
            /// <summary>
            /// 補助機器コメントジャンプ時に、このコードが返った場合はジャンプ先のセルのデバイス・ラベルが見つからなかったとみす
            /// </summary>
            Jump_Destination_Not_Found,
        }
        #endregion

        #region プロパティ定義

        /// <summary>
        /// エラーコードを取得します
        /// </summary>
        internal AppErrorCode AppErrCode { get; private set; }
        #endregion
    }
}
