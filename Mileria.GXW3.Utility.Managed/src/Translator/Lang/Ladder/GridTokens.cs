/*
 * Holds the fixed short strings the ladder translator uses as tokens for grid kinds, line pieces,
 * source and destination, storage, notes and argument grids. Because these are const fields, their
 * values are copied into any assembly that reads them, so a change here only reaches code that is
 * rebuilt.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    /// <summary>
    /// 梯形图转换器grid相关Token。
    /// </summary>
    public class GridTokens
    {
        /// <summary>
        /// All 28 token values are distinct, so no two names share a string and a token maps back
        /// to a single name.
        /// </summary>
        public const string FlatGrid = "fg";
        public const string PointerGrid = "pg";
        public const string CircuitBlockGrid = "cb";
        public const string FunctionBlockCompositeGrid = "fbcg";
        public const string FunctionCompositeGrid = "funcg";
        public const string StatementGrid = "st";
        public const string NopBlockGrid = "nop";
        public const string EndBlockGrid = "end";
        public const string FixedNumberNop = "fnn";
        public const string TilNop = "tn";
        /// <summary>
        /// The horizontal-line token is the single character "-", unlike the lettered tokens around
        /// it.
        /// </summary>
        public const string HLine = "-";
        public const string VLine = "vs";
        public const string Src = "src";
        public const string Dst = "dst";
        public const string CircuitElement = "ce";
        public const string Ist = "ist";
        public const string IstStorage = "storage";
        public const string IstTitle = "title";
        public const string Note = "note";
        public const string PIStatement = "pi";
        public const string CircuitBlockArgGrid = "cbag";
        public const string VariableArgGrid = "vag";
        public const string ExtendableInArgCount = "exac";
        public const string Pointer = "pt";
        public const string InGrids = "igs";
        public const string OutGrids = "ogs";
        /// <summary>
        /// These two storage type tokens are single letters.
        /// </summary>
        public const string IttaiStorageType = "i";
        public const string ShuhenStorageType = "s";
    }
}
