using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
    /// <summary>文字列リソース管理</summary>
    internal class StringID
    {
        #region フィールド

        /// <summary>[番号]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_NO = (GXW3StringID)10011;

        /// <summary>[行]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_LINE = (GXW3StringID)10012;

        /// <summary>[ステップ]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_STEP = (GXW3StringID)10013;

        /// <summary>[比較ソース]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_SRC = (GXW3StringID)10014;

        /// <summary>[比較デスト]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEST = (GXW3StringID)10015;

        /// <summary>[比較結果]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_RESULT = (GXW3StringID)10016;

        /// <summary>[差分あり]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_DIFF = (GXW3StringID)10021;

        /// <summary>[差分]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_SRC = (GXW3StringID)10022;

        /// <summary>[差分]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_DEST = (GXW3StringID)10023;

        /// <summary>[共通]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_COMMON = (GXW3StringID)10024;

        /// <summary>[不明]</summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_UNKNOWN = (GXW3StringID)10025;

        /// <summary>回路のソースが変換されていない旨のメッセージ</summary>
        public const GXW3StringID IDS_STATUS_LEFTNOTCOVERTED = (GXW3StringID)20000;

        /// <summary>[スクロール]</summary>
        public const GXW3StringID IDS_COMPARISON_SCROOL = (GXW3StringID)30000;

        /// <summary>[編集画面]</summary>
        public const GXW3StringID IDS_COMPARISON_EDITOR = (GXW3StringID)30001;

        /// <summary>比較結果リスト</summary>
        public const GXW3StringID IDS_COMPARISON_LIST = (GXW3StringID)30002;

        /// <summary>[比較コンパイル]</summary>
        public const GXW3StringID IDS_COMPARISON_COMPILED = (GXW3StringID)30003;

        /// <summary>比較するためのメモリの確保に失敗して比較できなかった旨</summary>
        public const GXW3StringID IDS_COMPARISON_OUTOFMEMORY = (GXW3StringID)30004;

        /// <summary>ボディのソースが変換されていない旨</summary>
        public const GXW3StringID IDS_MSG_CANTJUMP = (GXW3StringID)50000;

        /// <summary>複数行選択しないで下さい旨</summary>
        public const GXW3StringID IDS_MSG_ONLYSINGLEROW = (GXW3StringID)50001;

        /// <summary>比較ソースが見つからない旨</summary>
        public const GXW3StringID IDS_MSG_CANTJUMP_NODATA = (GXW3StringID)50002;

        /// <summary>比較対象の編集画面が無く、始点比較結果リストへの遷移に失敗した旨</summary>
        public const GXW3StringID IDS_MSG_CANTCOMPOSE = (GXW3StringID)50003;

        #endregion


    }
}
