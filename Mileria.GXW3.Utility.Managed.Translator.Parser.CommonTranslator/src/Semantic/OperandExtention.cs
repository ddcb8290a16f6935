/*
 * Adds an Analyze extension method to Operand that passes the processor and any extra operands to
 * the operand's own Perform and returns whatever Perform returns.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic;


namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Semantic
{
    internal static class OperandExtention
    {
        public static Operand Analyze(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg);
        }
    }
}
