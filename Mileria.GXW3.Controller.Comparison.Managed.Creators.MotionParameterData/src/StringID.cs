/*
 * Holds the string-table ids this assembly looks up, as GXW3StringID constants cast from integers.
 * They are grouped by use: list file column names, comparison result texts, parameter list column
 * names and jump message texts. The abstraction reads the result and parameter column ids for its
 * headers and result map, and the control reads the jump message ids. The text itself lives in the
 * string table, so any id changed here must still match an entry there.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.MotionParameterData
{
    class StringID
    {
        #region リスト出力ファイルカラム名
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_NO = (GXW3StringID)10011;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_SRC = (GXW3StringID)10012;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEST = (GXW3StringID)10013;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_RESULT = (GXW3StringID)10014;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_LINE = (GXW3StringID)10015;
        #endregion

        #region IDS_COMPARISON_LIST_RESULT
        /// <summary>
        /// One text per ParameterResult value; Initialize maps each one to the result's integer
        /// key.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_DIFF = (GXW3StringID)10021;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_SRC = (GXW3StringID)10022;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_DEST = (GXW3StringID)10023;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_COMMON = (GXW3StringID)10024;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_UNKNOWN = (GXW3StringID)10025;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ALL_COMMON = (GXW3StringID)10026;
        #endregion

        #region Parameter リスト出力ファイルカラム名
        /// <summary>
        /// GetColumnHeaders uses the first five of these in this order, and Initialize uses the
        /// group through result entries.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_TYPE = (GXW3StringID)30010;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_GRPUP = (GXW3StringID)30011;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_CATEGORY = (GXW3StringID)30012;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_ITEM = (GXW3StringID)30013;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_RESULT = (GXW3StringID)30014;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_DATA = (GXW3StringID)30015;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_SRC = (GXW3StringID)30016;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_DEST = (GXW3StringID)30017;
        #endregion

        #region 文言 ジャンプ時のメッセージボックス
        /// <summary>
        /// JumpByIndex uses CANTJUMP for a null jump string and CANTJUMP_NODATA for an empty one.
        /// Jump shows ONLYSINGLEROW when the selection is not exactly one row.
        /// </summary>
        public const GXW3StringID IDS_MSG_CANTJUMP = (GXW3StringID)50000;
        public const GXW3StringID IDS_MSG_ONLYSINGLEROW = (GXW3StringID)50001;
        public const GXW3StringID IDS_MSG_CANTJUMP_NODATA = (GXW3StringID)50002;
        public const GXW3StringID IDS_MSG_NOT_FIND_JUMPINFO = (GXW3StringID)50003;
        public const GXW3StringID IDS_COMMON_COMPARISON_RESULT_OVER_COUNT_MAX = (GXW3StringID)50004;
        #endregion
    }
}
