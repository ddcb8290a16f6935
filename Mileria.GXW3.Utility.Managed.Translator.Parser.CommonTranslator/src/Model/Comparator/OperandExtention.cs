/*
 * Adds a Compare extension that runs a processor on an operand and reports whether the result is
 * the OperandComparator.TRUE operand, compared with ==.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model.Comparator
{
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;

    internal static class OperandExtention
    {
        public static bool Compare(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg) == OperandComparator.TRUE;
        }
    }
}
