/*
 * Holds the prefix that marks a MIL script line as an annotation.
 */
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    class MilScript
    {
        public const string AnnotationPrefix = "@";
    }
}
