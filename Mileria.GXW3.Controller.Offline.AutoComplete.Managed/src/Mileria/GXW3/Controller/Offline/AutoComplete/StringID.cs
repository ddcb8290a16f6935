using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete
{
    /// <summary>
    /// 文字列IDクラス
    /// </summary>
    class StringID
    {
        // 列名
        /// <summary>
        /// 検索名列追加接尾辞
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_SUFFIX = (GXW3StringID)10000;
        /// <summary>
        /// データ型列名
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_DATATYPE = (GXW3StringID)10001;
        /// <summary>
        /// データ型列ヘルプ
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_DATATYPE_HELP = (GXW3StringID)10002;

        /// <summary>
        /// アイコン列名
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_ICON = (GXW3StringID)10010;
        /// <summary>
        /// ラベルインスタンス列名
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_LABEL_INST = (GXW3StringID)10011;
        /// <summary>
        /// コメントヘルプ列名
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_COMMENT_HELP = (GXW3StringID)10012;
        /// <summary>
        /// オブジェクト列名
        /// </summary>
        public const GXW3StringID IDS_COLUMN_NAME_OBJECT = (GXW3StringID)10013;

        // タイプ
        /// <summary>
        /// ステッププロパティタイプ
        /// </summary>
        public const GXW3StringID IDS_TYPE_STEP_PROPERTY = (GXW3StringID)10014;
        /// <summary>
        /// アクション修飾タイプ
        /// </summary>
        public const GXW3StringID IDS_TYPE_ACTION_QUALIFIER = (GXW3StringID)10015;

        // ステータス
        /// <summary>
        /// 設定中
        /// </summary>
        public const GXW3StringID IDS_STATUS_NAME_SETTINGS = (GXW3StringID)10200;

        // コメント
        /// <summary>
        /// ファンクションブロックコメント
        /// </summary>
        public const GXW3StringID IDS_COLUMN_COMMENT_FB = (GXW3StringID)10300;
        /// <summary>
        /// ファンクションコメント
        /// </summary>
        public const GXW3StringID IDS_COLUMN_COMMENT_FUN = (GXW3StringID)10301;
        /// <summary>
        /// ステートメントブロックコメント
        /// </summary>
        public const GXW3StringID IDS_COLUMN_COMMENT_STB = (GXW3StringID)10302;
    }
}
