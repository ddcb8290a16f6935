namespace Mileria.GXW3.Controller.Parameter.Managed.SDCL
{
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// 文字列Id定義クラス
    /// </summary>
    internal partial class StringID
    {
        /// <summary>
        /// サマリ情報のタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_DIALOG_TITLE = ((GXW3StringID)(1u));

        /// <summary>
        /// ダイアログのフィルター設定文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_DIALIG_FILTER = ((GXW3StringID)(2u));

        /// <summary>
        /// プログレスタイトル文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_PROGRESS_TITLE = ((GXW3StringID)(3u));

        /// <summary>
        /// プログレスメッセージ文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_PROGRESS_MESSAGE = ((GXW3StringID)(4u));

        /// <summary>
        /// プログレスメッセージプログレス文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_PROGRESS_MESSAGE_PROGRESS = ((GXW3StringID)(5u));

        /// <summary>
        /// ライブラリ追加メッセージ登録成功文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_SUCCESS = ((GXW3StringID)(0x1000u));

        /// <summary>
        /// ライブラリ追加メッセージスキップ文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_SKIP = ((GXW3StringID)(0x1001u));

        /// <summary>
        /// ライブラリ追加メッセージファイル名文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_FILENAME = ((GXW3StringID)(0x1002u));

        /// <summary>
        /// ライブラリ追加メッセージキャンセル文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_CANCEL = ((GXW3StringID)(0x1003u));

        /// <summary>
        /// 登録上限超過文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_OVER10FILE_ERROR = ((GXW3StringID)(0x1004u));

        /// <summary>
        /// フォーマットエラー文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_ERROR_FORMAT_ERROR = ((GXW3StringID)(0x1005u));

        /// <summary>
        /// アクセスエラー文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_ERROR_ACCESS_ERROR = ((GXW3StringID)(0x1006u));

        /// <summary>
        /// 自動登録エラー文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_ERRIR_AUTO_REGIST = ((GXW3StringID)(0x1007u));

        /// <summary>
        /// パラメータ連携エラー文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_ERRIR_PARAMETER_COOPERATION = ((GXW3StringID)(0x1008u));

        /// <summary>
        /// 自動登録アクセスエラー文字列
        /// </summary>
        public const GXW3StringID IDS_SDCL_LIBRARY_REGIST_ERROR_AUTO_REGIST_ACCESS_ERROR = ((GXW3StringID)(0x1009u));
    }
}
