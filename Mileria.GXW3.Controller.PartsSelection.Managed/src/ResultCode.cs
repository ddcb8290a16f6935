namespace Mileria.GXW3.Controller.PartsSelection.Managed
{
    /// <summary>
    /// 関数呼び出し結果コード
    /// </summary>
    public class ResultCode
    {
        #region ■ Function ■
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResultCode()
        {
            //--- no process
        }
        #endregion ■ Function ■

        #region ■ Variable ■
        /// <summary> 共通部品関数コール成功</summary>
        public static int Success = 0;

        // アプリケーションで処理できないエラー
        public static int ApplicationError = 2;

        /// <summary> 生産モジュールデータ取得で失敗</summary>
        public static int ReadProcessPartsFileError = 118;
        #endregion ■ Variable ■
    }
}
