using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Label.Managed
{
    /// <summary>
    /// ストリングテーブル識別子定義クラス
    /// </summary>
    class StringID
    {
        // カラム名の定義
        /// <summary>
        /// 列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_NAME_CAPTION = (GXW3StringID)100003;
        /// <summary>
        /// データ型
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_DATATYPE_CAPTION = (GXW3StringID)100004;
        /// <summary>
        /// ラベルクラス
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_CLASS_CAPTION = (GXW3StringID)100005;
        // 100006 ID欠番
        /// <summary>
        /// 初期値
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_INITIAL_VALUE_CAPTION = (GXW3StringID)100007;
        /// <summary>
        /// 定数
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_CONSTANT_CAPTION = (GXW3StringID)100008;
        /// <summary>
        /// コメント１の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT_CAPTION = (GXW3StringID)100009;
        /// <summary>
        /// コメント２の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT2_CAPTION = (GXW3StringID)100010;
        /// <summary>
        /// コメント３の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT3_CAPTION = (GXW3StringID)100011;
        /// <summary>
        /// コメント４の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT4_CAPTION = (GXW3StringID)100012;
        /// <summary>
        /// コメント５の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT5_CAPTION = (GXW3StringID)100013;
        /// <summary>
        /// コメント６の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT6_CAPTION = (GXW3StringID)100014;
        /// <summary>
        /// コメント７の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT7_CAPTION = (GXW3StringID)100015;
        /// <summary>
        /// コメント８の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT8_CAPTION = (GXW3StringID)100016;
        /// <summary>
        /// コメント９の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT9_CAPTION = (GXW3StringID)100017;
        /// <summary>
        /// コメント１０の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT10_CAPTION = (GXW3StringID)100018;
        /// <summary>
        /// コメント１１の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT11_CAPTION = (GXW3StringID)100019;
        /// <summary>
        /// コメント１２の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT12_CAPTION = (GXW3StringID)100020;
        /// <summary>
        /// コメント１３の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT13_CAPTION = (GXW3StringID)100021;
        /// <summary>
        /// コメント１４の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT14_CAPTION = (GXW3StringID)100022;
        /// <summary>
        /// コメント１５の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT15_CAPTION = (GXW3StringID)100023;
        /// <summary>
        /// コメント１６の列名
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_COMMENT16_CAPTION = (GXW3StringID)100024;
        /// <summary>
        /// 備考
        /// </summary>
        public const GXW3StringID IDS_LABEL_COLUMN_REMARK_CAPTION = (GXW3StringID)100026;
    }
}
