/*
 * Builds a Variable from an operand tree by visiting it with this translator. A CompileVariable
 * node is unwrapped by visiting its inner Variable operand with the same translator.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.CodeGeneration
{
    internal class MilCodeTranslator : MilOperandTranslator,ICompileVariableProcessor
    {
        public Variable GenerateVariable(Operand variable)
        {
            // The operand is dispatched through Perform with this translator, and the result is
            // cast with as, so a result that is not a MilOperand becomes null.
            return variable.GenOperand(this).GenOperand();
        }

        #region ICompileVariableProcessor メンバ

        public Operand Perform(CompileVariable variable, Operand[] arg)
        {
            // arg is dropped, so the inner operand is visited with an empty argument array.
            return variable.Variable.Gen(this);
        }

        #endregion
    }
}
