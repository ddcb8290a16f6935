namespace Mileria.GXW3.Controller.Comparison.Managed
{
    /// <summary>
    /// The result codes of a comparison. A comparer returns a plain code (below 0x100: 0 differs,
    /// 1 source only, 2 destination only, 3 same, the higher ones a same/different/failed result
    /// with a remark); Summalize adds the code's category (bits 8 to 11, see <see cref="Category"/>)
    /// so that one number carries both, and ToCategory reads the category of either form.
    /// </summary>
    public static partial class Status
    {
        private const int CategoryMask = 0xF00;
        private const int CodeMask = 0x0FF;

        /// <summary>The categories a result falls into; the summary's result column shows one text each.</summary>
        public static class Category
        {
            /// <summary>The two sides differ.</summary>
            public const int Misc = 0x000;
            /// <summary>Only the source (left) side holds the data.</summary>
            public const int Recv = 0x100;
            /// <summary>Only the destination (right) side holds the data.</summary>
            public const int MorI = 0x200;
            /// <summary>Both sides hold the data and no difference was found.</summary>
            public const int Comon = 0x300;
            /// <summary>A result that decides nothing by itself: the comparison goes on.</summary>
            public const int Information = Comon;
            /// <summary>The comparison could not be done.</summary>
            public const int Unknown = 0x400;
            /// <summary>The comparison was left out (stopped or not supported).</summary>
            public const int Skipped = 0x500;
        }

        /// <summary>Compared, no difference.</summary>
        public const int Success = 3;
        /// <summary>The comparison failed (no comparer, no data).</summary>
        public const int Failure = 4;
        /// <summary>Not compared at this level; nothing against the two sides.</summary>
        public const int Information = 5;
        /// <summary>The target is absent while connected.</summary>
        public const int InformationTargetIsAbsentInConnect = 6;
        /// <summary>The target is absent while disconnected.</summary>
        public const int InformationTargetIsAbsentInDisconnect = 7;
        /// <summary>A comment row.</summary>
        public const int Comment = 8;
        /// <summary>The function is not supported for this data (the comparison is skipped).</summary>
        public const int UnsupportedFunction = 9;
        /// <summary>The comparison was stopped from the progress window.</summary>
        public const int Canceled = 12;

        /// <summary>The category of each plain code, by code.</summary>
        private static readonly int[] s_categories =
        {
            Category.Misc, Category.Recv, Category.MorI, Category.Comon,           // 0-3
            Category.Unknown, Category.Comon, Category.Comon, Category.Comon,      // 4-7
            Category.Comon, Category.Skipped, Category.Unknown, Category.Misc,     // 8-11 (11: other element types)
            Category.Skipped, Category.Unknown, Category.Unknown, Category.Misc,   // 12-15
        };

        /// <summary>The category of a plain or a summarized code.</summary>
        public static int ToCategory(int result)
        {
            if (result >= 0x100)
            {
                return result & CategoryMask;
            }
            return (result >= 0 && result < s_categories.Length) ? s_categories[result] : SummaryCategory(result);
        }

        /// <summary>The code with its category: a summarized code stays as it is.</summary>
        public static int Summalize(int result)
        {
            if (result >= 0x100)
            {
                return result;
            }
            return ToCategory(result) | (result & CodeMask);
        }

        /// <summary>Whether the code carries a remark: every code but the four plain results (0 to 3).</summary>
        public static bool HasRemark(int result)
        {
            return (result & CodeMask) > Success;
        }
    }
}
