using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.Model
{
    /// <summary>
    /// Operandを処理するobject
    /// Typesafe Visitor Pattern
    /// </summary>	
    internal interface ICompileVariableProcessor : IOperandProcessor {
        /// <summary>
        /// 変数の生成
        /// </summary>
        Operand Perform(CompileVariable variable, Operand[] arg);
    }
}
