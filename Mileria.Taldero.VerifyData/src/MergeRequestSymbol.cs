namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// Merge要求
    /// </summary>
    public class MergeRequestSymbol
    {
        /// <summary>
        /// Insert記号
        /// </summary>
        public static readonly string Insert = "I";

        /// <summary>
        /// Delete記号
        /// </summary>
        public static readonly string Delete = "D";

        /// <summary>
        /// End記号
        /// </summary>
        public static readonly string End = "E";

        /// <summary>
        /// The symbols are static, so an instance carries no state.
        /// </summary>
        public MergeRequestSymbol()
        { 
        }
    }
}
