namespace Mileria.GXW3.Controller.Comparison.Managed
{
    /// <summary>
    /// The result codes of a comparison, as the comparers return them and as the result lists keep
    /// them under "ResultStatus". A code is its category (bits 8 to 11, see <see cref="Category"/>)
    /// plus a detail number (bits 0 to 7); a detail number other than 0 carries a remark.
    /// </summary>
    public static class Status
    {
        private const int CategoryMask = 0xF00;
        private const int DetailMask = 0x0FF;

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
            /// <summary>A result that decides nothing by itself: look at the level below.</summary>
            public const int Information = Comon;
            /// <summary>The comparison could not be done.</summary>
            public const int Unknown = 0x400;
            /// <summary>The comparison was left out (stopped or skipped).</summary>
            public const int Skipped = 0x500;
        }

        /// <summary>Compared, no difference.</summary>
        public const int Success = Category.Comon;
        /// <summary>Not compared to the end at this level; the result lies with the level below.</summary>
        public const int Information = Category.Comon | 0x01;
        /// <summary>The target is absent while connected.</summary>
        public const int InformationTargetIsAbsentInConnect = Category.Comon | 0x02;
        /// <summary>The target is absent while disconnected.</summary>
        public const int InformationTargetIsAbsentInDisconnect = Category.Comon | 0x03;
        /// <summary>Only the comment differs.</summary>
        public const int Comment = Category.Misc | 0x04;
        /// <summary>The comparison failed.</summary>
        public const int Failure = Category.Unknown | 0x01;
        /// <summary>The function is not supported for this data.</summary>
        public const int UnsupportedFunction = Category.Unknown | 0x02;
        /// <summary>The comparison was cancelled from the progress window.</summary>
        public const int Canceled = Category.Skipped;

        /// <summary>The category of a result code.</summary>
        public static int ToCategory(int result)
        {
            return result & CategoryMask;
        }

        /// <summary>
        /// The result as the summary shows it: a code whose category is none of the known ones
        /// counts as Unknown, keeping its detail.
        /// </summary>
        public static int Summalize(int result)
        {
            int category = ToCategory(result);
            if (result < 0 || category > Category.Skipped)
            {
                return Category.Unknown | (result & DetailMask);
            }
            return result & (CategoryMask | DetailMask);
        }

        /// <summary>Whether the result carries a remark (a detail number).</summary>
        public static bool HasRemark(int result)
        {
            return 0 != (result & DetailMask);
        }
    }
}
