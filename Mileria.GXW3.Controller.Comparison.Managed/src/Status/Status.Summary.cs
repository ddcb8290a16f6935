namespace Mileria.GXW3.Controller.Comparison.Managed
{
    /// <summary>
    /// The result codes the summary pages show (values chosen: the first commit does not give
    /// them). 18 to 21 are the codes a detail comparison answers with when the summary row is to
    /// be redrawn, beside 0, 3 and 14.
    /// </summary>
    public static partial class Status
    {
        /// <summary>Both sides hold the data and are the same.</summary>
        public const int Same = Success;
        /// <summary>Only project 1 (the source) holds the data.</summary>
        public const int SingleOnlyInProject1 = 1;
        /// <summary>Only project 2 (the destination) holds the data.</summary>
        public const int SingleOnlyInProject2 = 2;
        /// <summary>The two POUs are written in different languages.</summary>
        public const int DifferentLanguages = Result.Nonconformingprogramminglanguage;
        /// <summary>The result stands only with the remark of its detail comparison.</summary>
        public const int ResultValidity = 17;
        public const int Equal = 18;
        public const int Different = 19;
        public const int Unknown = 20;
        /// <summary>Only one side holds the settings.</summary>
        public const int SettingsOnlyOneSide = 21;
        public const int ComparisonTargetError = 22;
        public const int CannotCompare = 23;
        /// <summary>The detail comparison found the block start data and the compare counts the same.</summary>
        public const int BlockStartDataSameCompCountsSame = 24;
        /// <summary>Motion modes: normal or expansion (E/S) mode, the same or not, with or without real-time mode.</summary>
        public const int MvSameNormalMode = 25;
        public const int MvDiffNormalMode = 26;
        public const int MvSameExpansionMode = 27;
        public const int MvDiffExpansionMode = 28;
        public const int MvSameNormalModeRt = 29;
        public const int MvDiffNormalModeRt = 30;
        public const int MvSameExpansionModeRt = 31;
        public const int MvDiffExpansionModeRt = 32;
        /// <summary>Profile position settings: absolute, relative to the origin, to the current and to the old current position.</summary>
        public const int ProfileAbsolute = 33;
        public const int ProfileRelativeOrigin = 34;
        public const int ProfileRelativeCurrent = 35;
        public const int ProfileRelativeOldCurrent = 36;

        /// <summary>The category of each summary code from 16 on, by code.</summary>
        private static readonly int[] s_summaryCategories =
        {
            Category.Unknown, Category.Misc, Category.Comon, Category.Misc,         // 16-19
            Category.Unknown, Category.Unknown, Category.Misc, Category.Misc,      // 20-23
            Category.Comon, Category.Comon, Category.Misc, Category.Comon,         // 24-27
            Category.Misc, Category.Comon, Category.Misc, Category.Comon,          // 28-31
            Category.Misc, Category.Comon, Category.Comon, Category.Comon,         // 32-35
            Category.Comon,                                                        // 36
        };

        private static int SummaryCategory(int result)
        {
            int i = result - 16;
            return (i >= 0 && i < s_summaryCategories.Length) ? s_summaryCategories[i] : Category.Unknown;
        }

        /// <summary>The remark codes of a summary row (GetRemarkText gives each its text).</summary>
        public static class Result
        {
            public const int Common = Success;
            public const int Stop = Canceled;
            public const int Nonconformingprogramminglanguage = 0x5c;
            public const int Identity = 0x40;
            public const int Similar = 0x41;
            public const int Different = 0x42;
            public const int RightCommonMacroParamSameCount = 0x43;
            public const int LeftCommonMacroParamSameCount = 0x44;
            public const int isoRightCommonMacroParamSameCount = 0x45;
            public const int isoLeftCommonMacroParamSameCount = 0x46;
            public const int Commontoall = 0x47;
            public const int Commontooneisuncompiled = 0x48;
            public const int Commontothestop = 0x49;
            public const int CommontothestopLeftNotConvert = 0x4a;
            public const int isoCommontothestopLeftNotConvert = 0x4b;
            public const int CommontothestopUnset = 0x4c;
            public const int Commontotheuncompiled = 0x4d;
            public const int DifferencetothestopLeftNotConvert = 0x4e;
            public const int isoDifferencetothestopLeftNotConvert = 0x4f;
            public const int Dissimilarityofasset = 0x50;
            public const int Isototheunknown = 0x51;
            public const int Leftnotconversion = 0x52;
            public const int Rightnotconversion = 0x53;
            public const int Tothecommonleftnotconversion = 0x54;
            public const int Tothedifferenceleftnotconversion = 0x55;
            public const int Nonconformingcode = 0x56;
            public const int Recordinguncommitted = 0x57;
            public const int FBComparisonResultDiffPouName = 0x58;
            public const int FBComparisonResultDiffSpecifiedPouName = 0x59;
            public const int FBComparisonResultDiffUsename = 0x5a;
            public const int FBComparisonResultDiffSpecifiedUsename = 0x5b;
        }
    }
}
