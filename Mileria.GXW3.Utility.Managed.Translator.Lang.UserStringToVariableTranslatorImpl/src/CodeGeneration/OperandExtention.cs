/*
 * Extension helpers that run an operand's visitor dispatch, Perform, with a processor and pass any
 * extra operands as a params array.
 */
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.CodeGeneration
{
    internal static class OperandExtention
    {
        public static Operand Gen(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            return _this.Perform(tx, arg);
        }
        public static MilOperand GenOperand(this Operand _this, IOperandProcessor tx, params Operand[] arg)
        {
            // Because as is used, a result of another Operand type gives null instead of throwing.
            return _this.Perform(tx, arg) as MilOperand;
        }
    }
}
