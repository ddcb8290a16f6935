using System;

namespace Mileria.Taldero.Exception
{
    /// <summary>
    /// ファイル未発見例外
    /// </summary>
    internal class TalderoFileNotFoundException : TalderoBaseException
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
            // This code is fixed by the override. ParseArguments raises this exception for a
            // missing src or dst path.
            get { return ErrorCodes.VerifyFileNotFound; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <history>
        /// Rev.1.0.3.3 2015/02/11 Process ErrorCode をプロパティで定義していたのを修正（ダイアログが表示出来なかった）。
        /// </history>         
        public TalderoFileNotFoundException(string filePath)
        {
            // The path is stored so the dialog can name the missing file.
            FilePath = filePath;
        }
    }
}
