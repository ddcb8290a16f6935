using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    /// <summary>
    /// Key names used in id strings for structured-text locations. The absolute form and the plain
    /// form use different top-level keys.
    /// </summary>
    public class StLocationIdString
    {
        /// <summary>
        /// An Id for the ABSTLLocation object
        /// </summary>
        public const string AbsoluteStLocation = "absstloc";

        /// <summary>
        /// An Id for the STLocation object
        /// </summary>
        public const string StLocation = "stloc";

        /// <summary>
        /// An Id for the from position of STLocation object
        /// </summary>
        public const string From = "from";
        /// <summary>
        /// An Id for the line of STLocation object
        /// </summary>
        public const string Line = "line";
        /// <summary>
        /// An Id for the column position of STLocation object
        /// </summary>
        public const string Column = "column";
        /// <summary>
        /// An Id for the length of STLocation object
        /// </summary>
        public const string Length = "length";
    }
}
