/*
 * Defines the GXW3StringID constants this frame passes to its string table: list columns, result
 * texts, parameter column headers and messages. They are declared in this namespace, so an
 * unqualified StringID in the frame's code resolves here rather than to the common table, which is
 * named in full where it is used.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Parameter
{
    /// <summary>
    /// 当該プロジェクトで利用する文字列IDの定義
    /// </summary>
    internal class StringID
    {
        /// <summary>
        /// List column header IDs.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_NO = (GXW3StringID)10011;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_SRC = (GXW3StringID)10012;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_DEST = (GXW3StringID)10013;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_RESULT = (GXW3StringID)10014;
        public const GXW3StringID IDS_COMPARISON_LIST_COLUMN_LINE = (GXW3StringID)10015;

        /// <summary>
        /// Result text IDs, one for each comparison result, which Initialize maps by result value.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_DIFF = (GXW3StringID)10021;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_SRC = (GXW3StringID)10022;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ONLY_DEST = (GXW3StringID)10023;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_COMMON = (GXW3StringID)10024;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_UNKNOWN = (GXW3StringID)10025;
        public const GXW3StringID IDS_COMPARISON_LIST_RESULT_ALL_COMMON = (GXW3StringID)10026;

        /// <summary>
        /// Parameter column header IDs, read by GetColumnHeaders and by Initialize in group,
        /// category, item, result order.
        /// </summary>
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_GRPUP = (GXW3StringID)30011;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_CATEGORY = (GXW3StringID)30012;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_ITEM = (GXW3StringID)30013;
        public const GXW3StringID IDS_COMPARISON_PARAM_COLUMN_RESULT = (GXW3StringID)30014;


        /// <summary>
        /// Message IDs: CANTJUMP for a null jump string, ONLYSINGLEROW for a selection other than
        /// one row, CANTJUMP_NODATA for an empty jump string, and DIFF_PROFILE_VER_UNIT for the
        /// warning shown while drawing.
        /// </summary>
        public const GXW3StringID IDS_MSG_CANTJUMP = (GXW3StringID)50000;
        public const GXW3StringID IDS_MSG_ONLYSINGLEROW = (GXW3StringID)50001;
        public const GXW3StringID IDS_MSG_CANTJUMP_NODATA = (GXW3StringID)50002;
        public const GXW3StringID IDS_MSG_COMPARISON_DIFF_PROFILE_VER_UNIT = (GXW3StringID)50003;
    }
}
