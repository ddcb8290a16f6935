/*
 * Holds the tag names used for MIL location nodes in the hierarchy-script id strings.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class MilLocationIdString
    {
        public const string AbsoluteMilLocation = "absmilloc";
        public const string MilLocation         = "milloc";
        public const string Number              = "number";
    }
}
